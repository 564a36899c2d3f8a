/*
 * Reads an Excel reservation sheet through Office interop and fills riList with one
 * ReservationImport per passenger row, then works out adult and child counts per room. Rows are
 * read from row 1 onward until 20 rows in a row have an empty first column. A row is skipped if
 * its first column is "N" or its column 20 is empty. Each kept row gets dates, flights, hotel,
 * name and passenger type, and rows sharing a voucher and room number are numbered by position in
 * that room. Excel is closed and released in the finally block whether or not reading succeeds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using BelteTix.Data;
using Renlator.Library;
using System.Data;
using System.Web.Services;
using System.Web;
using BelteTix;


namespace BelteTix
{
    public partial class TextIntegrationForm : DevExpress.XtraEditors.XtraForm
    {
        private void BGExcel_Read(string filePath)
        {
            // This is a substring match, so a path such as "a.txt.xlsx" is also skipped; on any
            // early return riList keeps its previous contents.
            if ((filePath.Contains(".csv") || filePath.Contains(".txt")) || (!File.Exists(filePath)))
                return;

            Microsoft.Office.Interop.Excel.Application excelFile = new Microsoft.Office.Interop.Excel.Application();
            try
            {
            // The blank workbook added here is replaced in the variable by Open below, and
            // Workbooks.Close in the finally block closes it along with the opened file.
            Microsoft.Office.Interop.Excel.Workbook workbook = excelFile.Workbooks.Add((bool?)true);


            // Opens the filePath argument read-only, the same file the existence check above
            // applies to.
            workbook = excelFile.Workbooks.Open(filePath, 0,
                                                   (bool?)true, 5, "", "",
                                                  (bool?)true, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows,
                                                  "\t", (bool?)false, (bool?)false,
                                                  0, (bool?)true,
                                                  Type.Missing, Type.Missing);

            // Worksheets uses a 1-based index, so only the first sheet is read.
            var worksheet = workbook.Worksheets[1];


            // A new list is created for every read, so rows from an earlier import are dropped.
            riList = new List<ReservationImport>();

            // If no operator matches recr.OperatorRecId, this is null and the first kept row
            // throws at the OperatorCode read; the finally block still shuts Excel down.
            Operator @operator = (BelteTixMain.operatorList.Where(p => p.RecId == recr.OperatorRecId)).FirstOrDefault();

            ReservationImport ri = new ReservationImport();
            int SiraNo = 1;
            int EmptyRowCount = 0;

            // PNR holds the last voucher seen, ko the last room number and pvk the next position
            // within that room; all three carry across rows.
            string PNR = "";

            int ko = 0;
            int pvk = 0;

            // The loop has no upper bound and ends only through the empty-row break below or an
            // exception.
            for (int i = 1; ; i++)
            {
                #region Satır Sonu

                string SatirSonu =
                    Convert.ToString(
                        Convert.ToString(worksheet.Cells[i, 1].Value2));
                if (String.IsNullOrEmpty(SatirSonu))
                {
                    EmptyRowCount++;
                    // Example: if data ends at row 100, rows 101 to 120 are empty and the loop
                    // stops at 120; a gap of fewer than 20 blank rows is read past.
                    if (EmptyRowCount == 20)
                        break;
                    continue;

                }
                EmptyRowCount = 0;
                #endregion

                #region Satır Başlangıcı

                // An "N" row still counts as non-empty, so it resets EmptyRowCount before being
                // skipped.
                if (SatirSonu.Trim() == "N")
                {
                    continue;
                }
                #endregion



                string IsNew = Convert.ToString(Convert.ToString(worksheet.Cells[i, 20].Value2));
                if (String.IsNullOrEmpty(IsNew))
                {
                    continue;
                }

                #region Master
                // SiraNo only advances for rows that get this far, so skipped rows leave no gaps
                // in the numbering.
                ri.SiraNo = SiraNo;

                SiraNo++;
                string voucher = Convert.ToString(worksheet.Cells[i, 30].Value2);
                ri.VoucherNumber = voucher.Trim();
                // A new voucher restarts room tracking at room 1, position 1.
                if (PNR != ri.VoucherNumber)
                {
                    PNR = ri.VoucherNumber;
                    pvk = 1;
                    ko = 1;
                }
                ri.RecId = 0;
                ri.ReservationRecId = 0;
                ri.Turu = "Yeni";
                ri.AccomAdultPax = 0;
                ri.AccomChildCount = 0;
                try
                {
                    // Date-formatted cells give Value2 as an OLE Automation double; text cells
                    // make FromOADate fail and fall back to Convert.ToDateTime. If that also
                    // fails, check-in and check-out have no further fallback and the exception
                    // leaves the method.
                    ri.CheckInDate = DateTime.FromOADate(worksheet.Cells[i, 15].Value2);
                }
                catch
                {
                    ri.CheckInDate = Convert.ToDateTime(worksheet.Cells[i, 15].Value2);
                }

                try
                {
                    ri.CheckOutDate = DateTime.FromOADate(worksheet.Cells[i, 16].Value2);
                }
                catch
                {
                    ri.CheckOutDate = Convert.ToDateTime(worksheet.Cells[i, 16].Value2);
                }




                // Transfer starts as "TRANSFER" and is cleared if either flight date cannot be
                // read, in which case the flight date falls back to check-in or check-out.
                ri.Transfer = "TRANSFER";
                try
                {
                    ri.GidisUcusTarihi = DateTime.FromOADate(worksheet.Cells[i, 2].Value2);
                }
                catch
                {
                    try
                    {
                        ri.GidisUcusTarihi = Convert.ToDateTime(worksheet.Cells[i, 2].Value2);
                    }
                    catch
                    {
                        ri.GidisUcusTarihi = ri.CheckInDate;
                        ri.Transfer = "";
                    }


                }
                try
                {
                    ri.DonusUcusTarihi = DateTime.FromOADate(worksheet.Cells[i, 8].Value2);
                }
                catch
                {
                    try
                    {
                        ri.DonusUcusTarihi = Convert.ToDateTime(worksheet.Cells[i, 8].Value2);
                    }
                    catch
                    {
                        ri.DonusUcusTarihi = ri.CheckOutDate;
                        ri.Transfer = "";
                    }




                }
                ri.GecelemeSayisi = Convert.ToInt32(worksheet.Cells[i, 14].Value2);
                ri.OpOtelKodu = Convert.ToString(worksheet.Cells[i, 17].Value2);
                ri.OpOdaTipi = Convert.ToString(worksheet.Cells[i, 20].Value2);
                ri.OpPansiyonTipi = Convert.ToString(worksheet.Cells[i, 20].Value2);
                ri.ArrTransferType = Convert.ToString(worksheet.Cells[i, 10].Value2);
                ri.DepTransferType = Convert.ToString(worksheet.Cells[i, 12].Value2);

                ri.TextOperatorCode = @operator.OperatorCode;
                ri.OperatorId = (@operator.RecId);


                try
                {
                    ri.SatisTarihi = DateTime.FromOADate(worksheet.Cells[i, 31].Value2);
                }
                catch
                {
                    ri.SatisTarihi = Convert.ToDateTime(worksheet.Cells[i, 31].Value2);
                }

                int cO = 0;
                int Cd = 0;
                int iN = 0;
                #region Adult Var mı   




                // Any count that cannot be converted stays 0.
                try
                {
                    cO = Convert.ToInt32(worksheet.Cells[i, 26].Value2);
                }
                catch
                {
                }

                try
                {
                    Cd = Convert.ToInt32(worksheet.Cells[i, 27].Value2);
                }
                catch
                {
                }

                try
                {
                    iN = Convert.ToInt32(worksheet.Cells[i, 28].Value2);
                }
                catch
                {


                }

                // The first nonzero count decides the title. Example: adult 0, child 1, infant 1
                // gives "Chd". If all three are zero, Unvan is not set on this fresh object.
                if (cO > 0)
                {
                    ri.Unvan = "Mr";
                }
                else if (Cd > 0)
                {
                    ri.Unvan = "Chd";
                }
                else if (iN > 0)
                {
                    ri.Unvan = "Inf";
                }
                #endregion
                #endregion

                #region Adult İşlemleri

                string Name = Convert.ToString(worksheet.Cells[i, 23].Value2);

                // The first space-separated token is the surname and the rest are joined as the
                // first name; "DOE JOHN PAUL" gives Soyadi "DOE" and Adi "JOHN PAUL".
                string[] Names = Name.Split(' ');
                ri.Soyadi = Names[0];
                ri.Adi = "";
                for (int ii = 1; ii < Names.Length; ii++)
                {
                    string namePart = Names[ii];
                    ri.Adi = ri.Adi + namePart + " ";
                }
                ri.Adi = ri.Adi.Trim();

                try
                {
                    ri.BirthDate = DateTime.FromOADate(worksheet.Cells[i, 24].Value2);
                }
                catch
                {
                    try
                    {
                        ri.BirthDate = Convert.ToDateTime(worksheet.Cells[i, 24].Value2);
                    }
                    catch
                    {

                        // A null BirthDate leaves Yasi unset, because the age is only calculated
                        // when a date exists.
                        ri.BirthDate = null;
                    }

                }



                // Age is measured at check-in, or at today's date when CheckInDate is null.
                if (ri.BirthDate != null)
                    ri.Yasi = Convert.ToInt32(BelteTixMain.AgeCalc((ri.CheckInDate ?? DateTime.Today), (ri.BirthDate.Value)));

                ri.TrType = "";

                // Column 5 fills three fields: departure airport, arrival airport and take-off
                // airport.
                ri.GidisHavaalaniKodu = Convert.ToString(worksheet.Cells[i, 5].Value2);
                ri.GidisUcakKodu = Convert.ToString(worksheet.Cells[i, 4].Value2);
                ri.GidisUcusSaati = Convert.ToString(worksheet.Cells[i, 3].Value2);
                ri.DonusHavaalaniKodu = Convert.ToString(worksheet.Cells[i, 6].Value2);
                ri.DonusUcagiKodu = Convert.ToString(worksheet.Cells[i, 9].Value2);
                ri.varisHavaalaniKodu = Convert.ToString(worksheet.Cells[i, 5].Value2);
                ri.VarisUcusSaati = Convert.ToString(worksheet.Cells[i, 7].Value2);
                ri.KalkisHavaalani = Convert.ToString(worksheet.Cells[i, 5].Value2);
                ri.PassaportNo = Convert.ToString(worksheet.Cells[i, 25].Value2);
                ri.VoucherRemark = Convert.ToString(worksheet.Cells[i, 29].Value2);
                ri.OdaSayisi = Convert.ToInt32(worksheet.Cells[i, 21].Value2);

                // Example for one voucher with rooms 1, 1, 2: the first row matches ko=1 and gets
                // position 1, the second gets 2, the third has a new room and restarts at 1.
                if (ri.OdaSayisi != ko)
                {
                    pvk = 1;
                    ko = ri.OdaSayisi;
                    ri.OdadakiKacinciKisi = pvk;
                    pvk++;
                }
                else
                {
                    ri.OdadakiKacinciKisi = pvk;
                    pvk++;
                }
                riList.Add(ri);

                // A fresh object for each row keeps list entries from sharing one instance.
                ri = new ReservationImport();
                #endregion
            }
            // This counts "Mr" and "Chd" rows with the same voucher and room; infants are not
            // counted. It must run before the next step, because that step overwrites the room
            // number it groups by.
            foreach (var item in riList)
            {
                item.AccomAdultPax = riList.Where(p => p.VoucherNumber == item.VoucherNumber && p.OdaSayisi == item.OdaSayisi && p.Unvan == "Mr").Count();
                item.AccomChildCount = riList.Where(p => p.VoucherNumber == item.VoucherNumber && p.OdaSayisi == item.OdaSayisi && p.Unvan == "Chd").Count();
            }

            // After counting, every row's OdaSayisi is set to 1.
            riList.ForEach(p => p.OdaSayisi = 1);
            }
            finally
            {
                // Turning off alerts keeps Excel from showing save prompts when the workbooks
                // close.
                excelFile.DisplayAlerts = false;
                excelFile.Workbooks.Close();
                excelFile.Quit();
                // Releasing the COM reference after Quit lets the Excel process exit without
                // waiting for garbage collection.
                if (System.Runtime.InteropServices.Marshal.IsComObject(excelFile)) System.Runtime.InteropServices.Marshal.ReleaseComObject(excelFile);
            }


        }

    }
}
