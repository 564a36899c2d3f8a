using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>The vehicle card (VehicleEdit) as the vehicle list opens it: a new vehicle is stored with
    /// its code, plate, model, type and authority typed into its shown editors (the model shown again on its reopened card), and changed with its kilometer rows; a vehicle without a type and a
    /// kilometer row over two months are refused.</summary>
    public class VehicleEditTests
    {
        /// <summary>The editors written that the card did not show.</summary>
        static readonly List<string> Hidden = new List<string>();

        static int Setup()
        {
            TestSession.Start();
            Hidden.Clear();
            int authority = EarlyEditTests.Grant("Vehicles");
            BelteTixMain.rClient.UpdateVehicleType(new VehicleType { VehicleCode = "MIDI" });
            BelteTixMain.VehicleTypeList = BelteTixMain.rClient.GetVehicleTypelist();
            return authority;
        }

        /// <summary>Opens a new vehicle card from the vehicle list's New, fills it and clicks Kaydet (the card closes
        /// itself once the service stored the vehicle; a refused card is closed by the user); answers the
        /// messages it showed.</summary>
        static List<string> SaveNew(string code, int? vehicleTypeId, int? authority, bool refused = false)
        {
            using (var list = new VehicleList())
            {
                list.Show();
                return Dialogs.Answer(DialogResult.Yes, () => list.newItem.PerformClick(), form =>
                {
                    Write(TestSession.Find<TextEdit>(form, "CodetextEdit1"), code);
                    Write(TestSession.Find<TextEdit>(form, "plateTextEdit"), "07 ABC 07");
                    Write(TestSession.Find<TextEdit>(form, "modelTextEdit"), "Sprinter");
                    Write(TestSession.Find<BaseEdit>(form, "capacitySpinEdit"), 27);
                    Write(TestSession.Find<BaseEdit>(form, "vehicleTypeIdSpinEdit"), vehicleTypeId);
                    Write(TestSession.Find<BaseEdit>(form, "yetkiKoduLookUpEdit"), authority);
                    ReportScreen.Click(form, "barButtonItem1");
                    if (refused) form.Close();
                });
            }
        }

        /// <summary>Opens the editor's tab page, sets its value and leaves it, so its binding writes the value
        /// (an editor the card does not show is noted in Hidden).</summary>
        static void Write(BaseEdit editor, object value)
        {
            for (Control c = editor; c != null; c = c.Parent)
                if (c is TabPage page) ((TabControl)page.Parent).SelectedTab = page;
            if (!editor.Visible) Hidden.Add(editor.Name);
            editor.EditValue = value;
            foreach (Binding binding in editor.DataBindings) binding.WriteValue();
        }

        [Fact]
        public void A_new_vehicle_is_stored_with_its_code_plate_model_capacity_type_and_authority_and_its_card_shows_the_model_again()
        {
            int authority = Setup();
            int typeId = BelteTixMain.VehicleTypeList.Single().RecId;
            var shown = SaveNew("BUS1", typeId, authority);

            Assert.Equal(new[] { "Kaydı Onaylıyor Musunuz?" }, shown);
            var stored = BelteTixMain.rClient.GetVehiclelist().Single();
            Assert.Equal(("BUS1", "07 ABC 07", "Sprinter", 27, (int?)typeId, (int?)authority), (stored.Code, stored.Plate, stored.Model, stored.Capacity, stored.VehicleTypeId, stored.Authority));
            Assert.Empty(Hidden);
            string model = null;
            Dialogs.Answer(DialogResult.Yes, () => { using (var card = new VehicleEdit()) card.Show(islemTipi.Duzeltme, stored.RecId); }, form =>
            {
                model = TestSession.Find<TextEdit>(form, "modelTextEdit").Text;
                form.Close();
            });
            Assert.Equal("Sprinter", model);
        }

        [Fact]
        public void A_vehicle_without_a_type_or_an_authority_is_not_stored()
        {
            int authority = Setup();
            const string leave = "Değişiklik Yaptınız.Çıkışı Onaylıyor Musunuz?";
            Assert.Equal(new[] { "Araç Tipi Seçiniz", leave }, SaveNew("BUS2", null, authority, refused: true));
            Assert.Equal(new[] { "Kaydı Onaylıyor Musunuz?", "Yetki Kodu Seçiniz", leave }, SaveNew("BUS2", BelteTixMain.VehicleTypeList.Single().RecId, null, refused: true));
            Assert.Empty(BelteTixMain.rClient.GetVehiclelist());
        }

        /// <summary>Opens the stored vehicle's card to change it, as VehicleList does, gives it the plate and
        /// one kilometer row and clicks Kaydet; answers the messages it showed.</summary>
        static List<string> SaveChanged(int recId, string plate, DateTime begin, DateTime end, bool refused = false)
        {
            return Dialogs.Answer(DialogResult.Yes, () => { using (var card = new VehicleEdit()) card.Show(islemTipi.Duzeltme, recId); }, form =>
            {
                Write(TestSession.Find<TextEdit>(form, "plateTextEdit"), plate);
                var rows = (GridView)TestSession.Field<GridControl>(form, "gridControl1").MainView;
                rows.AddNewRow();
                rows.SetFocusedRowCellValue("DateBegin", begin);
                rows.SetFocusedRowCellValue("DateEnd", end);
                rows.UpdateCurrentRow();
                ReportScreen.Click(form, "barButtonItem1");
                if (refused && form.Visible) form.Close();
            });
        }

        [Fact]
        public void A_stored_vehicle_changed_on_its_card_keeps_its_plate_and_a_kilometer_row_within_one_month()
        {
            int authority = Setup();
            SaveNew("BUS3", BelteTixMain.VehicleTypeList.Single().RecId, authority);
            int recId = BelteTixMain.rClient.GetVehiclelist().Single().RecId;

            // A refused save stores nothing of the vehicle and leaves the card open for the user to close.
            Assert.Equal(new[] { "Kaydı Onaylıyor Musunuz?", "Lütfen Kilometre Takip satırlarını kontrol ediniz" },
                SaveChanged(recId, "07 XYZ 07", new DateTime(2025, 3, 28), new DateTime(2025, 4, 3), refused: true).Take(2));
            Assert.Empty(BelteTixMain.rClient.GetVehicleKilometer(recId));
            Assert.Equal("07 ABC 07", BelteTixMain.rClient.GetVehicle(recId).Plate);

            Assert.Equal(new[] { "Kaydı Onaylıyor Musunuz?" }, SaveChanged(recId, "07 XYZ 08", new DateTime(2025, 3, 1), new DateTime(2025, 3, 31)));
            Assert.Equal("07 XYZ 08", BelteTixMain.rClient.GetVehicle(recId).Plate);
            Assert.Equal(new[] { (new DateTime(2025, 3, 1), new DateTime(2025, 3, 31)) }, BelteTixMain.rClient.GetVehicleKilometer(recId).Select(k => (k.DateBegin, k.DateEnd)));
        }
        /// <summary>Opens the stored vehicle's card to change it, adds one row to the grid's view (cell values
        /// by field name) and clicks Kaydet; answers the messages it showed.</summary>
        static List<string> AddRow(int recId, string grid, params (string field, object value)[] cells)
        {
            return Dialogs.Answer(DialogResult.Yes, () => { using (var card = new VehicleEdit()) card.Show(islemTipi.Duzeltme, recId); }, form =>
            {
                var rows = (GridView)TestSession.Field<GridControl>(form, grid).MainView;
                rows.AddNewRow();
                foreach (var (field, value) in cells) rows.SetFocusedRowCellValue(field, value);
                rows.UpdateCurrentRow();
                ReportScreen.Click(form, "barButtonItem1");
                if (form.Visible) form.Close();
            });
        }

        [Fact]
        public void A_deposit_and_a_period_entered_on_the_card_are_stored_with_the_vehicle_and_a_deposit_without_amount_is_flagged_but_still_sent()
        {
            int authority = Setup();
            SaveNew("BUS4", BelteTixMain.VehicleTypeList.Single().RecId, authority);
            int recId = BelteTixMain.rClient.GetVehiclelist().Single().RecId;

            Assert.Equal(new[] { "Kaydı Onaylıyor Musunuz?" }, AddRow(recId, "gridControl2", ("CurrencyId", 1), ("Amount", 500)));
            Assert.Equal(new[] { (500, 1, recId) }, BelteTixMain.rClient.GetVehicle(recId).VehicleDeposits.Select(d => (d.Amount, d.CurrencyId, d.VehicleId)));

            Assert.Equal(new[] { "Kaydı Onaylıyor Musunuz?" }, AddRow(recId, "gridControl5"));
            Assert.Equal(new[] { recId }, BelteTixMain.rClient.GetVehicle(recId).VehiclePeriods.Select(p => p.VehicleId));

            // the save reads no row check of the deposit grid: the flagged row goes out with the vehicle
            Assert.Equal(new[] { "Tutar Giriniz...\r\n", "Kaydı Onaylıyor Musunuz?" }, AddRow(recId, "gridControl2", ("CurrencyId", 1)).Take(2));
            TestSession.Pump(() => BelteTixMain.rClient.GetVehicle(recId).VehicleDeposits.Count == 2);
            Assert.Equal(new[] { 500, 0 }, BelteTixMain.rClient.GetVehicle(recId).VehicleDeposits.Select(d => d.Amount));
        }

        [Fact]
        public void A_stored_period_cancelled_on_the_card_is_gone_after_the_save()
        {
            int authority = Setup();
            SaveNew("BUS5", BelteTixMain.VehicleTypeList.Single().RecId, authority);
            int recId = BelteTixMain.rClient.GetVehiclelist().Single().RecId;
            AddRow(recId, "gridControl5");

            var shown = Dialogs.Answer(DialogResult.Yes, () => { using (var card = new VehicleEdit()) card.Show(islemTipi.Duzeltme, recId); }, form =>
            {
                // the periods' page shows the grid and its cancel button
                TestSession.Field<DevExpress.XtraTab.XtraTabControl>(form, "xtraTabControl1").SelectedTabPage = TestSession.Field<DevExpress.XtraTab.XtraTabPage>(form, "xtraTabPage2");
                var periods = (GridView)TestSession.Field<GridControl>(form, "gridControl5").MainView;
                periods.FocusedRowHandle = 0;
                TestSession.Field<SimpleButton>(form, "simpleButton12").PerformClick();
                ReportScreen.Click(form, "barButtonItem1");
                if (form.Visible) form.Close();
            });
            Assert.Equal(new[] { "İptali Onaylıyormusunuz?", "Kaydı Onaylıyor Musunuz?" }, shown.Take(2));
            TestSession.Pump(() => BelteTixMain.rClient.GetVehicle(recId).VehiclePeriods.Count == 0);
            Assert.Empty(BelteTixMain.rClient.GetVehicle(recId).VehiclePeriods);
        }
    }
}
