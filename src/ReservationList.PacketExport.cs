/*
 * Builds an Excel workbook from the reservation grid through Office interop and leaves it open for
 * the user without saving it. PacketExport writes two header rows: merged group titles in row 1
 * and 41 column titles in row 2, spanning columns A to AO. It then writes one sheet row per
 * selected grid row, starting at row 3, using the grid's display text. Hotel extra lines fetched
 * from the service can push a reservation onto several consecutive rows. The row counter `sw`
 * carries the next free row across all of this and sets the bordered range at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using BelteTix.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using BelteTix.Framework;
using System.Drawing;
using DevExpress.XtraPrinting;
using DevExpress.XtraMap;
using Newtonsoft.Json;
using System.Net.Http;
using BelteTix.Integrations;
using Microsoft.Office.Interop.Excel;
using System.Security.Permissions;

namespace BelteTix
{
    public partial class ReservationList : XtraForm
    {
        //Paketleri Excele çıkar
        public void PacketExport()
        {
            // Guards only against an empty grid; the export loop below reads the selected rows, so
            // with rows but no selection the sheet ends up with just the two header rows.
            if (gridView4.RowCount == 0)
                return;

            // Interop needs a local Excel installation, so the method stops with a localized
            // warning before any wait cursor or splash is shown.
            if (!BelteTix.ExportExcelTool.IsExcelInstall())
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Bilgisayarınız da Excel Yüklü Değil", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            try
            {
                // The cursor and splash are reset after the outer try/catch, so they are restored
                // both on success and when an exception is swallowed.
                Cursor = Cursors.WaitCursor;
                BelteTixMain.Splash.ShowWaitForm();
                Microsoft.Office.Interop.Excel.Application objExcel = new Microsoft.Office.Interop.Excel.Application();
                Microsoft.Office.Interop.Excel.Workbook objWorkbook = objExcel.Workbooks.Add(true);
                Worksheet xlWorkSheet = (Worksheet)objExcel.ActiveSheet;

                // The 41 titles map one-to-one onto columns A (1) through AO (41), and the merged
                // groups below must stay aligned with them. For example, the ten titles from "A"
                // to "Rez.Tür" fall under "Otel" in A1:J1, and the last five fall under "Notlar"
                // in AK1:AO1.
                string[] kolon = new string[] { "A", "S", "Voucher No", "Operator", "Otel", "Giriş Tarihi", "Çıkış Tarihi", "Gün", "Pansiyon", "Rez.Tür", "Oda Sıra", "Oda Tipi", "Oda", "Yetişkin", "Çocuk", "Bebek", "T.Pax", "Oda Sayısı", "Alış tutar", "Alış Döviz", "Satış Tutar", "Satış Döviz", "Fark", "Fark Döviz", "Alış", "Satış", "Döviz", "Otel Alış", "Alış Döviz", "Otel Satış", "Satış Döviz", "Alış Paket", "Satış Paket", "P.Alış", "P.Satış", "Döviz", "Rezervasyon", "Operator", "Otel", "Transfer", "Harici Not" };
                //Grupları Birleştiriyorum.
                var rng = xlWorkSheet.Range[$"A1", $"J1"];
                // Each group spans only row 1, so merging across produces one merged cell per
                // group title.
                rng.Merge(true);
                rng.Value2 = "Otel";
                rng.Style.HorizontalAlignment = DevExpress.XtraEditors.Alignment.Center;
                rng = xlWorkSheet.Range[$"K1", $"R1"];
                rng.Merge(true);
                rng.Value2 = "Oda";
                rng.Style.HorizontalAlignment = DevExpress.XtraEditors.Alignment.Center;
                rng = xlWorkSheet.Range[$"S1", $"X1"];
                rng.Merge(true);
                rng.Value2 = "Oda Fiyat";
                rng.Style.HorizontalAlignment = DevExpress.XtraEditors.Alignment.Center;
                rng = xlWorkSheet.Range[$"Y1", $"AA1"];
                rng.Merge(true);
                rng.Value2 = "Transfer";
                rng.Style.HorizontalAlignment = DevExpress.XtraEditors.Alignment.Center;
                rng = xlWorkSheet.Range[$"AB1", $"AG1"];
                rng.Merge(true);
                rng.Value2 = "Otel Ekstra";
                rng.Style.HorizontalAlignment = DevExpress.XtraEditors.Alignment.Center;

                rng = xlWorkSheet.Range[$"AH1", $"AJ1"];
                rng.Merge(true);
                rng.Value2 = "Paket Ekstra";
                rng.Style.HorizontalAlignment = DevExpress.XtraEditors.Alignment.Center;

                rng = xlWorkSheet.Range[$"AK1", $"AO1"];
                rng.Merge(true);
                rng.Value2 = "Notlar";
                rng.Style.HorizontalAlignment = DevExpress.XtraEditors.Alignment.Center;


                // Excel cell indexes are 1-based, hence `i + 1`. Title index 0 lands in column A
                // and index 40 in column AO.
                for (int i = 0; i < kolon.Length; i++)
                {
                    xlWorkSheet.Cells[2, i + 1] = kolon[i];
                }

                // Both header rows get the same gray fill, which separates them from the data
                // starting at row 3.
                rng = xlWorkSheet.Range["A1", "AO2"];
                rng.Interior.Color = ColorTranslator.ToOle(Color.LightGray);

                // `sw` is the next sheet row to write. It starts below the two header rows and
                // must point at the next free row after each reservation, because the final border
                // range is computed from it.
                int sw = 3;

                // Loaded once before the loop and used as lookup tables. Extra prices with
                // ExtraType 0 map an ExtraPriceId to its Code for columns 32–33, and the currency
                // list maps a CurrencyId to its code for columns 29 and 31.
                List<ExtraPrice> extpList = BelteTixMain.rClient.GetExtraPricelist().Where(r => r.ExtraType == 0).ToList();
                List<Currency> crList = BelteTixMain.currencyList;
                foreach (int satir in gridView4.GetSelectedRows())
                {
                    ReservationDetail rd = BelteTixMain.rClient.GetReservationDetail(Convert.ToInt32(gridView4.GetRowCellValue(satir, colRecId3)));

                    // Columns are written from display text, so Excel receives the strings exactly
                    // as formatted in the grid. Columns 32 and 33 are skipped here and are filled
                    // only from the extra-price lookups further down.
                    xlWorkSheet.Cells[sw, 1] = gridView4.GetRowCellDisplayText(satir, colLock);
                    xlWorkSheet.Cells[sw, 2] = gridView4.GetRowCellDisplayText(satir, colSaleLock);
                    xlWorkSheet.Cells[sw, 3] = gridView4.GetRowCellDisplayText(satir, colReservation);
                    xlWorkSheet.Cells[sw, 4] = gridView4.GetRowCellDisplayText(satir, colReservation2);
                    xlWorkSheet.Cells[sw, 5] = gridView4.GetRowCellDisplayText(satir, colHotelId);
                    xlWorkSheet.Cells[sw, 6] = gridView4.GetRowCellDisplayText(satir, colCheckinDate);
                    xlWorkSheet.Cells[sw, 7] = gridView4.GetRowCellDisplayText(satir, colCheckOutDate);
                    xlWorkSheet.Cells[sw, 8] = gridView4.GetRowCellDisplayText(satir, bandedGridColumn1);
                    xlWorkSheet.Cells[sw, 9] = gridView4.GetRowCellDisplayText(satir, colBoardId);
                    xlWorkSheet.Cells[sw, 10] = gridView4.GetRowCellDisplayText(satir, colReservationType);
                    xlWorkSheet.Cells[sw, 11] = gridView4.GetRowCellDisplayText(satir, colOrderNumber);
                    xlWorkSheet.Cells[sw, 12] = gridView4.GetRowCellDisplayText(satir, colRoomTypeId);
                    xlWorkSheet.Cells[sw, 13] = gridView4.GetRowCellDisplayText(satir, colAccommodationType);
                    xlWorkSheet.Cells[sw, 14] = gridView4.GetRowCellDisplayText(satir, colAdult);
                    xlWorkSheet.Cells[sw, 15] = gridView4.GetRowCellDisplayText(satir, colChild);
                    xlWorkSheet.Cells[sw, 16] = gridView4.GetRowCellDisplayText(satir, colBaby);
                    xlWorkSheet.Cells[sw, 17] = gridView4.GetRowCellDisplayText(satir, bandedGridColumn2);
                    xlWorkSheet.Cells[sw, 18] = gridView4.GetRowCellDisplayText(satir, colRoomNumber);
                    xlWorkSheet.Cells[sw, 19] = gridView4.GetRowCellDisplayText(satir, colbndAmount1);
                    xlWorkSheet.Cells[sw, 20] = gridView4.GetRowCellDisplayText(satir, colBuyContractCurrency);
                    xlWorkSheet.Cells[sw, 21] = gridView4.GetRowCellDisplayText(satir, colbndBuyAmount);
                    xlWorkSheet.Cells[sw, 22] = gridView4.GetRowCellDisplayText(satir, colSaleContractCurrency);
                    xlWorkSheet.Cells[sw, 23] = gridView4.GetRowCellDisplayText(satir, colFark);
                    xlWorkSheet.Cells[sw, 24] = gridView4.GetRowCellDisplayText(satir, bandedGridColumn5);
                    xlWorkSheet.Cells[sw, 25] = gridView4.GetRowCellDisplayText(satir, colBuyTransferPrice);
                    xlWorkSheet.Cells[sw, 26] = gridView4.GetRowCellDisplayText(satir, colSaleTransferPrice);
                    xlWorkSheet.Cells[sw, 27] = gridView4.GetRowCellDisplayText(satir, colArrivalTransferCurrency);
                    xlWorkSheet.Cells[sw, 28] = gridView4.GetRowCellDisplayText(satir, colBuyHotelExtraPrice);
                    xlWorkSheet.Cells[sw, 29] = gridView4.GetRowCellDisplayText(satir, colBuyHotelExtraCurrency);
                    xlWorkSheet.Cells[sw, 30] = gridView4.GetRowCellDisplayText(satir, colSaleHotelExtraPrice);
                    xlWorkSheet.Cells[sw, 31] = gridView4.GetRowCellDisplayText(satir, colSaleHotelExtraCurrency);
                    xlWorkSheet.Cells[sw, 34] = gridView4.GetRowCellDisplayText(satir, colBuyPacketExtraPrice);
                    xlWorkSheet.Cells[sw, 35] = gridView4.GetRowCellDisplayText(satir, colSalePacketExtraPrice);
                    xlWorkSheet.Cells[sw, 36] = gridView4.GetRowCellDisplayText(satir, colBuyPacketExtraCurrency);
                    xlWorkSheet.Cells[sw, 37] = gridView4.GetRowCellDisplayText(satir, colRemark);
                    xlWorkSheet.Cells[sw, 38] = gridView4.GetRowCellDisplayText(satir, colOperatorRemark);
                    xlWorkSheet.Cells[sw, 39] = gridView4.GetRowCellDisplayText(satir, colHotelRemark);
                    xlWorkSheet.Cells[sw, 40] = gridView4.GetRowCellDisplayText(satir, colTransferRemark);
                    xlWorkSheet.Cells[sw, 41] = gridView4.GetRowCellDisplayText(satir, colWebHotelRemark);

                    // The numeric cell value is parsed separately from the display text written
                    // above. If conversion throws (for example on a non-numeric value), the catch
                    // leaves the price at 0, so that row counts as having no buy extra.
                    double buyExtraPrice = 0;
                    try
                    {
                        buyExtraPrice = Convert.ToDouble(gridView4.GetRowCellValue(satir, colBuyHotelExtraPrice));
                    }
                    catch
                    {

                    }

                    // Same rule for the sale side: an unconvertible value counts as 0.
                    double saleExtraPrice = 0;
                    try
                    {
                        saleExtraPrice = Convert.ToDouble(gridView4.GetRowCellValue(satir, colSaleHotelExtraPrice));
                    }
                    catch
                    {

                    }
                    // Invoice-control records are fetched only when the grid shows a positive
                    // hotel extra on either side, which avoids a service call per row otherwise.
                    if (buyExtraPrice > 0 || saleExtraPrice > 0)
                    {
                        try
                        {
                            int rowId = Convert.ToInt32(gridView4.GetRowCellValue(satir, colRecId));
                            // Only records with ServiceType 4 are used. They are then split by
                            // BuySale, where 0 is buy and 1 is sale, and each side is written into
                            // its own columns.
                            List<InvoiceCalcControl> ics = BelteTixMain.rClient.GetInvoiceCalcControl(rowId).Where(p => p.ServiceType == 4).ToList();

                            if (ics.Any())
                            {
                                List<InvoiceCalcControl> buys = ics.Where(p => p.BuySale == 0).ToList();
                                List<InvoiceCalcControl> sales = ics.Where(p => p.BuySale == 1).ToList();

                                // `countext` becomes the larger of the two list counts. Because
                                // `ics.Any()` held, it is at least 1. For example, 3 buys and 1
                                // sale give 3.
                                int countext = 1;
                                if (buys.Count() > sales.Count())
                                {
                                    countext = buys.Count();
                                }
                                else
                                {
                                    countext = sales.Count();
                                }

                                // With a single extra line, its values overwrite the extra columns
                                // on the reservation's own row. Nothing here advances `sw`.
                                if (countext == 1)
                                {
                                    if (buys.Count() > 0)
                                    {
                                        // A null Amount becomes 0 and is formatted with two
                                        // decimals and group separators in the current culture. If
                                        // no currency or extra code matches, FirstOrDefault yields
                                        // null.
                                        xlWorkSheet.Cells[sw, 28] = buys.Select(s => s.Amount.GetValueOrDefault()).FirstOrDefault().ToString("n2");
                                        xlWorkSheet.Cells[sw, 29] = crList.Where(p => p.RecId == buys[0].CurrencyId).Select(s => s.CurencyCode).FirstOrDefault();
                                        xlWorkSheet.Cells[sw, 32] = extpList.Where(p => p.RecId == buys[0].ExtraPriceId).Select(s => s.Code).FirstOrDefault();
                                    }
                                    if (sales.Count() > 0)
                                    {
                                        xlWorkSheet.Cells[sw, 30] = sales.Select(s => s.Amount.GetValueOrDefault()).FirstOrDefault().ToString("n2");
                                        xlWorkSheet.Cells[sw, 31] = crList.Where(p => p.RecId == sales[0].CurrencyId).Select(s => s.CurencyCode).FirstOrDefault();
                                        xlWorkSheet.Cells[sw, 33] = extpList.Where(p => p.RecId == sales[0].ExtraPriceId).Select(s => s.Code).FirstOrDefault();
                                    }
                                }
                                else
                                {
                                    // Several extra lines are spread over consecutive rows
                                    // starting at the reservation's row; rows after the first
                                    // carry only columns 28–33. Where one side has fewer lines,
                                    // its amount column gets 0. With 3 buys and 1 sale, the sale
                                    // is written on the first row and 0 appears in column 30 on
                                    // the next two rows.
                                    for (int li = 0; li < countext; li++)
                                    {
                                        if (buys.Count() > li)
                                        {
                                            xlWorkSheet.Cells[sw, 28] = buys[li].Amount.GetValueOrDefault().ToString("n2");
                                            xlWorkSheet.Cells[sw, 29] = crList.Where(p => p.RecId == buys[li].CurrencyId).Select(s => s.CurencyCode).FirstOrDefault();
                                            xlWorkSheet.Cells[sw, 32] = extpList.Where(p => p.RecId == buys[li].ExtraPriceId).Select(s => s.Code).FirstOrDefault();
                                        }
                                        else
                                        {
                                            xlWorkSheet.Cells[sw, 28] = 0;
                                        }
                                        if (sales.Count() > li)
                                        {
                                            xlWorkSheet.Cells[sw, 30] = sales[li].Amount.GetValueOrDefault().ToString("n2");
                                            xlWorkSheet.Cells[sw, 31] = crList.Where(p => p.RecId == sales[li].CurrencyId).Select(s => s.CurencyCode).FirstOrDefault();
                                            xlWorkSheet.Cells[sw, 33] = extpList.Where(p => p.RecId == sales[li].ExtraPriceId).Select(s => s.Code).FirstOrDefault();
                                        }
                                        else
                                        {
                                            xlWorkSheet.Cells[sw, 30] = 0;
                                        }
                                        // Each iteration moves to the next row. After the loop
                                        // `sw` points one past the last extra row.
                                        sw++;

                                    }
                                    // Steps back to the last written row so that the unconditional
                                    // increment at the end of the outer loop lands on the next
                                    // free row. With `sw` = 5 and three lines, the loop ends at 8,
                                    // this makes it 7, and the outer increment makes it 8.
                                    sw--;
                                }
                            }

                        }
                        catch (Exception ex)
                        {
                            // A failure while fetching or writing extras for one reservation is
                            // reported with its voucher text and message. The loop then continues,
                            // and that row keeps whatever was already written.
                            XtraMessageBox.Show(gridView4.GetRowCellDisplayText(satir, colReservation) + Environment.NewLine + ex.Message, BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }

                    // Moves to the next row for the next selected reservation.
                    sw++;
                }

                // `sw - 1` is the last written row; with no data rows it is 2, so only the headers
                // are bordered. The borders and column auto-fit apply to the whole A1 to AO block.
                var range = xlWorkSheet.Range["A1", $"AO{sw - 1}"];
                range.Borders.LineStyle = XlLineStyle.xlContinuous;
                range.Columns.AutoFit();

                // Showing the Excel window hands the unsaved workbook to the user; nothing is
                // saved or closed here.
                objExcel.Visible = true;
            }
            catch (Exception ex)
            {

            }
            // Runs whether the export succeeded or the outer catch swallowed an exception.
            Cursor = Cursors.Default;
            // The wait form is closed only if it is still visible, so calling CloseWaitForm on an
            // already closed splash is avoided.
            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }
        }
    }
}
