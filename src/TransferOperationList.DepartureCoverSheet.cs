/*
 * Builds a departure cover sheet in Excel through Office interop. The form's olist items of type
 * Departure are split by Tarih, and each date gets its own worksheet. On each sheet, rows 1 to 5
 * from column B hold one column per distinct flight key. Column A lists hotels, grouped first by
 * SubRemark for non-private transfers and then by Privat value, and each hotel row gets a
 * pickup/pax/code cell under every flight column it matches. Matching reads the flight keys back
 * from the sheet, so those header cells are the state shared by the column-writing step and both
 * row-filling steps, and row 1 is cleared only after both sections finish.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System.Deployment.Application;
using RestSharp;
using Newtonsoft.Json;
using DevExpress.XtraMap;
using DevExpress.XtraLayout.Utils;
using System.Data.OleDb;
using BelteTix.Data.Enum;
using Excel = Microsoft.Office.Interop.Excel;
using DevExpress.XtraRichEdit;
using System.Drawing;
using HtmlAgilityPack;
using Microsoft.Office.Interop.Excel;

namespace BelteTix
{
    public partial class TransferOperationList : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Runs synchronously and leaves the Excel instance open, without saving the workbook. With
        /// no Departure items the date loop never runs, so the hidden Excel instance is never
        /// shown.
        /// </summary>
        private void ExportKapakDepp()
        {
            // Keys of hotel rows already written on the current sheet, used to skip repeats. It is
            // cleared before the private section of each sheet but not after it, so private keys
            // carry over into the next date's normal section.
            List<string> otlist = new List<string>();

            List<Totals> hatAlist = new List<Totals>();
            List<Totals> hatBlist = new List<Totals>();

            var tlist = olist.Where(p => p.Tipi == "Departure").ToList();

            Excel.Application oXL = new Excel.Application();
            Excel.Workbook oWB = oXL.Workbooks.Add(true);
            Excel.Worksheet oSheet = (Excel.Worksheet)oXL.ActiveSheet;
            // range starts at A1 and is then reused as the scratch cell for header reads and for
            // the final clear.
            Excel.Range range = oSheet.Range["A1", "A1"];
            // Distinct dates in order of first appearance, because GroupBy keeps source order, so
            // sheets follow that order rather than sorted dates.
            var sList = tlist.GroupBy(cl => new { cl.Tarih }).Select(g => new { g.Key.Tarih }).ToList();

            foreach (var day in sList)
            {
                // The first date writes into the workbook's initial active sheet, and each later
                // date adds a sheet after the previous one. IndexOf finds the position because
                // anonymous types compare by value and the dates are distinct.
                if (sList.IndexOf(day) > 0)
                    oSheet = (Excel.Worksheet)oWB.Worksheets.Add(After: oSheet);

                var fList = tlist.Where(cl => cl.Tarih == day.Tarih).ToList();
                // Column A rows 1 to 3 hold the date, the company name and the DEPARTURE label.
                // Flight columns start at B, so they never overwrite these cells.
                oSheet.Cells[1, 1] = day.Tarih;
                oSheet.Cells[1, 1].Borders.Color = System.Drawing.Color.Black;
                oSheet.Cells[1, 1].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                oSheet.Cells[1, 1].Font.Bold = true;


                oSheet.Cells[2, 1] = BelteTixMain.companyList.FirstOrDefault().Name;
                oSheet.Cells[2, 1].Borders.Color = System.Drawing.Color.Black;
                oSheet.Cells[2, 1].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                oSheet.Cells[2, 1].Font.Bold = true;

                oSheet.Cells[3, 1] = "DEPARTURE";
                oSheet.Cells[3, 1].Borders.Color = System.Drawing.Color.Black;
                oSheet.Cells[3, 1].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                oSheet.Cells[3, 1].Font.Bold = true;

                // Items without a FormGroupCode are given their OperatorCode before the grouping
                // below reads that field.
                fList.ToList().Where(p => p.FormGroupCode == null).ToList().ForEach(c => c.FormGroupCode = c.OperatorCode);

                // One column per distinct combination of form group, flight, destination code,
                // time and airport. Nulls become empty strings and values are trimmed, so they
                // equal what the matching below builds from each item. Sorting compares the time
                // as text and then the flight code, so "10:15" comes before "9:40" because the
                // comparison runs character by character.
                var list1 = fList.GroupBy(cl => new { cl.FlightCode, cl.ToCode, cl.FlishtTime, cl.FormGroupCode, cl.AirPortName })
           .Select(g => new
           {
               FlightCode = (g.Key.FlightCode ?? "").Trim(),
               FlishtTime = (g.Key.FlishtTime ?? "").Trim(),
               FormGroupCode = (g.Key.FormGroupCode ?? "").Trim(),
               ToCode = (g.Key.ToCode ?? "").Trim(),
               AirPortName = (g.Key.AirPortName ?? "").Trim()
           }).ToList().OrderBy(c => c.FlishtTime).ThenBy(p => p.FlightCode).ToList();

                // Header block: k is the top header row and l the column, starting at B.
                int k = 1;

                int l = 2;

                foreach (var f in list1)
                {
                    // Rows 1 to 5 of column l hold FormGroupCode, FlightCode, ToCode, FlishtTime
                    // and AirPortName. The hotel loops read them back in this same order.
                    oSheet.Cells[k, l] = f.FormGroupCode;
                    oSheet.Cells[k, l].Borders.Color = System.Drawing.Color.Black;
                    oSheet.Cells[k, l].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    oSheet.Cells[k, l].Font.Bold = true;
                    oSheet.Cells[k + 1, l] = f.FlightCode;
                    oSheet.Cells[k + 1, l].Borders.Color = System.Drawing.Color.Black;
                    oSheet.Cells[k + 1, l].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    oSheet.Cells[k + 1, l].Font.Bold = true;
                    oSheet.Cells[k + 2, l] = f.ToCode;
                    oSheet.Cells[k + 2, l].Borders.Color = System.Drawing.Color.Black;
                    oSheet.Cells[k + 2, l].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    oSheet.Cells[k + 2, l].Font.Bold = true;
                    // The text format is set before the write so Excel keeps the time as the typed
                    // string instead of converting it to a day fraction. Matching later reads
                    // Value2 back and compares it with the trimmed FlishtTime string, which needs
                    // the cell to still hold that text.
                    oSheet.Cells[k + 3, l].NumberFormat = "@";
                    oSheet.Cells[k + 3, l] = f.FlishtTime;
                    oSheet.Cells[k + 3, l].NumberFormat = "@";
                    oSheet.Cells[k + 3, l].Borders.Color = System.Drawing.Color.Black;
                    oSheet.Cells[k + 3, l].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    oSheet.Cells[k + 3, l].Font.Bold = true;
                    oSheet.Cells[k + 4, l] = f.AirPortName;
                    oSheet.Cells[k + 4, l].Borders.Color = System.Drawing.Color.Black;
                    oSheet.Cells[k + 4, l].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    oSheet.Cells[k + 4, l].Font.Bold = true;
                    l++;
                }
                // Distinct SubRemark values of non-private items. A null SubRemark forms its own
                // group, and its label cell is left blank.
                var flist2 = fList.Where(cl => cl.Privat == null).GroupBy(cl => new { cl.SubRemark })
           .Select(g => new
           {
               g.Key.SubRemark
           }).ToList();
                // Distinct Privat values; each one becomes a separate PRİVAT block further down.
                var flist3 = fList.Where(cl => cl.Privat != null).GroupBy(cl => new { cl.Privat })
           .Select(g => new
           {
               g.Key.Privat
           }).ToList();

                // normal transferler
                k = 5;
                // Hotel rows start at row 5, so the first SubRemark label sits in A5, beside the
                // AirPortName header row.
                l = 1;
                int si = 2;
                foreach (var o in flist2)
                {
                    var Tlist = fList.Where(p => p.Privat == null && p.Tipi == "Departure" && p.SubRemark == o.SubRemark).ToList();
                    if (Tlist.Count == 0)
                        continue;

                    // Orange label row for the SubRemark group; its hotel rows follow directly
                    // beneath it.
                    oSheet.Cells[k, l] = Tlist[0].SubRemark;
                    oSheet.Cells[k, l].Interior.Color = System.Drawing.Color.Orange;
                    oSheet.Cells[k, l].Font.Bold = true;
                    k++;

                    foreach (var o1 in Tlist)
                    {
                        // A hotel name already written on this sheet is skipped. A hotel that
                        // appears under several SubRemark values therefore gets a row only under
                        // the first of them.
                        var ot = otlist.Where(p => p == o1.HotelName).FirstOrDefault();
                        if (ot != null)
                            continue;
                        otlist.Add(o1.HotelName);
                        oSheet.Cells[k, l] = o1.HotelName + "/" + o1.RegionCode;
                        oSheet.Cells[k, l].Font.Bold = true;
                        oSheet.Cells[k, l].Borders.Color = System.Drawing.Color.Black;
                        oSheet.Cells[k, l].HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                        // j is the output column and si the header column being read. Both start
                        // at B and both advance once per pass, so each value lands under the
                        // header it was matched against.
                        int j = 2;
                        si = 2;
                        // Walks the header columns left to right, reading the five keys back from
                        // the sheet. It stops at the first column whose five header cells are all
                        // blank.
                        while (true)
                        {
                            range = oSheet.Cells[1, si];
                            var fg = Convert.ToString(range.Value2);
                            var op = fg.ToString();

                            range = oSheet.Cells[2, si];
                            var fg1 = Convert.ToString(range.Value2);
                            var ucus = fg1.ToString();

                            range = oSheet.Cells[3, si];
                            var fg2 = Convert.ToString(range.Value2);
                            var to = fg2.ToString();

                            range = oSheet.Cells[4, si];
                            var fg3 = Convert.ToString(range.Value2);
                            var saat = fg3.ToString();

                            range = oSheet.Cells[5, si];
                            var fg4 = Convert.ToString(range.Value2);
                            var ter = fg4.ToString();

                            si++;

                            if (string.IsNullOrEmpty(op) && string.IsNullOrEmpty(ucus) && string.IsNullOrEmpty(to) && string.IsNullOrEmpty(saat) && string.IsNullOrEmpty(ter))
                                break;

                            // Matching searches every non-private item of the date, not just the
                            // current SubRemark group. A hotel row therefore shows any non-private
                            // booking of that hotel on the flight.
                            var list = fList.Where(p => p.Privat == null && p.HotelName == o1.HotelName && (p.FormGroupCode ?? "").Trim() == op && (p.FlightCode ?? "").Trim() == ucus && (p.ToCode ?? "").Trim() == to && (p.FlishtTime ?? "").Trim() == (saat ?? "") && (p.AirPortName ?? "").Trim() == (ter ?? "")).ToList();
                            if (list != null)
                            {
                                var ao = fList.Where(p => p.Privat == null && p.HotelName == o1.HotelName && (p.FormGroupCode ?? "").Trim() == op && (p.FlightCode ?? "").Trim() == ucus && (p.ToCode ?? "").Trim() == to && (p.FlishtTime ?? "").Trim() == (saat ?? "") && (p.AirPortName ?? "").Trim() == (ter ?? "")).FirstOrDefault();
                                var ao1 = fList.Where(p => p.Privat == null && p.HotelName == o1.HotelName && (p.FormGroupCode ?? "").Trim() == op && (p.FlightCode ?? "").Trim() == ucus && (p.ToCode ?? "").Trim() == to && (p.FlishtTime ?? "").Trim() == (saat ?? "") && (p.AirPortName ?? "").Trim() == (ter ?? "")).ToList();

                                if (ao != null)
                                {
                                    // The cell text joins the pickup time, the adult plus child
                                    // count of the first matching item, GroupCode and
                                    // OperationCode with '>'. Example: pickup 07:30, 2 adults, 1
                                    // child, GroupCode G1 and no OperationCode build
                                    // "07:30>3>G1>", which is written as "07:30>3>G1".
                                    string str = "";
                                    if (ao.PickUpTime != null)
                                        str += ao.PickUpTime.Value.ToString("HH:mm") + ">";
                                    var a = ao1.Sum(p => p.Adult);
                                    var c = ao1.Sum(p => p.Child);
                                    var total = (int?)a + (int?)c;
                                    if (!string.IsNullOrEmpty(total.ToString()))
                                    {
                                        str += (int?)ao.Adult + (int?)ao.Child + ">";
                                    }
                                    if (!string.IsNullOrEmpty(ao.GroupCode))
                                        str += ao.GroupCode + ">";
                                    if (!string.IsNullOrEmpty(ao.OperationCode))
                                        str += ao.OperationCode;
                                    // TrimEnd drops the separators left at the end when the later
                                    // parts are empty.
                                    oSheet.Cells[k, j] = str.TrimEnd('>');
                                    oSheet.Cells[k, j].Borders.Color = System.Drawing.Color.Black;
                                    oSheet.Cells[k, j].Font.Bold = true;
                                    oSheet.Cells[k, j].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                                    j++;
                                }
                                else
                                {
                                    // A column with no match still gets a bordered blank cell, so
                                    // the grid under the headers stays continuous.
                                    oSheet.Cells[k, j] = "";
                                    oSheet.Cells[k, j].Borders.Color = System.Drawing.Color.Black;
                                    oSheet.Cells[k, j].Font.Bold = true;
                                    oSheet.Cells[k, j].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                                    j++;
                                }
                            }
                            else
                            {
                                oSheet.Cells[k, j] = "";
                                oSheet.Cells[k, j].Borders.Color = System.Drawing.Color.Black;
                                oSheet.Cells[k, j].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                                oSheet.Cells[k, j].Font.Bold = true;
                                j++;

                            }


                        }
                        // The next hotel goes on the next row; this row counter carries on into
                        // the private section.
                        k++;
                    }
                }// for end;

                si = 2;
                // otlist is emptied here so private rows dedupe on their own keys, independent of
                // the hotel names used above.
                otlist.Clear();

                foreach (var o in flist3)
                {
                    // Unlike the normal section, matching in this block is limited to items that
                    // share this Privat value.
                    var Tlist = fList.Where(p => p.Privat != null && p.Tipi == "Departure" && p.Privat == o.Privat).ToList();
                    oSheet.Cells[k, l] = "PRİVAT";
                    oSheet.Cells[k, l].Interior.Color = System.Drawing.Color.Orange;
                    oSheet.Cells[k, l].Font.Bold = true;
                    k++;
                    foreach (var o1 in Tlist)
                    {
                        // Private rows are keyed by hotel, region and TrType, so one hotel can
                        // have several private rows, one per transfer type. The same key under a
                        // later Privat value is skipped.
                        var hotel = o1.HotelName + "/" + o1.RegionCode + "/" + o1.TrType;
                        var ot = otlist.Where(p => p == hotel).FirstOrDefault();

                        if (ot != null)
                            continue;

                        otlist.Add(o1.HotelName + "/" + o1.RegionCode + "/" + o1.TrType);
                        oSheet.Cells[k, l] = o1.HotelName + "/" + o1.RegionCode + "/" + o1.TrType;
                        oSheet.Cells[k, l].Font.Bold = true;
                        oSheet.Cells[k, l].Borders.Color = System.Drawing.Color.Black;
                        oSheet.Cells[k, l].HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                        int j = 2;
                        si = 2;
                        // Same header walk as in the normal section, ending at the first column
                        // whose five header cells are blank.
                        while (true)
                        {
                            range = oSheet.Cells[1, si];
                            var fg = Convert.ToString(range.Value2);
                            var op = fg.ToString();

                            range = oSheet.Cells[2, si];
                            var fg1 = Convert.ToString(range.Value2);
                            var ucus = fg1.ToString();

                            range = oSheet.Cells[3, si];
                            var fg2 = Convert.ToString(range.Value2);
                            var to = fg2.ToString();

                            range = oSheet.Cells[4, si];
                            var fg3 = Convert.ToString(range.Value2);
                            var saat = fg3.ToString();

                            range = oSheet.Cells[5, si];
                            var fg4 = Convert.ToString(range.Value2);
                            var ter = fg4.ToString();

                            si++;

                            if (string.IsNullOrEmpty(op) && string.IsNullOrEmpty(ucus) && string.IsNullOrEmpty(to) && string.IsNullOrEmpty(saat) && string.IsNullOrEmpty(ter))
                                break;

                            // This test matches on hotel only, while ao and ao1 also require the
                            // same TrType. A column filled only by another transfer type of this
                            // hotel therefore falls to the blank branch.
                            var list = Tlist.Where(p => p.HotelName == o1.HotelName && (p.FormGroupCode ?? "").Trim() == op && (p.FlightCode ?? "").Trim() == ucus && (p.ToCode ?? "").Trim() == to && (p.FlishtTime ?? "").Trim() == (saat ?? "") && (p.AirPortName ?? "").Trim() == (ter ?? "")).ToList();
                            if (list.Count > 0)
                            {
                                var ao = Tlist.Where(p => p.TrType == o1.TrType && p.HotelName == o1.HotelName && (p.FormGroupCode ?? "").Trim() == op && (p.FlightCode ?? "").Trim() == ucus && (p.ToCode ?? "").Trim() == to && (p.FlishtTime ?? "").Trim() == (saat ?? "") && (p.AirPortName ?? "").Trim() == (ter ?? "")).FirstOrDefault();
                                var ao1 = Tlist.Where(p => p.TrType == o1.TrType && p.HotelName == o1.HotelName && (p.FormGroupCode ?? "").Trim() == op && (p.FlightCode ?? "").Trim() == ucus && (p.ToCode ?? "").Trim() == to && (p.FlishtTime ?? "").Trim() == (saat ?? "") && (p.AirPortName ?? "").Trim() == (ter ?? "")).ToList();

                                if (ao != null)
                                {

                                    string str = "";
                                    if (ao.PickUpTime != null)
                                        str += ao.PickUpTime.Value.ToString("HH:mm") + ">";
                                    var a = ao1.Sum(p => p.Adult);
                                    var c = ao1.Sum(p => p.Child);
                                    var total = (int?)a + (int?)c;
                                    if (!string.IsNullOrEmpty(total.ToString()))
                                    {
                                        str += (int?)ao.Adult + (int?)ao.Child + ">";
                                    }
                                    if (!string.IsNullOrEmpty(ao.GroupCode))
                                        str += ao.GroupCode + ">";
                                    if (!string.IsNullOrEmpty(ao.OperationCode))
                                        str += ao.OperationCode;
                                    oSheet.Cells[k, j] = str.TrimEnd('>');
                                    oSheet.Cells[k, j].Borders.Color = System.Drawing.Color.Black;
                                    oSheet.Cells[k, j].Font.Bold = true;
                                    oSheet.Cells[k, j].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                                    j++;
                                }
                                else
                                {
                                    oSheet.Cells[k, j] = "";
                                    oSheet.Cells[k, j].Borders.Color = System.Drawing.Color.Black;
                                    oSheet.Cells[k, j].Font.Bold = true;
                                    oSheet.Cells[k, j].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                                    j++;
                                }

                            }
                            else
                            {
                                oSheet.Cells[k, j] = "";
                                oSheet.Cells[k, j].Borders.Color = System.Drawing.Color.Black;
                                oSheet.Cells[k, j].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                                oSheet.Cells[k, j].Font.Bold = true;
                                j++;

                            }
                        }
                        k++;
                    }
                }// for end;

                // Total of adults plus children across all departures of the date. An item with a
                // null Adult or Child adds nothing, because the nullable sum is null and Sum skips
                // nulls.
                oSheet.Cells[k, l] = "Toplam Pax:" + fList.Sum(p => (int?)p.Adult + (int?)p.Child).ToString();
                oSheet.Cells[k, l].Borders.Color = System.Drawing.Color.Black;
                oSheet.Cells[k, l].Font.Bold = true;
                oSheet.Cells[k, l].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                l++;

                // Clearing B1:AZ1 removes the form group header row under the flight columns
                // only, after all matching has read it. No cells are shifted, so column A labels
                // and the data rows stay aligned. Flight columns beyond AZ are not affected.
                range = oSheet.get_Range("B1", "AZ1");
                range.Clear();
                // AutoFit through the application applies to the active sheet, which is the sheet
                // just filled, since Worksheets.Add activates the new sheet.
                oXL.Columns.AutoFit();
                // This is set on every date, so Excel becomes visible once the first sheet is
                // filled and later sheets are built in view.
                oXL.Visible = true;
            }
        }
    }
}
