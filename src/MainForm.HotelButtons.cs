/*
 * Ribbon button click handlers on the main form, each opening one window of the application. Most
 * handlers first ask formAcikmi with a form name and create the form only when it answers false;
 * the rest create a new form on every click. The opened forms come in two kinds. Child windows get
 * this form as MdiParent and are shown with Show, so they sit inside the main window and control
 * returns at once. Dialogs are shown with ShowDialog, which blocks the handler and input to the
 * main form until the dialog closes. A few dialogs receive a ProductType or a numeric kategori
 * before they are shown.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraLayout.Utils;
using BelteTix.Data;
using BelteTix.Reports;
using System;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class MainForm : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Opens MarketList as a child window. Later handlers built the same way (guard, new
        /// instance, MdiParent, Show) follow the steps explained here.
        /// </summary>
        private void barButtonItem21_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The string passed to formAcikmi is the same text as the class created below. A new
            // instance is made only when the call returns false, so changing the class without
            // changing this string makes the two disagree.
            if (!formAcikmi("MarketList"))
            {
                MarketList dgf = new MarketList();
                // MdiParent is set before Show so the form opens as a child inside the main
                // window. Assigning it requires this form to be an MDI container; otherwise
                // WinForms throws ArgumentException.
                dgf.MdiParent = this;
                // Show is non-modal, so the handler returns immediately and the child stays open
                // while the user keeps working in the main form.
                dgf.Show();
            }
        }

        private void barButtonItem22_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!formAcikmi("BoardList"))
            {
                BoardList dgf = new BoardList();
                dgf.MdiParent = this;
                dgf.Show();
            }
        }

        private void barButtonItem20_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Guarded by the name "ContractList", so this button shares its check with any other
            // handler that passes the same name.
            if (!formAcikmi("ContractList"))
            {
                ContractList dgf = new ContractList();
                // ProductType.Hotel is assigned before Show, so the value is already set when the
                // form's Load event runs during Show.
                dgf.ProductType = ProductType.Hotel;


                dgf.MdiParent = this;
                dgf.Show();
            }
        }

        private void barButtonItem19_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!formAcikmi("RoomTypeList"))
            {
                RoomTypeList dgf = new RoomTypeList();
                // The same ProductType.Hotel value as the ContractList handler, set before
                // MdiParent and Show for the same reason.
                dgf.ProductType = ProductType.Hotel;


                dgf.MdiParent = this;
                dgf.Show();
            }
        }

        private void barButtonItem23_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!formAcikmi("GuideCommControlList"))
            {
                GuideCommControlList dgf = new GuideCommControlList();
                dgf.MdiParent = this;
                dgf.Show();
            }
        }

        private void barButtonItem24_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!formAcikmi("ShopCalControlEdit"))
            {
                ShopCalControlEdit dgf = new ShopCalControlEdit();
                dgf.MdiParent = this;
                dgf.Show();
            }
        }

        private void barButtonItem25_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!formAcikmi("ProductList"))
            {
                ProductList dgf = new ProductList();
                dgf.MdiParent = this;
                dgf.Show();
            }
        }

        /// <summary>
        /// Has no formAcikmi guard, so each click builds a fresh TourGuideFilter. Because the
        /// dialog is modal, a second click cannot reach the ribbon until the first dialog closes.
        /// </summary>
        private void barButtonItem26_ItemClick(object sender, ItemClickEventArgs e)
        {
            TourGuideFilter ofo = new TourGuideFilter();
            // Owner ties the dialog to the main form, keeping it in front of the main window while
            // it is open.
            ofo.Owner = this;
            // ShowDialog blocks here until the dialog closes; nothing follows it, so the dialog's
            // result is not read by this handler.
            ofo.ShowDialog();
        }

        private void siKullanici_ItemDoubleClick(object sender, ItemClickEventArgs e)
        {
        }

        private void barButtonItem27_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!formAcikmi("SeasonList"))
            {
                SeasonList dgf = new SeasonList();
                dgf.MdiParent = this;
                dgf.Show();
            }
        }

        private void barButtonItem28_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!formAcikmi("HotelCategoryList"))
            {
                HotelCategoryList dgf = new HotelCategoryList();
                dgf.MdiParent = this;
                dgf.Show();
            }
        }

        /// <summary>
        /// Like the TourGuideFilter handler: an unguarded modal dialog owned by the main form,
        /// created anew on each click.
        /// </summary>
        private void barButtonItem29_ItemClick(object sender, ItemClickEventArgs e)
        {
            _002_TourGnReportFilter ofo = new _002_TourGnReportFilter();
            ofo.Owner = this;
            ofo.ShowDialog();
        }

        private void barButtonItem30_ItemClick(object sender, ItemClickEventArgs e)
        {
            _003_TourCustListReportFilter ofo = new _003_TourCustListReportFilter();
            ofo.Owner = this;
            ofo.ShowDialog();
        }

        private void barButtonItem31_ItemClick(object sender, ItemClickEventArgs e)
        {
            _004_TourSellingReportFilter ofo = new _004_TourSellingReportFilter();
            ofo.Owner = this;
            ofo.ShowDialog();
        }

        private void barButtonItem32_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Guarded by "Search", so this button and any other that passes the same name share
            // one check.
            if (!formAcikmi("Search"))
            {
                Search dgf = new Search();
                dgf.MdiParent = this;
                dgf.Show();
            }
        }

        private void barButtonItem33_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Another unguarded modal dialog, created on every click and owned by the main form.
            _005_TourReportDaily ofo = new _005_TourReportDaily();
            ofo.Owner = this;
            ofo.ShowDialog();
        }

        private void barButtonItem36_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!formAcikmi("TourAnnouncementList"))
            {
                TourAnnouncementList dgf = new TourAnnouncementList();
                dgf.MdiParent = this;
                dgf.Show();
            }
        }

        private void verBarStaticItem_ItemDoubleClick(object sender, ItemClickEventArgs e)
        {
        }

        private void barButtonItem35_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!formAcikmi("ReservationList"))
            {
                ReservationList dgf = new ReservationList();
                dgf.MdiParent = this;
                dgf.Show();
            }
        }

        /// <summary>
        /// Shown as a modal dialog with this form as Owner and no formAcikmi check, unlike the
        /// guarded child windows around it.
        /// </summary>
        private void barButtonItem37_ItemClick(object sender, ItemClickEventArgs e)
        {
            _007_CustomerPerformList dgf = new _007_CustomerPerformList();
            dgf.Owner = this;
            dgf.ShowDialog();
        }

        /// <summary>
        /// Combines the formAcikmi guard with a modal dialog instead of an MDI child.
        /// </summary>
        private void barButtonItem38_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!formAcikmi("FormGroupEdit"))
            {
                FormGroupEdit dgf = new FormGroupEdit();
                // Owner, not MdiParent, is set because ShowDialog opens the form as a separate
                // modal window rather than as an MDI child.
                dgf.Owner = this;
                // The handler waits here until FormGroupEdit is closed.
                dgf.ShowDialog();
            }
        }

        private void barButtonItem39_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!formAcikmi("TourManagement"))
            {
                // TourManagement follows the child-window pattern; only the local variable is
                // named frm instead of dgf.
                TourManagement frm = new TourManagement();
                frm.MdiParent = this;
                frm.Show();
            }
        }

        private void barButtonItem41_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!formAcikmi("TourCustomerDetail"))
            {
                TourCustomerDetail dgf = new TourCustomerDetail();
                dgf.MdiParent = this;
                dgf.Show();
            }
        }

        private void barButtonItem40_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Guarded by the class name like the child windows, but the form is then shown
            // modally.
            if (!formAcikmi("_008_GuideTourSellingReport"))
            {
                _008_GuideTourSellingReport dgf = new _008_GuideTourSellingReport();
                // Shown with ShowDialog and no Owner assignment. WinForms then uses the currently
                // active window as the owner.
                dgf.ShowDialog();
            }
        }

        private void barButtonItem42_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!formAcikmi("TourSalePermitList"))
            {
                TourSalePermitList frm = new TourSalePermitList();
                frm.MdiParent = this;
                frm.Show();
            }
        }

        private void barButtonItem43_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!formAcikmi("LoginInfoList"))
            {
                LoginInfoList dgf = new LoginInfoList();
                dgf.MdiParent = this;
                dgf.Show();
            }
        }

        private void barButtonItem45_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!formAcikmi("FlightCompanyList"))
            {
                FlightCompanyList dgf = new FlightCompanyList();
                dgf.MdiParent = this;
                dgf.Show();
            }
        }

        private void barButtonItem46_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!formAcikmi("FlightList"))
            {
                FlightList dgf = new FlightList();
                dgf.MdiParent = this;
                dgf.Show();
            }
        }

        private void barButtonItem47_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!formAcikmi("ReservationCalc"))
            {
                ReservationCalc dgf = new ReservationCalc();
                dgf.MdiParent = this;
                dgf.Show();
            }
        }

        private void barButtonItem48_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!formAcikmi("ResInvoiceControl"))
            {
                // Standard guarded child window, named frm.
                ResInvoiceControl frm = new ResInvoiceControl();
                frm.MdiParent = this;
                frm.Show();
            }
        }

        private void barButtonItem49_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!formAcikmi("ShopService"))
            {
                ShopService frm = new ShopService();
                frm.MdiParent = this;
                frm.Show();
            }
        }
        /// <summary>
        /// Guarded child window for TransferOperationList.
        /// </summary>
        private void barButtonItem50_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!formAcikmi("TransferOperationList"))
            {
                TransferOperationList dgf = new TransferOperationList();
                dgf.MdiParent = this;
                dgf.Show();
            }
        }

        private void barButtonItem52_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!formAcikmi("ServiceTypeList"))
            {
                ServiceTypeList dgf = new ServiceTypeList();
                dgf.MdiParent = this;
                dgf.Show();
            }
        }

        private void barButtonItem51_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!formAcikmi("TransferPriceList"))
            {
                TransferPriceList dgf = new TransferPriceList();
                dgf.MdiParent = this;
                dgf.Show();
            }
        }

        private void barButtonItem53_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!formAcikmi("AgencyDeleteInfoList"))
            {
                AgencyDeleteInfoList dgf = new AgencyDeleteInfoList();
                dgf.MdiParent = this;
                dgf.Show();
            }
        }

        private void barButtonItem54_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The guard string keeps the class's own spelling, PivodGridReportShop; the two must
            // stay identical for the check to match.
            if (!formAcikmi("PivodGridReportShop"))
            {
                PivodGridReportShop dgf = new PivodGridReportShop();
                dgf.MdiParent = this;
                dgf.Show();
            }
        }

        private void timer3_Tick(object sender, EventArgs e)
        {
        }

        private void barButtonItem55_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A guarded modal dialog without an Owner, built the same way as the
            // _008_GuideTourSellingReport handler.
            if (!formAcikmi("_012_GuideCollectReportFilter"))
            {
                _012_GuideCollectReportFilter dgf = new _012_GuideCollectReportFilter();
                dgf.ShowDialog();
            }
        }

        private void barButtonItem56_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!formAcikmi("ShopWebIntegration"))
            {
                ShopWebIntegration dgf = new ShopWebIntegration();
                dgf.MdiParent = this;
                dgf.Show();
            }
        }

        private void barButtonItem57_ItemClick(object sender, ItemClickEventArgs e)
        {
            // BonusTicketFilter is opened the same way: guard, then ShowDialog with no Owner.
            if (!formAcikmi("BonusTicketFilter"))
            {
                BonusTicketFilter dgf = new BonusTicketFilter();
                dgf.ShowDialog();
            }
        }

        private void barButtonItem58_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!formAcikmi("ResStopSaleList"))
            {
                ResStopSaleList dgf = new ResStopSaleList();
                dgf.MdiParent = this;
                dgf.Show();
            }
        }

        private void barButtonItem59_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!formAcikmi("OperatorPriceGroupList"))
            {
                OperatorPriceGroupList dgf = new OperatorPriceGroupList();
                dgf.MdiParent = this;
                dgf.Show();
            }
        }

        private void barButtonItem60_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!formAcikmi("ReservationImportList"))
            {
                ReservationImportList dgf = new ReservationImportList();
                dgf.MdiParent = this;
                dgf.Show();
            }
        }

        private void barButtonItem61_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!formAcikmi("CompanyList"))
            {
                CompanyList dgf = new CompanyList();
                dgf.MdiParent = this;
                dgf.Show();
            }
        }

        private void barButtonItem62_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!formAcikmi("ContractLetterEdit"))
            {
                ContractLetterEdit dgf = new ContractLetterEdit();
                dgf.MdiParent = this;
                dgf.Show();
            }
        }

        private void barButtonItem63_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!formAcikmi("FeatureList"))
            {
                FeatureList dgf = new FeatureList();
                dgf.MdiParent = this;
                dgf.Show();
            }
        }

        private void barButtonItem64_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!formAcikmi("RoutePlaningList"))
            {
                RoutePlaningList dgf = new RoutePlaningList();
                dgf.MdiParent = this;
                dgf.Show();
            }
        }

        private void barButtonItem65_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Guard plus ShowDialog without an Owner, the same shape as the other filter dialogs
            // opened this way.
            if (!formAcikmi("_019_statisticsReportsFilter"))
            {
                _019_statisticsReportsFilter dgf = new _019_statisticsReportsFilter();
                dgf.ShowDialog();
            }
        }

        private void barButtonItem66_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Same pattern again: guarded modal dialog, no Owner.
            if (!formAcikmi("_013_HotelInvoiceReportFilter"))
            {
                _013_HotelInvoiceReportFilter dgf = new _013_HotelInvoiceReportFilter();
                dgf.ShowDialog();
            }
        }

        private void barButtonItem67_ItemClick(object sender, ItemClickEventArgs e)
        {
            // ContractCatalogExcel opens as an owned modal dialog with no guard, like the report
            // filters below it.
            ContractCatalogExcel ofo = new ContractCatalogExcel();
            ofo.Owner = this;
            ofo.ShowDialog();
        }

        private void barButtonItem68_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!formAcikmi("HotelGroupList"))
            {
                HotelGroupList dgf = new HotelGroupList();
                dgf.MdiParent = this;
                dgf.Show();
            }
        }

        private void barButtonItem69_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!formAcikmi("WebUserList"))
            {
                WebUserList dgf = new WebUserList();
                dgf.MdiParent = this;
                dgf.Show();
            }
        }

        private void barButtonItem70_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!formAcikmi("ExtraPriceList"))
            {
                ExtraPriceList dgf = new ExtraPriceList();
                dgf.MdiParent = this;
                dgf.Show();
            }
        }

        private void barButtonItem71_ItemClick(object sender, ItemClickEventArgs e)
        {
            // No kategori is assigned here, so the dialog keeps the value its own constructor
            // leaves in place. The barButtonItem97 handler opens the same class with kategori 36.
            _020_HotelIncomeFilter ofo = new _020_HotelIncomeFilter();
            ofo.Owner = this;
            ofo.ShowDialog();
        }

        private void barButtonItem72_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Unguarded owned modal dialog.
            _021_HotelEbFilter ofo = new _021_HotelEbFilter();
            ofo.Owner = this;
            ofo.ShowDialog();
        }

        private void barButtonItem73_ItemClick(object sender, ItemClickEventArgs e)
        {
            SpoExcel ofo = new SpoExcel();
            ofo.Owner = this;
            ofo.ShowDialog();
        }

        private void barButtonItem74_ItemClick(object sender, ItemClickEventArgs e)
        {
            _018_ProformaFilter ofo = new _018_ProformaFilter();
            ofo.Owner = this;
            ofo.ShowDialog();
        }

        private void barButtonItem75_ItemClick(object sender, ItemClickEventArgs e)
        {
            _017_HotelVoucherFilter ofo = new _017_HotelVoucherFilter();
            ofo.Owner = this;
            ofo.ShowDialog();
        }

        private void barButtonItem76_ItemClick(object sender, ItemClickEventArgs e)
        {
            PivotReports ofo = new PivotReports();
            ofo.Owner = this;
            ofo.ShowDialog();
        }

        private void barButtonItem77_ItemClick(object sender, ItemClickEventArgs e)
        {
            // _014_TransferInfoFilter serves several ribbon buttons; the only difference between
            // them is the kategori number set before ShowDialog.
            _014_TransferInfoFilter ofo = new _014_TransferInfoFilter();
            ofo.Owner = this;
            // This button passes 14. The value must be assigned before ShowDialog, because
            // ShowDialog blocks and anything set afterwards would only apply once the dialog has
            // closed.
            ofo.kategori = 14;
            ofo.ShowDialog();
        }

        private void barButtonItem78_ItemClick(object sender, ItemClickEventArgs e)
        {
            _014_TransferInfoFilter ofo = new _014_TransferInfoFilter();
            ofo.Owner = this;
            // Same dialog class as the previous handler, with kategori 10.
            ofo.kategori = 10;
            ofo.ShowDialog();
        }

        private void barButtonItem79_ItemClick(object sender, ItemClickEventArgs e)
        {
            _023_InvoiceIcmalFilter ofo = new _023_InvoiceIcmalFilter();
            ofo.Owner = this;
            ofo.ShowDialog();
        }

        private void barButtonItem80_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A third button for _014_TransferInfoFilter, with kategori 24.
            _014_TransferInfoFilter ofo = new _014_TransferInfoFilter();
            ofo.Owner = this;
            ofo.kategori = 24;
            ofo.ShowDialog();
        }

        private void barButtonItem81_ItemClick(object sender, ItemClickEventArgs e)
        {
            _014_TransferInfoFilter ofo = new _014_TransferInfoFilter();
            ofo.Owner = this;
            // kategori 25 for this button. Each handler creates its own instance, so one button's
            // value never carries over to another's.
            ofo.kategori = 25;
            ofo.ShowDialog();
        }

        private void barButtonItem82_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!formAcikmi("Forecast"))
            {
                // Guarded child window for Forecast.
                Forecast dgf = new Forecast();
                dgf.MdiParent = this;
                dgf.Show();
            }
        }

        private void barButtonItem83_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!formAcikmi("Inhouse"))
            {
                // Guarded child window for Inhouse.
                Inhouse dgf = new Inhouse();
                dgf.MdiParent = this;
                dgf.Show();
            }
        }

        private void barButtonItem84_ItemClick(object sender, ItemClickEventArgs e)
        {
            _014_TransferInfoFilter ofo = new _014_TransferInfoFilter();
            ofo.Owner = this;
            // kategori 28 for this button of the shared transfer-info dialog.
            ofo.kategori = 28;
            ofo.ShowDialog();
        }

        private void barButtonItem85_ItemClick(object sender, ItemClickEventArgs e)
        {
            _014_TransferInfoFilter ofo = new _014_TransferInfoFilter();
            ofo.Owner = this;
            // kategori 29. Adding another button for this dialog means copying the same three
            // steps with a new number.
            ofo.kategori = 29;
            ofo.ShowDialog();
        }

        private void barButtonItem86_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!formAcikmi("TransferHotelPriceList"))
            {
                TransferHotelPriceList dgf = new TransferHotelPriceList();
                dgf.MdiParent = this;
                dgf.Show();
            }
        }

        private void barButtonItem87_ItemClick(object sender, ItemClickEventArgs e)
        {
            _030_TicketAddReportFilter ofo = new _030_TicketAddReportFilter();
            ofo.Owner = this;
            ofo.ShowDialog();
        }

        private void barButtonItem88_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!formAcikmi("ResChangeService"))
            {
                // Guarded child window for ResChangeService.
                ResChangeService dgf = new ResChangeService();
                dgf.MdiParent = this;
                dgf.Show();
            }
        }

        private void barButtonItem89_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Unguarded owned modal dialog, created fresh on each click.
            HotelConfirmeSendMail ofo = new HotelConfirmeSendMail();
            ofo.Owner = this;
            ofo.ShowDialog();
        }

        private void barButtonItem90_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!formAcikmi("PayRecControlList"))
            {
                PayRecControlList dgf = new PayRecControlList();
                dgf.MdiParent = this;
                dgf.Show();
            }
        }

        private void barButtonItem91_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The guard uses the bare class name "OnlyTransfersList", while the type below is
            // written with its full Transport.TransportForms namespace.
            if (!formAcikmi("OnlyTransfersList"))
            {
                // The namespace-qualified name is used here, and the guard string does not include
                // that namespace.
                Transport.TransportForms.OnlyTransfersList dgf = new Transport.TransportForms.OnlyTransfersList();
                dgf.MdiParent = this;
                dgf.Show();
            }
        }

        private void barButtonItem92_ItemClick(object sender, ItemClickEventArgs e)
        {
            _031_PayColPlanReportFilter ofo = new _031_PayColPlanReportFilter();
            ofo.Owner = this;
            ofo.ShowDialog();
        }

        private void barButtonItem93_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Another unguarded owned modal dialog.
            _032_InvoiceListWithPrice ofo = new _032_InvoiceListWithPrice();
            ofo.Owner = this;
            ofo.ShowDialog();
        }

        private void barButtonItem94_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!formAcikmi("ReservationPivot"))
            {
                // Guarded child window for ReservationPivot.
                ReservationPivot dgf = new ReservationPivot();
                dgf.MdiParent = this;
                dgf.Show();
            }
        }

        private void barButtonItem95_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!formAcikmi("ReclamationList"))
            {
                ReclamationList dgf = new ReclamationList();
                dgf.MdiParent = this;
                dgf.Show();
            }
        }

        private void barButtonItem96_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Unguarded owned modal dialog.
            _034_TransferWithoutPrice ofo = new _034_TransferWithoutPrice();
            ofo.Owner = this;
            ofo.ShowDialog();
        }

        private void barButtonItem97_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Same class as the barButtonItem71 handler, this time with kategori 36 set before the
            // dialog opens.
            _020_HotelIncomeFilter ofo = new _020_HotelIncomeFilter();
            ofo.Owner = this;
            // Assigned before ShowDialog, so the dialog already holds 36 when it loads. The
            // barButtonItem71 handler leaves this property untouched.
            ofo.kategori = 36;
            ofo.ShowDialog();
        }

        private void barButtonItem98_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Unguarded owned modal dialog.
            _037_SupplierInvReport ofo = new _037_SupplierInvReport();
            ofo.Owner = this;
            ofo.ShowDialog();
        }

        private void barButtonItem99_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!formAcikmi("NotificationList"))
            {
                // Guarded child window for NotificationList.
                NotificationList dgf = new NotificationList();
                dgf.MdiParent = this;
                dgf.Show();
            }
        }

        private void barButtonItem100_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!formAcikmi("OperationPriceList"))
            {
                // Guarded child window for OperationPriceList.
                OperationPriceList dgf = new OperationPriceList();
                dgf.MdiParent = this;
                dgf.Show();
            }
        }

        private void barButtonItem101_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The last handler follows the same pattern. A repeated click reaches this body again
            // but creates PacketList only when formAcikmi returns false for "PacketList".
            if (!formAcikmi("PacketList"))
            {
                PacketList dgf = new PacketList();
                dgf.MdiParent = this;
                dgf.Show();
            }
        }
    }
}
