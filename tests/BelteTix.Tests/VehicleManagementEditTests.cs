using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using BelteTix.VehicleOperation;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Xunit;
using static BelteTix.Tests.TestSession;

namespace BelteTix.Tests
{
    /// <summary>The vehicle job card (VehicleManagementEdit) as the vehicle management list's New item opens it:
    /// a vehicle chosen brings its owner, driver and code, a route its distance, stored with the counts left at the card's 0;
    /// the meeting date is required and a load outside the vehicle type's capacity is warned of; the list's Düzelt item opens a
    /// stored job with its meeting day and time shown, and a vehicle type picked on it by the name its list gave it; the vehicle type list ticks the types the operation uses.</summary>
    public class VehicleManagementEditTests
    {
        static readonly DateTime Day = new DateTime(2025, 7, 7);

        sealed class Data { public Vehicle Bus; public Driver Ali; public RoutePlanning Route; }

        static Data Setup()
        {
            Start();
            Grant("VehicleManagementList");
            int type = BelteTixMain.rClient.UpdateVehicleType(new VehicleType { VehicleCode = "MIDI", MinCapacity = 2, MaxCapacity = 8 }).RecId;
            int ali = BelteTixMain.rClient.UpdateDriver(new Driver { DriverCode = "ALI", DriverName = "Ali" }).RecId;
            int owner = BelteTixMain.rClient.UpdateVehicleCompany(new VehicleCompany { FirmaCode = "AKDENIZ" }).RecId;
            BelteTixMain.VehicleCompanyList = BelteTixMain.rClient.GetVehicleCompanylist();
            BelteTixMain.rClient.UpdateVehicle(new Vehicle { Code = "BUS1", Plate = "07 ABC 07", VehicleTypeId = type, DriverId = ali, CompanyId = owner });
            BelteTixMain.rClient.UpdateRoutePlanning(new RoutePlanning { Code = "AYT-LAR", Distance = 35 });
            (BelteTixMain.VehicleTypeList, BelteTixMain.VehicleList, BelteTixMain.DriverList) = (BelteTixMain.rClient.GetVehicleTypelist(), BelteTixMain.rClient.GetVehiclelist(), BelteTixMain.rClient.GetDriverlist());
            BelteTixMain.RoutePlanningList = BelteTixMain.rClient.GetRoutePlanningList();
            // the card lists the stored service types but those of kind 3
            BelteTixMain.rClient.UpdateServiceType(new ServiceType { Code = "VIP", Remark = "Vip", SType = 1 });
            return new Data { Bus = BelteTixMain.VehicleList.Single(), Ali = BelteTixMain.DriverList.Single(), Route = BelteTixMain.RoutePlanningList.Single() };
        }

        /// <summary>Opens a new job card from the list, dates it, lets <paramref name="fill"/> fill it and saves;
        /// answers the messages shown.</summary>
        static List<string> NewJob(Action<Form> fill)
        {
            using (var list = new VehicleManagementList())
            {
                list.Show();
                return Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(list, "NewButton").PerformClick(), card =>
                {
                    Field<DateEdit>(card, "dateEdit1").EditValue = Day;
                    Field<DateEdit>(card, "MeetingDate").EditValue = Day;
                    Field<TimeEdit>(card, "MeetingTime").EditValue = Day.AddHours(9);
                    Field<TextEdit>(card, "textEdit1").EditValue = 4;
                    fill(card);
                    Field<BarButtonItem>(card, "SaveButton").PerformClick();
                    if (!card.IsDisposed) card.Close();
                });
            }
        }

        static TourVehicle Stored() => BelteTixMain.rClient.GetTourVehiclesOfDate(BelteTixMain.rClient.GetTransferTourDate(Day).RecId).Single();

        [Fact]
        public void A_vehicle_chosen_on_the_card_brings_its_owner_driver_and_code_and_a_route_its_distance()
        {
            var d = Setup();
            Assert.Empty(NewJob(card =>
            {
                var vehicle = Field<LookUpEdit>(card, "VehicleLookUpEdit");
                vehicle.Focus();
                vehicle.EditValue = d.Bus.RecId;
                var route = Field<LookUpEdit>(card, "lkpRoute");
                route.Focus();
                route.EditValue = d.Route.RecId;
                Field<TextEdit>(card, "RemarkEdit").Focus();
                Assert.Equal(("AKDENIZ", (object)d.Ali.RecId), (Field<TextEdit>(card, "VehicleOwner").Text, Field<LookUpEdit>(card, "Driver").EditValue));
            }));
            // the driver filled in from the vehicle and the child and baby counts left at the card's 0 are stored too
            var job = Stored();
            Assert.Equal((d.Bus.RecId, "BUS1", d.Route.RecId, 35.0, d.Ali.RecId, (int?)0, (int?)0), (job.VehicleId.GetValueOrDefault(), job.OperationCode, job.RouteId.GetValueOrDefault(), job.Distance, job.DriverId.GetValueOrDefault(), job.Child, job.Baby));
        }

