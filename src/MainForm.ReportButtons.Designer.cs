using System.Windows.Forms;

namespace BelteTix {
    public partial class MainForm : DevExpress.XtraBars.Ribbon.RibbonForm {
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void barButtonItem218_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            new BelteTix.ManagementReports.HotelRevenueReport().ShowDialog();
        }

        private void barButtonItem219_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            new BelteTix.ManagementReports.OperatorRevenueReport().ShowDialog();
        }

        private void barButtonItem220_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            new BelteTix.ManagementReports.MarketRevenueReport().ShowDialog();
        }

        private void barButtonItem221_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            new BelteTix.ManagementReports.DateRevenueReport().ShowDialog();
        }

        private void barButtonItem222_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            new BelteTix.ManagementReports.RegionRevenueReport().ShowDialog();
        }

        private void barButtonItem223_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            new BelteTix.ManagementReports.TourRevenueReport().ShowDialog();
        }

        private void barButtonItem224_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            new BelteTix.ManagementReports.ActionLogReport().ShowDialog();
        }

        private void barButtonItem225_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            RecoveryMenu frm = new RecoveryMenu();
            frm.ShowDialog();
        }

        private void barButtonItem226_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            if (!formAcikmi("HotelActionsList")) {
                Import.HotelActionsList frm = new BelteTix.Import.HotelActionsList();
                frm.MdiParent = this;
                frm.Show();
            }
        }

        private void barButtonItem227_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            if (!formAcikmi("UserReportDesigns")) {
                UserReportDesigns frm = new UserReportDesigns();
                frm.MdiParent = this;
                frm.Show();
            }
        }

        private void barButtonItem228_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            new BelteTix.Reports._059_SeasonCompareFilter().ShowDialog();
        }

        private void barButtonItem229_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            new BelteTix.Reports._060_ExtraPriceFilter().ShowDialog();
        }

        private void barButtonItem230_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            new BelteTix.ManagementReports.SeasonRevenueReport().ShowDialog();
        }

        private void barButtonItem231_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            new BelteTix.Reports.ContractAnalyseReport().ShowDialog();
        }

        private void barButtonItem232_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            if (!formAcikmi("WaitingReservationManagement")) {
                WaitingReservationManagement frm = new WaitingReservationManagement();
                frm.MdiParent = this;
                frm.Show();
            }
        }

        private void barButtonItem233_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            if (!formAcikmi("ImportContractForm")) {
                Import.ImportContractForm frm = new BelteTix.Import.ImportContractForm();
                frm.MdiParent = this;
                frm.Show();
            }
        }

        private void barButtonItem234_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            if (!formAcikmi("SearchAnalyseResultForm")) {
                Reports.SearchAnalyseResultForm frm = new BelteTix.Reports.SearchAnalyseResultForm();
                frm.MdiParent = this;
                frm.Show();
            }
        }

        private void barButtonItem235_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            new BelteTix.Reports._061_ReservationConfirmGroupFilter().ShowDialog();
        }

        private void barButtonItem236_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            new BelteTix.Reports._062_OperatorReservationsByRecordDate().ShowDialog();
        }

        private void barButtonItem237_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            if (!formAcikmi("InvoiceIntegrations")) {
                Import.InvoiceIntegrations frm = new BelteTix.Import.InvoiceIntegrations();
                frm.MdiParent = this;
                frm.Show();
            }
        }

        private void barButtonItem238_ItemClick_1(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            Reports._063_DuplicateVoucherList dv = new Reports._063_DuplicateVoucherList();
            dv.Owner = this;
            dv.ShowDialog();
        }

        private void barButtonItem240_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            Reports._064_TicketLogReportFilter rapor = new Reports._064_TicketLogReportFilter();
            this.localize(false, this.Name);
            rapor.Owner = this;
            rapor.ShowDialog();
        }

        private void barButtonItem239_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Reports._065_ActiveContractList ss = new Reports._065_ActiveContractList();
            ss.Owner = this;
            ss.ShowDialog();
        }

        private void barButtonItem241_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Reports._066_CalculatedPriceCatalog a = new Reports._066_CalculatedPriceCatalog();
            a.Owner = this;
            a.ShowDialog();
        }

        private void barButtonItem242_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Reports._067_ReservationDailyAmountFilter a = new Reports._067_ReservationDailyAmountFilter();
            a.Owner = this;
            a.ShowDialog();
        }

        private void barButtonItemTourExtra_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("TourExtraList"))
            {
                TourExtraList frm = new TourExtraList();
                frm.MdiParent = this;
                frm.Show();
            }
        }

        private void barButtonItem243_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Reports._068_TourPerformanceReportFilter rapor = new Reports._068_TourPerformanceReportFilter();
            rapor.ShowDialog();
        }
    }
}
