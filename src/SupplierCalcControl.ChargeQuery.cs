/*
 * Supplier charge invoices are queried and filtered here. A button click gathers filter values
 * from the lookups, date editors and text boxes and starts an asynchronous service call, and
 * oClient_GetFilteredChargeInvoiceCompleted receives the result. SetFilterGrid narrows the
 * in-memory oChargeInvoiceList by invoice date, invoice number, control status and control date,
 * then binds it to the grid. Each group button loads form groups of one category into the shared
 * formGroupBindingSource, so the last button pressed decides its contents. It then pops up the
 * matching group lookup and clears the single-item selection.
 */
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraLayout;
using DevExpress.XtraPivotGrid;
using BelteTix;
using BelteTix.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Windows;
using System.Windows.Forms;
using Application = System.Windows.Forms.Application;
using MessageBox = DevExpress.XtraEditors.XtraMessageBox;
namespace BelteTix
{
    public partial class SupplierCalcControl : DevExpress.XtraEditors.XtraForm
    {
        private void SetFilterGrid()
        {
            // Charges without an invoice get an empty SupplierInvoice so the lambdas below can
            // read its fields without null checks.
            oChargeInvoiceList.Where(c => c.SupplierInvoice == null).ToList().ForEach(f => f.SupplierInvoice = new SupplierInvoice());

            // The grid view's own filter is cleared so only this list filtering applies. Each step
            // reassigns oChargeInvoiceList, so dropped rows stay out of the list until it is
            // reloaded.
            bandedGridView1.ActiveFilter.Clear();
            // DateTime.MinValue marks an empty editor, so each bound applies only when set, and
            // both bounds are inclusive.
            if (invoiceDateBeginDateEdit.DateTime != DateTime.MinValue)
                oChargeInvoiceList = oChargeInvoiceList.Where(c => c.SupplierInvoice.InvoiceDate >= invoiceDateBeginDateEdit.DateTime).ToList();
            if (invoiceDateEndDateEdit.DateTime != DateTime.MinValue)
                oChargeInvoiceList = oChargeInvoiceList.Where(c => c.SupplierInvoice.InvoiceDate <= invoiceDateEndDateEdit.DateTime).ToList();
            // The match is exact and case-sensitive against the editor text, and it runs only when
            // the trimmed value is not blank.
            if (Convert.ToString(invoiceNoTextEdit.EditValue).Trim().Length > 0)
                oChargeInvoiceList = oChargeInvoiceList.Where(c => c.SupplierInvoice.InvoiceNo == (invoiceNoTextEdit.Text ?? "")).ToList();

            // Index 0 keeps only Control == 1, and index 1 keeps Control null or 0. Any other
            // index applies no status filter; for example, a null Control passes index 1 but fails
            // index 0.
            if (kontrolComboBoxEdit.SelectedIndex == 0) // Onaylı
                oChargeInvoiceList = oChargeInvoiceList.Where(c => c.SupplierInvoice.Control == 1).ToList();
            else if (kontrolComboBoxEdit.SelectedIndex == 1) // Onaysız
                oChargeInvoiceList = oChargeInvoiceList.Where(c => c.SupplierInvoice.Control.GetValueOrDefault() == 0).ToList();

            // A null ControlDate is replaced by the bound itself, so invoices with no control date
            // always pass both control-date bounds.
            if (kontrolBeginDateEdit.DateTime != DateTime.MinValue)
                oChargeInvoiceList = oChargeInvoiceList.Where(c => (c.SupplierInvoice.ControlDate ?? kontrolBeginDateEdit.DateTime) >= kontrolBeginDateEdit.DateTime).ToList();
            if (kontrolEndDateEdit.DateTime != DateTime.MinValue)
                oChargeInvoiceList = oChargeInvoiceList.Where(c => (c.SupplierInvoice.ControlDate ?? kontrolEndDateEdit.DateTime) <= kontrolEndDateEdit.DateTime).ToList();


            gridControl99299.DataSource = oChargeInvoiceList;
        }
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // The wait form is shown only if it is not already up, and this handler does not close
            // it.
            if (!BelteTixMain.Splash.IsSplashFormVisible)
                BelteTixMain.Splash.ShowWaitForm();