        /// <summary>Opens the day's stored job from the list's Düzelt item and lets <paramref name="use"/> use the card;
        /// answers the messages shown.</summary>
        static List<string> EditJob(Action<VehicleManagementEdit> use)
        {
            var (list, jobs) = VehicleManagementListTests.Open(Day);
            using (list)
            {
                VehicleManagementListTests.Search(list);
                jobs.FocusedRowHandle = 0;
                return new Card<VehicleManagementEdit>(use).Answer(DialogResult.OK, () => Field<BarButtonItem>(list, "EditButton").PerformClick());
            }
        }

        [Fact]
        public void A_stored_job_opened_from_the_list_shows_its_meeting_day_and_time()
        {
            Setup();
            Assert.Empty(NewJob(card => { }));
            (string, string) shown = default;
            Assert.Empty(EditJob(card =>
            {
                shown = (Field<DateEdit>(card, "MeetingDate").Text, Field<TimeEdit>(card, "MeetingTime").Text);
                card.Close();
            }));
            Assert.Equal((Day.ToShortDateString(), Day.AddHours(9).ToShortTimeString()), shown);
        }

        /// <summary>Adds a vehicle type through the list's Yeni dialog, its editors given the values.</summary>
        static void AddType(VehicleTypeList types, params (string field, object value)[] values)
            => Dialogs.Answer(DialogResult.OK, () => types.newItem.PerformClick(), d =>
            {
                foreach (var (field, value) in values)
                    Find<BaseEdit>(d, field + "Edit").EditValue = value;
                Find<SimpleButton>(d, "saveButton").PerformClick();
            });

        [Fact]
        public void A_vehicle_type_named_on_its_list_and_picked_on_a_stored_job_shows_its_name_there_and_on_reopening()
        {
            Setup();
            int authority = Grant("VehicleTypes");
            using (var types = new VehicleTypeList())
            {
                types.Show();
                AddType(types, ("VehicleCode", "VAN"), ("Remark", "Minibüs"), ("MinCapacity", 2), ("MaxCapacity", 8), ("Authority", authority));
            }
            int van = BelteTixMain.VehicleTypeList.Single(t => t.VehicleCode == "VAN").RecId;
            Assert.Empty(NewJob(card => { }));
            string picked = null, reopened = null;
            Assert.Empty(EditJob(card =>
            {
                var type = Field<LookUpEdit>(card, "VehicleType");
                type.Focus();
                type.EditValue = van;
                picked = type.Text;
                Field<TextEdit>(card, "RemarkEdit").Focus();
                Field<BarButtonItem>(card, "SaveButton").PerformClick();
                if (!card.IsDisposed) card.Close();
            }));
            Assert.Empty(EditJob(card =>
            {
                reopened = Field<LookUpEdit>(card, "VehicleType").Text;
                card.Close();
            }));
            Assert.Equal(("Minibüs", "Minibüs"), (picked, reopened));
        }

        [Fact]
        public void A_vehicle_type_used_in_the_operation_is_ticked_on_its_list_and_one_not_used_is_not()
        {
            Start();
            int authority = Grant("VehicleTypes");
            using (var types = new VehicleTypeList())
            {
                types.Show();
                foreach (var (code, used) in new[] { ("VAN", true), ("BUS", false) })
                    AddType(types, ("VehicleCode", code), ("Remark", code), ("MaxCapacity", 8), ("UseAtOperation", used), ("Authority", authority));
                var shown = types.gridView1.GridControl.Controls.OfType<DataGridView>().Single();
                var ticks = shown.Rows.Cast<DataGridViewRow>().ToDictionary(r => r.Cells["VehicleCode"].Value, r => r.Cells["UseAtOperation"]);
                Assert.All(ticks.Values, cell => Assert.IsType<DataGridViewCheckBoxCell>(cell));
                Assert.Equal((true, false), (ticks["VAN"].Value, ticks["BUS"].Value));
            }
        }

        [Fact]
        public void A_card_without_a_meeting_date_is_refused_and_a_load_outside_the_vehicle_types_capacity_is_warned_of_but_stored()
        {
            var d = Setup();
            void Load(Form card, int adults)
            {
                Field<TextEdit>(card, "textEdit1").Focus();
                Field<TextEdit>(card, "textEdit1").EditValue = adults;
                Field<LookUpEdit>(card, "VehicleLookUpEdit").Focus();
                Field<LookUpEdit>(card, "VehicleLookUpEdit").EditValue = d.Bus.RecId;
            }
            Assert.Equal(new[] { "Lütfen buluşma tarihi giriniz." }, NewJob(card => Field<DateEdit>(card, "MeetingDate").EditValue = null));
            Assert.Empty(BelteTixMain.rClient.GetTourVehiclesOfDate(BelteTixMain.rClient.GetTransferTourDate(Day).RecId));
            // once as the vehicle is left for the save, once by the save itself
            Assert.Equal(new[] { "Minimum kapasiteye ulaşılmadı.Minimum:2", "Minimum kapasiteye ulaşılmadı.Minimum:2" }, NewJob(card => Load(card, 1)));
            Assert.Equal(new[] { "Kapasite Aşılıyor.Maximum:8", "Kapasite Aşılıyor.Maximum:8" }, NewJob(card => Load(card, 9)));
            Assert.Equal(new[] { 1, 9 }, BelteTixMain.rClient.GetTourVehiclesOfDate(BelteTixMain.rClient.GetTransferTourDate(Day).RecId).Select(j => j.Adult.GetValueOrDefault()).OrderBy(a => a));
        }
    }
}
