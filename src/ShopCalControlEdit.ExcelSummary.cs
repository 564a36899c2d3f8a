/*
 * Builds an on-screen Excel report from the records in ShopCalcControlList by driving Excel
 * through COM interop. The click handler fills one worksheet from top to bottom in three blocks: a
 * per-shop block, a per-tour block with the same nine columns, and a short block of grand totals.
 * All three blocks share one row and column cursor. Each block therefore starts where the previous
 * one ended, and every write must move the cursor in step. Names for shops, tours, products and
 * currencies come from the lists held by BelteTixMain, and every cell is written through
 * ExportExcelTool.SetColums.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using Excel = Microsoft.Office.Interop.Excel;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class ShopCalControlEdit : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Runs the whole export synchronously on the click and returns nothing. No save is made,
        /// so the user is left with an open, unsaved Excel window. The SetColums calls pass the
        /// same arguments apart from the value, the background colour and the first of the two
        /// alignment letters. The colour marks the row kind: White for headings and summary rows,
        /// Gainsboro for detail lines and LightSkyBlue for grand totals.
        /// </summary>
        private void barButtonItem19_ItemClick(object sender, ItemClickEventArgs e)
        {
            var excelApp = new Excel.Application();
            // Missing.Value is the COM placeholder for an omitted optional argument, so
            // Workbooks.Add creates a workbook from the default template.
            object Nothing = System.Reflection.Missing.Value;

            Excel.Workbook workBook = excelApp.Workbooks.Add(Nothing);
            Excel.Sheets sheets = workBook.Worksheets;

            // Excel collections are 1-based, so item 1 is the first worksheet of the new workbook.
            Excel.Worksheet workSheet = (Excel.Worksheet)sheets.get_Item((1));

            // This applies to every cell of the sheet, before any value is written.
            workSheet.Cells.Borders.Color = System.Drawing.Color.White;
            // The window is shown before any data is written, so the user sees the cells fill in
            // as the loops below run.
            excelApp.Visible = true;

            // Row 1 holds the nine headings of the shop block. Their order is shop, amount,
            // adults, children, babies, then sell types 0, 1, 2 and 3, which is the order the loop
            // below writes each shop's values. Headings and loop must change together.
            Excel.Range r = workSheet.Cells[1, 1];
            ExportExcelTool.SetColums("MAĞAZA", r, false, 10, false, System.Drawing.Color.White, "C", "C", System.Drawing.Color.Black, 10, false);
            r = workSheet.Cells[1, 2];
            ExportExcelTool.SetColums("AYAK BASTI", r, false, 10, false, System.Drawing.Color.White, "C", "C", System.Drawing.Color.Black, 10, false);
            r = workSheet.Cells[1, 3];
            ExportExcelTool.SetColums("YET", r, false, 10, false, System.Drawing.Color.White, "C", "C", System.Drawing.Color.Black, 10, false);
            r = workSheet.Cells[1, 4];
            ExportExcelTool.SetColums("ÇOC", r, false, 10, false, System.Drawing.Color.White, "C", "C", System.Drawing.Color.Black, 10, false);
            r = workSheet.Cells[1, 5];
            ExportExcelTool.SetColums("BEB", r, false, 10, false, System.Drawing.Color.White, "C", "C", System.Drawing.Color.Black, 10, false);
            r = workSheet.Cells[1, 6];
            ExportExcelTool.SetColums("SATIŞ", r, false, 10, false, System.Drawing.Color.White, "C", "C", System.Drawing.Color.Black, 10, false);
            r = workSheet.Cells[1, 7];
            ExportExcelTool.SetColums("BEKLEME", r, false, 10, false, System.Drawing.Color.White, "C", "C", System.Drawing.Color.Black, 10, false);
            r = workSheet.Cells[1, 8];
            ExportExcelTool.SetColums("İADE", r, false, 10, false, System.Drawing.Color.White, "C", "C", System.Drawing.Color.Black, 10, false);
            r = workSheet.Cells[1, 9];
            ExportExcelTool.SetColums("İPTAL", r, false, 10, false, System.Drawing.Color.White, "C", "C", System.Drawing.Color.Black, 10, false);

            // Builds the distinct shop ids in order of first appearance, because GroupBy keeps
            // that order. g.Key.Value throws InvalidOperationException if any record has a null
            // ShopId, so every record must carry one. An empty list yields no shops, and the tour
            // headings then land on row 2.
            List<int> magazalar = ShopCalcControlList.GroupBy(c => c.ShopId).Select(g => g.Key.Value).ToList();

            // Builds the distinct tour ids the same way, with the same non-null requirement on
            // TdTourId; only the tour block reads them.
            List<int> turlar = ShopCalcControlList.GroupBy(c => c.TdTourId).Select(g => g.Key.Value).ToList();


            // The cursor shared by all three blocks: row is the row being written and column is
            // the next cell in it. Each write reads the cell at the cursor and then increments
            // column, and moving to a new row resets column to 1.
            int row = 2;
            int column = 1;
            for (int i = 0; i < magazalar.Count(); i++)
            {

                // The shop id must exist in BelteTixMain.ShopList. FirstOrDefault returns null for
                // an unknown id, and reading ShopName then throws NullReferenceException, ending
                // the export part way with Excel already open.
                r = workSheet.Cells[row, column];
                column++;
                ExportExcelTool.SetColums(BelteTixMain.ShopList.FirstOrDefault(c => c.RecId == magazalar[i]).ShopName, r, false, 10, false, System.Drawing.Color.White, "C", "C", System.Drawing.Color.Black, 10, false);

                r = workSheet.Cells[row, column];
                column++;
                // Summing double? values skips nulls and returns 0 when no record matches, so a
                // shop without amounts shows 0.00. The != 0 filter only drops zeros, which would
                // not change the sum anyway.
                double? tutar = ShopCalcControlList.Where(c => c.Amount != 0 && c.ShopId == magazalar[i]).Sum(f => f.Amount);
                ExportExcelTool.SetColums(tutar, r, false, 10, false, System.Drawing.Color.White, "C", "C", System.Drawing.Color.Black, 10, false);
                // The format is applied to the cell r still points to, after its value is written.
                r.NumberFormat = "#,##0.00";

                r = workSheet.Cells[row, column];
                column++;
                // Only positive counts are added, so a null, zero or negative Adult never lowers
                // the total. The child and baby columns below follow the same rule.
                int? yetiskin = ShopCalcControlList.Where(c => c.Adult > 0 && c.ShopId == magazalar[i]).Sum(f => f.Adult);
                ExportExcelTool.SetColums(yetiskin, r, false, 10, false, System.Drawing.Color.White, "C", "C", System.Drawing.Color.Black, 10, false);

                r = workSheet.Cells[row, column];
                column++;
                int? cocuk = ShopCalcControlList.Where(c => c.Child > 0 && c.ShopId == magazalar[i]).Sum(f => f.Child);
                ExportExcelTool.SetColums(cocuk, r, false, 10, false, System.Drawing.Color.White, "C", "C", System.Drawing.Color.Black, 10, false);

                r = workSheet.Cells[row, column];
                column++;
                int? bebek = ShopCalcControlList.Where(c => c.Baby > 0 && c.ShopId == magazalar[i]).Sum(f => f.Baby);
                ExportExcelTool.SetColums(bebek, r, false, 10, false, System.Drawing.Color.White, "C", "C", System.Drawing.Color.Black, 10, false);



                r = workSheet.Cells[row, column];
                column++;
                // SellType picks the column: 0 feeds this one, and 1, 2 and 3 feed the next three,
                // matching the headings in row 1. A record with any other SellType appears in none
                // of these four columns. A null ProductAmount passes the != 0 test but adds 0
                // through GetValueOrDefault.
                double satis = ShopCalcControlList.Where(c => c.SellType == 0 && c.ProductAmount != 0 && c.ShopId == magazalar[i]).Sum(f => f.ProductAmount.GetValueOrDefault());
                ExportExcelTool.SetColums(satis, r, false, 10, false, System.Drawing.Color.White, "C", "C", System.Drawing.Color.Black, 10, false);
                r.NumberFormat = "#,##0.00";

                r = workSheet.Cells[row, column];
                column++;
                double bekleme = ShopCalcControlList.Where(c => c.SellType == 1 && c.ProductAmount != 0 && c.ShopId == magazalar[i]).Sum(f => f.ProductAmount.GetValueOrDefault());
                ExportExcelTool.SetColums(bekleme, r, false, 10, false, System.Drawing.Color.White, "C", "C", System.Drawing.Color.Black, 10, false);
                r.NumberFormat = "#,##0.00";

                r = workSheet.Cells[row, column];
                column++;
                double iade = ShopCalcControlList.Where(c => c.SellType == 2 && c.ProductAmount != 0 && c.ShopId == magazalar[i]).Sum(f => f.ProductAmount.GetValueOrDefault());
                ExportExcelTool.SetColums(iade, r, false, 10, false, System.Drawing.Color.White, "C", "C", System.Drawing.Color.Black, 10, false);
                r.NumberFormat = "#,##0.00";

                r = workSheet.Cells[row, column];
                column++;
                double iptal = ShopCalcControlList.Where(c => c.SellType == 3 && c.ProductAmount != 0 && c.ShopId == magazalar[i]).Sum(f => f.ProductAmount.GetValueOrDefault());
                ExportExcelTool.SetColums(iptal, r, false, 10, false, System.Drawing.Color.White, "C", "C", System.Drawing.Color.Black, 10, false);
                r.NumberFormat = "#,##0.00";

                // Builds the detail lines for this shop, one group per distinct product, currency
                // and sell type, each summed on its own. The same product sold in two currencies
                // therefore gives two lines. OrderBy is stable, so groups with the same sell type
                // keep the order in which they first appear. Each product and currency id must
                // exist in BelteTixMain.ProductList and currencyList, or the member access after
                // FirstOrDefault throws.
                var gruptipi = ShopCalcControlList.Where(cl => cl.ProductAmount != 0 && cl.ShopId == magazalar[i]).GroupBy(cl => new { cl.ProductId, cl.CsCurrencyId, cl.SellType })
                            .Select(g => new
                            {
                                Tipi = g.Key.SellType,
                                Urun = BelteTixMain.ProductList.FirstOrDefault(c => c.RecId == g.Key.ProductId).Remark,
                                Tutar = g.Sum(c => c.ProductAmount.GetValueOrDefault()),
                                Doviz = BelteTixMain.currencyList.FirstOrDefault(c => c.RecId == g.Key.CsCurrencyId).CurencyCode
                            }).OrderBy(h => h.Tipi).ToList();

                // Detail lines start on the row below the summary row. With no detail lines the
                // cursor stays on the summary row, and the step after the loop moves straight to
                // the next shop.
                if (gruptipi.Count > 0)
                {
                    row = row + 1;
                    column = 1;
                }

                // Each detail line fills columns 1 to 4 with the sell type label, the product
                // Remark, the summed amount and the currency code, then moves to a fresh row.
                for (int k = 0; k < gruptipi.Count(); k++)
                {
                    // Maps sell type codes 0 to 3 to their labels; any other code leaves the label
                    // cell empty.
                    String grupTipi = "";
                    if (gruptipi[k].Tipi == 0) grupTipi = "Satış";
                    if (gruptipi[k].Tipi == 1) grupTipi = "Bekleme";
                    if (gruptipi[k].Tipi == 2) grupTipi = "İade";
                    if (gruptipi[k].Tipi == 3) grupTipi = "İptal";
                    r = workSheet.Cells[row, column];
                    column++;
                    ExportExcelTool.SetColums(grupTipi, r, false, 10, false, System.Drawing.Color.Gainsboro, "L", "C", System.Drawing.Color.Black, 10, false);

                    r = workSheet.Cells[row, column];
                    column++;
                    ExportExcelTool.SetColums(gruptipi[k].Urun, r, false, 10, false, System.Drawing.Color.Gainsboro, "L", "C", System.Drawing.Color.Black, 10, false);

                    r = workSheet.Cells[row, column];
                    column++;
                    // Tutar is the group's summed ProductAmount, with nulls counted as 0.
                    ExportExcelTool.SetColums(gruptipi[k].Tutar, r, false, 10, false, System.Drawing.Color.Gainsboro, "C", "C", System.Drawing.Color.Black, 10, false);
                    r.NumberFormat = "#,##0.00";

                    r = workSheet.Cells[row, column];
                    column++;
                    ExportExcelTool.SetColums(gruptipi[k].Doviz, r, false, 10, false, System.Drawing.Color.Gainsboro, "C", "C", System.Drawing.Color.Black, 10, false);
                    r.NumberFormat = "#,##0.00";

                    row = row + 1;
                    column = 1;
                }
                // Closes the shop block. Example: a shop summarised on row 2 with two detail
                // groups puts them on rows 3 and 4. The loop leaves row at 5, and this step moves
                // to 6, leaving row 5 blank. A shop with no detail groups moves from row 2
                // straight to row 3, with no gap.
                row = row + 1;
                column = 1;
            }

            // The tour block reuses the cursor, so its heading row sits directly after the last
            // shop block. It has the same nine headings, with TUR in place of MAĞAZA.
            r = workSheet.Cells[row, column];
            column++;
            ExportExcelTool.SetColums("TUR", r, false, 10, false, System.Drawing.Color.White, "C", "C", System.Drawing.Color.Black, 10, false);

            r = workSheet.Cells[row, column];
            column++;
            ExportExcelTool.SetColums("AYAK BASTI", r, false, 10, false, System.Drawing.Color.White, "C", "C", System.Drawing.Color.Black, 10, false);
            r = workSheet.Cells[row, column];
            column++;
            ExportExcelTool.SetColums("YET", r, false, 10, false, System.Drawing.Color.White, "C", "C", System.Drawing.Color.Black, 10, false);
            r = workSheet.Cells[row, column];
            column++;
            ExportExcelTool.SetColums("ÇOC", r, false, 10, false, System.Drawing.Color.White, "C", "C", System.Drawing.Color.Black, 10, false);
            r = workSheet.Cells[row, column];
            column++;
            ExportExcelTool.SetColums("BEB", r, false, 10, false, System.Drawing.Color.White, "C", "C", System.Drawing.Color.Black, 10, false);
            r = workSheet.Cells[row, column];
            column++;
            ExportExcelTool.SetColums("SATIŞ", r, false, 10, false, System.Drawing.Color.White, "C", "C", System.Drawing.Color.Black, 10, false);
            r = workSheet.Cells[row, column];
            column++;
            ExportExcelTool.SetColums("BEKLEME", r, false, 10, false, System.Drawing.Color.White, "C", "C", System.Drawing.Color.Black, 10, false);
            r = workSheet.Cells[row, column];
            column++;
            ExportExcelTool.SetColums("İADE", r, false, 10, false, System.Drawing.Color.White, "C", "C", System.Drawing.Color.Black, 10, false);
            r = workSheet.Cells[row, column];
            column++;
            ExportExcelTool.SetColums("İPTAL", r, false, 10, false, System.Drawing.Color.White, "C", "C", System.Drawing.Color.Black, 10, false);

            // Moves to the first tour row. The loop mirrors the shop loop step for step, with
            // TdTourId in place of ShopId. Any change to one loop's columns or spacing needs the
            // same change in the other, or the values stop lining up under their headings.
            row = row + 1;
            column = 1;
            for (int i = 0; i < turlar.Count(); i++)
            {
                r = workSheet.Cells[row, column];
                column++;
                // Each tour id must exist in BelteTixMain.tourList, for the same reason as the
                // shop names above.
                ExportExcelTool.SetColums(BelteTixMain.tourList.FirstOrDefault(c => c.RecId == turlar[i]).TourName, r, false, 10, false, System.Drawing.Color.White, "C", "C", System.Drawing.Color.Black, 10, false);

                r = workSheet.Cells[row, column];
                column++;
                // A record counted under its shop above is counted again here under its tour. The
                // two blocks are two views of the same records, not separate data.
                double? tutar = ShopCalcControlList.Where(c => c.Amount != 0 && c.TdTourId == turlar[i]).Sum(f => f.Amount);
                ExportExcelTool.SetColums(tutar, r, false, 10, false, System.Drawing.Color.White, "C", "C", System.Drawing.Color.Black, 10, false);
                r.NumberFormat = "#,##0.00";

                r = workSheet.Cells[row, column];
                column++;
                int? yetiskin = ShopCalcControlList.Where(c => c.Adult > 0 && c.TdTourId == turlar[i]).Sum(f => f.Adult);
                ExportExcelTool.SetColums(yetiskin, r, false, 10, false, System.Drawing.Color.White, "C", "C", System.Drawing.Color.Black, 10, false);

                r = workSheet.Cells[row, column];
                column++;
                int? cocuk = ShopCalcControlList.Where(c => c.Child > 0 && c.TdTourId == turlar[i]).Sum(f => f.Child);
                ExportExcelTool.SetColums(cocuk, r, false, 10, false, System.Drawing.Color.White, "C", "C", System.Drawing.Color.Black, 10, false);

                r = workSheet.Cells[row, column];
                column++;
                int? bebek = ShopCalcControlList.Where(c => c.Baby > 0 && c.TdTourId == turlar[i]).Sum(f => f.Baby);
                ExportExcelTool.SetColums(bebek, r, false, 10, false, System.Drawing.Color.White, "C", "C", System.Drawing.Color.Black, 10, false);

                r = workSheet.Cells[row, column];
                column++;
                double satis = ShopCalcControlList.Where(c => c.SellType == 0 && c.ProductAmount != 0 && c.TdTourId == turlar[i]).Sum(f => f.ProductAmount.GetValueOrDefault());
                ExportExcelTool.SetColums(satis, r, false, 10, false, System.Drawing.Color.White, "C", "C", System.Drawing.Color.Black, 10, false);
                r.NumberFormat = "#,##0.00";

                r = workSheet.Cells[row, column];
                column++;
                double bekleme = ShopCalcControlList.Where(c => c.SellType == 1 && c.ProductAmount != 0 && c.TdTourId == turlar[i]).Sum(f => f.ProductAmount.GetValueOrDefault());
                ExportExcelTool.SetColums(bekleme, r, false, 10, false, System.Drawing.Color.White, "C", "C", System.Drawing.Color.Black, 10, false);
                r.NumberFormat = "#,##0.00";

                r = workSheet.Cells[row, column];
                column++;
                double iade = ShopCalcControlList.Where(c => c.SellType == 2 && c.ProductAmount != 0 && c.TdTourId == turlar[i]).Sum(f => f.ProductAmount.GetValueOrDefault());
                ExportExcelTool.SetColums(iade, r, false, 10, false, System.Drawing.Color.White, "C", "C", System.Drawing.Color.Black, 10, false);
                r.NumberFormat = "#,##0.00";

                r = workSheet.Cells[row, column];
                column++;
                double iptal = ShopCalcControlList.Where(c => c.SellType == 3 && c.ProductAmount != 0 && c.TdTourId == turlar[i]).Sum(f => f.ProductAmount.GetValueOrDefault());
                ExportExcelTool.SetColums(iptal, r, false, 10, false, System.Drawing.Color.White, "C", "C", System.Drawing.Color.Black, 10, false);
                r.NumberFormat = "#,##0.00";

                // Uses the same grouping as the shop detail lines, restricted to the records of
                // this tour.
                var gruptipi = ShopCalcControlList.Where(cl => cl.ProductAmount != 0 && cl.TdTourId == turlar[i]).GroupBy(cl => new { cl.ProductId, cl.CsCurrencyId, cl.SellType })
                            .Select(g => new
                            {
                                Tipi = g.Key.SellType,
                                Urun = BelteTixMain.ProductList.FirstOrDefault(c => c.RecId == g.Key.ProductId).Remark,
                                Tutar = g.Sum(c => c.ProductAmount.GetValueOrDefault()),
                                Doviz = BelteTixMain.currencyList.FirstOrDefault(c => c.RecId == g.Key.CsCurrencyId).CurencyCode
                            }).OrderBy(h => h.Tipi).ToList();

                if (gruptipi.Count > 0)
                {
                    row = row + 1;
                    column = 1;
                }

                for (int k = 0; k < gruptipi.Count(); k++)
                {
                    String grupTipi = "";
                    if (gruptipi[k].Tipi == 0) grupTipi = "Satış";
                    if (gruptipi[k].Tipi == 1) grupTipi = "Bekleme";
                    if (gruptipi[k].Tipi == 2) grupTipi = "İade";
                    if (gruptipi[k].Tipi == 3) grupTipi = "İptal";
                    r = workSheet.Cells[row, column];
                    column++;
                    ExportExcelTool.SetColums(grupTipi, r, false, 10, false, System.Drawing.Color.Gainsboro, "L", "C", System.Drawing.Color.Black, 10, false);

                    r = workSheet.Cells[row, column];
                    column++;
                    ExportExcelTool.SetColums(gruptipi[k].Urun, r, false, 10, false, System.Drawing.Color.Gainsboro, "L", "C", System.Drawing.Color.Black, 10, false);

                    r = workSheet.Cells[row, column];
                    column++;
                    ExportExcelTool.SetColums(gruptipi[k].Tutar, r, false, 10, false, System.Drawing.Color.Gainsboro, "C", "C", System.Drawing.Color.Black, 10, false);
                    r.NumberFormat = "#,##0.00";

                    r = workSheet.Cells[row, column];
                    column++;
                    ExportExcelTool.SetColums(gruptipi[k].Doviz, r, false, 10, false, System.Drawing.Color.Gainsboro, "C", "C", System.Drawing.Color.Black, 10, false);
                    r.NumberFormat = "#,##0.00";

                    row = row + 1;
                    column = 1;
                }
                // Uses the same spacing as the shop block: a blank row follows each tour that had
                // detail lines.
                row = row + 1;
                column = 1;
            }

            // Starts the grand totals: each row holds a label in column 1 and its value in column
            // 2. The totals cover all records in ShopCalcControlList with no shop, tour or
            // currency filter. Amounts in different currencies are therefore added together here,
            // while the detail lines keep them apart. The rows run SATIŞ, İADE, BEKLEME, İPTAL,
            // which differs from the column order above.
            r = workSheet.Cells[row, column];
            column++;
            ExportExcelTool.SetColums("SATIŞ", r, false, 10, false, System.Drawing.Color.LightSkyBlue, "L", "C", System.Drawing.Color.Black, 10, false);
            r = workSheet.Cells[row, column];
            column++;
            ExportExcelTool.SetColums(ShopCalcControlList.Where(c => c.SellType == 0).Sum(f => f.ProductAmount.GetValueOrDefault()), r, false, 10, false, System.Drawing.Color.LightSkyBlue, "C", "C", System.Drawing.Color.Black, 10, false);
            r.NumberFormat = "#,##0.00";

            // Each totals row moves the cursor down one row and back to column 1 before writing.
            row = row + 1;
            column = 1;
            r = workSheet.Cells[row, column];
            column++;
            ExportExcelTool.SetColums("İADE", r, false, 10, false, System.Drawing.Color.LightSkyBlue, "L", "C", System.Drawing.Color.Black, 10, false);
            r = workSheet.Cells[row, column];
            column++;
            ExportExcelTool.SetColums(ShopCalcControlList.Where(c => c.SellType == 2).Sum(f => f.ProductAmount.GetValueOrDefault()), r, false, 10, false, System.Drawing.Color.LightSkyBlue, "C", "C", System.Drawing.Color.Black, 10, false);
            r.NumberFormat = "#,##0.00";

            row = row + 1;
            column = 1;
            r = workSheet.Cells[row, column];
            column++;
            ExportExcelTool.SetColums("BEKLEME", r, false, 10, false, System.Drawing.Color.LightSkyBlue, "L", "C", System.Drawing.Color.Black, 10, false);
            r = workSheet.Cells[row, column];
            column++;
            ExportExcelTool.SetColums(ShopCalcControlList.Where(c => c.SellType == 1).Sum(f => f.ProductAmount.GetValueOrDefault()), r, false, 10, false, System.Drawing.Color.LightSkyBlue, "C", "C", System.Drawing.Color.Black, 10, false);
            r.NumberFormat = "#,##0.00";

            row = row + 1;
            column = 1;
            r = workSheet.Cells[row, column];
            column++;
            ExportExcelTool.SetColums("İPTAL", r, false, 10, false, System.Drawing.Color.LightSkyBlue, "L", "C", System.Drawing.Color.Black, 10, false);
            r = workSheet.Cells[row, column];
            column++;
            ExportExcelTool.SetColums(ShopCalcControlList.Where(c => c.SellType == 3).Sum(f => f.ProductAmount.GetValueOrDefault()), r, false, 10, false, System.Drawing.Color.LightSkyBlue, "C", "C", System.Drawing.Color.Black, 10, false);
            r.NumberFormat = "#,##0.00";

            row = row + 1;
            column = 1;
            r = workSheet.Cells[row, column];
            column++;
            // TOPLAM adds the ProductAmount of every record regardless of SellType, so it equals
            // the four rows above only when every SellType is 0 to 3. Example: amounts 100 with
            // type 0, 20 with type 2 and 5 with type 7 give rows of 100, 20, 0 and 0, but a TOPLAM
            // of 125.
            ExportExcelTool.SetColums("TOPLAM", r, false, 10, false, System.Drawing.Color.LightSkyBlue, "L", "C", System.Drawing.Color.Black, 10, false);
            r = workSheet.Cells[row, column];
            column++;
            ExportExcelTool.SetColums(ShopCalcControlList.Where(c => c.ProductAmount != 0).Sum(f => f.ProductAmount.GetValueOrDefault()), r, false, 10, false, System.Drawing.Color.LightSkyBlue, "C", "C", System.Drawing.Color.Black, 10, false);
            r.NumberFormat = "#,##0.00";
        }
    }
}
