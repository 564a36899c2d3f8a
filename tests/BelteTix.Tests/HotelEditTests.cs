/*
 * Drives the hotel card through its named controls, saves it with barButtonItem1, and reads the
 * stored hotel back through BelteTixMain.rClient to check each field and child collection. Tests
 * seed reference rows through the service client and write the refreshed lists into BelteTixMain's
 * static fields before the card opens. A save that goes through is recognised by Pump waiting
 * until the card has disposed itself, and a refused one by the messages that Click returns. Change
 * cases reopen the same RecId with islemTipi.Duzeltme, either directly through Open or from the
 * list's edit item.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using Xunit;
using static BelteTix.Tests.ContractsData;

namespace BelteTix.Tests
{
    /// <summary>The hotel card (HotelEdit) as the hotel list opens it: a new hotel typed in, its room type picked by name (the room named after it), and saved,
    /// then opened again from the list, changed and saved, with its child ages, companies, region and authorised operators; the rules its save and
    /// its room grid check.</summary>
    public class HotelEditTests
    {
        /// <summary>
        /// Builds a hotel card outside any list and shows it in the given mode; the tests pass a
        /// recId only with islemTipi.Duzeltme, to load a stored hotel.
        /// </summary>
        static HotelEdit Open(islemTipi action, int recId = 0)
        {
            // ProductType goes in the initializer, so it is already set when Show runs.
            var card = new HotelEdit { ProductType = ProductType.Hotel };
            card.Show(action, recId);
            return card;
        }

        /// <summary>The card the hotel list's New opens, as Tanımlar → Otel → Yeni does.</summary>
        static HotelEdit New(HotelList list)
        {
            list.newItem.PerformClick();
            // Last picks the card opened most recently, so a card left open by an earlier step is
            // not taken.
            return Application.OpenForms.OfType<HotelEdit>().Last();
        }

        /// <summary>A row added in the room type cell of the card's room grid, its room type picked by the name the grid shows.</summary>
        static DevExpress.XtraGrid.Views.Grid.GridView PickRoom(HotelEdit card, string room)
        {
            // The room grid's page is shown first and the room type column is focused, so the new
            // row is edited in that cell.
            var rooms = Field<DevExpress.XtraGrid.Views.Grid.GridView>(card, "gridView4");
            GridUser.ShowPage(rooms.GridControl);
            rooms.FocusedColumn = rooms.Columns.ColumnByName("colRoomTypeId");
            rooms.AddNewRow();
            // The room is picked by the text the lookup shows, the room type's Remark, not by its
            // id.
            GridUser.Pick(rooms, "colRoomTypeId", room);
            // Commits the new row to the grid's data before it is read back or saved.
            rooms.UpdateCurrentRow();
            return rooms;
        }

        /// <summary>Sunset Beach (SUN, in the country, region and category of StoreCodes) made on the hotel list's New card in the
        /// session started, its double room (DBL) picked on the card, which names it "Double" after its room type; the AI board and the USD currency stored. For
        /// ReservationDetailEditTests.SunsetContracts, which prices the room.</summary>
        internal static Sunset SunsetOnItsCard()
        {
            // Creates the current user's Software\BelteTix key; CreateSubKey opens it instead when
            // it already exists.
            Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\BelteTix");
            BelteTixMain.Confirmation = new List<ContractRemarkId> { new ContractRemarkId { RecId = 1, Remark = "Evet" } };
            ReservationListTests.CodeCaptions("Hotels");
            TestSession.Grant("Hotels");
            // StoreCodes supplies the country, category and region that Type enters, and Sunset
            // takes its Category from them.
            var codes = StoreCodes();
            BelteTixMain.rClient.UpdateRoomType(new RoomType { Code = "DBL", Remark = "Double" });
            // RoomTypeList is reloaded from the service so that it holds the DBL row with its
            // stored RecId, which PickRoom then finds by the name Double.
            BelteTixMain.RoomTypeList = BelteTixMain.rClient.GetRoomTypelist();
            var s = new Sunset { Category = codes.category, Board = new Board { Code = "AI", Remark = "All inclusive" }, Usd = new Currency { CurencyCode = "USD", CurrencyName = "Dolar" } };
            // The board and currency ids are copied back from the service's answers, so the
            // returned Sunset carries stored RecIds.
            s.Board.RecId = BelteTixMain.rClient.UpdateBoard(s.Board).RecId;
            s.Usd.RecId = BelteTixMain.rClient.UpdateCurrency(s.Usd).RecId;
            BelteTixMain.BoardList = BelteTixMain.rClient.GetBoardlist();
            BelteTixMain.currencyList = BelteTixMain.rClient.GetCurrencylist();
            // The list is disposed when the block ends, after the card has closed.
            using (var list = new HotelList { Product = ProductType.HotelProduct })
            {
                list.Show();
                var card = New(list);
                Type(card, "SUN", "Sunset Beach", codes.country.RecId, codes.category.RecId, codes.region.RecId);
                PickRoom(card, "Double");
                Click(card, "barButtonItem1");
                // Pump waits until the card has disposed itself, and the assert fails if it never
                // does, which is how a refused save shows up here.
                Assert.True(Pump(() => card.IsDisposed));
            }
            // Single throws unless the static hotel list holds exactly one hotel after the save.
            s.Hotel = BelteTixMain.hotelList.Single();
            s.Room = BelteTixMain.rClient.GetHotelRoomTypelist(s.Hotel.RecId).Single();
            return s;
        }

        /// <summary>
        /// Fills the card's first fields in a fixed order: code, name, country, lookUpEdit7 with 1,
        /// category and region. A null country is entered as it is, which the refusal test uses to
        /// leave the country empty.
        /// </summary>
        static void Type(HotelEdit card, string code, string name, int? country, int? category, int? region)
        {
            Enter(card, "textEdit1", code);
            Enter(card, "textEdit2", name);
            Enter(card, "countrySpinEdit", country);
            Enter(card, "lookUpEdit7", 1);
            Enter(card, "lookUpEdit1", category);
            Enter(card, "lookUpEdit3", region);
        }

        [Fact]
        public void A_new_hotel_is_saved_and_a_change_to_it_is_stored()
        {
            ContractsData.Start();
            var codes = StoreCodes();
            // Grant returns the authority value that the saved hotel is expected to carry as its
            // Authority.
            int authority = TestSession.Grant("Hotels");

            var room = new RoomType { Code = "DBL", Remark = "Double Room" };
            room.RecId = BelteTixMain.rClient.UpdateRoomType(room).RecId;
            // RoomTypeList is set to this room alone, with its stored RecId, so PickRoom can find
            // it by the name Double Room.
            BelteTixMain.RoomTypeList = new List<RoomType> { room };

            // The group is stored under FormName Otel, and its id is entered in lookUpEdit5; the
            // saved FormGroupId must equal it.
            int group = (int)BelteTixMain.rClient.UpdateFormGroup(new FormGroup { FormName = "Otel", GroupCode = "SHL", GroupName = "Sahil" }).RecId;
            foreach (var code in new[] { "GEL", "DON" })
                BelteTixMain.rClient.UpdateRoutePlanning(new RoutePlanning { Code = code, Remark = code });
            // Whatever order the reloaded list has, its first entry is entered in
            // searchLookUpEdit3 and its second in searchLookUpEdit4, and the check below expects
            // them as ArrRouteId and DepRouteId in that order.
            BelteTixMain.RoutePlanningList = BelteTixMain.rClient.GetRoutePlanningList();
            var kemer = ReportData.Region("KMR", "Kemer");

            var list = new HotelList { Product = ProductType.HotelProduct };
            list.Show();
            var card = New(list);
            Type(card, "DNZ", "Deniz Otel", codes.country.RecId, codes.category.RecId, codes.region.RecId);
            // Type has already entered codes.region in lookUpEdit3. Picking KMR by its shown code
            // replaces it, and the save is expected to store kemer's RecId as TransferRegion.
            GridUser.Pick(Field<LookUpEdit>(card, "lookUpEdit3"), "KMR");
            Enter(card, "lookUpEdit2", 6);
            Enter(card, "textEdit3", "0242 512 00 00");
            Enter(card, "textEdit4", "rez@deniz.com");
            Enter(card, "lookUpEdit5", group);
            Enter(card, "searchLookUpEdit3", BelteTixMain.RoutePlanningList[0].RecId);
            Enter(card, "searchLookUpEdit4", BelteTixMain.RoutePlanningList[1].RecId);
            // After the pick, row 0 shows the room type's Remark in both the Oda Tipi column and
            // Remark4.
            Assert.Equal(new[] { "Double Room", "Double Room" }, GridUser.Shown(PickRoom(card, "Double Room"), 0, "Oda Tipi", "Remark4"));
            Click(card, "barButtonItem1");
            Assert.True(Pump(() => card.IsDisposed));

            // Single also asserts that the save added exactly one hotel.
            var hotel = BelteTixMain.rClient.GetHotellist().Single();
            Assert.Equal("DNZ", hotel.HotelCode);
            Assert.Equal("Deniz Otel", hotel.HotelName);
            Assert.Equal(codes.country.RecId, hotel.CountryId);
            Assert.Equal(codes.category.RecId, hotel.HotelCategoryId);
            Assert.Equal(kemer.RecId, hotel.TransferRegion);
            Assert.Equal(authority, hotel.Authority);
            // A hotel made from a list with ProductType.HotelProduct is expected to be stored with
            // IsProduct 0.
            Assert.Equal((byte?)0, hotel.IsProduct);
            Assert.Equal(("0242 512 00 00", "rez@deniz.com", 6, group), (hotel.Phone1, hotel.Emal, hotel.OperatorConfirme.Value, hotel.FormGroupId.Value));
            Assert.Equal(BelteTixMain.RoutePlanningList.Select(r => r.RecId), new[] { hotel.ArrRouteId, hotel.DepRouteId });
            // The room row is read through its own call, by the hotel's RecId.
            var stored = BelteTixMain.rClient.GetHotelRoomTypelist(hotel.RecId).Single();
            Assert.Equal(room.RecId, stored.RoomTypeId);

            // listed on the hotel list, and opened again from there with its room shown by name
            Assert.Equal("DNZ", ((Hotel)list.gridView1.GetRow(0)).HotelCode);
            // The new hotel is the list's only row, so the edit item opens it, and Last again
            // takes the card this opens.
            list.editItem.PerformClick();
            card = Application.OpenForms.OfType<HotelEdit>().Last();
            Assert.Equal("Deniz Otel", Field<TextEdit>(card, "textEdit2").EditValue);
            Assert.Equal("KMR", Field<LookUpEdit>(card, "lookUpEdit3").Text);
            // On reopening, the stored RoomTypeId is shown by its Remark rather than by its id.
            Assert.Equal(new[] { "Double Room" }, GridUser.Shown(Field<DevExpress.XtraGrid.Views.Grid.GridView>(card, "gridView4"), 0, "Oda Tipi"));
            Enter(card, "textEdit2", "Deniz Otel & Spa");
            Click(card, "barButtonItem1");
            Assert.True(Pump(() => card.IsDisposed));
            // The hotel is read back by the same RecId, so the change was written to the hotel
            // that the first save made.
            Assert.Equal("Deniz Otel & Spa", BelteTixMain.rClient.GetHotel(hotel.RecId).HotelName);
            list.Dispose();
        }

        [Fact]
        public void A_hotel_without_a_country_or_with_a_slash_in_its_code_is_not_saved()
        {
            ContractsData.Start();
            var codes = StoreCodes();
            TestSession.Grant("Hotels");

            // The card stays open after a refused save, so using disposes it at the end.
            using (var card = Open(islemTipi.Yeni))
            {
                // Country is null here, so the first save is refused and nothing is stored.
                Type(card, "DNZ", "Deniz Otel", null, codes.category.RecId, codes.region.RecId);
                var shown = Click(card, "barButtonItem1");
                Assert.Contains("Ülke seçilmemiş", shown);

                // Type runs again over the same card: the country is now set, but the code holds a
                // slash, which brings the second message.
                Type(card, "DNZ/1", "Deniz Otel", codes.country.RecId, codes.category.RecId, codes.region.RecId);
                shown = Click(card, "barButtonItem1");
                Assert.Contains("Kod ya da ad bölümünde geçersiz karakter", shown);
                // Neither save stored a hotel.
                Assert.Empty(BelteTixMain.rClient.GetHotellist());
            }
        }

        [Fact]
        public void A_room_type_entered_twice_on_the_card_is_taken_back()
        {
            ContractsData.Start();
            TestSession.Grant("Hotels");
            var room = new RoomType { Code = "DBL", Remark = "Double" };
            room.RecId = BelteTixMain.rClient.UpdateRoomType(room).RecId;
            BelteTixMain.RoomTypeList = new List<RoomType> { room };

            using (var card = Open(islemTipi.Yeni))
            {
                // The room tab is selected before the grid is edited, as a user would reach it.
                Field<DevExpress.XtraTab.XtraTabControl>(card, "tabContainerHotel").SelectedTabPage = Field<DevExpress.XtraTab.XtraTabPage>(card, "tabRoom");
                var rooms = Field<DevExpress.XtraGrid.Views.Grid.GridView>(card, "gridView4");
                // Dialogs.Answer answers OK to each message box raised inside the action and
                // returns the texts shown.
                var shown = Dialogs.Answer(DialogResult.OK, () =>
                {
                    // Two rows get the same RoomTypeId, so the second commit brings the duplicate
                    // message.
                    foreach (var _ in new[] { 1, 2 })
                    {
                        rooms.AddNewRow();
                        rooms.SetRowCellValue(rooms.FocusedRowHandle, "RoomTypeId", room.RecId);
                        rooms.UpdateCurrentRow();
                    }
                });
                // Exactly one message appears, its text ending in a CRLF, so the first row raised
                // none.
                Assert.Equal(new[] { "Aynı Oda Tipi Mevcut...\r\n" }, shown);
                // The card's own otel object keeps a single room type row after the duplicate is
                // taken back.
                Assert.Single(Field<Hotel>(card, "otel").HotelRoomTypes);
            }
        }

        [Fact]
        public void A_feature_ticked_on_the_card_is_stored_and_ticked_again_when_the_card_is_opened()
        {
            ContractsData.Start();
            var codes = StoreCodes();
            TestSession.Grant("Hotels");
            // Two features are stored but only SPA is ticked below, so POOL shows whether an
            // unticked row stays out.
            foreach (var code in new[] { "POOL", "SPA" })
                BelteTixMain.rClient.UpdateFeature(new Feature { Code = code, Remark = code });

            var card = Open(islemTipi.Yeni);
            Type(card, "DNZ", "Deniz Otel", codes.country.RecId, codes.category.RecId, codes.region.RecId);
            var features = FeatureTab(card);
            GridUser.Tick(features, GridUser.Row(features, "Code", "SPA"), "Check");
            Click(card, "barButtonItem1");
            Assert.True(Pump(() => card.IsDisposed));

            // The detail collections are read through GetHotel by RecId; the list is used only to
            // find that RecId.
            var hotel = BelteTixMain.rClient.GetHotel(BelteTixMain.rClient.GetHotellist().Single().RecId);
            // The single stored feature's FeatureId is mapped back to its code through the feature
            // list.
            Assert.Equal("SPA", BelteTixMain.rClient.GetFeatureList().Single(f => f.RecId == hotel.HotelFeatures.Single().FeatureId).Code);
            using (card = Open(islemTipi.Duzeltme, hotel.RecId))
            {
                features = FeatureTab(card);
                // Reopened in Duzeltme mode, the feature grid ticks SPA again and leaves POOL
                // unticked.
                Assert.Equal(true, ((DevExpress.XtraGrid.Views.Base.ColumnView)features.MainView).GetRowCellValue(GridUser.Row(features, "Code", "SPA"), "Check"));
                Assert.Equal(false, ((DevExpress.XtraGrid.Views.Base.ColumnView)features.MainView).GetRowCellValue(GridUser.Row(features, "Code", "POOL"), "Check"));
            }
        }

        [Fact]
        public void A_hotels_child_ages_companies_and_region_are_stored_and_changed()
        {
            ContractsData.Start();
            var codes = StoreCodes();
            TestSession.Grant("Hotels");
            var sub = new SubRegion { Code = "ALN", Remark = "Alanya" };
            // The sub-region is linked through the region, which is stored again with its
            // SubRegionId. No card input sets a sub-region, so the hotel's SubRegionId is expected
            // to follow from its region.
            sub.RecId = (int)BelteTixMain.rClient.UpdateSubRegion(sub).RecId;
            codes.region.SubRegionId = sub.RecId;
            BelteTixMain.rClient.UpdateRegion(codes.region);
            BelteTixMain.companyList = new[] { "BLT", "ANT" }.Select(c => new Company { CompanyCode = c, Name = c }).ToList();
            // Each company's RecId is written back from the service, because the stored
            // HotelCompanies are compared with these ids.
            BelteTixMain.companyList.ForEach(c => c.RecId = (int)BelteTixMain.rClient.UpdateCompany(c).RecId);

            var card = Open(islemTipi.Yeni);
            Type(card, "DNZ", "Deniz Otel", codes.country.RecId, codes.category.RecId, codes.region.RecId);
            var ages = Field<DevExpress.XtraGrid.Views.Grid.GridView>(card, "gridView5");
            ages.AddNewRow();
            ages.SetRowCellValue(ages.FocusedRowHandle, "MinAge", 2);
            ages.SetRowCellValue(ages.FocusedRowHandle, "MaxAge", 12);
            // One child age band, 2 to 12, is committed before the save.
            ages.UpdateCurrentRow();
            var companies = Field<DevExpress.XtraGrid.GridControl>(card, "gridControl3");
            // Only ANT is ticked, yet the check below expects both companies to be stored after
            // the first save.
            GridUser.Tick(companies, GridUser.Row(companies, "Code", "ANT"), "Check");
            Click(card, "barButtonItem1");
            Assert.True(Pump(() => card.IsDisposed));

            var hotel = BelteTixMain.rClient.GetHotellist().Single();
            Assert.Equal((codes.region.RecId, sub.RecId), (hotel.RegionId, hotel.SubRegionId));
            Assert.Equal(sub.RecId, hotel.Region1.SubRegionId);
            hotel = BelteTixMain.rClient.GetHotel(hotel.RecId);
            Assert.Equal((2, 12), (hotel.HotelChildAges.Single().MinAge, hotel.HotelChildAges.Single().MaxAge));
            Assert.Equal(BelteTixMain.companyList.Select(c => (int?)c.RecId).OrderBy(i => i), hotel.HotelCompanies.Select(c => c.CompanyId).OrderBy(i => i));

            card = Open(islemTipi.Duzeltme, hotel.RecId);
            ages = Field<DevExpress.XtraGrid.Views.Grid.GridView>(card, "gridView5");
            // Row 0 is focused first so that UpdateCurrentRow commits the MaxAge change on it: 12
            // becomes 11.
            ages.FocusedRowHandle = 0;
            ages.SetRowCellValue(0, "MaxAge", 11);
            ages.UpdateCurrentRow();
            companies = Field<DevExpress.XtraGrid.GridControl>(card, "gridControl3");
            // Unticking BLT leaves ANT, companyList[1], as the only stored company.
            GridUser.Tick(companies, GridUser.Row(companies, "Code", "BLT"), "Check", false);
            Click(card, "barButtonItem1");
            Assert.True(Pump(() => card.IsDisposed));

            hotel = BelteTixMain.rClient.GetHotel(hotel.RecId);
            Assert.Equal(11, hotel.HotelChildAges.Single().MaxAge);
            Assert.Equal(BelteTixMain.companyList[1].RecId, hotel.HotelCompanies.Single().CompanyId);
        }

        [Fact]
        public void The_operators_ticked_on_the_card_are_stored_as_the_hotels_authorised_operators()
        {
            ContractsData.Start();
            var codes = StoreCodes();
            TestSession.Grant("Hotels");
            BelteTixMain.operatorList = new[] { "TUI", "ITS" }.Select(c => new Operator { OperatorCode = c, OperatorName = c }).ToList();
            // Each operator's RecId comes back from the service, so the stored OperatorId can be
            // compared with it.
            BelteTixMain.operatorList.ForEach(o => o.RecId = BelteTixMain.rClient.UpdateOperator(o).RecId);

            var card = Open(islemTipi.Yeni);
            Type(card, "DNZ", "Deniz Otel", codes.country.RecId, codes.category.RecId, codes.region.RecId);
            var operators = Field<DevExpress.XtraGrid.GridControl>(card, "gridControl8");
            // Only the second operator is ticked, and the stored list is expected to hold it
            // alone.
            GridUser.Tick(operators, GridUser.Row(operators, "Code", "ITS"), "Check");
            Click(card, "barButtonItem1");
            Assert.True(Pump(() => card.IsDisposed));
            var hotel = BelteTixMain.rClient.GetHotel(BelteTixMain.rClient.GetHotellist().Single().RecId);
            Assert.Equal(BelteTixMain.operatorList[1].RecId, hotel.HotelAuthorizedOperatorLists.Single().OperatorId);

            card = Open(islemTipi.Duzeltme, hotel.RecId);
            operators = Field<DevExpress.XtraGrid.GridControl>(card, "gridControl8");
            // The second operator is unticked and the first is ticked, so after the change only
            // operatorList[0] is stored.
            GridUser.Tick(operators, GridUser.Row(operators, "Code", "ITS"), "Check", false);
            GridUser.Tick(operators, GridUser.Row(operators, "Code", "TUI"), "Check");
            Click(card, "barButtonItem1");
            Assert.True(Pump(() => card.IsDisposed));
            hotel = BelteTixMain.rClient.GetHotel(hotel.RecId);
            Assert.Equal(BelteTixMain.operatorList[0].RecId, hotel.HotelAuthorizedOperatorLists.Single().OperatorId);
        }

        [Fact]
        public void A_connection_ticked_on_the_card_is_stored_and_a_second_one_of_its_operator_is_refused()
        {
            ContractsData.Start();
            var codes = StoreCodes();
            TestSession.Grant("Hotels");
            // Both configs share OperatorId 7, and that shared operator is what makes the second
            // tick below refused.
            var user = new IntegrationUser { Name = "TUI", IntegrationServiceConfigs = new[] { "Live", "Test" }
                .Select(d => new IntegrationServiceConfig { OperatorId = 7, Description = d, Name = d, State = State.Added }).ToList() };
            user.RecId = (int)BelteTixMain.rClient.UpdateIntegrationUser(user).RecId;
            // The integration users are reloaded so the configs carry their stored RecIds, which
            // the final check compares.
            BelteTixMain.IntegrationUsers = BelteTixMain.rClient.GetIntegrationUsers();

            var card = Open(islemTipi.Yeni);
            Type(card, "DNZ", "Deniz Otel", codes.country.RecId, codes.category.RecId, codes.region.RecId);
            var connections = Field<DevExpress.XtraGrid.GridControl>(card, "gridControl4");
            GridUser.Tick(connections, GridUser.Row(connections, "Name", "Live"), "Check");
            // Ticking Test, a second config of operator 7, raises one message and leaves its box
            // unticked, while Live stays ticked.
            var shown = Dialogs.Answer(DialogResult.OK, () => GridUser.Tick(connections, GridUser.Row(connections, "Name", "Test"), "Check"));
            Assert.Equal(new[] { "Bu operator için bağlantı bilgisi secilmiş" }, shown);
            Assert.Equal(false, ((DevExpress.XtraGrid.Views.Base.ColumnView)connections.MainView).GetRowCellValue(GridUser.Row(connections, "Name", "Test"), "Check"));
            Click(card, "barButtonItem1");
            Assert.True(Pump(() => card.IsDisposed));

            var hotel = BelteTixMain.rClient.GetHotel(BelteTixMain.rClient.GetHotellist().Single().RecId);
            var live = BelteTixMain.IntegrationUsers.Single().IntegrationServiceConfigs.Single(c => c.Name == "Live");
            // Only Live's RecId is stored as the hotel's operator service.
            Assert.Equal(live.RecId, hotel.HotelOperatorServices.Single().ServiceId);
        }

        [Fact]
        public void A_products_daily_plan_and_the_tour_picked_when_it_is_opened_again_are_stored()
        {
            ContractsData.Start();
            var codes = StoreCodes();
            TestSession.Grant("Hotels");
            var stay = ReportData.Hotel("Deniz Otel");
            var tour = TourData.Tour();

            // A card made with ProductType.Product edits a product, and its daily plan grid is
            // gridView11.
            var card = new HotelEdit { ProductType = ProductType.Product };
            card.Show(islemTipi.Yeni, 0);
            Type(card, "PKT", "Paket", codes.country.RecId, codes.category.RecId, codes.region.RecId);
            var plan = Field<DevExpress.XtraGrid.Views.Grid.GridView>(card, "gridView11");
            plan.AddNewRow();
            plan.SetRowCellValue(plan.FocusedRowHandle, "OperationType", 1);
            plan.SetRowCellValue(plan.FocusedRowHandle, "HotelId", stay.RecId);
            plan.SetRowCellValue(plan.FocusedRowHandle, "StayDay", 2);
            // One plan row, with operation type 1, the stay hotel and 2 days, is committed before
            // saving.
            plan.UpdateCurrentRow();
            Click(card, "barButtonItem1");
            Assert.True(Pump(() => card.IsDisposed));

            var product = BelteTixMain.rClient.GetHotellist().Single(h => h.HotelCode == "PKT");
            // Assert.Single also returns the row, whose ProductId must be the product's RecId.
            var stored = Assert.Single(BelteTixMain.rClient.GetHotel(product.RecId).ProductDailyPlans);
            Assert.Equal((product.RecId, stay.RecId, 2, 1), (stored.ProductId, stored.HotelId.Value, stored.StayDay.Value, stored.OperationType.Value));
            card = new HotelEdit { ProductType = ProductType.Product };
            card.Show(islemTipi.Duzeltme, product.RecId);
            // The stored plan comes back on reopening, with row 0 showing 2 stay days.
            Assert.Equal(2, Field<DevExpress.XtraGrid.Views.Grid.GridView>(card, "gridView11").GetRowCellValue(0, "StayDay"));
            // The tour lookup is on the tour price tab, which is selected first, as a user reaches
            // it.
            Field<DevExpress.XtraTab.XtraTabControl>(card, "tabContainerHotel").SelectedTabPage = Field<DevExpress.XtraTab.XtraTabPage>(card, "tabTourPrice");
            Enter(card, "searchLookUpEdit6", tour.RecId);
            Click(card, "barButtonItem1");
            Assert.True(Pump(() => card.IsDisposed));
            Assert.Equal(tour.RecId, BelteTixMain.rClient.GetHotel(product.RecId).TourId);
        }

        [Fact]
        public void A_tour_price_typed_on_a_products_card_is_stored_for_the_product_and_its_tour()
        {
            ContractsData.Start();
            TestSession.Grant("Hotels");
            // The working period is set to 2031, and its end is expected to become the stored
            // price's EndDate.
            var parameter = BelteTixMain.RenlatorParamater;
            (parameter.WorkingPeriodBegin, parameter.WorkingPeriodEnd) = (new System.DateTime(2031, 1, 1), new System.DateTime(2031, 12, 31));
            var tour = new Tour { TourCode = "PAM", TourName = "Pamukkale", Currency = 2, TourDates = new List<TourDate>(), TourPackets = new List<TourPacket>(), State = State.Added };
            tour.RecId = BelteTixMain.rClient.UpdateTour(tour).RecId;
            BelteTixMain.tourList = new List<Tour> { tour };
            // The product is stored directly through the service, with IsProduct from
            // ProductType.Product and linked to the tour, so the card opens it in Duzeltme mode.
            var product = new Hotel { HotelCode = "PKT", HotelName = "Paket", TourId = tour.RecId, IsProduct = (byte)ProductType.Product };
            product.RecId = BelteTixMain.rClient.UpdateHotel(product).RecId;

            using (var card = new HotelEdit { ProductType = ProductType.Product })
            {
                card.Show(islemTipi.Duzeltme, product.RecId);
                Field<DevExpress.XtraTab.XtraTabControl>(card, "tabContainerHotel").SelectedTabPage = Field<DevExpress.XtraTab.XtraTabPage>(card, "tabTourPrice");
                var prices = Field<DevExpress.XtraGrid.Views.BandedGrid.BandedGridView>(card, "bandedGridView1");
                var shown = Dialogs.Answer(DialogResult.OK, () =>
                {
                    // Focus goes to the grid's new item row before a row is added.
                    prices.FocusedRowHandle = DevExpress.XtraGrid.GridControl.NewItemRowHandle;
                    prices.AddNewRow();
                    prices.SetRowCellValue(prices.FocusedRowHandle, "AdultPrice", 45d);
                    prices.UpdateCurrentRow();
                    // Focus leaves the new row, and Pump waits for the splash to close, so the
                    // check below runs once it has gone.
                    prices.FocusedRowHandle = 0;
                    Pump(() => !BelteTixMain.Splash.IsSplashFormVisible);
                });
                // No message box was shown during the edit.
                Assert.Empty(shown);
            }

            var stored = Assert.Single(BelteTixMain.rClient.GetTourPricelistByProduct(product.RecId, tour.RecId));
            // The row set only AdultPrice, yet the stored price carries 2, the tour's Currency,
            // and the working period's end as its EndDate.
            Assert.Equal((45d, 2, new System.DateTime(2031, 12, 31)), (stored.AdultPrice, stored.Currency, stored.EndDate));
        }

        [Fact]
        public void A_tour_price_left_again_before_its_save_answers_is_changed_afterwards_not_stored_twice()
        {
            ContractsData.Start();
            TestSession.Grant("Hotels");
            var parameter = BelteTixMain.RenlatorParamater;
            (parameter.WorkingPeriodBegin, parameter.WorkingPeriodEnd) = (new System.DateTime(2031, 1, 1), new System.DateTime(2031, 12, 31));
            var tour = new Tour { TourCode = "PAM", TourName = "Pamukkale", Currency = 2, TourDates = new List<TourDate>(), TourPackets = new List<TourPacket>(), State = State.Added };
            tour.RecId = BelteTixMain.rClient.UpdateTour(tour).RecId;
            BelteTixMain.tourList = new List<Tour> { tour };
            var product = new Hotel { HotelCode = "PKT", HotelName = "Paket", TourId = tour.RecId, IsProduct = (byte)ProductType.Product };
            product.RecId = BelteTixMain.rClient.UpdateHotel(product).RecId;

            using (var card = new HotelEdit { ProductType = ProductType.Product })
            {
                card.Show(islemTipi.Duzeltme, product.RecId);
                Field<DevExpress.XtraTab.XtraTabControl>(card, "tabContainerHotel").SelectedTabPage = Field<DevExpress.XtraTab.XtraTabPage>(card, "tabTourPrice");
                var prices = Field<DevExpress.XtraGrid.Views.BandedGrid.BandedGridView>(card, "bandedGridView1");
                var shown = Dialogs.Answer(DialogResult.OK, () =>
                {
                    // a price in the tour's currency, then one in another currency
                    foreach (var (price, currency) in new[] { (40d, 2), (45d, 1) })
                    {
                        // Each row is added only once the splash from the previous row has closed.
                        Pump(() => !BelteTixMain.Splash.IsSplashFormVisible);
                        prices.FocusedRowHandle = DevExpress.XtraGrid.GridControl.NewItemRowHandle;
                        prices.AddNewRow();
                        prices.SetRowCellValue(prices.FocusedRowHandle, "AdultPrice", price);
                        prices.SetRowCellValue(prices.FocusedRowHandle, "Currency", currency);
                        prices.UpdateCurrentRow();
                        prices.FocusedRowHandle = 0;
                    }
                    // the user goes back to the second price before the service has answered its save
                    prices.FocusedRowHandle = 1;
                    Pump(() => !BelteTixMain.Splash.IsSplashFormVisible);
                    // After the wait, the second row's price changes from 45 to 50 on the same row
                    // handle.
                    prices.SetRowCellValue(1, "AdultPrice", 50d);
                    prices.UpdateCurrentRow();
                    prices.FocusedRowHandle = 0;
                    Pump(() => !BelteTixMain.Splash.IsSplashFormVisible);
                });
                Assert.Empty(shown);
            }

            // Two prices are stored, 40 and 50: the change replaced the 45 row instead of storing
            // a third price.
            Assert.Equal(new[] { 40d, 50d }, BelteTixMain.rClient.GetTourPricelistByProduct(product.RecId, tour.RecId).Select(p => p.AdultPrice).OrderBy(p => p));
        }

        /// <summary>Opens the card's feature tab, as the user does; its grid of features.</summary>
        static DevExpress.XtraGrid.GridControl FeatureTab(HotelEdit card)
        {
            Field<DevExpress.XtraTab.XtraTabControl>(card, "tabContainerHotel").SelectedTabPage = Field<DevExpress.XtraTab.XtraTabPage>(card, "tabHotelFeature");
            return Field<DevExpress.XtraGrid.GridControl>(card, "gridControl9");
        }
    }
}
