/*
 * Collects filter choices for an invoice summary report, asks the remote client for matching
 * InvoiceIcmal rows, and either previews them in a report or exports them to Excel. The
 * constructor fills the fixed lookup lists and binds the shared lists from BelteTixMain. Load
 * translates captions and builds the layout list. The fetch handler (barButtonItem3_ItemClick)
 * reads every editor, calls GetInvoiceIcmal and replaces null amounts with zero before showing or
 * exporting. The Export button reuses that handler by setting the shared export flag around a
 * PerformClick. Load must run before the designer, fetch or refresh buttons, because they look up
 * layouts in oReportList by recId.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using BelteTix.Data;
using System.Windows.Forms;

namespace BelteTix.Reports
{
    public partial class _023_InvoiceIcmalFilter : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Shared helper used by Refresh (SyncReport) and by the fetch handler (checkReport) before
        /// a stored layout file is loaded.
        /// </summary>
        ReportTool oTool = new ReportTool();
        /// <summary>
        /// Full layout list from the server plus the local "Default" entry with recId 0, kept
        /// unfiltered; the designer and fetch handlers resolve the selected recId against this
        /// list, not against the filtered copy in the binding source.
        /// </summary>
        List<ReportInfo> oReportList = new List<ReportInfo>();

        /// <summary>
        /// Report category number passed to getReportList and SyncReport; it selects which stored
        /// layouts appear in reportFileLookUpEdit.
        /// </summary>
        int kategori = 23;
        /// <summary>
        /// Rows from the last fetch; the export path writes this list, not the built report.
        /// </summary>
        List<InvoiceIcmal> olist = new List<InvoiceIcmal>();

        /// <summary>
        /// True only while barButtonItem5_ItemClick runs the fetch handler, and that handler then
        /// exports to Excel instead of opening a preview.
        /// </summary>
        bool export = false;

        /// <summary>
        /// InitializeComponent must run first, because every editor and binding source used below
        /// is created there.
        /// </summary>
        public _023_InvoiceIcmalFilter()
        {
            this.InitializeComponent();
            List<ContractRemarkId> quotaTypes = new List<ContractRemarkId>();
            quotaTypes.Add(new ContractRemarkId { RecId = 1, Remark = "Normal" });
            quotaTypes.Add(new ContractRemarkId { RecId = 2, Remark = "Garanti" });
            quotaTypes.Add(new ContractRemarkId { RecId = 3, Remark = "Sor-Sat" });

            // Quota types are bound here rather than in the designer; the checked values reach the
            // server as the editor's EditValue string, or "" when nothing is checked.
            quatacheckedComboBoxEdit2.Properties.DataSource = quotaTypes;
            quatacheckedComboBoxEdit2.Properties.DisplayMember = "Remark";
            quatacheckedComboBoxEdit2.Properties.ValueMember = "RecId";

            List<ContractRemarkId> reservationStatuses = new List<ContractRemarkId>();
            reservationStatuses.Add(new ContractRemarkId { RecId = 1, Remark = "O.K" });
            reservationStatuses.Add(new ContractRemarkId { RecId = 2, Remark = "No Show" });
            reservationStatuses.Add(new ContractRemarkId { RecId = 3, Remark = "Go Show" });
            reservationStatuses.Add(new ContractRemarkId { RecId = 4, Remark = "Opsiyon" });

            // OpGroupBindingSource is the designer source of both group lookups; GetGroup later
            // gives the chosen lookup its own list.
            OpGroupBindingSource.DataSource = BelteTixMain.rClient.GetOperatorPriceGroupList();

            subRegionBindingSource.DataSource = BelteTixMain.SubregionList;
            marketBindingSource.DataSource = BelteTixMain.MarketList;

            mainRegionBindingSource.DataSource = BelteTixMain.MainregionList;
            regionBindingSource.DataSource = BelteTixMain.regionList;

            List<ContractRemarkId> hotelConfirmStatuses = new List<ContractRemarkId>();
            hotelConfirmStatuses.Add(new ContractRemarkId { RecId = 1, Remark = "Evet" });
            hotelConfirmStatuses.Add(new ContractRemarkId { RecId = 2, Remark = "hayır" });
            hotelConfirmStatuses.Add(new ContractRemarkId { RecId = 3, Remark = "Beklemede" });
            hotelConfirmStatuses.Add(new ContractRemarkId { RecId = 4, Remark = "Gönderildi" });
            hotelConfirmStatuses.Add(new ContractRemarkId { RecId = 5, Remark = "Gönderilmedi" });
            HotelConfirmeSource.DataSource = hotelConfirmStatuses.ToList();

            ResStSource.DataSource = reservationStatuses;

            // The language radio item on the status bar starts at the application-wide language
            // instead of the designer default "Tur".
            LangbarEditItem1.EditValue = BelteTixMain.language;
            hotelBindingSource.DataSource = BelteTixMain.hotelList;
            operatorBindingSource.DataSource = BelteTixMain.operatorList;

        }

        /// <summary>
        /// Runs once when the form first loads. Each radio item caption is passed through
        /// kelimeKontrol with the form name, so the Turkish designer texts are replaced by their
        /// translations.
        /// </summary>
        private void _014_HotelIncomeFilter_Load(object sender, EventArgs e)
        {

            for (int i = 0; i < radioGroup2.Properties.Items.Count; i++)
            {
                radioGroup2.Properties.Items[i].Description = BelteTixMain.kelimeKontrol(Name, radioGroup2.Properties.Items[i].Description, false);
            }

            for (int i = 0; i < radioGroup3.Properties.Items.Count; i++)
            {
                radioGroup3.Properties.Items[i].Description = BelteTixMain.kelimeKontrol(Name, radioGroup3.Properties.Items[i].Description, false);
            }
            for (int i = 0; i < radioGroup4.Properties.Items.Count; i++)
            {
                radioGroup4.Properties.Items[i].Description = BelteTixMain.kelimeKontrol(Name, radioGroup4.Properties.Items[i].Description, false);
            }

            for (int i = 0; i < radioGroup1.Properties.Items.Count; i++)
            {
                radioGroup1.Properties.Items[i].Description = BelteTixMain.kelimeKontrol(Name, radioGroup1.Properties.Items[i].Description, false);
            }

            // The layout-designer button is shown only to users with the ReportDesigner right.
            if (BelteTixMain.bizimUser.ReportDesigner)
            {
                barButtonItem2.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            else
            {
                barButtonItem2.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            }

            this.localize(false, Name);

            // Only the record-date range gets a default, today to today; the other date pairs stay
            // empty, and the fetch handler reads them as DateTime values.
            RecBegdate.DateTime = System.DateTime.Today;
            RecEndDate.DateTime = System.DateTime.Today;

            // The server list is extended with a "Default" entry whose recId is 0; each handler
            // treats 0 as "use the built-in layout" and loads a .repx file for any other id.
            oReportList = BelteTixMain.rClient.getReportList(kategori);
            ReportInfo defaultReport = new ReportInfo();
            defaultReport.deleted = 0;
            defaultReport.fileName = "Default";
            defaultReport.hash = "";
            defaultReport.recId = Convert.ToInt32(0);
            defaultReport.updateDate = System.DateTime.Today;
            oReportList.Add(defaultReport);

            // Deleted layouts are hidden, and sorting by recId puts Default (0) ahead of any
            // positive server id.
            reportInfoBindingSource.DataSource = oReportList
                .Where(cl => cl.deleted == 0)
                .OrderBy(cl => cl.recId).ToList();

            // Preselects the Default entry, so a fetch without a choice uses the built-in layout.
            reportFileLookUpEdit.EditValue = 0;

            // A single blank InvoiceIcmal lets GetExcelColums build the column choices for the
            // Excel checklist from the row type without any fetched data.
            List<InvoiceIcmal> lst = new List<InvoiceIcmal>();
            InvoiceIcmal emptyRow = new InvoiceIcmal();
            lst.Add(emptyRow);

            excelcolumnchek.DataSource = ExportExcelTool.GetExcelColums(lst, null, this);
            excelcolumnchek.DisplayMember = "DisplayMember";
            excelcolumnchek.ValueMember = "ValueMember";
        }

        /// <summary>
        /// Switches the hotel field to group selection, using the group list named "Otel".
        /// </summary>
        private void simpleButton5_Click(object sender, EventArgs e)
        {
            GetGroup("Otel", OtelsearchLookUpEdit1, OtelGrouplookUpEdit1);
        }

        /// <summary>
        /// The group lookup sits at the same location as the search lookup. Clearing the search
        /// lookup and bringing the group lookup to the front swaps an individual selection for a
        /// group selection, and opening the popup lets the user pick at once.
        /// </summary>
        void GetGroup(string formName, DevExpress.XtraEditors.SearchLookUpEdit searchlook, DevExpress.XtraEditors.LookUpEdit grouplookup)
        {
            grouplookup.Properties.DataSource = BelteTixMain.rClient.GetFormGroupList(formName);
            searchlook.EditValue =null;
            grouplookup.Visible = true;
            grouplookup.BringToFront();
            grouplookup.ShowPopup();
        }

        /// <summary>
        /// Same swap for the operator field, using the group list named "Operatör".
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            GetGroup("Operatör", OperatorsearchLookUpEdit1, OperatorGrouplookUpEdit1);
        }

        /// <summary>
        /// Close-button handler for the two group lookups. Clearing the value and sending the
        /// control to the back uncovers the individual search lookup at the same position. The
        /// control stays Visible, so only its z-order changes. Types are matched exactly with
        /// GetType, so a subclass of a listed editor falls through to the empty else.
        /// </summary>
        private void ButtonClickGroup(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Close)
            {
                if (sender.GetType() == typeof(DevExpress.XtraEditors.SearchLookUpEdit))
                {
                    ((DevExpress.XtraEditors.SearchLookUpEdit)sender).EditValue = null;
                    ((DevExpress.XtraEditors.SearchLookUpEdit)sender).SendToBack();
                }
                else if (sender.GetType() == typeof(DevExpress.XtraEditors.DateEdit))
                {
                    ((DevExpress.XtraEditors.DateEdit)sender).EditValue = null;
                    ((DevExpress.XtraEditors.DateEdit)sender).SendToBack();
                }
                else if (sender.GetType() == typeof(DevExpress.XtraEditors.CheckedComboBoxEdit))
                {
                    ((DevExpress.XtraEditors.CheckedComboBoxEdit)sender).EditValue = null;
                    ((DevExpress.XtraEditors.TextEdit)sender).SelectedText = null;
                    ((DevExpress.XtraEditors.CheckedComboBoxEdit)sender).SendToBack();
                }
                else if (sender.GetType() == typeof(DevExpress.XtraEditors.LookUpEdit))
                {
                    ((DevExpress.XtraEditors.LookUpEdit)sender).EditValue = null;
                    ((DevExpress.XtraEditors.LookUpEdit)sender).SendToBack();
                }
                else if (sender.GetType() == typeof(DevExpress.XtraEditors.GridLookUpEdit))
                {
                    ((DevExpress.XtraEditors.GridLookUpEdit)sender).EditValue = null;
                    ((DevExpress.XtraEditors.GridLookUpEdit)sender).SendToBack();
                }
                else if (sender.GetType() == typeof(DevExpress.XtraEditors.CalcEdit))
                {
                    ((DevExpress.XtraEditors.CalcEdit)sender).EditValue = null;
                    ((DevExpress.XtraEditors.CalcEdit)sender).SendToBack();
                }
                else
                {
                }
            }
        }

        /// <summary>
        /// Shared Close-button handler for the individual lookups, checked combos and date edits;
        /// it only clears EditValue. Matching is by exact type, so the order of the branches does
        /// not matter.
        /// </summary>
        private void ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Close)
            {
                if (sender.GetType() == typeof(DevExpress.XtraEditors.SearchLookUpEdit))
                {
                    ((DevExpress.XtraEditors.SearchLookUpEdit)sender).EditValue = null;
                }
                else if (sender.GetType() == typeof(DevExpress.XtraEditors.DateEdit))
                {
                    ((DevExpress.XtraEditors.DateEdit)sender).EditValue = null;
                }
                else if (sender.GetType() == typeof(DevExpress.XtraEditors.CheckedComboBoxEdit))
                {
                    ((DevExpress.XtraEditors.CheckedComboBoxEdit)sender).EditValue = null;
                }
                else if (sender.GetType() == typeof(DevExpress.XtraEditors.LookUpEdit))
                {
                    ((DevExpress.XtraEditors.LookUpEdit)sender).EditValue = null;
                }
                else if (sender.GetType() == typeof(DevExpress.XtraEditors.GridLookUpEdit))
                {
                    ((DevExpress.XtraEditors.GridLookUpEdit)sender).EditValue = null;
                }
                else if (sender.GetType() == typeof(DevExpress.XtraEditors.CalcEdit))
                {
                    ((DevExpress.XtraEditors.CalcEdit)sender).EditValue = null;
                }
                else
                {
                }
            }
        }

        /// <summary>
        /// Fires when the designer panel opens. It sets FileName so a save writes back to the right
        /// .repx under reportPath: the selected layout's file, or for Default the report's Name
        /// without its first character. For example, a report named "_X" becomes "X.repx". The wait
        /// cursor set by barButtonItem2_ItemClick is reset here.
        /// </summary>
        private void mdiController_DesignPanelLoaded(object sender, DevExpress.XtraReports.UserDesigner.DesignerLoadedEventArgs e)
        {

            DevExpress.XtraReports.UserDesigner.XRDesignPanel loadedDesignPanel =
                e.DesignerHost.GetService(typeof(DevExpress.XtraReports.UserDesigner.XRDesignPanel)) as
                DevExpress.XtraReports.UserDesigner.XRDesignPanel;

            if (Convert.ToInt32(reportFileLookUpEdit.EditValue) != 0)
            {
                int reportId = Convert.ToInt32(reportFileLookUpEdit.EditValue);
                ReportInfo rapor = oReportList.Where(cl => cl.recId == reportId).FirstOrDefault();
                loadedDesignPanel.FileName = BelteTixMain.reportPath + "\\" + rapor.fileName.Trim();
            }
            else
            {
                loadedDesignPanel.FileName = BelteTixMain.reportPath + "\\" + loadedDesignPanel.Report.Name.Substring(1, loadedDesignPanel.Report.Name.Length - 1) + ".repx";
                loadedDesignPanel.Refresh();
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// The handler is attached before OpenReport so that it runs for the panel this report
        /// opens in. ShowDialog blocks until the designer closes, and then the active report is
        /// closed and the form disposed.
        /// </summary>
        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            DevExpress.XtraReports.UserDesigner.XRDesignForm xRDesignForm1 = new DevExpress.XtraReports.UserDesigner.XRDesignForm();
            mdiController = xRDesignForm1.DesignMdiController;
            mdiController.DesignPanelLoaded += new DevExpress.XtraReports.UserDesigner.DesignerLoadedEventHandler(mdiController_DesignPanelLoaded);

            _023_InvoiceIcmalList report = new _023_InvoiceIcmalList();

            // For a non-default selection, the stored layout is loaded into the new report before
            // it reaches the designer.
            if (Convert.ToInt32(reportFileLookUpEdit.EditValue) != 0)
            {
                int reportId = Convert.ToInt32(reportFileLookUpEdit.EditValue);
                ReportInfo rapor = oReportList.Where(cl => cl.recId == reportId).FirstOrDefault(); ;
                report.LoadLayout(BelteTixMain.reportPath + "\\" + rapor.fileName.Trim());
            }

            mdiController.OpenReport(report);
            xRDesignForm1.ShowDialog();

            if (mdiController.ActiveDesignPanel != null)
            {
                mdiController.ActiveDesignPanel.CloseReport();
            }
            xRDesignForm1.Dispose();

        }

        /// <summary>
        /// Synchronises the layouts for this category through ReportTool, then rebuilds the list
        /// exactly as Load does, including the Default entry with recId 0.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            marqueeProgressBarControl1.Visible = true;

            oTool.SyncReport(kategori);

            oReportList = BelteTixMain.rClient.getReportList(kategori);
            ReportInfo defaultReport = new ReportInfo();
            defaultReport.deleted = 0;
            defaultReport.fileName = "Default";
            defaultReport.hash = "";
            defaultReport.recId = Convert.ToInt32(0);
            defaultReport.updateDate = System.DateTime.Today;
            oReportList.Add(defaultReport);

            reportInfoBindingSource.DataSource = oReportList
                .Where(cl => cl.deleted == 0)
                .OrderBy(cl => cl.recId).ToList();

            marqueeProgressBarControl1.Visible = false;
        }

        private void barButtonItem4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// KeyPreview is on in the designer, so Escape closes the form even while a child editor
        /// has focus.
        /// </summary>
        private void _014_HotelIncomeFilter_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        /// <summary>
        /// Fetch handler. Some detail and grouping choices exclude each other: radioGroup2 index 0
        /// (operator detail) with radioGroup4 index 2 (operator grouping), or index 1 (hotel
        /// detail) with index 1 (hotel grouping). These combinations stop before the wait form
        /// opens.
        /// </summary>
        private void barButtonItem3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (radioGroup2.SelectedIndex == 0 && radioGroup4.SelectedIndex == 2)
            {
                XtraMessageBox.Show("Operatör Detaylı ve Operatör Gruplu seçimleri birlikte kullanılamaz");
                return;
            }
            else if (radioGroup2.SelectedIndex == 1 && radioGroup4.SelectedIndex == 1)
            {
                XtraMessageBox.Show("Otel Detaylı ve Otel Gruplu seçimleri birlikte kullanılamaz");
                return;
            }

            // The wait form is opened only if it is not already showing. It is closed on both the
            // success path and the exception path.
            if (!BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.ShowWaitForm();
            }
            System.DateTime CIBegdate = Convert.ToDateTime(ciBegdateEdit1.DateTime);
            System.DateTime CIEnddate = Convert.ToDateTime(ciEnddateEdit2.DateTime);
            System.DateTime COBegdate = Convert.ToDateTime(cobegdateEdit3.DateTime);
            System.DateTime COEnddate = Convert.ToDateTime(coenddateEdit4.DateTime);
            System.DateTime RecBegdates = Convert.ToDateTime(RecBegdate.DateTime);
            System.DateTime RecEnddates = Convert.ToDateTime(RecEndDate.DateTime);
            System.DateTime SaleBegdates = Convert.ToDateTime(SaledateEdit1.DateTime);
            System.DateTime SaleEnddates = Convert.ToDateTime(SaleEnddateEdit2.DateTime);
            System.DateTime G1sBegdates = Convert.ToDateTime(g1dateEdit2.DateTime);
            System.DateTime G2sBegdates = Convert.ToDateTime(g2dateEdit1.DateTime);
            System.DateTime D1sBegdates = Convert.ToDateTime(d1dateEdit4.DateTime);
            System.DateTime D2sBegdates = Convert.ToDateTime(d2dateEdit3.DateTime);

            // The record end date is moved to 23:59:59 of the same day so records from the whole
            // last day match; MinValue is left alone as the empty value. The other end dates are
            // passed unchanged.
            if (RecEnddates != System.DateTime.MinValue)
            {
                RecEnddates = new DateTime(RecEnddates.Year, RecEnddates.Month, RecEnddates.Day, 23, 59, 59);
            }

            string hoteStr = "";
            string operterstr = "";
            string marketstr = "";
            int hoteid = 0;
            int opraterid = 0;
            string restures = Convert.ToString(checkedComboBoxEdit1.EditValue);
            string statuid = Convert.ToString(statulookUpEdit18.EditValue);
            // Convert.ToInt32 of a null EditValue gives 0, which is later turned into an empty
            // string.
            int contfirm = Convert.ToInt32(lookUpEdit7.EditValue);
            string region = Convert.ToString(RegioncheckedComboBoxEdit3.EditValue);
            string compony = Convert.ToString(CompcheckedComboBoxEdit4.EditValue);
            string marcer = Convert.ToString(TrcheckedComboBoxEdit3.EditValue);

            // With no operator group picked, Convert.ToInt32(null) is 0 and operterstr stays "".
            if (Convert.ToInt32(OperatorGrouplookUpEdit1.EditValue) != 0)
            {
                operterstr = Convert.ToString(OperatorGrouplookUpEdit1.EditValue);
            }

            // An empty string is replaced by null first, because Convert.ToInt32("") would throw;
            // the null then falls back to 0 through ??.
            if (Convert.ToString(MarketsearchLookUpEdit1.EditValue) == "")
            {
                MarketsearchLookUpEdit1.EditValue = null;
            }

            if (Convert.ToInt32(MarketsearchLookUpEdit1.EditValue ?? 0) != 0)
            {
                marketstr = Convert.ToString(MarketsearchLookUpEdit1.EditValue);
            }

            // hoteStr is filled from the operator lookup's RecId and goes to the server in the
            // hoteStr argument slot.
            if (!string.IsNullOrEmpty(Convert.ToString(OperatorsearchLookUpEdit1.EditValue)))
            {
                hoteStr = Convert.ToString(OperatorsearchLookUpEdit1.EditValue);
            }

            if (!string.IsNullOrEmpty(Convert.ToString(OtelsearchLookUpEdit1.EditValue)))
            {
                hoteid = Convert.ToInt32(OtelsearchLookUpEdit1.EditValue);

            }

            // opraterid is filled from the hotel group lookup and goes to the server in the
            // opraterid argument slot.
            if (!string.IsNullOrEmpty(Convert.ToString(OtelGrouplookUpEdit1.EditValue)))
            {
                opraterid = Convert.ToInt32(OtelGrouplookUpEdit1.EditValue ?? 0);
            }

            try
            {
                marqueeProgressBarControl1.Visible = true;

                string hotelid = hoteid.ToString();
                string acopratorid = contfirm.ToString();

                // An id of 0 means "nothing selected" and is sent as an empty string rather than
                // "0".
                if (hoteid == 0)
                {
                    hotelid = "";
                }

                if (contfirm == 0)
                {
                    acopratorid = "";
                }

                // Arguments are positional and must stay in this order. radioGroup1 gives 0 for
                // purchase (Alış) or 1 for sale (Satış). The detail and grouping indexes are cast
                // to byte, and the quota filter becomes "" when nothing is checked.
                olist = BelteTixMain.rClient.GetInvoiceIcmal(CIBegdate, CIEnddate, COBegdate, COEnddate, SaleBegdates,
                 SaleEnddates, RecBegdates, RecEnddates, statuid, operterstr, restures, hotelid.TrimEnd(','), marcer, region,
                 compony, acopratorid, radioGroup1.SelectedIndex, (byte)radioGroup2.SelectedIndex, marketstr,
                 hoteStr, opraterid, ((quatacheckedComboBoxEdit2.EditValue ?? "").ToString()), G1sBegdates, G2sBegdates, D1sBegdates,
                 D2sBegdates, Convert.ToInt32(radioGroup3.SelectedIndex), (byte)radioGroup4.SelectedIndex);

                // Null amount fields are set to 0 so the report and the Excel export get numbers
                // in every row. ToList copies the matches first so ForEach can assign on them.
                olist.Where(p => !p.Transfer.HasValue).ToList().ForEach(c => c.Transfer = 0);
                olist.Where(p => !p.Paket.HasValue).ToList().ForEach(c => c.Paket = 0);
                olist.Where(p => !p.OtelExtra.HasValue).ToList().ForEach(c => c.OtelExtra = 0);
                olist.Where(p => !p.Handling.HasValue).ToList().ForEach(c => c.Handling = 0);
                olist.Where(p => !p.Konaklama.HasValue).ToList().ForEach(c => c.Konaklama = 0);
                olist.Where(p => !p.TourPacket.HasValue).ToList().ForEach(c => c.TourPacket = 0);
                olist.Where(p => !p.TourPacketLocal.HasValue).ToList().ForEach(c => c.TourPacketLocal = 0);

                _023_InvoiceIcmalList rapor = new _023_InvoiceIcmalList();

                // The report's mode label follows radioGroup1 and is translated with the same
                // kelimeKontrol call used for captions.
                if (radioGroup1.SelectedIndex == 0)
                {
                    rapor.xrLabel2.Text = BelteTixMain.kelimeKontrol(this.Name, "Alış", false);
                }
                if (radioGroup1.SelectedIndex == 1)
                {
                    rapor.xrLabel2.Text = BelteTixMain.kelimeKontrol(this.Name, "Satış", false);
                }

                // Index 1 (hotel grouping) or 2 (operator grouping) switches the report into
                // grouped mode; index 0 means no grouping.
                if (radioGroup4.SelectedIndex > 0)
                {
                    rapor.group = true;
                }

                // Each note overrides the report's text only when the memo has content, so empty
                // memos keep the layout's own text.
                if (!(string.IsNullOrEmpty(BasmemoEdit1.Text)))
                {
                    rapor.ReportHeaderNote.Text = BasmemoEdit1.Text;
                }

                if (!(string.IsNullOrEmpty(PageNotememoEdit2.Text)))
                {
                    rapor.PageFooterNote.Text = PageNotememoEdit2.Text;

                }
                if (!(string.IsNullOrEmpty(ReportNotememoEdit1.Text)))
                {
                    rapor.ReportFooterNote.Text = ReportNotememoEdit1.Text;
                }


                rapor.DataSource = olist;

                // For a non-default layout, checkReport is called with the stored entry before its
                // file is loaded from reportPath.
                if (Convert.ToInt32(reportFileLookUpEdit.EditValue) != 0)
                {
                    int reportId = Convert.ToInt32(reportFileLookUpEdit.EditValue);
                    ReportInfo reportInfo = oReportList.Where(cl => cl.recId == reportId).FirstOrDefault();
                    oTool.checkReport(reportInfo);
                    rapor.LoadLayout(BelteTixMain.reportPath + "\\" + reportInfo.fileName.Trim());
                }

                marqueeProgressBarControl1.Visible = false;

                ReportPreview preview = new ReportPreview();
                // The preview is owned by this form's owner, not by this form.
                preview.Owner = Owner;

                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }

                // In export mode, olist is written as "xls" through ExportExcelTool and the report
                // built above is not shown.
                if (export)
                {
                    ExportExcelTool.ExportDocument(this, olist, "xls");
                }
                else
                {
                    preview.Show(rapor, BelteTixMain.kelimeKontrol(this.Name, "Fatura Icmal Listesi", false));

                }

            }

            catch (Exception ex)
            {

                // On any failure the wait form is closed and the message is shown. The progress
                // bar is hidden as well.
                marqueeProgressBarControl1.Visible = false;
                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }

                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// PerformClick runs the fetch handler synchronously, so export is true only for that call.
        /// It is reset afterwards even when a validation message ends the handler early.
        /// </summary>
        private void barButtonItem5_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            export = true;
            this.barButtonItem3.PerformClick();
            export = false;
        }
    }
}