            // Each id stays 0 when its editor has no value, and 0 is what the service receives.
            Int32 esnafId = 0;
            Int32 serviceId = 0;
            Int32 tourId = 0;
            Int32 regionId = 0;
            Int32 HotelId = 0;
            Int32 OperatorId = 0;
            Int32 UserId = 0;
            Int32 FormGrpID1 = 0;
            Int32 FormGrpID2 = 0;
            Int32 HotelGrpID = 0;
            Int32 OperatorGrpID = 0;

            
            // The cancel filter text is set just before it is parsed below, so the parse works on
            // this single entry.
            CancelcheckedComboBoxEdit.Text = "İptal Olmayan";
            string invoiceNo = Convert.ToString(invoiceNoTextEdit.EditValue);
            DateTime tourDate1 = tourDateDateEditBegin.DateTime;
            DateTime tourDate2 = tourDateDateEditEnd.DateTime;
            DateTime invoiceDate1 = invoiceDateBeginDateEdit.DateTime;
            DateTime invoiceDate2 = invoiceDateEndDateEdit.DateTime;
            DateTime serviceDate1 = serviceDateBeginDateEdit.DateTime;
            DateTime serviceDate2 = serviceDateEndDateEdit.DateTime;

            if (esnafLookUpEdit.EditValue != null)
            {
                // These direct (int) casts need EditValue to hold a boxed int. The three
                // searchLookUpEdit values go through Convert.ToInt32 instead.
                esnafId = (int)esnafLookUpEdit.EditValue;
            }
            if (serviceLookUpEdit.EditValue != null)
            {
                serviceId = (int)serviceLookUpEdit.EditValue;
            }
            if (tourLookUpEdit.EditValue != null)
            {
                tourId = (int)tourLookUpEdit.EditValue;
            }
            if (regionLookUpEdit.EditValue != null)
            {
                regionId = (int)regionLookUpEdit.EditValue;
            }
            if (HotelsearchLookUpEdit.EditValue != null)
            {
                HotelId = (int)HotelsearchLookUpEdit.EditValue;
            }
            if (OperatorsearchLookUpEdit.EditValue != null)
            {
                OperatorId = (int)OperatorsearchLookUpEdit.EditValue;
            }
            if (searchLookUpEdit1.EditValue != null)
            {
                UserId = Convert.ToInt32(searchLookUpEdit1.EditValue ?? 0);
            }
          

            if (searchLookUpEdit2.EditValue != null)
            {
                FormGrpID1 = Convert.ToInt32(searchLookUpEdit2.EditValue ?? 0);
            }
            
            if (searchLookUpEdit3.EditValue != null)
            {
                FormGrpID2 = Convert.ToInt32(searchLookUpEdit3.EditValue ?? 0);
            }

          
            if (OtelGrpsearchLookUpEdit.EditValue != null)
            {
                HotelGrpID = (int)OtelGrpsearchLookUpEdit.EditValue;
            }

            if (OperatorGrpsearchLookUpEdit.EditValue != null)
            {
                OperatorGrpID = (int)OperatorGrpsearchLookUpEdit.EditValue;
            }



            // aa becomes 1 for "İptal Olan" and 2 for "İptal Olmayan", and the last match wins. vv
            // counts the elements plus one, so two elements reset aa to 0. For example, "İptal
            // Olan, İptal Olmayan" splits into "İptal Olan" and " İptal Olmayan" (leading space),
            // giving aa=1, then vv=3 and aa=0.
            Int32 aa = 0;
            string[] odd = (CancelcheckedComboBoxEdit.Text.ToString()).Trim().Split(',');
            int vv = 1;
            foreach (string element in odd)
            {
                if (element == "İptal Olan") aa = 1;
                if (element == "İptal Olmayan") aa = 2;
                vv = vv + 1;
            }
            if (vv == 3) aa = 0;

            // The five group texts go to the service unchanged, even when empty.
            String txtGroup11 = txtGroup1.Text;
            String txtGroup22 = txtGroup2.Text;
            String txtGroup33 = txtGrup3.Text;
            String txtGroup44 = txtGroup4.Text;
            String txtGroup55 = txtGroup5.Text;



