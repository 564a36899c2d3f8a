/*
 * Prints one transfer-only booking on a layout the user picks. On load, RefreshLayouts syncs the
 * category's layout files when the report folder exists, then fills the picker with the category's
 * undeleted layouts after a "Default" entry with id 0 and selects that entry. Both buttons call
 * CreateReport. It starts from the subclass's built-in report, loads the chosen stored layout over
 * it, and binds the booking fetched by RecId. RecId and kategori must be set before the form
 * loads.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;

namespace BelteTix.Reports
{
    /// <summary>The print screen of one transfer-only booking (RecId) in a report category (kategori):
    /// the layouts stored for the category (kept in sync with the report folder) and "Default"; Önizle
    /// shows the booking on the chosen layout, Pdf writes it to a file.</summary>
    public abstract class OnlyTransferReportFilter : XtraForm
    {
        /// <summary>
        /// Its value is the chosen layout's recId; 0 means Default.
        /// </summary>
        internal readonly LookUpEdit reportFileLookUpEdit = new LookUpEdit { Name = "reportFileLookUpEdit", Location = new Point(70, 10), Width = 220 };
        internal readonly SimpleButton previewButton = new SimpleButton { Name = "previewButton", Text = "Önizle", Location = new Point(300, 9), Width = 80 };
        internal readonly SimpleButton pdfButton = new SimpleButton { Name = "pdfButton", Text = "Pdf", Location = new Point(390, 9), Width = 80 };
        /// <summary>
        /// Filled by RefreshLayouts. Until the form loads it is empty, so CreateReport keeps the
        /// built-in layout.
        /// </summary>
        List<ReportInfo> oReportList = new List<ReportInfo>();

        public int RecId { get; set; }
        public int kategori { get; set; }

        protected OnlyTransferReportFilter(string caption)
        {
            // The form's name is also the default PDF file name and the localization key.
            Name = GetType().Name;
            Text = caption;
            ClientSize = new Size(480, 44);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            reportFileLookUpEdit.Properties.ValueMember = "recId";
            reportFileLookUpEdit.Properties.DisplayMember = "fileName";
            Controls.Add(new LabelControl { Text = "Rapor", Location = new Point(10, 13) });
            Controls.AddRange(new Control[] { reportFileLookUpEdit, previewButton, pdfButton });
            previewButton.Click += (s, e) => CreateReport().ShowPreview();
            pdfButton.Click += (s, e) =>
            {
                using (var dialog = new SaveFileDialog { Filter = "Pdf|*.pdf", FileName = Name + ".pdf" })
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                        CreateReport().ExportToPdf(dialog.FileName);
            };
            // kategori is a property set after construction, so the layouts can only be read once
            // the form loads.
            Load += (s, e) => { RefreshLayouts(); this.localize(false, Name); };
        }

        /// <summary>The built-in layout of the category.</summary>
        protected abstract XtraReport DefaultReport();

        void RefreshLayouts()
        {
            // Syncing is skipped when no report folder is configured or the folder is missing; the
            // list then comes from the server alone.
            if (!string.IsNullOrEmpty(BelteTixMain.reportPath) && Directory.Exists(BelteTixMain.reportPath))
                new ReportTool().SyncReport(kategori);
            oReportList = BelteTixMain.rClient.getReportList(kategori).Where(r => (r.deleted ?? 0) == 0).ToList();
            // The Default entry, id 0, stands for the built-in layout and is always put first.
            oReportList.Insert(0, new ReportInfo { recId = 0, fileName = "Default", deleted = 0, hash = "", updateDate = DateTime.Today });
            reportFileLookUpEdit.Properties.DataSource = oReportList;
            reportFileLookUpEdit.EditValue = 0;
        }

        /// <summary>The booking on the chosen layout (a stored layout is loaded from the report folder).</summary>
        public XtraReport CreateReport()
        {
            var report = DefaultReport();
            // A null value or the Default id 0 matches nothing here, so the built-in layout stays.
            // For example, EditValue 7 that matches a stored row loads that row's trimmed file
            // name from the report folder.
            var chosen = oReportList.FirstOrDefault(r => r.recId == Convert.ToInt32(reportFileLookUpEdit.EditValue ?? 0) && r.recId != 0);
            if (chosen != null)
                report.LoadLayout(Path.Combine(BelteTixMain.reportPath, chosen.fileName.Trim()));
            // The data source is a one-item list, holding the booking fetched afresh on each
            // preview or export.
            report.DataSource = new List<OnlyTransfer> { BelteTixMain.rClient.GetOnlyTransferService1(RecId) };
            return report;
        }
    }

    /// <summary>Transfer-only proforma (category 35), on its stored layout or the voucher's.</summary>
    public class _035_OnlyTransferProformaFilter : OnlyTransferReportFilter
    {
        public _035_OnlyTransferProformaFilter() : base("Transfer Proforma") { }
        protected override XtraReport DefaultReport() => new _041_OnlyTransferVoucher();
    }

    /// <summary>Transfer-only voucher (category 41).</summary>
    public class _041_OnlyTransferVoucherFilter : OnlyTransferReportFilter
    {
        public _041_OnlyTransferVoucherFilter() : base("Transfer Voucher") { }
        protected override XtraReport DefaultReport() => new _041_OnlyTransferVoucher();
    }
}
