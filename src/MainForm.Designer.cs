using System.Diagnostics;
using System.Windows.Forms;

namespace BelteTix
{
    partial class MainForm
    {
        void barButtonItem139_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("VehicleOperation"))
            {
                BelteTix.VehicleOperation.VehicleOperation frm = new BelteTix.VehicleOperation.VehicleOperation();
                frm.MdiParent = this;
                frm.Show();
            }
        }
        void barButtonItem140_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("GuideManagement"))
            {
                BelteTix.GuideManagement frm = new BelteTix.GuideManagement();
                frm.MdiParent = this;
                frm.Show();
            }
        }
        void barButtonItem141_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("VehicleCostManagment"))
            {
                BelteTix.VehicleOperation.VehicleCostManagment frm = new BelteTix.VehicleOperation.VehicleCostManagment();
                frm.MdiParent = this;
                frm.Show();
            }
        }
        void barButtonItem142_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("FlightInsuranceList"))
            {
                BelteTix.AirlinesOperation.FlightInsuranceList frm = new BelteTix.AirlinesOperation.FlightInsuranceList();
                frm.MdiParent = this;
                frm.Show();
            }
        }
        void barButtonItem143_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("FlightCommissionList"))
            {
                BelteTix.AirlinesOperation.FlightCommissionList frm = new BelteTix.AirlinesOperation.FlightCommissionList();
                frm.MdiParent = this;
                frm.Show();
            }
        }
        void barButtonItem144_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("FlightMarkupList"))
            {
                BelteTix.AirlinesOperation.FlightMarkupList frm = new BelteTix.AirlinesOperation.FlightMarkupList();
                frm.MdiParent = this;
                frm.Show();
            }
        }
        void barButtonItem145_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("CurrencyRateList"))
            {
                BelteTix.Settings.CurrencyRateList frm = new BelteTix.Settings.CurrencyRateList();
                frm.MdiParent = this;
                frm.Show();
            }
        }
        void barButtonItem146_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("MainClassList"))
            {
                BelteTix.Settings.MainClassList frm = new BelteTix.Settings.MainClassList();
                frm.ClassType = BelteTix.Data.ClassType.Main;
                frm.MdiParent = this;
                frm.Show();
            }
        }

        void barButtonItem147_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("SubClassList"))
            {
                BelteTix.Settings.MainClassList frm = new BelteTix.Settings.MainClassList();
                frm.Name = "SubClassList";
                frm.ClassType = BelteTix.Data.ClassType.Sub;
                frm.MdiParent = this;
                frm.Show();
            }
        }

        void barButtonItem148_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("ContractSaleSearch"))
            {
                BelteTix.TourOperation.ContractSaleSearch frm = new BelteTix.TourOperation.ContractSaleSearch();
                frm.MdiParent = this;
                frm.Show();
            }
        }
        private void barButtonItem149_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("ImportFormcs"))
            {
                BelteTix.Import.ImportFormcs frm = new BelteTix.Import.ImportFormcs();
                frm.MdiParent = this;
                frm.Show();
            }
        }

        void barButtonItem151_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("ReservationOperatorList"))
            {
                BelteTix.ReservationOperatorList frm = new BelteTix.ReservationOperatorList();
                frm.MdiParent = this;
                frm.Show();
            }
        }

        void barButtonItem150_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("ImportFormcs"))
            {
                BelteTix.Import.ImportFormcs frm = new BelteTix.Import.ImportFormcs();
                frm.MdiParent = this;
                frm.Show();
            }
        }

        void barButtonItem149_ItemClick_1(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("ReservationOperatorList"))
            {
                BelteTix.ReservationOperatorList frm = new BelteTix.ReservationOperatorList();
                frm.MdiParent = this;
                frm.Show();
            }
        }

        void barButtonItem151_ItemClick_1(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("SINHotelManagement"))
            {
                BelteTix.SINHotelManagement frm = new BelteTix.SINHotelManagement();
                frm.MdiParent = this;
                frm.Show();
            }
        }

        void barButtonItem152_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("B2CManagement"))
            {
                BelteTix.B2CManagement frm = new BelteTix.B2CManagement();
                frm.MdiParent = this;
                frm.Show();
            }
        }

        void barButtonItem153_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("SupplierList"))
            {
                BelteTix.Settings.SupplierList frm = new BelteTix.Settings.SupplierList();
                frm.MdiParent = this;
                frm.Show();

            }
        }

        void barButtonItem154_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("WebTourForm"))
            {
                WebTourForm frm = new WebTourForm();

                frm.MdiParent = this;
                frm.Show();
            }
        }

        void barButtonItem155_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("ReservationCollectForm"))
            {
                ReservationCollectForm frm = new ReservationCollectForm();
                frm.MdiParent = this;
                frm.Show();
            }
        }

        void barButtonItem156_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("B2CInformationForm"))
            {
                B2CInformationForm frm = new B2CInformationForm();
                frm.MdiParent = this;
                frm.Show();

            }
        }

        void barButtonItem157_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("SubscriberList"))
            {
                SubscriberList frm = new SubscriberList();
                frm.MdiParent = this;
                frm.Show();
            }
        }
        void barButtonItem158_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("ActionLogList"))
            {
                ActionLogList frm = new ActionLogList();
                frm.MdiParent = this;
                frm.Show();
            }
        }
        void barButtonItem159_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("WhatsNew"))
            {
                WhatsNew frm = new WhatsNew();
                frm.MdiParent = this;
                frm.Show();
            }
        }
        void barButtonItem160_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("ContractsList"))
            {
                ContractsList frm = new ContractsList();
                frm.MdiParent = this;
                frm.Show();
            }
        }

        void VehicleOperation_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("VehicleManagementList"))
            {
                BelteTix.VehicleOperation.VehicleManagementList frm = new BelteTix.VehicleOperation.VehicleManagementList();
                frm.MdiParent = this;
                frm.Show();
            }
        }


        void VehicleFuelFiche_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("VehicleFuelFicheList"))
            {
                BelteTix.VehicleOperation.VehicleFuelFicheList frm = new BelteTix.VehicleOperation.VehicleFuelFicheList();
                frm.MdiParent = this;
                frm.Show();
            }
        }

        void barButtonItem161_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SMSForm frm = new SMSForm();
            frm.ShowDialog();
        }

        void VehicleRentControl_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("VehicleRentControl"))
            {
                VehicleOperation.VehicleRentControl frm = new VehicleOperation.VehicleRentControl();
                frm.MdiParent = this;
                frm.Show();
            }
        }

        void barButtonItem162_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Reports._042_VehicleCostReportFilter frm = new Reports._042_VehicleCostReportFilter();
            frm.Owner = this;
            frm.ShowDialog();
        }

        void barButtonItem163_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Reports._043_VehicleForecastReportFilter frm = new Reports._043_VehicleForecastReportFilter();
            frm.Owner = this;
            frm.ShowDialog();
        }

        void barButtonItem164_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AirlinesOperation.FlightExportText frm = new AirlinesOperation.FlightExportText();
            frm.ShowDialog();
        }

        private void barButtonItem165_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("DefaultRemarkList"))
            {
                Settings.SednaDefinitions.DefaultRemarkList frm = new Settings.SednaDefinitions.DefaultRemarkList();
                frm.MdiParent = this;
                frm.Show();
            }
        }

        private void barButtonItem166_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("TourCostRevenueReport"))
            {
                Reports.TourCostRevenueReport frm = new Reports.TourCostRevenueReport();
                frm.MdiParent = this;
                frm.Show();
            }

        }

        private void barButtonItem167_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Reports._046_TurStaticsReportsFilter frm = new Reports._046_TurStaticsReportsFilter();

            frm.ShowDialog();
        }

        private void ReservationUnlock_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DialogResult soru = DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Rezervasyon Form kilitleri açılsın mı?"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.YesNo);
            if (soru == System.Windows.Forms.DialogResult.Yes)
            {
                BelteTix.Framework.returnMessage rt = BelteTixMain.rClient.ClearReservationLockUser();
            }
        }

        private void barButtonItem169_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("OnlyTransfersList"))
            {
                Transport.TransportForms.OnlyTransfersList frm = new Transport.TransportForms.OnlyTransfersList();
                frm.MdiParent = this;
                frm.Show();
            }
        }

        private void barButtonItem168_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("TransportOperationList"))
            {
                Transport.TransportForms.TransportOperationList frm = new Transport.TransportForms.TransportOperationList();
                frm.MdiParent = this;
                frm.Show();
            }
        }

        private void barButtonItem170_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (string.IsNullOrEmpty(BelteTixMain.SednaParamater.SMSUser))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Parametrelerde SMS kullanıcı ve şifreleri tanımlayınız"));
                return;
            }
            SMSForm frm = new SMSForm();
            frm.isTransport = true;
            frm.ShowDialog();
        }

        private void barButtonItem171_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            BelteTix.TransportCrossDefinition frm = new BelteTix.TransportCrossDefinition();
            frm.ShowDialog();
        }

        private void barButtonItem172_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("TransportVehicleControl"))
            {
                Transport.TransportForms.TransportVehicleControl frm = new Transport.TransportForms.TransportVehicleControl();
                frm.MdiParent = this;
                frm.Show();
            }
        }

        private void barButtonItem173_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("TransportNoteList"))
            {
                Transport.TransportForms.TransportNoteList frm = new Transport.TransportForms.TransportNoteList();
                frm.MdiParent = this;
                frm.Show();
            }
        }

        private void barButtonItem174_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void barButtonItem175_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("QuotaControlForm"))
            {
                Reports.QuotaControlForm frm = new Reports.QuotaControlForm();
                frm.MdiParent = this;
                frm.Show();
            }

        }

        private void barButtonItem176_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("QuotaTempList"))
            {
                Reports.QuotaTempList frm = new Reports.QuotaTempList();
                frm.MdiParent = this;
                frm.Show();
            }

        }

        private void barButtonItem177_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("UETDSControlList"))
            {
                Reports.UETDSControlList frm = new Reports.UETDSControlList();
                frm.MdiParent = this;
                frm.Show();
            }
        }

        private void barButtonItem178_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("CityList"))
            {
                Settings.CityList frm = new Settings.CityList();
                frm.MdiParent = this;
                frm.Show();
            }
        }

        private void barButtonItem179_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("QuotaControlAllHotels"))
            {
                Reports.QuotaControlAllHotels frm = new Reports.QuotaControlAllHotels();
                frm.MdiParent = this;
                frm.Show();
            }
        }

        private void barButtonItem180_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("QuotaControlStopForm"))
            {
                Reports.QuotaControlStopForm frm = new Reports.QuotaControlStopForm();
                frm.MdiParent = this;
                frm.Show();
            }
        }

        private void barButtonItem181_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("StoredDocumentList"))
            {
                Reports.StoredDocumentList frm = new Reports.StoredDocumentList();
                frm.MdiParent = this;
                frm.Show();
            }

        }

        private void barButtonItem182_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Reports._047_InfoGuideReportFilter frm = new Reports._047_InfoGuideReportFilter();

            frm.ShowDialog();
        }

        private void barButtonItem183_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Reports._048_GuideTeamPerformanceFilter frm = new Reports._048_GuideTeamPerformanceFilter();

            frm.ShowDialog();

        }

        private void barButtonItem184_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("OnlyTransferChangeForm"))
            {
                Transport.TransportForms.OnlyTransferChangeForm frm = new Transport.TransportForms.OnlyTransferChangeForm();
                frm.MdiParent = this;
                frm.Show();
            }

        }

        private void barButtonItem185_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Reports._049_ArrivalInhouseCustomersFilter frm = new Reports._049_ArrivalInhouseCustomersFilter();

            frm.ShowDialog();

        }

        private void barButtonItem186_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Reports._050_TourCustDetailReportFilter frm = new Reports._050_TourCustDetailReportFilter();

            frm.ShowDialog();

        }

        private void barButtonItem187_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("B2BTourPacketList"))
            {
                BelteTix.Tours.TourForms.B2BTourPacketList frm = new Tours.TourForms.B2BTourPacketList();
                frm.MdiParent = this;
                frm.Show();
            }
        }

        private void barButtonItem188_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("B2BTourPacketManagement"))
            {
                BelteTix.Tours.TourForms.B2BTourPacketManagement frm = new Tours.TourForms.B2BTourPacketManagement();
                frm.MdiParent = this;
                frm.Show();
            }
        }

        private void barButtonItem189_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("DefaultPeriodTemplateList"))
            {
                BelteTix.Tours.TourManagement.DefaultPeriodTemplateList frm = new BelteTix.Tours.TourManagement.DefaultPeriodTemplateList();
                frm.MdiParent = this;
                frm.Show();
            }
        }

        private void barButtonItem190_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("DefaultAccTypeTemplateList"))
            {
                BelteTix.Tours.TourManagement.DefaultAccTypeTemplateList frm = new BelteTix.Tours.TourManagement.DefaultAccTypeTemplateList();
                frm.MdiParent = this;
                frm.Show();
            }
        }

        private void barButtonItem191_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Reports._051_FlightCustomerReportFilter frm = new Reports._051_FlightCustomerReportFilter();

            frm.ShowDialog();
        }

        private void barButtonItem192_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("OperatorBalanceList"))
            {
                BelteTix.Settings.OperatorBalanceList frm = new BelteTix.Settings.OperatorBalanceList();
                frm.MdiParent = this;
                frm.Show();
            }
        }

        private void barButtonItem193_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("CabinClassList"))
            {
                BelteTix.Settings.CabinClassList frm = new BelteTix.Settings.CabinClassList();
                frm.MdiParent = this;
                frm.Show();
            }
        }

        private void barButtonItem194_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("FlightTicketManagement"))
            {
                BelteTix.Tickets.FlightTicketManagement frm = new Tickets.FlightTicketManagement();
                frm.MdiParent = this;
                frm.Show();
            }
        }

        private void barButtonItem195_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("FlightTicketSearch"))
            {
                Tickets.FlightTicketSearch frm = new Tickets.FlightTicketSearch();
                frm.MdiParent = this;
                frm.Show();
            }
        }

        private void barButtonItem196_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("FlightTicketList"))
            {
                Tickets.FlightTicketList frm = new Tickets.FlightTicketList();
                frm.MdiParent = this;
                frm.Show();
            }
        }

        private void barButtonItem197_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("RegionsDurationList"))
            {
                BelteTix.Settings.RegionsDurationList frm = new BelteTix.Settings.RegionsDurationList();
                frm.MdiParent = this;
                frm.Show();
            }
        }

        private void barButtonItem198_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("HotelBalanceList"))
            {
                Settings.HotelBalanceList frm = new Settings.HotelBalanceList();
                frm.MdiParent = this;
                frm.Show();
            }
        }

        private void barButtonItem199_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("VirtualPaymentsList"))
            {
                Settings.VirtualPaymentsList frm = new Settings.VirtualPaymentsList();
                frm.MdiParent = this;
                frm.Show();
            }
        }

        private void barButtonItem200_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("UserLanguageList"))
            {
                BelteTix.UserLanguageForms.UserLanguageList frm = new UserLanguageForms.UserLanguageList();
                frm.MdiParent = this;
                frm.Show();
            }
        }

        private void barButtonItem201_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("TranslationList"))
            {
                BelteTix.UserLanguageForms.TranslationList frm = new UserLanguageForms.TranslationList();
                frm.MdiParent = this;
                frm.Show();
            }
        }

        private void barButtonItem202_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Reports._054_InfoPerformanceReportFilter frm = new Reports._054_InfoPerformanceReportFilter();

            frm.ShowDialog();
        }

        private void barButtonItem203_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("TourLimitReport"))
            {
                Reports.TourLimitReport frm = new Reports.TourLimitReport();
                frm.MdiParent = this;
                frm.Show();
            }
        }

        private void barButtonItem204_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Reports._055_CommissionReportFilter frm = new Reports._055_CommissionReportFilter();
            frm.ShowDialog();
        }

        private void barButtonItem205_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Reports._056_ChilAgesReportFilter frm = new Reports._056_ChilAgesReportFilter();

            frm.ShowDialog();
        }

        private void barButtonItem206_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi(nameof(Reports.ReservationRevenueReport)))
            {
                BelteTix.Reports.ReservationRevenueReport frm = new Reports.ReservationRevenueReport();
                frm.MdiParent = this;
                frm.Show();
            }

        }

        private void barButtonItem207_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            try
            {
                Process.Start("https://get.teamviewer.com/supportdesk");
            }
            catch
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Sayfa Açılamadı");
            }
        }

        private void barButtonItem208_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("SaleSearch"))
            {
                SaleSearch frm = new SaleSearch();
                frm.MdiParent = this;
                frm.Show();
            }
        }

        private void barButtonItem209_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Reports._057_TurStaticsReportsFilter2 frm = new Reports._057_TurStaticsReportsFilter2();

            frm.ShowDialog();

        }

        private void barButtonItem210_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("EmailTemplateList"))
            {
                Settings.EmailTemplateList frm = new Settings.EmailTemplateList();
                frm.MdiParent = this;
                frm.Show();
            }
        }

        private void barButtonItem211_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Reports._058_TransferPriceFilter frm = new Reports._058_TransferPriceFilter();

            frm.ShowDialog();
        }

        private void barButtonItem212_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("MergeCustomersForm"))
            {
                Settings.MergeCustomersForm frm = new Settings.MergeCustomersForm();
                frm.MdiParent = this;
                frm.Show();
            }
        }

        private void barButtonItem213_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("CustomerTrackingList"))
            {
                Settings.CustomerTrackingList frm = new Settings.CustomerTrackingList();
                frm.MdiParent = this;
                frm.Show();
            }
        }

        private void barButtonItem214_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Settings.CustomerEventSettings frm = new Settings.CustomerEventSettings();
            frm.ShowDialog();
        }

        private void barButtonItem215_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("CustomerEventTrackList"))
            {
                Settings.CustomerEventTrackList frm = new Settings.CustomerEventTrackList();
                frm.MdiParent = this;
                frm.Show();
            }
        }

        private void barButtonItem216_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("CustomerMessageList"))
            {
                Settings.CustomerMessageList frm = new Settings.CustomerMessageList();
                frm.MdiParent = this;
                frm.Show();

            }
        }

        private void barButtonItem217_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("TicketIntegration"))
            {
                BelteTix.TicketIntegration frm = new BelteTix.TicketIntegration();
                frm.MdiParent = this;
                frm.Show();
            }
        }
    }
}