            // The argument order must match the service signature. Combo SelectedIndex values for
            // invoice, control and balance are passed raw, and results come back through the
            // completion callback.
            BelteTixMain.rClient.GetFilteredChargeInvoiceAsync(esnafId, serviceId, invoiceDate1, invoiceDate2, serviceDate1, serviceDate2, tourDate1, tourDate2, invoiceNo, tourId, regionId, invoiceComboBoxEdit.SelectedIndex, kontrolComboBoxEdit.SelectedIndex, bakiyeComboBoxEdit.SelectedIndex, kontrolBeginDateEdit.DateTime, kontrolEndDateEdit.DateTime,aa,UserId,FormGrpID1,FormGrpID2, HotelId, HotelGrpID, OperatorId, OperatorGrpID, txtGroup11,  txtGroup22,  txtGroup33,  txtGroup44,  txtGroup55, oClient_GetFilteredChargeInvoiceCompleted);
        }

        /// <summary>
        /// This makes a synchronous call for hotel groups. If none come back, nothing changes;
        /// otherwise the hotel group lookup opens and the hotel selection is cleared, so HotelId
        /// goes out as 0.
        /// </summary>
        private void simpleButton3_Click(object sender, EventArgs e)
        {

            formGroupBindingSource.DataSource = BelteTixMain.rClient.GetFormGroupList("Otel");
            if (formGroupBindingSource.Count > 0)
            {
                OtelGrpsearchLookUpEdit.Visible = true;
                OtelGrpsearchLookUpEdit.BringToFront();
                OtelGrpsearchLookUpEdit.ShowPopup();
                HotelsearchLookUpEdit.EditValue = null;
            }
        }

        /// <summary>
        /// Tour groups go into searchLookUpEdit2, whose value is sent as FormGrpID1, and the tour
        /// selection is cleared.
        /// </summary>
        private void simpleButton4_Click(object sender, EventArgs e)
        {
            formGroupBindingSource.DataSource = BelteTixMain.rClient.GetFormGroupList("Tur");
            if (formGroupBindingSource.Count > 0)
            {
                searchLookUpEdit2.Visible = true;
                searchLookUpEdit2.BringToFront();
                searchLookUpEdit2.ShowPopup();
                tourLookUpEdit.EditValue = null;
            }
        }

        /// <summary>
        /// Esnaf groups go into searchLookUpEdit1, whose value the query handler sends as UserId,
        /// and the esnaf selection is cleared.
        /// </summary>
        private void simpleButton5_Click(object sender, EventArgs e)
        {
            formGroupBindingSource.DataSource = BelteTixMain.rClient.GetFormGroupList("Esnaf");
            if (formGroupBindingSource.Count > 0)
            {
                searchLookUpEdit1.Visible = true;
                searchLookUpEdit1.BringToFront();
                searchLookUpEdit1.ShowPopup();
                esnafLookUpEdit.EditValue = null;
            }
        }

        /// <summary>
        /// Bölge groups go into searchLookUpEdit3, whose value is sent as FormGrpID2, and the
        /// region selection is cleared.
        /// </summary>
        private void simpleButton7_Click(object sender, EventArgs e)
        {
            formGroupBindingSource.DataSource = BelteTixMain.rClient.GetFormGroupList("Bölge");
            if (formGroupBindingSource.Count > 0)
            {
                searchLookUpEdit3.Visible = true;
                searchLookUpEdit3.BringToFront();
                searchLookUpEdit3.ShowPopup();
                regionLookUpEdit.EditValue = null;
            }
        }

        /// <summary>
        /// Operator groups go into the operator group lookup, and the single operator selection is
        /// cleared so OperatorId is sent as 0.
        /// </summary>
        private void simpleButton8_Click(object sender, EventArgs e)
        {
            formGroupBindingSource.DataSource = BelteTixMain.rClient.GetFormGroupList("Operatör");
            if (formGroupBindingSource.Count > 0)
            {
                OperatorGrpsearchLookUpEdit.Visible = true;
                OperatorGrpsearchLookUpEdit.BringToFront();
                OperatorGrpsearchLookUpEdit.ShowPopup();
                OperatorsearchLookUpEdit.EditValue = null;
            }
        }

        /// <summary>
        /// Form activation triggers no action here.
        /// </summary>
        private void SupplierCalcControl_Activated(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Form deactivation triggers no action here.
        /// </summary>
        private void SupplierCalcControl_Deactivate(object sender, EventArgs e)
        {
        }
    }


}
