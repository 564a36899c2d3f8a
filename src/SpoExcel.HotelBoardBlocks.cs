/*
 * Builds a price catalogue on the active Excel worksheet, one block per hotel and board
 * combination, and shows progress on the form as it goes. Katalog5 groups the rows and writes a
 * header of hotel, region, currency and remark. It then writes one column per accommodation type
 * from column F, with the type on one row and its child part on the row below. Each price row is
 * filled by reading those header cells back from the sheet, rebuilding the accommodation key from
 * them and looking up the matching row's price. The form fields Rowi and Colin carry the current
 * row and column, so Rowi must point at the first free row before the call and ends one row past
 * the last block.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Microsoft.Office.Interop.Excel;
using BelteTix.Data;
using BelteTix.WebApiClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BelteTix
{
    public partial class SpoExcel : XtraForm
    {
        /// <summary>
        /// Writes to App's active sheet starting at the current Rowi. Each block takes a hotel row,
        /// a type row, a child row that also holds the board code, one row per distinct Remark,
        /// Period and StayType, and a trailing blank row.
        /// </summary>
        void Katalog5(List<ContractExcelRep> liste, Microsoft.Office.Interop.Excel.Workbook ExcelKitap, Microsoft.Office.Interop.Excel.Application App)
        {
            progressBarControl2.Visible = true;
            // Holds the row of the accommodation-type header in the current block; price lookups
            // read column headers back from this row and the one below it.
            int SonRow = 0;
            Microsoft.Office.Interop.Excel.Worksheet CalSayfa = (Microsoft.Office.Interop.Excel.Worksheet)App.ActiveSheet;
            Microsoft.Office.Interop.Excel.Range Hucre = CalSayfa.Range["A1", "A1"];
            var detailGroup = liste.GroupBy(cl => new { cl.Code, cl.BoardCode, cl.HotelName, cl.RegionName }).Select(g => new { g.Key.Code, g.Key.BoardCode, g.Key.HotelName, g.Key.RegionName }).ToList();
            foreach (var cat in detailGroup)
            {
                // Filtered without RegionName, so a block takes every row with the same Code,
                // BoardCode and HotelName.
                List<ContractExcelRep> liste2 = liste.Where(x => x.Code == cat.Code && x.BoardCode == cat.BoardCode && x.HotelName == cat.HotelName).ToList();
                var acTypeGroup = liste2.GroupBy(cl => new { cl.AcType }).Select(g => new { g.Key.AcType }).ToList();
                List<Konaklamalar> liste3 = new List<Konaklamalar>();
                foreach (var gr in acTypeGroup)
                {
                    // Example: AcType "DBL[1CHD/" splits into "DBL" and "1CHD/". Tipi becomes
                    // "DBL"; "DBL" is skipped because it equals Tipi, and "1CHD/" is appended, so
                    // Chd becomes "1CHD" after the trailing slash is trimmed.
                    string[] b = gr.AcType.Split('[');
                    Konaklamalar k = new Konaklamalar();
                    k.Tipi = b[0];
                    k.Chd = "";
                    foreach (var i in b)
                    {
                        // Parts containing '+' never reach the child text, and neither does a part
                        // that equals Tipi once its trailing '/' is removed.
                        if (!i.Trim().Contains('+'))
                        {
                            if(k.Tipi != i.Trim().TrimEnd('/'))
                            {
                                k.Chd += i.Trim();
                            }
                        }
                    }
                    k.Chd = k.Chd.TrimEnd('/');
                    liste3.Add(k);
                }
                // Column 3 takes the hotel and its remark; column 2 takes the region and currency.
                Colin = 3;
                textEdit1.Text = cat.HotelName;
                CalSayfa.Cells[Rowi, Colin] = cat.HotelName;
                CalSayfa.Cells[Rowi, Colin].NumberFormat = "@";
                CalSayfa.Cells[Rowi, Colin].Borders.Color = System.Drawing.Color.Black;
                CalSayfa.Cells[Rowi, Colin].ColumnWidth = 15;
                CalSayfa.Cells[Rowi, 2] = cat.RegionName;
                CalSayfa.Cells[Rowi, 2].NumberFormat = "@";
                CalSayfa.Cells[Rowi, 2].Borders.Color = System.Drawing.Color.Black;
                CalSayfa.Cells[Rowi, 2].ColumnWidth = 15;
                Rowi += 1;
                // Takes the first non-null currency among the block's rows, or leaves the cell
                // empty when there is none.
                CalSayfa.Cells[Rowi, 2] = (from i in liste2 where i.CurencyCode != null select i).FirstOrDefault()?.CurencyCode;
                CalSayfa.Cells[Rowi, 2].NumberFormat = "@";
                CalSayfa.Cells[Rowi, 2].Borders.Color = System.Drawing.Color.Black;
                CalSayfa.Cells[Rowi, 2].ColumnWidth = 15;
                CalSayfa.Cells[Rowi, Colin] = (from i in liste2 where i.Remark != null select i).FirstOrDefault()?.Remark;
                // Replaces the hotel-only text set above; with no Konsept the text ends in "/".
                textEdit1.Text = cat.HotelName + "/" + (from i in liste2 where i.Konsept != null select i).FirstOrDefault()?.Konsept;
                CalSayfa.Cells[Rowi, Colin].NumberFormat = "@";
                CalSayfa.Cells[Rowi, Colin].Borders.Color = System.Drawing.Color.Black;
                CalSayfa.Cells[Rowi, Colin].ColumnWidth = 15;
                // Type columns start at 6, which is column F, where the price lookup starts
                // reading with Harf.
                Colin = 6;
                foreach (var GrpHarga in liste3)
                {
                    // Every iteration sets the same value; it records the type row for the lookup
                    // below.
                    SonRow = Rowi;
                    CalSayfa.Cells[Rowi, Colin].NumberFormat = "@";
                    CalSayfa.Cells[Rowi, Colin] = GrpHarga.Tipi;
                    CalSayfa.Cells[Rowi, Colin].Borders.Color = System.Drawing.Color.Black;
                    CalSayfa.Cells[Rowi, Colin].ColumnWidth = 15;
                    CalSayfa.Cells[Rowi, Colin].HorizontalAlignment= Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                    CalSayfa.Cells[Rowi, Colin].VerticalAlignment= Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    CalSayfa.Cells[Rowi + 1, Colin].NumberFormat = "@";
                    CalSayfa.Cells[Rowi + 1, Colin] = GrpHarga.Chd;
                    CalSayfa.Cells[Rowi + 1, Colin].Borders.Color = System.Drawing.Color.Black;
                    CalSayfa.Cells[Rowi + 1, Colin].ColumnWidth = 15;
                    CalSayfa.Cells[Rowi + 1, Colin].HorizontalAlignment= Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                    CalSayfa.Cells[Rowi + 1, Colin].VerticalAlignment= Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    Colin++;
                }

                // Moves to the child row; the board code shares it in column 3, then Rowi steps to
                // the first price row.
                Rowi++;
                CalSayfa.Cells[Rowi, 3].NumberFormat = "@";
                CalSayfa.Cells[Rowi, 3] = cat.BoardCode;
                CalSayfa.Cells[Rowi, 3].Borders.Color = System.Drawing.Color.Black;
                CalSayfa.Cells[Rowi, 3].ColumnWidth = 15;
                Rowi++;

                // One sheet row per distinct Remark, Period and StayType in the block.
                var arrangetypegroup = liste2.GroupBy(cl => new { cl.Remark, cl.Period, cl.StayType }).Select(g => new { g.Key.Period, g.Key.Remark, g.Key.StayType }).ToList();

                // Harf holds the column letter as a character code. 'F' is 70, matching column 6,
                // and it advances together with Colin, so each price lands under the header it was
                // read from.
                int Harf = (int)'F';
                Colin = 6;
                // The progress bar restarts for every block and counts its price rows.
                progressBarControl2.Properties.Maximum = arrangetypegroup.Count();
                progressBarControl2.Properties.Step = 1;
                progressBarControl2.EditValue = 0;
                progressBarControl2.Properties.Minimum = 0;
                foreach (var uyks in arrangetypegroup)
                {
                    progressBarControl2.PerformStep();
                    this.progressBarControl2.Update();
                    CalSayfa.Cells[Rowi, 2].NumberFormat = "@";
                    CalSayfa.Cells[Rowi, 2] = uyks.StayType;
                    CalSayfa.Cells[Rowi, 2].Borders.Color = System.Drawing.Color.Black;
                    CalSayfa.Cells[Rowi, 2].ColumnWidth = 15;
                    CalSayfa.Cells[Rowi, 3].NumberFormat = "@";
                    CalSayfa.Cells[Rowi, 3] = uyks.Period;
                    CalSayfa.Cells[Rowi, 3].Borders.Color = System.Drawing.Color.Black;
                    CalSayfa.Cells[Rowi, 3].ColumnWidth = 15;
                    CalSayfa.Cells[Rowi, 3].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                    CalSayfa.Cells[Rowi, 3].VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    CalSayfa.Cells[Rowi, 5] = 0;
                    CalSayfa.Cells[Rowi, 5].Borders.Color = System.Drawing.Color.Black;
                    CalSayfa.Cells[Rowi, 5].ColumnWidth = 15;
                    CalSayfa.Cells[Rowi, 5].HorizontalAlignment= Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                    CalSayfa.Cells[Rowi, 5].VerticalAlignment= Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    // Walks the header columns left to right until an empty type cell or a failed
                    // lookup ends the row.
                    while (true)
                    {
                        string First = "";
                        string FirstUp = "";
                        string Prefix = "";
                        // Codes below 91 are the single letters 'F' through 'Z'; for example, 90
                        // reads column "Z".
                        if (Harf < 91)
                        {
                            Hucre = CalSayfa.Range[((char)Harf).ToString() + SonRow.ToString(), ((char)Harf).ToString() + SonRow.ToString()];
                            First = Hucre.Value2 ?? "";
                            Hucre = CalSayfa.Range[((char)Harf).ToString() + (SonRow + 1).ToString(), ((char)Harf).ToString() + (SonRow + 1).ToString()];
                            FirstUp = Hucre.Value2 ?? "";
                            Harf++;
                        }
                        else
                        {
                            // From 91 each code maps to one two-letter column name, so 91 reads
                            // "AA", the 27th column, and 116 reads "AZ".
                            if (Harf == 91) Prefix = "AA";
                            if (Harf == 92) Prefix = "AB";
                            if (Harf == 93) Prefix = "AC";
                            if (Harf == 94) Prefix = "AD";
                            if (Harf == 95) Prefix = "AE";
                            if (Harf == 96) Prefix = "AF";
                            if (Harf == 97) Prefix = "AG";
                            if (Harf == 98) Prefix = "AH";
                            if (Harf == 99) Prefix = "AI";
                            if (Harf == 100) Prefix = "AJ";
                            if (Harf == 101) Prefix = "AK";
                            if (Harf == 102) Prefix = "AL";
                            if (Harf == 103) Prefix = "AM";
                            if (Harf == 104) Prefix = "AN";
                            if (Harf == 105) Prefix = "AO";
                            if (Harf == 106) Prefix = "AP";
                            if (Harf == 107) Prefix = "AQ";
                            if (Harf == 108) Prefix = "AR";
                            if (Harf == 109) Prefix = "AS";
                            if (Harf == 110) Prefix = "AT";
                            if (Harf == 111) Prefix = "AU";
                            if (Harf == 112) Prefix = "AV";
                            if (Harf == 113) Prefix = "AW";
                            if (Harf == 114) Prefix = "AX";
                            if (Harf == 115) Prefix = "AY";
                            if (Harf == 116) Prefix = "AZ";
                            Hucre = CalSayfa.Range[Prefix + SonRow.ToString(), Prefix + SonRow.ToString()];
                            First = Hucre.Value2 ?? "";
                            Hucre = CalSayfa.Range[Prefix + (SonRow + 1).ToString(), Prefix + (SonRow + 1).ToString()];
                            FirstUp = Hucre.Value2 ?? "";
                            Harf++;
                        }
                        // An empty type cell marks the end of the header; both counters reset to
                        // column F for the next price row.
                        if (String.IsNullOrEmpty(First))
                        {
                            Harf = (int)'F';
                            Colin = 6;
                            break;
                        }

                        string Up = "";

                        // Rebuilds the key the header was split from: type "DBL" with child "1CHD"
                        // gives Up "1CHD/" and First "DBL[1CHD/", the same text as the AcType in
                        // the example above.
                        if (FirstUp != "")
                        {
                            var sp = FirstUp.Split('/');
                            foreach (var dt in sp)
                            {
                                Up += dt + '/';
                            }
                        }
                        Up = Up.TrimEnd('[');
                        // A column with no child text is looked up by the type alone, with no '['
                        // added.
                        if (FirstUp != "") First += '[';
                        First += Up;
                        // Tries UpCode first and falls back to UpCodpnew; both must also match the
                        // row's Period, StayType and Remark.
                        ContractExcelRep getList = liste2.Where(x => x.UpCode == First && x.Period == uyks.Period && x.StayType == uyks.StayType && x.Remark == uyks.Remark).FirstOrDefault();
                        if (getList == null)
                        {
                            getList = liste2.Where(x => x.UpCodpnew == First && x.Period == uyks.Period && x.StayType == uyks.StayType && x.Remark == uyks.Remark).FirstOrDefault();
                        }
                        if (getList != null)
                        {
                            // On a match the price goes under the current header and Colin moves
                            // on; Harf has already advanced.
                            CalSayfa.Cells[Rowi, Colin] = getList.Price;
                            CalSayfa.Cells[Rowi, Colin].Borders.Color = System.Drawing.Color.Black;
                            CalSayfa.Cells[Rowi, Colin].ColumnWidth = 15;
                            CalSayfa.Cells[Rowi, Colin].HorizontalAlignment= Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                            CalSayfa.Cells[Rowi, Colin].VerticalAlignment= Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                            Colin++;
                        }
                        else
                        {
                            // With no match the cell shows "N/A" with a red border. The row stops
                            // here, so any type columns to its right stay empty for this row.
                            CalSayfa.Cells[Rowi, Colin] = "N/A";
                            CalSayfa.Cells[Rowi, Colin].Borders.Color = System.Drawing.Color.Red;
                            CalSayfa.Cells[Rowi, Colin].ColumnWidth = 15;
                            CalSayfa.Cells[Rowi, Colin].HorizontalAlignment= Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                            CalSayfa.Cells[Rowi, Colin].VerticalAlignment= Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                            Harf = (int)'F';
                            Colin = 6;
                            break;
                        }


                    }
                    // Moves to the next price row.
                    Rowi++;
                }
                // Leaves one blank row between blocks.
                Rowi++;
            }
        }
    }
}
