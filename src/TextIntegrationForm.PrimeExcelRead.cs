/*
 * Loads reservation rows from the first worksheet of an Excel workbook, through Office Interop,
 * into the form's riList as ReservationImport records. It walks the rows downward from row 1,
 * skipping header rows and rows marked ONLY, and reads fixed column numbers into each record. The
 * form's CrossOperators list and BelteTixMain's operator and flight lists fill in the operator and
 * flights. The method stops after 50 empty rows in a row or at the first bad field, which it
 * reports in a message box. A finally block quits Excel on every exit once it has started.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.IO;
using BelteTix.Data;

namespace BelteTix
{
    public partial class TextIntegrationForm : DevExpress.XtraEditors.XtraForm
    {
        
        /// <summary>
        /// Paths that contain ".csv" or ".txt" anywhere in them, with matching case, do nothing;
        /// paths to missing files also do nothing. When it returns early on an error, riList holds
        /// only the rows read before the failing one.
        /// </summary>
        private void Prime_Excel_Read(string filePath)
        {
            if (filePath.Contains(".csv") || filePath.Contains(".txt"))
            {

            }
            else if(File.Exists(filePath))
            {
                // A new Excel instance is started for each call and shut down in the finally block
                // below, so every return inside the loop still closes it.
                Microsoft.Office.Interop.Excel.Application xlApp = new Microsoft.Office.Interop.Excel.Application();
                Microsoft.Office.Interop.Excel.Workbook xlWorkbook = xlApp.Workbooks.Add(true);
                try
                {
                // The workbook opened is the one at recr.FilePath, read-only; filePath itself only
                // decides which branch runs.
                xlWorkbook = xlApp.Workbooks.Open(recr.FilePath, 0, true, 5, "", "", true, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "\t", false, false, 0, true);
                // Worksheets are indexed from 1, so this is the first sheet in the workbook.
                Microsoft.Office.Interop.Excel.Worksheet xlWorksheet = xlWorkbook.Worksheets.Item[1];
                // riList is replaced on each call, so records from an earlier import are dropped
                // even if this read fails.
                this.riList = new List<ReservationImport>();
                // b is the 1-based worksheet row being read and moves down one row per pass.
                int b = 1;

                Microsoft.Office.Interop.Excel.Range xlRange = xlWorksheet.Cells[b, 1];
                // If cell A1 is empty, the import stops here with a message and riList stays
                // empty.
                if (string.IsNullOrEmpty(xlRange.Value2))
                {
                    XtraMessageBox.Show("Excel Sayfa1 hücre A1 boş");
                }
                else
                {
                    // x is the record being built; z keeps the last added record, so a row can be
                    // compared with the one before it when counting people in a room.
                    ReservationImport x = new ReservationImport();
                    ReservationImport z = new ReservationImport();
                    // hata counts empty column-A cells in a row and is reset by any row with text
                    // in column A.
                    int hata = 0;
                    int index = 1;
                    // currectOdaId holds the room number from column 11 of the previous record and
                    // starts at 1.
                    int currectOdaId = 1;

                    // The loop has no end condition of its own; it leaves only through the returns
                    // for 50 empty rows or for an error.
                    while (true)
                    {
                        
                        try
                        {
                            //Excel dosyasınbda b. satırı kontrol ediyor.
                            //A stünundaki hücrenin içinde "Rez. Tipi" yazıyorsa Excelin başlık satırı olduğunu anlıyor-
                            //null olarak gelen hücrenin tipi object. b den 1 arttırarak aynı kontrole devam ediyor aynı şekilde.
                            xlRange = xlWorksheet.Cells[b, 1];
                            // Header rows can appear more than once and are skipped wherever they
                            // are.
                            if (xlRange.Value2 == "Rez. Tipi")
                            {
                                b++;
                                continue;
                            }
                            else
                            {
                                //10. stünün içi ONLY ise hesaplamalara katılmıyor.
                                if (!string.IsNullOrEmpty(xlRange.Value2))
                                {
                                    // A non-empty column A resets the empty-row count, so 49 empty
                                    // rows followed by one filled row start the count again.
                                    hata = 0;
                                    xlRange = xlWorksheet.Cells[b, 10];
                                    if (xlRange.Value2 == "ONLY")
                                    {
                                        b++;
                                        continue;
                                    }
                                }
                                else
                                {
                                    //Art arda 50 boş satırdan sonra okuma bitiyor.
                                    hata += 1;
                                    // Example: with data up to row 10 and nothing after it, rows
                                    // 11 through 60 are empty, and the import returns while
                                    // reading row 60.
                                    if (hata == 50)
                                        return;
                                }
                               
                                
                                x = new ReservationImport();
                                // xlRange here is column A for an empty row but column 10 for a
                                // row with text in A. So a filled row is read only when its column
                                // 10 is also non-empty.
                                if (!string.IsNullOrEmpty(xlRange.Value2))
                                {
                                    xlRange = xlWorksheet.Cells[b, 1];
                                    x.Turu = xlRange.Value2;
                                    //1. stündaki veri "İptal" ise iptal statüsü...
                                    if (x.Turu == "İptal")
                                    {
                                        x.CancelReservation = true;
                                    }

                                    //7. stündaki operatör kodu alınıyor
                                    xlRange = xlWorksheet.Cells[b, 7];
                                    x.TextOperatorCode = xlRange.Value2;
                                    // The operator code from the sheet is matched against
                                    // OperatorText in CrossOperators; the first match wins. With
                                    // no match, OperatorId and the flight fields are left unset.
                                    CrossOperator cross = CrossOperators.Where(p => p.OperatorText == x.TextOperatorCode).FirstOrDefault();
                                    //Operatör eşleşirse uçuş bilgileri alınıyor, boş olanlar operatörün varsayılan uçuşlarından dolduruluyor.
                                    if (cross != null)
                                    {
                                        x.OperatorId = cross.OperatorId;
                                        // The matched OperatorId must exist in operatorList. If it
                                        // doesn't, op is null, the next line throws, and the outer
                                        // catch ends the import with a message.
                                        Operator op = BelteTixMain.operatorList.Where(c => c.RecId == cross.OperatorId).FirstOrDefault();
                                        x.OperatorCode = op.OperatorCode;

                                        xlRange = xlWorksheet.Cells[b, 86];
                                        x.GidisUcakKodu = xlRange.Value2;

                                        xlRange = xlWorksheet.Cells[b, 89];
                                        x.DonusUcagiKodu = xlRange.Value2;

                                        if (string.IsNullOrEmpty(x.GidisUcakKodu))
                                        {
                                            // An empty outbound flight code is filled from the
                                            // operator's ArrivalFlight, if that flight is in
                                            // FlightList.
                                            Flight gidis = BelteTixMain.FlightList.Where(p => p.RecId == op.ArrivalFlight).FirstOrDefault();
                                            if (gidis != null)
                                                x.GidisUcakKodu = gidis.FlightCode;
                                        }

                                        // Airport codes are not read from the sheet here. For a
                                        // matched operator, any that are still empty get the
                                        // placeholder "???".
                                        if (string.IsNullOrEmpty(x.GidisHavaalaniKodu))
                                            x.GidisHavaalaniKodu = "???";
                                        if (string.IsNullOrEmpty(x.varisHavaalaniKodu))
                                            x.varisHavaalaniKodu = "???";

                                        if (string.IsNullOrEmpty(x.KalkisHavaalani))
                                            x.KalkisHavaalani = "???";
                                        if (string.IsNullOrEmpty(x.DonusHavaalaniKodu))
                                            x.DonusHavaalaniKodu = "???";

                                        if (string.IsNullOrEmpty(x.DonusUcagiKodu))
                                        {
                                            // An empty return flight code is filled in the same
                                            // way from the operator's DepartureFlight.
                                            Flight dönüs = BelteTixMain.FlightList.Where(p => p.RecId == op.DepartureFlight).FirstOrDefault();
                                            if (dönüs != null)
                                                x.DonusUcagiKodu = dönüs.FlightCode;
                                        }
                                    }
                                    //9. stün Voucher nosu
                                    xlRange = xlWorksheet.Cells[b, 9];
                                    x.VoucherNumber = xlRange.Value2;

                                    //79. stün OP Otel

                                    xlRange = xlWorksheet.Cells[b, 79];
                                    x.OpOtelKodu = xlRange.Value2;

                                    //18. stün OA Oda Tipi
                                    xlRange = xlWorksheet.Cells[b, 18];
                                    x.OpOdaTipi = xlRange.Value2;

                                    //24. stün OA Pansiyon Tipi
                                    xlRange = xlWorksheet.Cells[b, 24];
                                    x.OpPansiyonTipi = xlRange.Value2;


                                    //12 Giriş Tarihi
                                    xlRange = xlWorksheet.Cells[b, 12];
                                    // Dates are stored in cells as OLE Automation serial numbers.
                                    // An empty or text cell makes FromOADate fail, and the outer
                                    // catch reports the row.
                                    x.CheckInDate = DateTime.FromOADate(xlRange.Value2);



                                    //13 Çıkış Tarihi
                                    xlRange = xlWorksheet.Cells[b, 13];
                                    x.CheckOutDate = DateTime.FromOADate(xlRange.Value2);


                                    //84. stün Sale Date
                                    try
                                    {
                                        // The sale date tries column 84, then column 68, and falls
                                        // back to the check-in date if both fail.
                                        xlRange = xlWorksheet.Cells[b, 84];
                                        x.SatisTarihi = DateTime.FromOADate(xlRange.Value2);
                                    }
                                    catch
                                    {
                                        try
                                        {
                                            xlRange = xlWorksheet.Cells[b, 68];
                                            x.SatisTarihi = DateTime.FromOADate(xlRange.Value2);
                                        }
                                        catch
                                        {
                                            x.SatisTarihi = x.CheckInDate;
                                        }
                                    }

                                    //Geceleme Sayısı
                                    x.GecelemeSayisi = GecelemeBul((DateTime)x.CheckInDate, (DateTime)x.CheckOutDate);

                                    //66. stün OA Oda Sayısı
 
                                    xlRange = xlWorksheet.Cells[b, 66];
                                    // Convert.ToInt32 of a double rounds to the nearest whole
                                    // number, with ties going to even, so 2.5 becomes 2.
                                    x.OdaSayisi = Convert.ToInt32(Convert.ToInt32(xlRange.Value2));


                                    //59. stün Müşteri Notu
                                    xlRange = xlWorksheet.Cells[b, 59];
                                    x.ReservationRemark = xlRange.Value2;


                                    //58. stün Voucher Notu
                                    xlRange = xlWorksheet.Cells[b, 58];
                                    x.VoucherRemark = xlRange.Value2;


                                    //57. stün Otel Notları
                                    xlRange = xlWorksheet.Cells[b, 57];
                                    x.HotelRemark = xlRange.Value2;


                                    //93. stün Operatör Notları
                                    xlRange = xlWorksheet.Cells[b, 93];
                                    x.OperatorRemark = xlRange.Value2;

                                    x.Transfer = "";
                                    x.TrType = "";
                                    x.Opsiyonlu = 0;
                                    //52. stün tür bilgisi

                                    xlRange = xlWorksheet.Cells[b, 52];
                                    x.ImportType = xlRange.Value2;


                                    //19. stün Alış Tutarı
                                    xlRange = xlWorksheet.Cells[b, 19];
                                    // Amounts are rounded to 2 places with halves going away from
                                    // zero; for example, 12.345 becomes 12.35 and -12.345 becomes
                                    // -12.35.
                                    x.BuyAmount = Math.Round(Convert.ToDecimal(Convert.ToDecimal(xlRange.Value2)), 2, MidpointRounding.AwayFromZero);

                                    //21. stün Satış Tutarı
                                    xlRange = xlWorksheet.Cells[b, 21];
                                    x.SaleAmount = Math.Round(Convert.ToDecimal(Convert.ToDecimal(xlRange.Value2)), 2, MidpointRounding.AwayFromZero);


                                    //22. stün Gerçek Ücret
                                    xlRange = xlWorksheet.Cells[b, 22];
                                    x.FirstPrice = Math.Round(Convert.ToDecimal(Convert.ToDecimal(xlRange.Value2)), 2, MidpointRounding.AwayFromZero);

                                    //20. stün Alış Notu
                                    xlRange = xlWorksheet.Cells[b, 20];
                                    x.BuyRemark = xlRange.Value2;

                                    //23. stün Satış Notu
                                    xlRange = xlWorksheet.Cells[b, 23];
                                    x.SaleRemark = xlRange.Value2;


                                    //48. stün Kod1
                                    xlRange = xlWorksheet.Cells[b, 48];
                                    x.Code1 = xlRange.Value2;


                                    //49. stün Kod2
                                    xlRange = xlWorksheet.Cells[b, 49];
                                    x.Code2 = xlRange.Value2;


                                    //50. stün Kod3
                                    xlRange = xlWorksheet.Cells[b, 50];
                                    x.Code3 = xlRange.Value2;
                                //misafir bilgileri 4. ve 5. stünlarda bulunuyor
                                //Excelden gelen 4, 11, 53 satırları null olarak geliyor bundan dolayı if kontrolü gerekiyor

                                try
                                {
                                    // An empty title or name cell makes Replace throw here, and
                                    // the catch below stops the import with the name-error message
                                    // for that row.
                                    xlRange = xlWorksheet.Cells[b, 4];
                                    x.Unvan = xlRange.Value2;
                                    x.Unvan = x.Unvan.Replace("Ms", "Mrs");

                                    xlRange = xlWorksheet.Cells[b, 5];
                                    string fulName = xlRange.Value2;
                                    // Slashes and commas become spaces so that they split the name
                                    // like spaces do.
                                    fulName = fulName.Replace("/", " ");
                                    fulName = fulName.Replace(",", " ");
                                    // Only one pass of double-space collapsing is done. Empty
                                    // tokens from longer gaps are dropped in the split.
                                    fulName = fulName.Replace("  ", " ");

                                    // The last token becomes Soyadi and the rest joined by spaces
                                    // become Adi. For example, "DOE/JOHN ALAN" gives Soyadi "ALAN"
                                    // and Adi "DOE JOHN". A single token such as "SMITH" fills
                                    // both fields, and an all-blank name gives "" for both through
                                    // DefaultIfEmpty.
                                    string[] nameSurnameAorSquery = fulName.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).DefaultIfEmpty("").ToArray();
                                    x.Soyadi = nameSurnameAorSquery.Last();
                                    if (nameSurnameAorSquery.Length > 1)
                                    {
                                        for (int i = 0; i < nameSurnameAorSquery.Length - 1; i++)
                                        {
                                            x.Adi += nameSurnameAorSquery[i] + " ";
                                        }
                                    }
                                    else
                                    {

                                        x.Adi = nameSurnameAorSquery.FirstOrDefault();
                                    }
                                    // This removes the trailing space left by the loop that joins
                                    // the tokens.
                                    x.Adi = x.Adi.TrimEnd();

                                    xlRange = xlWorksheet.Cells[b, 53];
                                    double yas;
                                    // The age cell is read as text and parsed, so an empty or
                                    // non-number cell leaves Yasi as it was and no birth date is
                                    // set. A parsed age of 0 or less sets Yasi but no birth date.
                                    if (double.TryParse(Convert.ToString((object)xlRange.Value2), out yas))
                                    {
                                        x.Yasi = Convert.ToInt32(yas);
                                        if (x.Yasi > 0)
                                        {
                                            // The birth date is worked out from the check-in date
                                            // and the age, so it depends on CheckInDate being read
                                            // first.
                                            x.BirthDate = BelteTixMain.BirtDateCalc((DateTime)x.CheckInDate, Convert.ToDouble(x.Yasi));
                                        }
                                    }

                                    xlRange = xlWorksheet.Cells[b, 11];
                                    int odano = Convert.ToInt32(xlRange.Value2);
                                    // A record continues the previous room only if the room number
                                    // and the voucher both match the previous record. For example,
                                    // rows with room 1/V1, 1/V1 and 2/V1 get positions 1, 2 and 1.
                                    if (odano == currectOdaId && x.VoucherNumber == z.VoucherNumber)
                                    {
                                        x.OdadakiKacinciKisi = (z.OdadakiKacinciKisi == null ? 0 : z.OdadakiKacinciKisi) + 1;
                                        currectOdaId = odano;
                                    }
                                    else
                                    {
                                        x.OdadakiKacinciKisi = 1;
                                        currectOdaId = odano;
                                    }

                                    // SiraNo counts only the records that reach this point,
                                    // starting at 1, so skipped header, ONLY and empty rows leave
                                    // no gaps.
                                    x.SiraNo = index;
                                    index++;
                                }
                                catch
                                {
                                    XtraMessageBox.Show("İsim alanı hatalı!Satır:" + b.ToString());
                                    return;
                                }

                                // Both the hotel and the operator confirmation read their date
                                // from the column after the flag, and only when the flag is
                                // "Evet". A flag of "Evet" with no valid date stops the import.
                                try
                                {
                                    //27. satır yoksa konfirme gözükmüyor
                                    xlRange = xlWorksheet.Cells[b, 26];
                                    x.HtConfirm = xlRange.Value2;
                                    if (x.HtConfirm == "Evet")
                                    {
                                        xlRange = xlWorksheet.Cells[b, 27];
                                        x.HtConfirmDate = DateTime.FromOADate(xlRange.Value2);
                                    }

                                    xlRange = xlWorksheet.Cells[b, 28];
                                    x.OpConfirm = xlRange.Value2;
                                    if (x.OpConfirm == "Evet")
                                    {
                                        xlRange = xlWorksheet.Cells[b, 29];
                                        x.OpConfirmDate = DateTime.FromOADate(xlRange.Value2);
                                    }
                                }
                                catch
                                {
                                    XtraMessageBox.Show("Konfirme alanı hatalı!Satır:" + b.ToString());
                                    return;
                                }

                                xlRange = xlWorksheet.Cells[b, 33];
                                x.Balon = xlRange.Value2;


                                xlRange = xlWorksheet.Cells[b, 38];
                                x.ResStatus = xlRange.Value2;

                                xlRange = xlWorksheet.Cells[b, 60];
                                x.TransferRemark = xlRange.Value2;


                                xlRange = xlWorksheet.Cells[b, 61];
                                if (string.IsNullOrEmpty(x.ReservationRemark))
                                    x.ReservationRemark = "";
                                // Column 61 is always added to the remark after " -", even when it
                                // is empty. For example, "Late" and "VIP" give "Late -VIP", and an
                                // empty remark with "VIP" gives " -VIP".
                                x.ReservationRemark += " -"+ xlRange.Value2;

                                try
                                {
                                    xlRange = xlWorksheet.Cells[b, 67];
                                    // The hotel purchase date in column 67 is required; a bad or
                                    // empty value stops the import with its own message.
                                    x.HotelBuyDate = DateTime.FromOADate(xlRange.Value2);
                                }
                                catch
                                {
                                    XtraMessageBox.Show("Otel Alış Tarihi alanı hatalı!Satır:" + b.ToString());
                                    return;
                                }


                                try
                                {
                                    // Both flight dates are required, and a failure in either one
                                    // gives the same transfer-date message.
                                    xlRange = xlWorksheet.Cells[b, 76];
                                    x.GidisUcusTarihi = DateTime.FromOADate(xlRange.Value2);

                                    xlRange = xlWorksheet.Cells[b, 77];
                                    x.DonusUcusTarihi = DateTime.FromOADate(xlRange.Value2);
                                }
                                catch
                                {
                                    XtraMessageBox.Show("Transfer Tarihi alanı hatalı!Satır:" + b.ToString());
                                    return;
                                }


                                xlRange = xlWorksheet.Cells[b, 98];
                                x.Honeymoon = xlRange.Value2;

                                xlRange = xlWorksheet.Cells[b, 73];
                                x.ArrTransferType = xlRange.Value2;

                                xlRange = xlWorksheet.Cells[b, 74];
                                x.DepTransferType = xlRange.Value2;

                                xlRange = xlWorksheet.Cells[b, 25];
                                x.KontTipi = xlRange.Value2;

                                // z now refers to this record, so the next row's room check
                                // compares against it.
                                z = x;
                                // Only rows whose fields were read are added here.
                                riList.Add(x);
                                }
                            }
                            // The row number only moves on after a full pass; the header and ONLY
                            // branches move it on themselves before continue.
                            b += 1;
                        }
                        catch(Exception ex)
                        {
                            // Any other failure in a row, such as a missing operator or a bad
                            // amount, ends the whole import with the row number and the exception
                            // text.
                            XtraMessageBox.Show("Bir Hata Oluştu!Satır:" + b.ToString()+"\r\n"+ex.Message);

                            return;
                        }
                    }
                }
                }
                finally
                {
                    // Turning alerts off stops Excel from showing prompts that would block Quit;
                    // the COM object is then released through releaseObject.
                    xlApp.DisplayAlerts = false;
                    xlApp.Quit();
                    releaseObject(xlApp);
                }
            }

        }
    }
}
