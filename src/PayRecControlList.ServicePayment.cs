/*
 * Handles the toolbar and grid events for the payment and receipt list's service-payment area, as
 * part of the PayRecControlList form. The service calculation handler checks an authority entry,
 * collects the rows selected in gridView4, runs several blocking checks, and then opens a
 * CollectPaymentEditService dialog for the focused row. Other handlers copy the focused cell on
 * Ctrl+C, reset the layout, start an Excel import using the radio group's index, and rewrite the
 * radio item texts when the form is first shown.
 */
using DevExpress.XtraBars;
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using BelteTix.Data;

namespace BelteTix
{
    public partial class PayRecControlList : DevExpress.XtraEditors.XtraForm
    {
        private void bbi_ServiceCalc_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // If no AuthorityList entry matches, menuItem is null and the whole permission block
            // is skipped, so the calculation continues unchecked.
            var menuItem = (from cl in BelteTixMain.AuthorityList
                              where cl.FormName == "InvoiceCalcControl" && cl.Remark == "Genel"
                              select new { Value = cl.RecId }).FirstOrDefault();

            if (menuItem != null)
            {
                int satirId = menuItem.Value;
                #region Yetki
                var ix = BelteTixMain.SecControl("InvoiceCalcControl", satirId, islemTipi.Fatura).ToString().Trim();

                // A non-empty SecControl result means the action is refused; that text is shown
                // and the handler stops.
                if (ix.Length > 0)
                {
                    MessageBox.Show(BelteTixMain.kelimeKontrol(Name, ix), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return;
                }
                #endregion
            }
            int[] selectedRowHandles = gridView4.GetSelectedRows();
            List<PayRecControl> faturaIdleri = new List<PayRecControl>();
            foreach (int i in selectedRowHandles)
            {
                PayRecControl useraccount = (PayRecControl)gridView4.GetRow(i);
                faturaIdleri.Add(useraccount);
            }
            // Produces one entry per distinct HotelId, so a Count above 1 means the selection
            // spans more than one hotel.
            var rowx = faturaIdleri.GroupBy(cl => new {
                cl.HotelId
            }).Select(g => new {
                HotelId = g.Key.HotelId
            }).ToList();

            // The hotel check applies only when the first radio option is selected and the
            // PayRecControlMultiRow parameter is false.
            if (radioGroup1.SelectedIndex == 0)
            {
                if (rowx.Count() > 1 && !BelteTixMain.RenlatorParamater.PayRecControlMultiRow)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Farklı Oteller Seçtiniz"), "Dikkat", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            // Any selected row with a CurrencyAmount of exactly 0 blocks the dialog.
            PayRecControl rowxf = faturaIdleri.Where(p => p.CurrencyAmount == 0).FirstOrDefault();
            if (rowxf != null)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Hesaplatılmamış Fatutalar Var"), "Dikkat", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                return;
            }
            bool PaymentLock = false;
            foreach (var item in faturaIdleri)
            {
                if (item.PaymentLock == true)
                {
                    PaymentLock = true;
                    break;
                }
            }
            // Because the handler returns here when any row is locked, formView.Lock below always
            // receives false.
            if(PaymentLock)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Faturalar Kilitli"));
                return;
            }
            // The dialog is keyed to the focused row's RecId and BuySale, while the whole selected
            // list is passed separately as fatutaIdleri.
            if (gridView4.GetFocusedRow() == null)
            {
                return;
            }
            CollectPaymentEditService formView = new CollectPaymentEditService();
            PayRecControl row = (PayRecControl)gridView4.GetFocusedRow();
            formView.CollectPaymentId = row.RecId;
            formView.Lock = PaymentLock;
            formView.ColPay = row.BuySale.Value;
            formView.fatutaIdleri = faturaIdleri;
            formView.servicesIncluded= TransfercheckEdit1.Checked;
            formView.ShowDialog();
        }

        /// <summary>
        /// Copies only the focused cell's display text, not every selected row, and returns an
        /// empty string when nothing is selected.
        /// </summary>
        private string GetSelectedValues(DevExpress.XtraGrid.Views.Grid.GridView view)
        {
            if (view.SelectedRowsCount == 0) return "";

            string ss = "";

            ss = view.GetFocusedRowCellDisplayText(view.FocusedColumn.FieldName);

            return ss;
        }
        private void gridView4_KeyDown(object sender, KeyEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            // Runs only when no cell editor is open, and setting Handled stops the grid from
            // processing Ctrl+C any further.
            if (e.Control && e.KeyCode == Keys.C && !view.IsEditing)
            {
                var valu = GetSelectedValues(view);
                Clipboard.SetDataObject(valu);
                e.Handled = true;
            }
        }
        private void barButtonItem30_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            BelteTixMain.resetLayout(layoutControlPay0001, Name);
        }
        /// <summary>
        /// Does the same reset as barButtonItem30_ItemClick.
        /// </summary>
        private void barButtonItem30_ItemClick_1(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            BelteTixMain.resetLayout(layoutControlPay0001, Name);
        }
        private void bbi_RenlatorImport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            short RestSearch = 0;

            // The selected index is narrowed to short and passed as the search mode, so an empty
            // selection passes -1.
            RestSearch = Convert.ToInt16(radioGroup1.SelectedIndex);

            ImportRenlatorExcel(RestSearch);
        }

        private void PayRecControlList_Shown(object sender, EventArgs e)
        {
            for (int i = 0; i < radioGroup1.Properties.Items.Count; i++)
            {
                // Each Description is replaced with the kelimeKontrol result in place, so running
                // this loop again would feed already converted text back in.
                radioGroup1.Properties.Items[i].Description = BelteTixMain.kelimeKontrol(Name, radioGroup1.Properties.Items[i].Description);
            }

            this.localize(false, Name);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
