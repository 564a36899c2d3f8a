/*
 * Works on the payment and collection control list shown in gridView4. It adds or removes each
 * row's extra, hotel-extra and transfer amounts depending on TransfercheckEdit1. It reloads the
 * list behind the shared wait form and shows zero for transfer-only rows while transfers are
 * excluded. From the selected rows it can open the operator payment distribution dialog or build
 * an Excel sheet with one line per ResId. The code shares the check box state, oInvoiceList, the
 * grid selection and the lookup lists and splash held on BelteTixMain.
 */
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPivotGrid;
using BelteTix.Data;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class PayRecControlList : DevExpress.XtraEditors.XtraForm
    {

        /// <summary>
        /// Clicking the editor's Delete button clears the selection by setting EditValue to null;
        /// other buttons fall through to the editor's default handling.
        /// </summary>
        private void searchLookUpEdit2_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Delete)
            {
                (sender as SearchLookUpEdit).EditValue = null;
            }
        }
        /// <summary>
        /// ServiceInclude keeps the order NewMethod, then add back, then NewMethod, so a checked
        /// box first strips the extras from positive amounts and then adds them unconditionally.
        /// Example with extras 10+5+5: Amount 100 becomes 80 and then 100, while Amount 0 is not
        /// stripped and becomes 20. An unchecked box only strips the extras. A positive RecId on
        /// ore limits the change to that row; otherwise every row in oInvoiceList is changed.
        /// </summary>
        private void ServiceInclude(PayRecControl ore)
        {
            if (TransfercheckEdit1.Checked)
            {
                NewMethod(ore);
            }
            if (TransfercheckEdit1.Checked)
            {
                if (ore.RecId > 0)
                {
                    ore.Amount = ore.Amount + ore.ExtraAmount + ore.HotelExtraAmount + ore.TransferAmount;
                    ore.LocalAmount = ore.LocalAmount + ore.ExtraLocalAmount + ore.HotelExtraLocalAmount + ore.TransferLocalAmount;
                }
                else
                {
                    for (int r = 0; r < oInvoiceList.Count; r++)
                    {
                        oInvoiceList[r].Amount = oInvoiceList[r].Amount + oInvoiceList[r].ExtraAmount + oInvoiceList[r].HotelExtraAmount + oInvoiceList[r].TransferAmount;
                        oInvoiceList[r].LocalAmount = oInvoiceList[r].LocalAmount + oInvoiceList[r].ExtraLocalAmount + oInvoiceList[r].HotelExtraLocalAmount + oInvoiceList[r].TransferLocalAmount;
                    }
                }
            }
            if (TransfercheckEdit1.Checked != true)
            {
                NewMethod(ore);
            }

            toplamlar();


        }

        /// <summary>
        /// Subtracts the extra, hotel-extra and transfer amounts, and their local-currency
        /// equivalents, but only from rows whose Amount is above zero, so zero or negative rows
        /// keep their values. Example: Amount 120 with extras 10, 5 and 5 becomes 100.
        /// </summary>
        private void NewMethod(PayRecControl ore)
        {
            if (ore.RecId > 0)
            {
                if (ore.Amount > 0)
                {
                    ore.Amount = ore.Amount - ore.ExtraAmount - ore.HotelExtraAmount - ore.TransferAmount;
                    ore.LocalAmount = ore.LocalAmount - ore.ExtraLocalAmount - ore.HotelExtraLocalAmount - ore.TransferLocalAmount;
                }
            }
            else
            {
                for (int r = 0; r < oInvoiceList.Count; r++)
                {
                    if (oInvoiceList[r].Amount > 0)
                    {
                        oInvoiceList[r].Amount = oInvoiceList[r].Amount - oInvoiceList[r].ExtraAmount - oInvoiceList[r].HotelExtraAmount - oInvoiceList[r].TransferAmount;
                        oInvoiceList[r].LocalAmount = oInvoiceList[r].LocalAmount - oInvoiceList[r].ExtraLocalAmount - oInvoiceList[r].HotelExtraLocalAmount - oInvoiceList[r].TransferLocalAmount;
                    }
                }
            }
        }

        /// <summary>
        /// Single-row form of the same subtraction for export, with no RecId check and no list
        /// loop; Amount 0 or below is left as is.
        /// </summary>
        private void ServiceIncludeForExport(PayRecControl ore)
        {

            if (ore.Amount > 0)
            {
                ore.Amount = ore.Amount - ore.ExtraAmount - ore.HotelExtraAmount - ore.TransferAmount;
                ore.LocalAmount = ore.LocalAmount - ore.ExtraLocalAmount - ore.HotelExtraLocalAmount - ore.TransferLocalAmount;
            }

        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // The wait form is shown only if it is not already visible, and it is closed after
            // Getir returns.
            if (!BelteTixMain.Splash.IsSplashFormVisible)
                BelteTixMain.Splash.ShowWaitForm();
            Getir();
            if (BelteTixMain.Splash.IsSplashFormVisible)
                BelteTixMain.Splash.CloseWaitForm();
            return;
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            // Opens the packet selection form without blocking, owned by this form, and passes the
            // payment or collection choice from radioGroup1.
            var abox = new global::BelteTix.SelectCollPayPackets();
            abox.Owner = this;
            abox.Show(radioGroup1.SelectedIndex);
        }

        private void simpleButton3_Click(object sender, EventArgs e)
        {

            if (!BelteTixMain.Splash.IsSplashFormVisible)
                BelteTixMain.Splash.ShowWaitForm();
            Getir();
            if (BelteTixMain.Splash.IsSplashFormVisible)
                BelteTixMain.Splash.CloseWaitForm();
            return;

        }
        private void simpleButton6_Click(object sender, EventArgs e)
        {
            // Passes the group type label together with the single-item editor and the group
            // editor it should work on.
            GetGroup("Operatör", OperatorsearchLookUpEdit2, OperatorGrplookUpEdit1);
        }

        private void simpleButton7_Click(object sender, EventArgs e)
        {
            GetGroup("Otel", searchLookUpEdit1, OtelGrplookUpEdit1);
        }

        private void TransfercheckEdit1_CheckedChanged(object sender, EventArgs e)
        {
            

        }

        private void barButtonItem23_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            LockAndControlPayment(true, false, true);
        }

        private void barButtonItem25_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            LockAndControl(true, false, false);
        }

        private void barButtonItem24_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            LockAndControlPayment(true, false, true);
        }

        private void gridView4_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {


        }

        /// <summary>
        /// Changes only how cells are drawn and leaves the row data untouched, so totals and
        /// exports still use the stored values.
        /// </summary>
        private void gridView4_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // The filter row is skipped because it holds no PayRecControl and has no balance to
            // draw.
            if (!gridView4.IsFilterRow(e.RowHandle))
            {

                // An empty balance cell is drawn as 0 rather than left blank.
                if (e.Column == colTotAmountBalance)
                {
                    if (e.CellValue == null)
                    {
                        e.CellValue = 0;
                        e.DisplayText = "0";
                    }
                }

                if (e.Column == colTotLocalAmountBalance)
                {
                    if (e.CellValue == null)
                    {
                        e.CellValue = 0;
                        e.DisplayText = "0";
                    }
                }

                PayRecControl ore = (PayRecControl)gridView4.GetRow(e.RowHandle);
                // While transfers are excluded, a row with OnlyTransferId above zero has no
                // payable amount of its own, so its four amount columns display "0".
                if (ore != null && !TransfercheckEdit1.Checked)
                {
                    if (ore.OnlyTransferId > 0)
                    {
                        if ((e.Column == colAmount || e.Column == colLocalAmount || e.Column == bandedGridColumn3) || e.Column == bandedGridColumn4)
                        {
                            e.DisplayText = "0";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The permission check runs only if an authority entry exists for InvoiceCalcControl with
        /// remark "Genel"; with no such entry the payment dialog opens unchecked.
        /// </summary>
        private void barButtonItem26_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var aro = (from cl in BelteTixMain.AuthorityList where cl.FormName == "InvoiceCalcControl" && cl.Remark == "Genel"
                           select new { RecId = cl.RecId }).FirstOrDefault();
            if (aro != null)
            {
                int karr = aro.RecId; 
                string sonuc = BelteTixMain.SecControl("InvoiceCalcControl", karr, islemTipi.Fatura).ToString().Trim();
                // A non-empty reply from SecControl is treated as a refusal: it is shown as a
                // translated message and the payment is not started.
                if (sonuc.Length > 0)
                {
                    MessageBox.Show(BelteTixMain.kelimeKontrol(Name, sonuc, false),
                        BelteTixMain.kelimeKontrol(Name, "Dikkat", false),
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            OperatorPayment();
        }

        /// <summary>
        /// Builds the list handed to OperatorPaymentDistiribute from the selected rows, after
        /// checks on operators and calculated amounts.
        /// </summary>
        private void OperatorPayment()
        {
            int[] selectedRows = gridView4.GetSelectedRows();

            if (selectedRows.Count() > 0)
            {
                if (selectedRows.Count() > 0)
                {

                    List<PayRecControl> controls = new List<PayRecControl>();
                    foreach (int i in selectedRows)
                    {
                        PayRecControl tw = (PayRecControl)gridView4.GetRow(i);
                        // A row whose Amount equals MAmount plus MAmountEB needs nothing more and
                        // is left out. If every selected row is left out, the dialog still opens
                        // with an empty list.
                        if (tw.Amount == (tw.MAmount + tw.MAmountEB))
                        {
                            continue;
                        }
                        controls.Add(tw);
                    }

                    var ooperator = (from cl in controls
                                                  group cl by new { OperatorId = cl.OperatorId } into g
                                                  select new { OperatorId = g.Key.OperatorId }).ToList();


                    // Rows from more than one operator are refused unless the
                    // PayRecControlMultiRow parameter allows them.
                    if (ooperator.Count() > 1)
                    {
                        if (!BelteTixMain.RenlatorParamater.PayRecControlMultiRow)
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Farklı Operatörler Seçtiniz", false), "Dikkat", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                    }


                    // One row with a CurrencyAmount of 0 is enough to stop the whole payment,
                    // because that row's invoice has not been calculated yet.
                    PayRecControl ppp = (from p in controls where p.CurrencyAmount == 0 select p).FirstOrDefault();
                    if (ppp != null)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Hesaplatılmamış Fatutalar Var", false), "Dikkat", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    else
                    {
                        OperatorPaymentDistiribute aBox = new OperatorPaymentDistiribute();
                        aBox.controls = controls;
                        // The dialog is modal, so control returns here only after the distribution
                        // form closes.
                        aBox.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Writes the selected rows to a new Excel workbook with one line for each reservation.
        /// </summary>
        private void barButtonItem27_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            List<PayRecControl> pControls = new List<PayRecControl>();
            List<PayRecControl> pControls1 = new List<PayRecControl>();
            foreach (int i in gridView4.GetSelectedRows())
            {
                PayRecControl tw = (PayRecControl)gridView4.GetRow(i);
                pControls.Add(tw);

            }

            if (pControls.Count > 0)
            {
                if (!BelteTixMain.Splash.IsSplashFormVisible)
                    BelteTixMain.Splash.ShowWaitForm();
                try
                {
                    Microsoft.Office.Interop.Excel.Application oXL;
                    Microsoft.Office.Interop.Excel.Workbook oWB;

                    oXL = new Microsoft.Office.Interop.Excel.Application();
                    oWB = (Microsoft.Office.Interop.Excel.Workbook)(oXL.Workbooks.Add(true));
                    Microsoft.Office.Interop.Excel.Worksheet oSheet = (Microsoft.Office.Interop.Excel.Worksheet)oXL.ActiveSheet;
                    // The label on the last column follows radioGroup1: index 0 reads as paid, any
                    // other index as collected.
                    string[] Numara = { "Operatör", "Voucher", "Otel", "Giriş", "Çıkış", "Hesaplanan Tutar", radioGroup1.SelectedIndex == 0 ? "Ödenen Tutar" : "Tahsil Edilen Tutar" };
                    {
                        for (int i = 0; i < Numara.Length; i++)
                        {
                            oSheet.Cells[1, i + 1] = Numara[i];
                        }
                        // Bold, centred styling is applied across A1:AA1, wider than the seven
                        // headers written.
                        oSheet["A1", "AA1"].HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                        oSheet["A1", "AA1"].Font.Bold = true;
                        int t = 2;
                        foreach (PayRecControl control in pControls)
                        {

                            // pControls1 remembers the rows already written; a later row with a
                            // ResId already seen is skipped because its amounts were summed into
                            // the earlier line.
                            if (pControls1.Any(p => p.ResId == control.ResId))
                            {
                                continue;
                            }

                            // The operator, voucher, hotel and dates come from the first row of
                            // each ResId, and the amounts are sums over all of its rows. Example:
                            // two rows with ResId 5 and Amounts 100 and 50 give one line showing
                            // 150.
                            List<PayRecControl> pControls2 = (from p in pControls where p.ResId == control.ResId select p).ToList();
                            pControls1.Add(control);

                            // The operator code and hotel name are looked up in the cached lists;
                            // with no match, FirstOrDefault leaves the cell empty.
                            oSheet.Cells[t, 1] = (from p in BelteTixMain.operatorList where p.RecId == control.OperatorId select p.OperatorCode).FirstOrDefault();
                            oSheet.Cells[t, 2] = control.Voucher;
                            oSheet.Cells[t, 3] = (from p in BelteTixMain.hotelList where p.RecId == control.HotelId select p.HotelName).FirstOrDefault();
                            oSheet.Cells[t, 4] = control.CheckinDate;
                            oSheet.Cells[t, 5] = control.CheckOutDate;
                            // TotAmount is summed while transfers are included and Amount
                            // otherwise, in step with how ServiceInclude adjusts the rows.
                            oSheet.Cells[t, 6] = TransfercheckEdit1.Checked ? pControls2.Sum(p => p.TotAmount) : pControls2.Sum(p => p.Amount);
                            oSheet.Cells[t, 7] = pControls2.Sum(p => p.MAmount + p.MAmountEB);
                            t++;
                        }
                    }

                    // The wait form closes before Excel is shown so it does not cover the
                    // workbook.
                    if (BelteTixMain.Splash.IsSplashFormVisible)
                        BelteTixMain.Splash.CloseWaitForm();
                    oSheet.Columns.AutoFit();
                    oXL.Visible = true;
                }
                catch (Exception ex)
                {
                    // Any failure closes the wait form and shows the exception message and stack
                    // trace; a workbook that was already created is not closed here.
                    if (BelteTixMain.Splash.IsSplashFormVisible)
                        BelteTixMain.Splash.CloseWaitForm();
                    MessageBox.Show(ex.Message + "\r\n" + ex.StackTrace);
                }
            }
        }
    }
}
