/*
 * Reads reservations from an Excel worksheet through Office interop and expands each guest row
 * into one ReservationImport per stay segment of a product template. The template code comes from
 * cell A4, and guest rows start at row 8. The scan ends after 20 consecutive rows with an empty
 * column B. Results go into the form's riList field. The method also sets the shared AnadoluTuru
 * field and reads recr for the file path and the operator. Excel is quit and released in a finally
 * block whether the read finishes, stops at a message or aborts on an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using BelteTix.Data;
using BelteTix.Framework;
using Microsoft.Office.Interop.Excel;
using DevExpress.XtraPivotGrid;
using System.Data;

using System.IO;
using DevExpress.Utils;
using Renlator.Library;




namespace BelteTix
{
    public partial class TextIntegrationForm : XtraForm
    {

        /// <summary>
        /// The path is used only by the guard below; the workbook that gets opened is
        /// recr.FilePath. Problems are reported in message boxes, not thrown, so callers get no
        /// result flag and must inspect riList.
        /// </summary>
        private void Anadolu_ReadExcel(string filePath)
        {

            // Paths containing ".csv" or ".txt", and files that do not exist, land in this empty
            // branch. The method then returns with no message and leaves riList as it was.
            if ((filePath.Contains(".csv") || filePath.Contains(".txt")) || !System.IO.File.Exists(filePath))
            {
            }
            else
            {
                string AnadoluCode;
                ReservationImport oim;
                // Starts an Excel instance. The finally block below is the only place it is shut
                // down, so new exit paths must stay inside the try.
                Microsoft.Office.Interop.Excel.Application excelApp = new Microsoft.Office.Interop.Excel.Application();

                Microsoft.Office.Interop.Excel.Workbook workbook = excelApp.Workbooks.Add(true);


                try
                {
                // Opens the workbook read-only (the third argument) and reads only its first
                // worksheet; nothing is written back.
                workbook = excelApp.Workbooks.Open(recr.FilePath, 0, true, 5, "", "", true, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "\t", false, false, 0, true);
                
                Microsoft.Office.Interop.Excel.Worksheet worksheet = workbook.Worksheets[1];
                // riList is replaced as soon as the workbook opens, so earlier results are gone
                // even if A4 turns out to be empty.
                riList = new List<ReservationImport>();

                // Row 4 holds the product template code in column A; guest data is read from row 8
                // onward.
                int dataRow = 4;
                AnadoluCode = "";
                var excelRow = worksheet.Cells[dataRow, 1];
                if (string.IsNullOrEmpty(excelRow.Value2))
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Excel Sayfa1 hücre A4 boş");

                }
                else
                {
                    AnadoluCode = excelRow.Value2;
                    // Keeps the text before the first '('. If A4 has no '(', the whole cell text
                    // is kept.
                    AnadoluCode = (AnadoluCode.IndexOf('(') >= 0 ? AnadoluCode.Substring(0, AnadoluCode.IndexOf('(')) : AnadoluCode).Trim();
                    dataRow = 8;

                    // An exact, case-sensitive match on Code; the first match is kept in the
                    // AnadoluTuru field. Both the plan expansion and Code3 read that field later.
                    AnadoluTuru = BelteTixMain.rClient.GetProductTemplateList().Where(p => p.Code == AnadoluCode).FirstOrDefault();
                    if (AnadoluTuru == null)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show("Ürün Şablonu bulunamadı");
                    }
                    else
                    {
                   
                        // The wait form is shown only if it is not already visible. The normal end
                        // and the catch both close it with the same visibility check.
                        if (!BelteTixMain.Splash.IsSplashFormVisible)
                        {
                            BelteTixMain.Splash.ShowWaitForm();
                        }



                  
                        {
                            oim = new ReservationImport();


                            // bir holds the previous guest row, so rows that share a room can
                            // inherit its room data. On the first row it is an empty
                            // ReservationImport.
                            ReservationImport bir = new ReservationImport();

                            // say counts consecutive rows whose column B is empty; any non-empty B
                            // resets it to 0.
                            int say = 0;
                            

                            // sirano numbers every generated record in order across all rows and
                            // all plan segments, starting at 1.
                            int sirano = 1;
                            // Voucherno carries over between rows. It is read only while empty,
                            // and only a row with an empty column B clears it, so every row in a
                            // block takes the voucher of the block's first row.
                            string Voucherno = "";
                            
                            // Ends only through the break after 20 blank rows or through the
                            // return in the catch.
                            while (true)
                            { 
                                try
                                {
                                    excelRow = worksheet.Cells[dataRow, 2];

                                    if (!string.IsNullOrEmpty(Convert.ToString(excelRow.Value2)))
                                    {
                                        say = 0;
                                        if (Voucherno == "")
                                        {
                                            Voucherno = Convert.ToString(excelRow.Value2);
                                            // Drops the first character of the cell text; for
                                            // example, a cell "X123" gives voucher "123".
                                            Voucherno = Voucherno.Remove(0, 1);
                                        }
                                        
                                    }
                                    else
                                    {
                                        Voucherno = "";
                                        say = say + 1;
                                        // With data ending at row 50, rows 51 to 70 are still
                                        // checked, and the loop breaks on row 70, when say reaches
                                        // 20.
                                        if (say == 20)
                                        {
                                            break;
                                        }
                                        dataRow++;
                                        continue;
                                    }
                                    oim = new ReservationImport();
                                    oim.Turu = "Yeni";
                                    oim.VoucherNumber = Voucherno;
                                    // The operator comes from recr.OperatorRecId, not from the
                                    // sheet. If no operator matches, acente is null, the next line
                                    // throws and the catch aborts the import.
                                    var acente = BelteTixMain.operatorList.Where(c => c.RecId == recr.OperatorRecId).FirstOrDefault();
                                    oim.OperatorId = acente.RecId;
                                    oim.OperatorCode = acente.OperatorCode;
                                    oim.GidisHavaalaniKodu = "???";
                                    oim.varisHavaalaniKodu = "???";
                                    oim.KalkisHavaalani = "???";
                                    oim.DonusHavaalaniKodu = "???";


                                    oim.OpOtelKodu = AnadoluCode;
                                    


                                    excelRow = worksheet.Cells[dataRow, 10];
                                    // Columns J and K must hold dates as Excel serial numbers. An
                                    // empty or text cell makes FromOADate fail, which aborts the
                                    // import through the catch.
                                    oim.CheckInDate = DateTime.FromOADate(excelRow.Value2);
                                    excelRow = worksheet.Cells[dataRow, 11];
                                    oim.CheckOutDate = DateTime.FromOADate(excelRow.Value2);
                                    oim.SatisTarihi = DateTime.Today;

                                    // This night count covers the whole stay; each plan segment
                                    // below computes its own.
                                    oim.GecelemeSayisi = GecelemeBul((DateTime)oim.CheckInDate, (DateTime)oim.CheckOutDate);

                                    excelRow = worksheet.Cells[dataRow, 21];
                                    // Column U gives the room count; Convert.ToInt32 turns an
                                    // empty cell into 0.
                                    oim.OdaSayisi = Convert.ToInt32(excelRow.Value2);

                                    // Column C is stored as Code2 and is read again below to
                                    // decide the room grouping.
                                    excelRow = worksheet.Cells[dataRow, 3];
                                    oim.Code2 = excelRow.Value2;

                                    oim.Transfer = "";
                                    oim.TrType = "";
                                    oim.Opsiyonlu = 0;

                                    // Column E maps H to Mr, K to Chd and F to Mrs. An empty cell
                                    // gives Mr, and any other value leaves Unvan unset.
                                    excelRow = worksheet.Cells[dataRow, 5];
                                    if (!string.IsNullOrEmpty(excelRow.Value2))
                                    {
                                        string gender = excelRow.Value2;
                                        if (gender == "H") oim.Unvan = "Mr";
                                        if (gender == "K") oim.Unvan = "Chd";
                                        if (gender == "F") oim.Unvan = "Mrs";
                                    }
                                    else
                                    {
                                        oim.Unvan = "Mr";
                                    }


                                    excelRow = worksheet.Cells[dataRow, 6];
                                    oim.Soyadi = excelRow.Value2;
                                    excelRow = worksheet.Cells[dataRow, 7];
                                    oim.Adi = excelRow.Value2;


                                    excelRow = worksheet.Cells[dataRow, 8];
                                    // Column H is optional; an empty cell leaves BirthDate null
                                    // instead of throwing.
                                    if (excelRow.Value2 != null)
                                    {
                                        oim.BirthDate = DateTime.FromOADate(excelRow.Value2);
                                    }
                                    else
                                    {
                                        oim.BirthDate = null;
                                    }

                                    // If column F or G was empty, the name is null and TrimEnd
                                    // throws, which aborts the import through the catch.
                                    oim.Adi = oim.Adi.TrimEnd();
                                    oim.Soyadi = oim.Soyadi.TrimEnd();

                                    // A non-empty column C marks the first guest of a room. An
                                    // empty C marks another guest in the same room as the previous
                                    // row.
                                    excelRow = worksheet.Cells[dataRow, 3];
                                    if (string.IsNullOrEmpty(Convert.ToString(excelRow.Value2)))
                                    {
                                        // Continues the previous row's position in the room, for
                                        // example 1, then 2, then 3. If the very first data row
                                        // has an empty C, the values come from the empty bir
                                        // object, so the position stays null.
                                        oim.OdadakiKacinciKisi = (bir.OdadakiKacinciKisi == null ? null : bir.OdadakiKacinciKisi + 1); ;
                                        oim.AccomAdultPax = bir.AccomAdultPax;
                                        oim.AccomChildCount = bir.AccomChildCount;
                                        oim.OdaSayisi = bir.OdaSayisi;








                                    }
                                    else
                                    {
                                        // The room's first guest reads the adult count from column
                                        // V and the child count from column W. Later guests in
                                        // that room copy these through bir.
                                        oim.OdadakiKacinciKisi = 1;
                                        excelRow = worksheet.Cells[dataRow, 22];
                                        oim.AccomAdultPax = Convert.ToInt32(excelRow.Value2);
                                        excelRow = worksheet.Cells[dataRow, 23];

                                        oim.AccomChildCount = Convert.ToInt32(excelRow.Value2);


                                    }

                                    #region Import'ta Plan get et


                                    // Segments are sorted by StayDay so that each segment's
                                    // checkout can be taken from the next segment's start. The
                                    // shared template's list is replaced by the sorted copy.
                                    AnadoluTuru.ProductPlanTemplateDetails = AnadoluTuru.ProductPlanTemplateDetails.OrderBy(p => p.StayDay).ToList();



                                    // For a template whose details have StayDay 1 and 4, a stay
                                    // from the 10th to the 15th becomes two records: the 10th to
                                    // the 13th and the 13th to the 15th.
                                    for (int m = 0; m < AnadoluTuru.ProductPlanTemplateDetails.Count; m++)
                                    {
                                        var item = AnadoluTuru.ProductPlanTemplateDetails[m];
                                        int dayOffset = (int)item.StayDay - 1;

                                        int nextDayOffset = (int)item.StayDay - 1;
                                        if (m == AnadoluTuru.ProductPlanTemplateDetails.Count - 1)
                                        {
                                            nextDayOffset = 0;
                                        }
                                        else
                                        {
                                            nextDayOffset = (int)AnadoluTuru.ProductPlanTemplateDetails[m + 1].StayDay - 1;
                                        }
                                        // Each segment copies the guest fields from oim and takes
                                        // hotel, board and room type from the plan detail. Board
                                        // and hotel codes are looked up by id and are null when
                                        // nothing matches; the room type code is just the id as
                                        // text.
                                        ReservationImport import = new ReservationImport();
                                        import.AccomAdultPax = oim.AccomAdultPax;
                                        import.AccomChildCount = oim.AccomChildCount;
                                        import.Adi = oim.Adi;
                                        import.GroupId = (int)AnadoluTuru.ProductPlanTemplateDetails[m].StayDay;
                                        import.BirthDate = oim.BirthDate;
                                        import.CheckInDate = Convert.ToDateTime(oim.CheckInDate).AddDays(dayOffset);
                                        // Offset 0 marks the last segment, which ends on the row's
                                        // own checkout date instead of a computed one.
                                        if (nextDayOffset == 0)
                                        {
                                            import.CheckOutDate = oim.CheckOutDate;
                                        }
                                        else
                                        {
                                            import.CheckOutDate = Convert.ToDateTime(oim.CheckInDate).AddDays(nextDayOffset); ;
                                        }
                                        import.CrossBoardId = (int)item.BoardId;
                                        import.OpPansiyonTipi = BelteTixMain.BoardList.Where(p => p.RecId == import.CrossBoardId).Select(s => s.Code).FirstOrDefault();

                                        import.CrossHotelId = (int)item.HotelId;
                                        import.OpOtelKodu = BelteTixMain.hotelList.Where(p => p.RecId == import.CrossHotelId).Select(s => s.HotelCode).FirstOrDefault();
                                        import.CrossRoomTypeId = (int)item.HotelRoomTypeId;
                                        import.OpOdaTipi = import.CrossRoomTypeId.ToString();


                                        import.DonusHavaalaniKodu = oim.DonusHavaalaniKodu;
                                        import.DonusUcagiKodu = oim.DonusUcagiKodu;
                                        import.DonusUcusTarihi = import.CheckOutDate;
                                        import.GecelemeSayisi = GecelemeBul((DateTime)import.CheckInDate, (DateTime)import.CheckOutDate);
                                        import.GidisHavaalaniKodu = oim.GidisHavaalaniKodu;
                                        import.GidisUcakKodu = oim.GidisUcakKodu;
                                        import.GidisUcusTarihi = import.CheckInDate;


                                        import.OdadakiKacinciKisi = oim.OdadakiKacinciKisi;
                                        import.OdaSayisi = oim.OdaSayisi;
                                        import.OperatorCode = oim.OperatorCode;
                                        import.OperatorId = oim.OperatorId;
                                        import.SatisTarihi = oim.SatisTarihi;
                                        import.SiraNo = sirano;
                                        sirano++;
                                        import.Soyadi = oim.Soyadi;
                                        import.TextOperatorCode = oim.TextOperatorCode;
                                        import.Turu = oim.Turu;
                                        import.Unvan = oim.Unvan;
                                        import.VoucherNumber = oim.VoucherNumber;
                                        import.Code2 = oim.Code2;
                                        import.Code3 = this.AnadoluTuru.Code;





                                        // Transfer types from the plan detail are stored as text,
                                        // the arrival type in BuyRemark and the departure type in
                                        // SaleRemark, each only when its transfer flag is set.
                                        if (item.ArrTransfer)
                                        {
                                            import.BuyRemark = item.ArrType.ToString();
                                        }
                                        if (item.DepTransfer)
                                        {
                                            import.SaleRemark = item.DepType.ToString();
                                        }

                                        // Records are added while the loop runs. If a later row
                                        // throws, riList keeps the records added before it.
                                        riList.Add(import);
                                    }
                                    #endregion

                                    // The row just read becomes the source of room data for the
                                    // next row when that row has an empty column C.
                                    bir = oim;
                                    dataRow++;

                                }
                                catch (Exception ex)
                                {
                                    // On an exception in any row, the wait form is closed, the
                                    // sheet row number and the exception details are shown, and
                                    // the method returns. The finally block still quits Excel.
                                    if (BelteTixMain.Splash.IsSplashFormVisible)
                                    {
                                        BelteTixMain.Splash.CloseWaitForm();
                                    }
                                    DevExpress.XtraEditors.XtraMessageBox.Show("Bir Hata Oluştu!Satır:" + dataRow + "\r\n" + ex.Message + "\r\n" + ex.StackTrace);
                                    return;
                                }
                            }
                            if (BelteTixMain.Splash.IsSplashFormVisible)
                            {
                                BelteTixMain.Splash.CloseWaitForm();
                            }
                        }
                    }


                }
                }
                finally
                {
                    // Alerts are turned off first so that Quit does not stop at a save prompt.
                    excelApp.DisplayAlerts = false;
                    excelApp.Quit();
                    releaseObject(excelApp);
                }
               
            }



           
        }
    }
}
