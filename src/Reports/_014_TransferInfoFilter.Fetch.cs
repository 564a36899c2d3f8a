using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using Microsoft.Win32;
using BelteTix.Data;

namespace BelteTix.Reports
{
    public partial class _014_TransferInfoFilter : XtraForm
    {
        /// <summary>
        /// The fetch item ("Getir"). The choices the load restores are remembered for the kategori. The transfer rows of the
        /// days come from GetTransferInfoList with the direction (arrival 1, departure 2, both 0), the service (reservations
        /// 2, transfer-only 1, both 0), the hotel, region, sub-region, flights, operator and vehicle job chosen; the hotels
        /// ticked, the vehicle choice, the service type, meeting place, guide, driver and vehicle of the job, the voucher and
        /// the duty and group codes narrow them. With no row nothing is shown. The kategori's
        /// report gets them in the order of its groups, the note as its "Remark" parameter and the logo choice, and is
        /// previewed, printed, mailed, faxed, or mailed to each hotel with its own rows, as the print choice says.
        /// </summary>
        private void barButtonItem3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            foreach (object owner in new object[] { reportFileLookUpEdit, checkEdit2, checkEdit3, checkEdit4, checkEdit5, CHangeTransferTypeLocation })
            {
                SetRegedit(owner);
            }
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\BelteTix", true))
            {
                key.SetValue("TransferInfoDefaultReport_" + kategori, Convert.ToString(reportFileLookUpEdit.EditValue));
                key.SetValue("TransferInfoLang_" + kategori, Convert.ToString(LangbarEditItem1.EditValue));
            }

            byte direction = (byte)(rdTransferTypeSelection.SelectedIndex == 0 ? 1 : rdTransferTypeSelection.SelectedIndex == 1 ? 2 : 0);
            int service = rdServiceTypeSelection.SelectedIndex == 0 ? 2 : rdServiceTypeSelection.SelectedIndex == 2 ? 1 : 0;
            // Types 10 and 29 choose several flights in their popup, the others one in the lookup.
            string flightIds = kategori == 10 || kategori == 29 ? seciliFlightString : Convert.ToString(searchLookUpEdit5.EditValue);
            List<TransferInfo> rows = BelteTixMain.rClient.GetTransferInfoList(dateEdit1.DateTime, dateEdit2.DateTime, Convert.ToInt32(searchLookUpEdit1.EditValue), "", direction,
                Convert.ToInt32(RegionsearchLookUpEdit13.EditValue), Convert.ToInt32(SubRegionsearchLookUpEdit14.EditValue), 0, new DateTime(1900, 1, 1), 0, 0, 0, flightIds, 0, 0, 0,
                Convert.ToString(searchLookUpEdit2.EditValue), new DateTime(1900, 1, 1), service, false, "", "", 0, TourVehicleId, 0, -1, 0, false);
            rows = rows.Where(r => selectedHotels.Count == 0 || selectedHotels.Contains(r.HotelId ?? 0)).ToList();
            // The vehicle choice is shown for types 10, 24 and 29: 0 rows on a vehicle, 1 rows on none, 2 both.
            if ((kategori == 10 || kategori == 24 || kategori == 29) && rdVehicleSelection.SelectedIndex < 2)
            {
                rows = rows.Where(r => (r.TourVehicleId.GetValueOrDefault() > 0) == (rdVehicleSelection.SelectedIndex == 0)).ToList();
            }
            void Keep(object chosen, Func<TransferInfo, int, bool> match)
            {
                int id = Convert.ToInt32(chosen);
                if (id > 0)
                {
                    rows = rows.Where(r => match(r, id)).ToList();
                }
            }
            Keep(searchLookUpEdit6.EditValue, (r, id) => r.ServiceType == id);
            Keep(searchLookUpEdit3.EditValue, (r, id) => r.MeetingPlaceCode == BelteTixMain.MeetingPlaceList.FirstOrDefault(m => m.RecId == id)?.MeetingPlaceCode);
            Keep(searchLookUpEdit7.EditValue, (r, id) => r.GuideCode == BelteTixMain.guideList.FirstOrDefault(g => g.RecId == id)?.GuideCode);
            Keep(searchLookUpEdit8.EditValue, (r, id) => r.DriverCode == BelteTixMain.DriverList.FirstOrDefault(d => d.RecId == id)?.DriverCode);
            Keep(searchLookUpEdit9.EditValue, (r, id) => r.Plate == BelteTixMain.VehicleList.FirstOrDefault(v => v.RecId == id)?.Plate);
            string voucher = VouchertextEdit1.Text.Trim(), duty = DutytextEdit1.Text.Trim();
            rows = rows.Where(r => (voucher == "" || (r.CustomerDetail ?? new List<TransferCustomers>()).Any(c => c.Voucher == voucher)) && (duty == "" || r.DutyCode == duty)).ToList();
            // Types 10, 24 and 29 take a range of group codes, the others one code.
            if (kategori == 10 || kategori == 24 || kategori == 29)
            {
                string from = grupkodubegintextEdit.Text.Trim(), to = grupkoduendtextEdit.Text.Trim();
                rows = rows.Where(r => (from == "" || string.CompareOrdinal(r.GroupCode ?? "", from) >= 0) && (to == "" || string.CompareOrdinal(r.GroupCode ?? "", to) <= 0)).ToList();
            }
            else if (GrupCodetextEdit3.Text.Trim() != "")
            {
                rows = rows.Where(r => r.GroupCode == GrupCodetextEdit3.Text.Trim()).ToList();
            }
            if (rows.Count == 0)
            {
                return;
            }

