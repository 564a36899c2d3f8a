/*
 * Drives the SIN hotel card through the real main window: each test seeds the store through
 * ContractsData and BelteTixMain.rClient, opens the card by clicking its ribbon item, types into
 * its editors by name and presses its buttons while message boxes are answered. Results are
 * checked by reading the store back through rClient and by reading the card's grids and lookups.
 * Every test seeds before Open and closes the main window in a finally block, so no window
 * outlives its test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using static BelteTix.Tests.ContractsData;

namespace BelteTix.Tests
{
    /// <summary>The SIN hotel card (SINHotelManagement) as the main window's item opens it: a hotel's general
    /// information typed in is saved and read back and the hotel is in the list of the hotels with a fact sheet; a card without a facility type or without the section's
    /// authority is refused. Its definitions (SinDeffinations), opened from the card: a facility type typed
    /// in (also after a row is deleted) is stored and offered on the card.</summary>
    public class SINHotelManagementTests
    {
        /// <summary>
        /// Runs ContractsData.Start and then stores the Sunset contract, returning its hotel; every
        /// test calls this before any other rClient call.
        /// </summary>
        static Hotel StoreHotel()
        {
            ContractsData.Start();
            return ContractsData.StoreSunset().Hotel;
        }

        /// <summary>The main window behind the start (as MainFormTests opens it); its SIN item clicked.</summary>
        static (MainForm main, SINHotelManagement card) Open()
        {
            // One settings row whose values follow the column order; ServiceUrl points into the
            // session folder's Store.
            var settings = new System.Data.DataTable("tblSettings");
            foreach (var column in new[] { "Remark", "Protokol", "ServiceUrl", "WindowsPassword", "WindowsUser", "Database" })
                settings.Columns.Add(column, typeof(string));
            settings.Rows.Add("BelteTix", "Http", Path.Combine(TestSession.Folder, "Store"), "", "", "");
            BelteTixMain.tblSetings = settings;
            // The main form reads row settingId of tblSetings, and index 0 is the single row added
            // above.
            BelteTixMain.settingId = 0;
            var main = new MainForm();
            // Load and Shown are unhooked before Show, so their start-up code never runs.
            Detach(main, "Load", "MainForm_Load");
            Detach(main, "Shown", "MainForm_Shown");
            main.Show();
            // Single throws unless exactly one item has this name; DoEvents lets the click open
            // the card before the MDI children are read.
            TestSession.Find<RibbonControl>(main, "ribbonControl").Items.Single(i => i.Name == "barButtonItem151").PerformClick();
            Application.DoEvents();
            return (main, main.MdiChildren.OfType<SINHotelManagement>().Single());
        }

        /// <summary>
        /// The new delegate has the same target and method as the subscribed handler, so
        /// RemoveEventHandler finds and removes it.
        /// </summary>
        static void Detach(Form form, string evt, string handler) =>
            typeof(Form).GetEvent(evt).RemoveEventHandler(form, Delegate.CreateDelegate(typeof(EventHandler), form, handler));

        static void Close(MainForm main)
        {
            // Children are closed and disposed before the main form.
            foreach (var child in main.MdiChildren) { child.Close(); child.Dispose(); }
            main.Close();
            main.Dispose();
        }

        /// <summary>Clicks the save button as a user does (it takes the focus, the last editor's value goes
        /// into its row) and answers Yes.</summary>
        static List<string> Save(SINHotelManagement card)
        {
            var button = TestSession.Find<SimpleButton>(card, "simpleButton1");
            button.Focus();
            // The texts shown during the click are returned; the tests look in them for messages
            // starting with "Lütfen".
            return Dialogs.Answer(DialogResult.Yes, () => button.PerformClick());
        }

        [Fact]
        public void A_hotels_SIN_information_typed_in_is_saved_and_read_back()
        {
            var hotel = StoreHotel();
            var facility = new SINFacilityType { Name = "Resort", LanguageCode = "en-US" };
            // The RecId the store returns becomes the facility's Id, the value later entered in
            // the card's facility lookup.
            facility.Id = BelteTixMain.rClient.UpdateSINFacilityType(facility).RecId;
            // Without this authority for the general section the save is refused, as the second
            // test shows.
            BelteTixMain.rClient.UpdateAuthority(new Authority { FormName = "SINHotelGeneralInformation", Code = "Genel", Remark = "Genel" });
            var (main, card) = Open();
            try
            {
                Enter(card, "searchLookUpEdit1", hotel.RecId);
                Enter(card, "websiteTextEdit", "www.deniz.example");
                Enter(card, "phoneTextEdit", "0242 000 00 00");
                Enter(card, "facilityTypeIdLookUpEdit", facility.Id);
                var shown = Save(card);

                // No text starting with "Lütfen" means the save was not refused.
                Assert.DoesNotContain(shown, t => t.StartsWith("Lütfen"));
                // Single also asserts that exactly one general information row was stored for the
                // hotel.
                var info = BelteTixMain.rClient.GetHotel(hotel.RecId).SINHotelGeneralInformations.Single();
                Assert.Equal("www.deniz.example", info.Website);
                Assert.Equal("0242 000 00 00", info.Phone);
                Assert.Equal(facility.Id, info.FacilityTypeId);
                // The stored row carries the RecId of the authority seeded above.
                Assert.Equal(BelteTixMain.AuthorityList.Single(a => a.FormName == "SINHotelGeneralInformation").RecId, info.Authority);

                // Chosen again, the card shows what was stored.
                Enter(card, "searchLookUpEdit1", null);
                // Clearing to null first makes choosing the same RecId again a change of value.
                Enter(card, "searchLookUpEdit1", hotel.RecId);
                Assert.Equal("www.deniz.example", Field<TextEdit>(card, "websiteTextEdit").EditValue);

                // The fact sheet hotels' tab lists the hotel with its one general information.
                Field<DevExpress.XtraLayout.TabbedControlGroup>(card, "tabbedControlGroup1").SelectedTabPage = Field<DevExpress.XtraLayout.LayoutControlGroup>(card, "layoutControlGroup16");
                // DoEvents lets the tab change take effect before simpleButton2 fills
                // gridControl3.
                Application.DoEvents();
                TestSession.Find<SimpleButton>(card, "simpleButton2").PerformClick();
                var listed = (GridView)TestSession.Find<GridControl>(card, "gridControl3").MainView;
                // Both cells are compared as one tuple, so a failure shows name and count
                // together.
                Assert.Equal((hotel.HotelName, "1"), (listed.GetRowCellDisplayText(0, "HOTEL_NAME"), listed.GetRowCellDisplayText(0, "HOTEL_GENERAL_INFO_COUNT")));
            }
            finally { Close(main); }
        }

        [Fact]
        public void A_card_without_a_facility_type_or_without_its_sections_authority_is_refused()
        {
            var hotel = StoreHotel();
            var facility = new SINFacilityType { Name = "Resort", LanguageCode = "en-US" };
            facility.Id = BelteTixMain.rClient.UpdateSINFacilityType(facility).RecId;
            var (main, card) = Open();
            try
            {
                Enter(card, "searchLookUpEdit1", hotel.RecId);
                Enter(card, "websiteTextEdit", "www.deniz.example");
                // Hotel and website are set but no facility type, which gives the first refusal.
                Assert.Contains(Save(card), t => t.StartsWith("Lütfen facilityType Seçiniz"));

                // The general section has no authority in this store: its row starts without one.
                Enter(card, "facilityTypeIdLookUpEdit", facility.Id);
                // With the facility type set, the missing section authority gives the second
                // refusal.
                Assert.Contains(Save(card), t => t.StartsWith("Lütfen Yetki Kodu Seçiniz"));
                // The hotel's list may be null when nothing is stored, so an empty list stands in;
                // neither refused save may have stored a row.
                Assert.Empty(BelteTixMain.rClient.GetHotel(hotel.RecId).SINHotelGeneralInformations ?? new List<SINHotelGeneralInformation>());
            }
            finally { Close(main); }
        }

        [Fact]
        public void A_facility_type_typed_into_the_definitions_is_stored_and_offered_on_the_card()
        {
            StoreHotel();
            BelteTixMain.rClient.UpdateAuthority(new Authority { FormName = "SINFacilityType", Code = "Genel", Remark = "Genel" });
            var (main, card) = Open();
            try
            {
                // simpleButton3 opens the definitions as a dialog; the callback works on it while
                // it is open.
                var shown = Dialogs.Answer(DialogResult.OK, () => TestSession.Find<SimpleButton>(card, "simpleButton3").PerformClick(), form =>
                {
                    var view = (GridView)TestSession.Find<GridControl>(form, "sINFacilityTypeGridControl").MainView;
                    // Focusing the new-item row before AddNewRow starts a fresh row there;
                    // UpdateCurrentRow commits it before barButtonItem1 saves.
                    view.FocusedRowHandle = GridControl.NewItemRowHandle;
                    view.AddNewRow();
                    view.SetRowCellValue(view.FocusedRowHandle, "Name", "Resort");
                    view.UpdateCurrentRow();
                    Field<DevExpress.XtraBars.BarItem>(form, "barButtonItem1").PerformClick();
                    // The form is closed only if the save did not already dispose it.
                    if (!form.IsDisposed) form.Close();
                });

                // Single asserts that exactly one facility type is stored.
                var stored = BelteTixMain.rClient.SINFacilityTypeList(0).Single();
                Assert.Equal("Resort", stored.Name);
                // Only Name was typed, so the language code comes from the definitions form
                // itself.
                Assert.Equal("en-US", stored.LanguageCode);
                Assert.Equal(BelteTixMain.AuthorityList.Single(a => a.FormName == "SINFacilityType").RecId, stored.Authority);
                // The card's lookup already lists the new type without the card being reopened.
                var offered = (IEnumerable<SINFacilityType>)Field<LookUpEdit>(card, "facilityTypeIdLookUpEdit").Properties.DataSource;
                Assert.Equal(stored.Id, offered.Single().Id);
            }
            finally { Close(main); }
        }

        [Fact]
        public void A_facility_type_added_after_a_delete_in_the_definitions_is_stored()
        {
            StoreHotel();
            // The seeded Resort row is stored with State.Original.
            BelteTixMain.rClient.UpdateSINFacilityType(new SINFacilityType { Name = "Resort", LanguageCode = "en-US", State = State.Original });
            var (main, card) = Open();
            try
            {
                Dialogs.Answer(DialogResult.OK, () => TestSession.Find<SimpleButton>(card, "simpleButton3").PerformClick(), form =>
                {
                    var view = (GridView)TestSession.Find<GridControl>(form, "sINFacilityTypeGridControl").MainView;
                    // Row 0 is the seeded Resort; barButtonItem3 is clicked on it before the new
                    // Spa row is added.
                    view.FocusedRowHandle = 0;
                    Field<DevExpress.XtraBars.BarItem>(form, "barButtonItem3").PerformClick();
                    view.FocusedRowHandle = GridControl.NewItemRowHandle;
                    view.AddNewRow();
                    view.SetRowCellValue(view.FocusedRowHandle, "Name", "Spa");
                    view.UpdateCurrentRow();
                    Field<DevExpress.XtraBars.BarItem>(form, "barButtonItem1").PerformClick();
                    if (!form.IsDisposed) form.Close();
                });

                // After the one save only Spa is stored: Resort is gone and Spa was added.
                Assert.Equal(new[] { "Spa" }, BelteTixMain.rClient.SINFacilityTypeList(0).Select(f => f.Name));
            }
            finally { Close(main); }
        }
    }
}
