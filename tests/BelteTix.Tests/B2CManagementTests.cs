/*
 * Tests the screen that edits the web site's module groups, their items, an item's hotels and the
 * slider, driving it as a user would. Open shows the form and pumps messages so its load runs.
 * Navigate picks a section, NewRow types rows into the group and item grids, and Save or the
 * delete buttons are clicked with Dialogs.Answer answering each message box. After the form
 * closes, each test reads the store through BelteTixMain.rClient to check what was sent. Each test
 * starts from TestSession.Start and seeds its records before Open, so the load picks them up.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraNavBar;
using DevExpress.XtraTab;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>B2CManagement, the settings of the company's web (B2C) site: the menu and recommendation
    /// module groups with their items (and an item's hotels), and the slider.</summary>
    public class B2CManagementTests
    {
        /// <summary>Opens the screen as MainForm's item does and lets it load.</summary>
        static B2CManagement Open()
        {
            var form = new B2CManagement();
            form.Show();
            // Show alone only queues the form's load and first paint; DoEvents pumps them so the
            // grids and lookups exist before the assertion below reads them.
            Application.DoEvents();
            // Its load ran to the end: the language lookup it puts on the slider grid is there.
            Assert.IsType<DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit>(View(form, "gridControl2").Columns["Language"].ColumnEdit);
            return form;
        }

        /// <summary>Clicks the navigation link with that caption, as the user does.</summary>
        static void Navigate(Form form, string caption)
        {
            // The links are LinkLabel children of the nav bar. Single fails the test if no link
            // has that caption or more than one does.
            var bar = TestSession.Find<NavBarControl>(form, "navBarControl1");
            var link = bar.Controls.OfType<LinkLabel>().Single(l => l.Text == caption);
            // OnLinkClicked is protected, so reflection calls it to raise LinkClicked with the
            // link's first Link, the same event a mouse click raises.
            typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
        }

        static GridView View(Form f, string grid) => (GridView)TestSession.Find<GridControl>(f, grid).MainView;

        /// <summary>The user types into the grid's new item row: the row is added, its cells set and posted.</summary>
        static void NewRow(GridView view, params (string field, object value)[] cells)
        {
            // Focusing the new item row first puts AddNewRow where the user would type, so
            // FocusedRowHandle then points at the added row that the cells are set on.
            view.FocusedRowHandle = GridControl.NewItemRowHandle;
            view.AddNewRow();
            foreach (var (field, value) in cells)
                view.SetRowCellValue(view.FocusedRowHandle, field, value);
            // UpdateCurrentRow posts the row into the grid's data source. Without it the values
            // stay in the editor and the save would not see them.
            view.UpdateCurrentRow();
        }

        /// <summary>
        /// simpleButton2 is the save button; OK answers every message box it raises. The list
        /// returned holds the texts shown, so an empty list means the save raised no message.
        /// </summary>
        static List<string> Save(Form f) => Dialogs.Answer(DialogResult.OK, () => TestSession.Find<SimpleButton>(f, "simpleButton2").PerformClick());

        [Fact]
        public void A_menu_group_is_saved_with_its_item_and_an_item_deleted_leaves_the_store()
        {
            TestSession.Start();
            var form = Open();
            try
            {
                Navigate(form, "Menü Modülleri");
                // The group just added stays focused, so the item typed next into gridControl3551
                // is attached to it.
                NewRow(View(form, "gridControl19891"), ("Name", "Ana Menü"), ("RotationNumber", 1));
                NewRow(View(form, "gridControl3551"), ("Name", "Antalya"), ("PlaceCategoryId", 1));
                Assert.Empty(Save(form));

                var group = Assert.Single(BelteTixMain.rClient.GetB2CHotelModuleGroup(0));
                Assert.Equal("Ana Menü", group.Name);
                // Type and Language were never typed in; the screen fills them, Type from the
                // section chosen.
                Assert.Equal((int)B2Cmoduletype.MenuModules, group.Type);
                Assert.Equal("en-US", group.Language);
                var item = Assert.Single(group.B2CHotelModuleGroupItem);
                Assert.Equal("Antalya", item.Name);
                // A RecId above zero shows the item was stored, so the delete below runs on a
                // stored item and not a new one.
                Assert.True(item.RecId > 0);

                // The item, now stored, is deleted (confirmed) and the group saved again.
                var items = View(form, "gridControl3551");
                items.FocusedRowHandle = 0;
                // simpleButton3 deletes the focused item; Single checks that exactly one message,
                // the confirmation, was shown before Yes removed it.
                Assert.Single(Dialogs.Answer(DialogResult.Yes, () => TestSession.Find<SimpleButton>(form, "simpleButton3").PerformClick()));
                Assert.Equal(0, items.RowCount);
                Save(form);
            }
            finally { form.Close(); }
            // Read after Close, so this checks what the second save sent: the group is still
            // stored but without its item.
            Assert.Empty(Assert.Single(BelteTixMain.rClient.GetB2CHotelModuleGroup(0)).B2CHotelModuleGroupItem);
        }

        [Fact]
        public void An_item_of_the_hotel_kind_without_hotels_is_not_saved_and_a_deleted_group_leaves_the_store()
        {
            TestSession.Start();
            // Stored before Open so that the load lists it as an existing group of the menu
            // section.
            BelteTixMain.rClient.UpdateB2CHotelModuleGroup(new B2CHotelModuleGroup { Name = "Eski Menü", Type = (int)B2Cmoduletype.MenuModules, B2CHotelModuleGroupItem = new List<B2CHotelModuleGroupItem>() });
            var form = Open();
            try
            {
                Navigate(form, "Menü Modülleri");
                var groups = View(form, "gridControl19891");
                Assert.Equal(1, groups.RowCount);
                NewRow(groups, ("Name", "Oteller"));
                // The item is given category 6, the kind this test treats as needing hotels, and
                // no hotel is ticked.
                NewRow(View(form, "gridControl3551"), ("Name", "Seçili oteller"), ("PlaceCategoryId", 6));
                // The save shows only the hotel-required message, and the check below shows that
                // nothing was stored, not even the valid new group.
                Assert.Equal(new[] { "Otel Seçimi Zorunludur" }, Save(form));
                Assert.DoesNotContain(BelteTixMain.rClient.GetB2CHotelModuleGroup(0), g => g.Name == "Oteller");

                // The stored group is deleted (confirmed); the save sends the deletion.
                Navigate(form, "Menü Modülleri");
                // GridUser.Row gives the handle of the row whose Name matches, so the stored group
                // is focused wherever it sits.
                groups.FocusedRowHandle = GridUser.Row(TestSession.Find<GridControl>(form, "gridControl19891"), "Name", "Eski Menü");
                // simpleButton6 deletes the focused group after one confirmation.
                Assert.Single(Dialogs.Answer(DialogResult.Yes, () => TestSession.Find<SimpleButton>(form, "simpleButton6").PerformClick()));
                // After navigating again, the stored group was the only row in the grid, so
                // deleting it leaves none.
                Assert.Equal(0, groups.RowCount);
                Assert.Empty(Save(form));
            }
            finally { form.Close(); }
            Assert.Empty(BelteTixMain.rClient.GetB2CHotelModuleGroup(0));
        }

        [Fact]
        public void A_group_and_an_item_deleted_before_they_are_saved_are_not_stored()
        {
            TestSession.Start();
            var form = Open();
            try
            {
                Navigate(form, "Menü Modülleri");
                var groups = View(form, "gridControl19891");
                NewRow(groups, ("Name", "Ana Menü"), ("RotationNumber", 1));
                NewRow(View(form, "gridControl3551"), ("Name", "Antalya"), ("PlaceCategoryId", 1));
                // The item is removed before any save, so nothing of it should reach the store.
                Assert.Single(Dialogs.Answer(DialogResult.Yes, () => TestSession.Find<SimpleButton>(form, "simpleButton3").PerformClick()));
                NewRow(groups, ("Name", "Yan Menü"), ("RotationNumber", 2));
                Assert.Single(Dialogs.Answer(DialogResult.Yes, () => TestSession.Find<SimpleButton>(form, "simpleButton6").PerformClick()));
                // Only the first group is left; the second was added and deleted without ever
                // being saved.
                Assert.Equal(1, groups.RowCount);
                Assert.Empty(Save(form));
            }
            finally { form.Close(); }
            var group = Assert.Single(BelteTixMain.rClient.GetB2CHotelModuleGroup(0));
            Assert.Equal("Ana Menü", group.Name);
            Assert.Empty(group.B2CHotelModuleGroupItem);
        }

        [Fact]
        public void A_recommendation_lists_its_own_groups_with_the_hotels_of_the_item_ticked()
        {
            TestSession.Start();
            foreach (var code in new[] { "DNZ", "GNS", "KRL" })
                BelteTixMain.rClient.UpdateHotel(new Hotel { HotelCode = code, HotelName = code });
            // The list is refreshed after the inserts so that Id below can find the stored RecIds.
            BelteTixMain.hotelList = BelteTixMain.rClient.GetHotellist();
            int Id(string code) => BelteTixMain.hotelList.Single(h => h.HotelCode == code).RecId;
            var item = new B2CHotelModuleGroupItem { Name = "Yaz", PlaceCategoryId = 10 };
            item.B2CModuleGroupHotel.Add(new B2CModuleGroupHotel { HotelId = Id("DNZ") });
            item.B2CModuleGroupHotel.Add(new B2CModuleGroupHotel { HotelId = Id("KRL") });
            BelteTixMain.rClient.UpdateB2CHotelModuleGroup(new B2CHotelModuleGroup { Name = "Önerilenler", Type = (int)B2Cmoduletype.B2CHotelRecommended, B2CHotelModuleGroupItem = new List<B2CHotelModuleGroupItem> { item } });
            // A group of the other type is stored as well; the recommended section must not list
            // it.
            BelteTixMain.rClient.UpdateB2CHotelModuleGroup(new B2CHotelModuleGroup { Name = "Menü", Type = (int)B2Cmoduletype.MenuModules, B2CHotelModuleGroupItem = new List<B2CHotelModuleGroupItem>() });
            var form = Open();
            try
            {
                Navigate(form, "Önerilen Oteller");
                var groups = View(form, "gridControl19891");
                Assert.Equal(1, groups.RowCount);
                Assert.Equal("Önerilenler", groups.GetRowCellValue(0, "Name"));
                // Focusing the group loads its item's hotels into gridControl5.
                groups.FocusedRowHandle = 0;
                var hotels = View(form, "gridControl5");
                // Every stored hotel is listed (three), not only the two linked to the item.
                Assert.Equal(3, hotels.RowCount);
                // Rows are ticked through the _select column; ordering the ids makes the check
                // independent of row order.
                var ticked = Enumerable.Range(0, hotels.RowCount).Where(h => (bool)hotels.GetRowCellValue(h, "_select")).Select(h => (int)hotels.GetRowCellValue(h, "HotelId"));
                Assert.Equal(new[] { Id("DNZ"), Id("KRL") }, ticked.OrderBy(i => i));
            }
            finally { form.Close(); }
        }

        [Fact]
        public void The_slider_item_shows_the_stored_slides_on_the_slider_tab()
        {
            TestSession.Start();
            BelteTixMain.rClient.UpdateB2CSliderModule(new B2CSliderModule { Name = "Yaz", PhotoPath = "yaz.jpg", RotationNumber = 1 });
            BelteTixMain.rClient.UpdateB2CSliderModule(new B2CSliderModule { Name = "Kış", PhotoPath = "kis.jpg", RotationNumber = 2 });
            var form = Open();
            try
            {
                Navigate(form, "Slider");
                // Choosing the Slider link switches the tab control to its second page (index 1).
                Assert.Equal(1, TestSession.Find<XtraTabControl>(form, "xtraTabControl1").SelectedTabPageIndex);
                var slides = View(form, "gridControl2");
                // Names are sorted before comparing because the grid's row order is not what is
                // under test.
                Assert.Equal(new[] { "Kış", "Yaz" }, Enumerable.Range(0, slides.RowCount).Select(h => (string)slides.GetRowCellValue(h, "Name")).OrderBy(n => n));
            }
            finally { form.Close(); }
        }

        [Fact]
        public void The_tab_control_takes_a_share_of_the_height_the_layout_has_to_spare()
        {
            TestSession.Start();
            var form = Open();
            try
            {
                var layout = TestSession.Find<DevExpress.XtraLayout.LayoutControl>(form, "layoutControl1x9xxx2");
                var tabs = TestSession.Find<XtraTabControl>(form, "xtraTabControl1");
                // The tab control must reach within 8 px of the bottom of the layout's client
                // area, taking the spare height.
                Assert.InRange(tabs.Bottom, layout.ClientSize.Height - 8, layout.ClientSize.Height);
                Assert.True(tabs.Height > 300, tabs.Height + " px");
                // The save button keeps a default SimpleButton's height instead of being
                // stretched.
                Assert.Equal(new SimpleButton().Height, TestSession.Find<SimpleButton>(form, "simpleButton2").Height);
            }
            finally { form.Close(); }
        }
    }
}
