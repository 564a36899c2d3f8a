/*
 * Builds a spreadsheet export from the rows selected in bandedGridView1, producing one output
 * record per operator on each selected row rather than one per row. For each selected row it asks
 * BelteTixMain.rClient.GetOperatorCountsByTVehicle for that row's operator head counts. It then
 * copies the row's grid cells into a new export object, splitting every money column across the
 * operators in proportion to each operator's Adult plus PaidChd count. A type of 0 fills
 * ExportOperatorObject records, which carry invoice and return fields; any other value fills
 * ExportFuelObject records from the fuel invoice columns. The finished list goes to
 * ExportExcelTool.ExportDocument as "xls".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;
using BelteTix.Framework;
using DevExpress.XtraBars;
namespace BelteTix
{
    public partial class OperationControlEdit : Form
    {
        /// <summary>
        /// The type argument only selects which record class and which invoice columns are used.
        /// Zero gives the operator layout; every non-zero value, including negatives, falls to the
        /// fuel layout. The method has no return value, and its only output is the document handed
        /// to ExportExcelTool.
        /// </summary>
        private void OperatorExcel(int type)
        {
            // The wait cursor is put back to default when the method ends, whether the export
            // call returns or throws.
            this.Cursor = Cursors.WaitCursor;
            try
            {
            // GetSelectedRows yields row handles, not data-source indexes, so every later GetRow,
            // GetRowCellValue and GetRowCellDisplayText call is keyed by handle. The list is read
            // once before any remote call, so the rows processed are the ones selected when export
            // started. With nothing selected the list is empty and an empty record list is still
            // exported.
            var selectedRowIndexesList = bandedGridView1.GetSelectedRows().ToList();

            // Both branches follow the same per-row and per-operator loop. The zero branch adds
            // invoice remark, currency, rate and local amount, plus the return block. The other
            // branch reads the fuel invoice columns instead and has no return fields.
            if (type == 0)
            {
                List<ExportOperatorObject> exportOperatorObjectList = new List<ExportOperatorObject>();
                foreach (var selectedRhandle in selectedRowIndexesList)
                {
                    BelteTix.Data.OperationControl operationControlObject = (BelteTix.Data.OperationControl)bandedGridView1.GetRow(selectedRhandle);
                    // turTipi is always reassigned by the if/else below. It ends up 1 when TourId
                    // is null or 0, and 0 when the row has a non-zero TourId. It is passed as the
                    // second argument of the operator-count call.
                    int turTipi = 1;
                    if (operationControlObject.TourId.GetValueOrDefault() == 0)
                    {
                        turTipi = 1;
                    }
                    else
                    {
                        turTipi = 0;
                    }

                    // This is one round trip per selected row, made inside the loop on the UI
                    // thread. Selecting many rows means many sequential calls while the wait
                    // cursor shows.
                    List<BelteTix.Data.OperationOperators> operatorCountList = BelteTixMain.rClient.GetOperatorCountsByTVehicle(operationControlObject.RecId, turTipi);
                    // Only Adult and PaidChd count toward the divisor, so Chd and Baby never take
                    // a share of the money columns. For example, two operators with 4+1 and 3+2
                    // give totalPersonCount 10.
                    var totalPersonCount = operatorCountList.Sum(p => p.Adult) + operatorCountList.Sum(p => p.PaidChd);
                    // This guards the divisions below against zero. When every operator has no
                    // adults or paid children, each opPersonCount is also 0, so every split amount
                    // becomes 0 rather than a division error.
                    if (totalPersonCount == 0) totalPersonCount = 1;
                    // One export record is added per entry in operatorCountList. A selected row
                    // whose count list is empty adds nothing to the export.
                    foreach (var opCountObject in operatorCountList)
                    {
                        // This is the operator's weight in every proportional split below. Each
                        // money cell is divided by totalPersonCount and multiplied by this value.
                        // With a cost of 300 and a total of 10, an operator with 5 paying people
                        // gets 30 * 5 = 150.
                        var opPersonCount = opCountObject.Adult + opCountObject.PaidChd;
                        ExportOperatorObject exportOperatorObject = new ExportOperatorObject();
                        // Text columns use GetRowCellDisplayText, so the export carries what the
                        // grid shows, such as lookup captions, rather than raw ids. Numeric and
                        // date fields below use GetRowCellValue instead.
                        exportOperatorObject.Arac = bandedGridView1.GetRowCellDisplayText(selectedRhandle, colVehicleId).ToString();
                        exportOperatorObject.AracTipi = bandedGridView1.GetRowCellDisplayText(selectedRhandle, colVehicleTypeId).ToString();
                        exportOperatorObject.Bakiye = 0;
                        if (bandedGridView1.GetRowCellValue(selectedRhandle, bandedGridColumn2) != null)
                        {
                            try
                            {
                                double bakiye = Convert.ToDouble(bandedGridView1.GetRowCellValue(selectedRhandle, bandedGridColumn2)) / totalPersonCount;
                                // Each share is rounded on its own to 2 decimals, with halves away
                                // from zero. The shares need not add back to the row total: 100
                                // split over three operators of 1 person each gives 33.33 three
                                // times, or 99.99.
                                exportOperatorObject.Bakiye = Math.Round(bakiye * opPersonCount, 2, MidpointRounding.AwayFromZero);
                            }
                            catch
                            {
                            }
                        }
                        // Head counts come from the operator-count entry, not the grid, so each
                        // record shows only that operator's people.
                        exportOperatorObject.Beb = opCountObject.Baby;
                        exportOperatorObject.Bolge = bandedGridView1.GetRowCellDisplayText(selectedRhandle, colSubRegionId).ToString();
                        exportOperatorObject.TransferTipi = bandedGridView1.GetRowCellDisplayText(selectedRhandle, colTransferType).ToString();
                        exportOperatorObject.YapilanIs = bandedGridView1.GetRowCellDisplayText(selectedRhandle, colTvTaskType).ToString();
                        exportOperatorObject.Bulusma = bandedGridView1.GetRowCellDisplayText(selectedRhandle, colMeetingPlaceId).ToString();
                        // When the meeting-time cell is null, BulusmaSaat is left at whatever the
                        // new ExportOperatorObject holds by default. The invoice, return and tour
                        // dates below work the same way.
                        if (bandedGridView1.GetRowCellValue(selectedRhandle, colMeetingTime) != null)
                            exportOperatorObject.BulusmaSaat = Convert.ToDateTime(bandedGridView1.GetRowCellValue(selectedRhandle, colMeetingTime));
                        // Coc takes Chd, while UcrCoc further down takes PaidChd. Only the paid
                        // figure is part of the split weight.
                        exportOperatorObject.Coc = opCountObject.Chd;
                        exportOperatorObject.Doviz = bandedGridView1.GetRowCellDisplayText(selectedRhandle, colCostCurrencyId).ToString();
                        exportOperatorObject.EkstraMaliyet = 0;
                        if (bandedGridView1.GetRowCellValue(selectedRhandle, colExtraCost) != null)
                        {
                            try
                            {
                                // This uses the same proportional split as above. The row's extra
                                // cost is divided by the row-wide person total, then scaled by
                                // this operator's Adult plus PaidChd.
                                double extraCost = Convert.ToDouble(bandedGridView1.GetRowCellValue(selectedRhandle, colExtraCost)) / totalPersonCount;
                                exportOperatorObject.EkstraMaliyet = Math.Round(extraCost * opPersonCount, 2, MidpointRounding.AwayFromZero);
                            }
                            catch
                            {
                            }
                        }
                        exportOperatorObject.FaturaAciklama = bandedGridView1.GetRowCellDisplayText(selectedRhandle, colInvoiceRemark).ToString();
                        exportOperatorObject.FaturaDoviz = bandedGridView1.GetRowCellDisplayText(selectedRhandle, colInvoiceCurr).ToString();
                        // The invoice rate is copied whole into every operator record for the row,
                        // not split, because it is a rate rather than an amount. Unlike the
                        // amounts, a non-numeric value here is not caught and would stop the whole
                        // export.
                        exportOperatorObject.FaturaKur = bandedGridView1.GetRowCellValue(selectedRhandle, colInvoiceRate) == null ? 0 : Convert.ToDouble(bandedGridView1.GetRowCellValue(selectedRhandle, colInvoiceRate));
                        exportOperatorObject.FaturaNo = bandedGridView1.GetRowCellDisplayText(selectedRhandle, colInvoiceNo).ToString();
                        if (bandedGridView1.GetRowCellValue(selectedRhandle, colInvoiceDate) != null)
                            exportOperatorObject.FaturaTarih = Convert.ToDateTime(bandedGridView1.GetRowCellValue(selectedRhandle, colInvoiceDate));
                        exportOperatorObject.FaturaTutar = 0;
                        if (bandedGridView1.GetRowCellValue(selectedRhandle, colInvoiceAmount) != null)
                        {
                            try
                            {
                                // The invoice amount is split per person in the same way, so
                                // summing FaturaTutar over one row's records gives the row amount
                                // only up to the per-share rounding.
                                double invAmount = Convert.ToDouble(bandedGridView1.GetRowCellValue(selectedRhandle, colInvoiceAmount)) / totalPersonCount;
                                exportOperatorObject.FaturaTutar = Math.Round(invAmount * opPersonCount, 2, MidpointRounding.AwayFromZero);
                            }
                            catch
                            {
                            }
                        }
                        exportOperatorObject.FaturaYerel = 0;
                        if (bandedGridView1.GetRowCellValue(selectedRhandle, colInvoiceLocalAmount) != null)
                        {
                            try
                            {
                                // The local-currency invoice amount gets its own split from its
                                // own column. It is not derived from FaturaTutar and the rate.
                                double localInvAmount = Convert.ToDouble(bandedGridView1.GetRowCellValue(selectedRhandle, colInvoiceLocalAmount)) / totalPersonCount;
                                exportOperatorObject.FaturaYerel = Math.Round(localInvAmount * opPersonCount, 2, MidpointRounding.AwayFromZero);
                            }
                            catch
                            {
                            }
                        }
                        exportOperatorObject.Firma = bandedGridView1.GetRowCellDisplayText(selectedRhandle, colCompanyId).ToString();
                        exportOperatorObject.GorevNo = bandedGridView1.GetRowCellDisplayText(selectedRhandle, colDutyCode).ToString();
                        exportOperatorObject.GrupNo = bandedGridView1.GetRowCellDisplayText(selectedRhandle, colGroupCode).ToString();
                        exportOperatorObject.Guzergah = bandedGridView1.GetRowCellDisplayText(selectedRhandle, colRouteId).ToString();
                        exportOperatorObject.IadeAciklama = bandedGridView1.GetRowCellDisplayText(selectedRhandle, colInvoiceReturnRemark).ToString();
                        exportOperatorObject.IadeDoviz = bandedGridView1.GetRowCellDisplayText(selectedRhandle, colInvoiceReturnCurr).ToString();
                        // As with FaturaKur, the return rate is copied unsplit to every operator
                        // record of the row.
                        exportOperatorObject.IadeKur = bandedGridView1.GetRowCellValue(selectedRhandle, colInvoiceReturnRate) == null ? 0 : Convert.ToDouble(bandedGridView1.GetRowCellValue(selectedRhandle, colInvoiceReturnRate));
                        exportOperatorObject.IadeNo = bandedGridView1.GetRowCellDisplayText(selectedRhandle, colInvoiceReturnNo).ToString();
                        if (bandedGridView1.GetRowCellValue(selectedRhandle, colInvoiceReturnDate) != null)
                            exportOperatorObject.IadeTarih = Convert.ToDateTime(bandedGridView1.GetRowCellValue(selectedRhandle, colInvoiceReturnDate));
                        exportOperatorObject.IadeTutar = 0;
                        if (bandedGridView1.GetRowCellValue(selectedRhandle, colInvoiceReturnAmount) != null)
                        {
                            try
                            {
                                // The return amount and the local return amount below are split by
                                // the same person ratio as the invoice amounts.
                                double invRetAmount = Convert.ToDouble(bandedGridView1.GetRowCellValue(selectedRhandle, colInvoiceReturnAmount)) / totalPersonCount;
                                exportOperatorObject.IadeTutar = Math.Round(invRetAmount * opPersonCount, 2, MidpointRounding.AwayFromZero);
                            }
                            catch
                            {
                            }
                        }
                        exportOperatorObject.IadeYerel = 0;
                        if (bandedGridView1.GetRowCellValue(selectedRhandle, colInvoiceLocalReturnAmount) != null)
                        {
                            try
                            {
                                double localRetInvAmount = Convert.ToDouble(bandedGridView1.GetRowCellValue(selectedRhandle, colInvoiceLocalReturnAmount)) / totalPersonCount;
                                exportOperatorObject.IadeYerel = Math.Round(localRetInvAmount * opPersonCount, 2, MidpointRounding.AwayFromZero);
                            }
                            catch
                            {
                            }
                        }
                        // Kapasite and KayitNo are whole-row values repeated on each operator
                        // record. Several records can therefore share one KayitNo, one for each
                        // operator on that row.
                        exportOperatorObject.Kapasite = bandedGridView1.GetRowCellValue(selectedRhandle, colCapacity) == null ? 0 : Convert.ToInt32(bandedGridView1.GetRowCellValue(selectedRhandle, colCapacity));
                        exportOperatorObject.KayitNo = bandedGridView1.GetRowCellValue(selectedRhandle, colRecId) == null ? 0 : Convert.ToInt32(bandedGridView1.GetRowCellValue(selectedRhandle, colRecId));
                        exportOperatorObject.Kur = bandedGridView1.GetRowCellValue(selectedRhandle, colTvRate) == null ? 0 : Convert.ToDouble(bandedGridView1.GetRowCellValue(selectedRhandle, colTvRate));
                        exportOperatorObject.Marka = bandedGridView1.GetRowCellDisplayText(selectedRhandle, colMark).ToString();
                        exportOperatorObject.Model = bandedGridView1.GetRowCellDisplayText(selectedRhandle, colModel).ToString();
                        exportOperatorObject.OperasyonKodu = bandedGridView1.GetRowCellDisplayText(selectedRhandle, colOperationCode).ToString();
                        exportOperatorObject.OperasyonTipi = bandedGridView1.GetRowCellDisplayText(selectedRhandle, colVehicleType).ToString();
                        // OperatorCode identifies which operator the record belongs to. It is the
                        // only field, besides the head counts and split amounts, that differs
                        // between records from the same grid row.
                        exportOperatorObject.Operator = opCountObject.OperatorCode;
                        exportOperatorObject.Plaka = bandedGridView1.GetRowCellDisplayText(selectedRhandle, colPlate).ToString();
                        exportOperatorObject.Rehber = bandedGridView1.GetRowCellDisplayText(selectedRhandle, colGuideId).ToString();
                        // Tipi comes from bandedGridColumn3, and Toplam below comes from
                        // bandedGridColumn4.
                        exportOperatorObject.Tipi = bandedGridView1.GetRowCellDisplayText(selectedRhandle, bandedGridColumn3).ToString();
                        exportOperatorObject.Toplam = 0;
                        if (bandedGridView1.GetRowCellValue(selectedRhandle, bandedGridColumn4) != null)
                        {
                            try
                            {
                                // Toplam is split from its own column like the other amounts. It
                                // is not recomputed from the other split fields, so rounding can
                                // make it differ slightly from their sum.
                                double total = Convert.ToDouble(bandedGridView1.GetRowCellValue(selectedRhandle, bandedGridColumn4)) / totalPersonCount;
                                exportOperatorObject.Toplam = Math.Round(total * opPersonCount, 2, MidpointRounding.AwayFromZero);
                            }
                            catch
                            {
                            }
                        }
                        exportOperatorObject.Tur = bandedGridView1.GetRowCellDisplayText(selectedRhandle, colTourId).ToString();
                        if (bandedGridView1.GetRowCellValue(selectedRhandle, colTourDate) != null)
                            exportOperatorObject.TurTarihi = Convert.ToDateTime(bandedGridView1.GetRowCellValue(selectedRhandle, colTourDate));
                        exportOperatorObject.Tutar = 0;
                        if (bandedGridView1.GetRowCellValue(selectedRhandle, colCost) != null)
                        {
                            try
                            {
                                // Tutar is the per-operator share of the row's cost cell.
                                // YerelTutar below is split from the separate local-amount column.
                                double cost = Convert.ToDouble(bandedGridView1.GetRowCellValue(selectedRhandle, colCost)) / totalPersonCount;
                                exportOperatorObject.Tutar = Math.Round(cost * opPersonCount, 2, MidpointRounding.AwayFromZero);
                            }
                            catch
                            {
                            }
                        }
                        exportOperatorObject.UcrCoc = opCountObject.PaidChd;
                        exportOperatorObject.YerelBakiye = 0;
                        if (bandedGridView1.GetRowCellValue(selectedRhandle, bandedGridColumn1) != null)
                        {
                            try
                            {
                                // YerelBakiye is split from bandedGridColumn1, and Bakiye near the
                                // top from bandedGridColumn2. Both use the same weight as the cost
                                // fields.
                                double localPayment = Convert.ToDouble(bandedGridView1.GetRowCellValue(selectedRhandle, bandedGridColumn1)) / totalPersonCount;
                                exportOperatorObject.YerelBakiye = Math.Round(localPayment * opPersonCount, 2, MidpointRounding.AwayFromZero);
                            }
                            catch
                            {
                            }
                        }
                        exportOperatorObject.YerelTutar = 0;
                        if (bandedGridView1.GetRowCellValue(selectedRhandle, colLocalAmount) != null)
                        {
                            try
                            {
                                double localCost = Convert.ToDouble(bandedGridView1.GetRowCellValue(selectedRhandle, colLocalAmount)) / totalPersonCount;
                                exportOperatorObject.YerelTutar = Math.Round(localCost * opPersonCount, 2, MidpointRounding.AwayFromZero);
                            }
                            catch
                            {
                            }
                        }
                        // Yet records the operator's adults. The record is appended only after
                        // every field is set, so records appear grouped by selected row in
                        // selection order, then in the order the count list returned.
                        exportOperatorObject.Yet = opCountObject.Adult;
                        exportOperatorObjectList.Add(exportOperatorObject);
                    }
                }

                // The export runs only after all rows are processed. An exception from any remote
                // call or uncaught conversion skips it entirely, and the finally block still
                // resets the cursor.
                ExportExcelTool.ExportDocument(this, exportOperatorObjectList, "xls");
            }
            else
            {
                // The fuel layout runs the same selection, turTipi choice, remote count call and
                // person-ratio split as the operator layout. Only the record type and the invoice
                // columns differ.
                List<ExportFuelObject> exportfuelObjectList = new List<ExportFuelObject>();
                foreach (var selectedRhandle in selectedRowIndexesList)
                {
                    BelteTix.Data.OperationControl operationControlObject = (BelteTix.Data.OperationControl)bandedGridView1.GetRow(selectedRhandle);
                    int turTipi = 1;
                    if (operationControlObject.TourId.GetValueOrDefault() == 0)
                    {
                        turTipi = 1;
                    }
                    else
                    {
                        turTipi = 0;
                    }

                    List<BelteTix.Data.OperationOperators> operatorCountList = BelteTixMain.rClient.GetOperatorCountsByTVehicle(operationControlObject.RecId, turTipi);
                    var totalPersonCount = operatorCountList.Sum(p => p.Adult) + operatorCountList.Sum(p => p.PaidChd);
                    // This is the same zero guard as the operator layout. A row with no adults or
                    // paid children exports all of its split amounts as 0.
                    if (totalPersonCount == 0) totalPersonCount = 1;
                    foreach (var opCountObject in operatorCountList)
                    {
                        var opPersonCount = opCountObject.Adult + opCountObject.PaidChd;
                        ExportFuelObject exportfuelObject = new ExportFuelObject();
                        exportfuelObject.Arac = bandedGridView1.GetRowCellDisplayText(selectedRhandle, colVehicleId).ToString();
                        exportfuelObject.AracTipi = bandedGridView1.GetRowCellDisplayText(selectedRhandle, colVehicleTypeId).ToString();
                        exportfuelObject.Bakiye = 0;
                        if (bandedGridView1.GetRowCellValue(selectedRhandle, bandedGridColumn2) != null)
                        {
                            try
                            {
                                double bakiye = Convert.ToDouble(bandedGridView1.GetRowCellValue(selectedRhandle, bandedGridColumn2)) / totalPersonCount;
                                exportfuelObject.Bakiye = Math.Round(bakiye * opPersonCount, 2, MidpointRounding.AwayFromZero);
                            }
                            catch
                            {
                            }
                        }
                        exportfuelObject.Beb = opCountObject.Baby;
                        exportfuelObject.Bolge = bandedGridView1.GetRowCellDisplayText(selectedRhandle, colSubRegionId).ToString();
                        exportfuelObject.TransferTipi = bandedGridView1.GetRowCellDisplayText(selectedRhandle, colTransferType).ToString();
                        exportfuelObject.YapilanIs = bandedGridView1.GetRowCellDisplayText(selectedRhandle, colTvTaskType).ToString();
                        exportfuelObject.Bulusma = bandedGridView1.GetRowCellDisplayText(selectedRhandle, colMeetingPlaceId).ToString();
                        if (bandedGridView1.GetRowCellValue(selectedRhandle, colMeetingTime) != null)
                            exportfuelObject.BulusmaSaat = Convert.ToDateTime(bandedGridView1.GetRowCellValue(selectedRhandle, colMeetingTime));
                        exportfuelObject.Coc = opCountObject.Chd;
                        exportfuelObject.Doviz = bandedGridView1.GetRowCellDisplayText(selectedRhandle, colCostCurrencyId).ToString();
                        exportfuelObject.EkstraMaliyet = 0;
                        if (bandedGridView1.GetRowCellValue(selectedRhandle, colExtraCost) != null)
                        {
                            try
                            {
                                double extraCost = Convert.ToDouble(bandedGridView1.GetRowCellValue(selectedRhandle, colExtraCost)) / totalPersonCount;
                                exportfuelObject.EkstraMaliyet = Math.Round(extraCost * opPersonCount, 2, MidpointRounding.AwayFromZero);
                            }
                            catch
                            {
                            }
                        }
                        // FaturaNo, FaturaTarih and FaturaTutar come from the fuel invoice columns
                        // here. The operator invoice columns are not read in this layout.
                        exportfuelObject.FaturaNo = bandedGridView1.GetRowCellDisplayText(selectedRhandle, colFuelInvoiceNo).ToString();
                        if (bandedGridView1.GetRowCellValue(selectedRhandle, colFuelInvoiceDate) != null)
                            exportfuelObject.FaturaTarih = Convert.ToDateTime(bandedGridView1.GetRowCellValue(selectedRhandle, colFuelInvoiceDate));
                        exportfuelObject.FaturaTutar = 0;
                        if (bandedGridView1.GetRowCellValue(selectedRhandle, colFuelInvoiceAmount) != null)
                        {
                            try
                            {
                                // The fuel invoice amount is divided by the row's person total and
                                // weighted by this operator's Adult plus PaidChd, rounded to 2
                                // decimals.
                                double invAmount = Convert.ToDouble(bandedGridView1.GetRowCellValue(selectedRhandle, colFuelInvoiceAmount)) / totalPersonCount;
                                exportfuelObject.FaturaTutar = Math.Round(invAmount * opPersonCount, 2, MidpointRounding.AwayFromZero);
                            }
                            catch
                            {
                            }
                        }
                        exportfuelObject.Firma = bandedGridView1.GetRowCellDisplayText(selectedRhandle, colCompanyId).ToString();
                        exportfuelObject.GorevNo = bandedGridView1.GetRowCellDisplayText(selectedRhandle, colDutyCode).ToString();
                        exportfuelObject.GrupNo = bandedGridView1.GetRowCellDisplayText(selectedRhandle, colGroupCode).ToString();
                        exportfuelObject.Guzergah = bandedGridView1.GetRowCellDisplayText(selectedRhandle, colRouteId).ToString();
                        exportfuelObject.Kapasite = bandedGridView1.GetRowCellValue(selectedRhandle, colCapacity) == null ? 0 : Convert.ToInt32(bandedGridView1.GetRowCellValue(selectedRhandle, colCapacity));
                        exportfuelObject.KayitNo = bandedGridView1.GetRowCellValue(selectedRhandle, colRecId) == null ? 0 : Convert.ToInt32(bandedGridView1.GetRowCellValue(selectedRhandle, colRecId));
                        // Kur is copied unsplit, like Kapasite and KayitNo above it.
                        exportfuelObject.Kur = bandedGridView1.GetRowCellValue(selectedRhandle, colTvRate) == null ? 0 : Convert.ToDouble(bandedGridView1.GetRowCellValue(selectedRhandle, colTvRate));
                        exportfuelObject.Marka = bandedGridView1.GetRowCellDisplayText(selectedRhandle, colMark).ToString();
                        exportfuelObject.Model = bandedGridView1.GetRowCellDisplayText(selectedRhandle, colModel).ToString();
                        exportfuelObject.OperasyonKodu = bandedGridView1.GetRowCellDisplayText(selectedRhandle, colOperationCode).ToString();
                        exportfuelObject.OperasyonTipi = bandedGridView1.GetRowCellDisplayText(selectedRhandle, colVehicleType).ToString();
                        exportfuelObject.Operator = opCountObject.OperatorCode;
                        exportfuelObject.Plaka = bandedGridView1.GetRowCellDisplayText(selectedRhandle, colPlate).ToString();
                        exportfuelObject.Rehber = bandedGridView1.GetRowCellDisplayText(selectedRhandle, colGuideId).ToString();
                        exportfuelObject.Tipi = bandedGridView1.GetRowCellDisplayText(selectedRhandle, bandedGridColumn3).ToString();
                        exportfuelObject.Toplam = 0;
                        if (bandedGridView1.GetRowCellValue(selectedRhandle, bandedGridColumn4) != null)
                        {
                            try
                            {
                                double total = Convert.ToDouble(bandedGridView1.GetRowCellValue(selectedRhandle, bandedGridColumn4)) / totalPersonCount;
                                exportfuelObject.Toplam = Math.Round(total * opPersonCount, 2, MidpointRounding.AwayFromZero);
                            }
                            catch
                            {
                            }
                        }
                        exportfuelObject.Tur = bandedGridView1.GetRowCellDisplayText(selectedRhandle, colTourId).ToString();
                        if (bandedGridView1.GetRowCellValue(selectedRhandle, colTourDate) != null)
                            exportfuelObject.TurTarihi = Convert.ToDateTime(bandedGridView1.GetRowCellValue(selectedRhandle, colTourDate));
                        exportfuelObject.Tutar = 0;
                        if (bandedGridView1.GetRowCellValue(selectedRhandle, colCost) != null)
                        {
                            try
                            {
                                // The cost split is identical to the operator layout, so the same
                                // selected rows give the same Tutar values in either export.
                                double cost = Convert.ToDouble(bandedGridView1.GetRowCellValue(selectedRhandle, colCost)) / totalPersonCount;
                                exportfuelObject.Tutar = Math.Round(cost * opPersonCount, 2, MidpointRounding.AwayFromZero);
                            }
                            catch
                            {
                            }
                        }
                        exportfuelObject.UcrCoc = opCountObject.PaidChd;
                        exportfuelObject.YerelBakiye = 0;
                        if (bandedGridView1.GetRowCellValue(selectedRhandle, bandedGridColumn1) != null)
                        {
                            try
                            {
                                double localPayment = Convert.ToDouble(bandedGridView1.GetRowCellValue(selectedRhandle, bandedGridColumn1)) / totalPersonCount;
                                exportfuelObject.YerelBakiye = Math.Round(localPayment * opPersonCount, 2, MidpointRounding.AwayFromZero);
                            }
                            catch
                            {
                            }
                        }
                        exportfuelObject.YerelTutar = 0;
                        if (bandedGridView1.GetRowCellValue(selectedRhandle, colLocalAmount) != null)
                        {
                            try
                            {
                                double localCost = Convert.ToDouble(bandedGridView1.GetRowCellValue(selectedRhandle, colLocalAmount)) / totalPersonCount;
                                exportfuelObject.YerelTutar = Math.Round(localCost * opPersonCount, 2, MidpointRounding.AwayFromZero);
                            }
                            catch
                            {
                            }
                        }
                        exportfuelObject.Yet = opCountObject.Adult;
                        // Records are added in the same row-then-operator order as in the operator
                        // layout.
                        exportfuelObjectList.Add(exportfuelObject);
                    }
                }

                // The fuel records are passed to the same export helper with the same "xls" format
                // string; only the record type differs.
                ExportExcelTool.ExportDocument(this, exportfuelObjectList, "xls");
            }
            }
            finally
            {
            // Running in finally restores the cursor even when a remote call or an unguarded
            // Convert throws.
            this.Cursor = Cursors.Default;
            }
        }
    }
}