            string subject = string.IsNullOrWhiteSpace(txtMailHeader.Text) ? Text : txtMailHeader.Text.Trim();
            if (PrintTyperadioGroup2.SelectedIndex == 4)
            {
                mailErrors.Clear();
                foreach (var ofHotel in rows.GroupBy(r => r.HotelId ?? 0))
                {
                    Hotel hotel = BelteTixMain.hotelList.FirstOrDefault(h => h.RecId == ofHotel.Key);
                    string result = otomatikmailgonder(TransferReport(ofHotel.ToList()), hotel?.Emal, "", subject, string.IsNullOrEmpty(NotesmemoEdit1.Text) ? null : NotesmemoEdit1.Text);
                    if (result != "OK")
                    {
                        mailErrors.Add(new MailErrors { HotelName = ofHotel.First().HotelName, Error = result });
                    }
                }
                XtraMessageBox.Show(mailErrors.Count == 0 ? BelteTixMain.kelimeKontrol(Name, "Mailler gönderildi", false) : string.Join(Environment.NewLine, mailErrors.Select(m => m.HotelName + ": " + m.Error)));
                return;
            }
            XtraReport report = TransferReport(rows);
            if (PrintTyperadioGroup2.SelectedIndex == 1)
            {
                report.Print();
            }
            else if (PrintTyperadioGroup2.SelectedIndex == 2)
            {
                mailgonder(report, email, subject);
            }
            else if (PrintTyperadioGroup2.SelectedIndex == 3)
            {
                FaksSend(report, fax, email);
            }
            else
            {
                new ReportPreview { Owner = this }.Show(report, Text);
            }
        }

        /// <summary>
        /// The kategori's report over the rows: 10 the pick-up list (format 2 in the chosen language), 24 the guides' list,
        /// 25 the flights' list, 28 and 29 the follow-up list, any other the transfer list; its saved layout when one is
        /// chosen, the rows sorted by its groups and then by day and pick-up time, the note and the logo choice.
        /// </summary>
        private XtraReport TransferReport(List<TransferInfo> rows)
        {
            XtraReport report;
            Func<TransferInfo, string> group = r => "";
            if (kategori == 10)
            {
                report = rdFormatSelection.SelectedIndex == 1 ? (XtraReport)new _010_TransfeInfoReportListFormat2() : new _010_TransfeInfoReportList();
                group = r => r.HotelName;
            }
            else if (kategori == 24)
            {
                report = new _024_TransferIcmalList();
                group = r => r.GuideName;
            }
            else if (kategori == 25)
            {
                report = new _025TransferFlightList();
                group = r => r.FlightCode;
            }
            else if (kategori == 28 || kategori == 29)
            {
                report = new _026_TransferFollowReport();
            }
            else
            {
                report = new _014_TransferListreport();
            }
            LoadReport(report);
            if (report is _010_TransfeInfoReportListFormat2 info2)
            {
                changeLanguage(info2, Convert.ToString(LangbarEditItem1.EditValue));
            }
            report.DataSource = rows.OrderBy(group).ThenBy(r => r.TransferDate ?? r.FlightDate).ThenBy(r => r.PickUpTime).ToList();
            setparam(report, new DevExpress.XtraReports.Parameters.Parameter { Name = "Remark", Description = "Not", Value = NotesmemoEdit1.Text, Visible = false });
            if (LogocheckEdit1.Checked)
            {
                report.Parameters.Add(new DevExpress.XtraReports.Parameters.Parameter { Name = "Logo", Value = "1", Visible = false });
            }
            else
            {
                deleteparam(report, "Logo");
            }
            return report;
        }
    }
}
