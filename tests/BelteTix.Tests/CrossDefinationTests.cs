/*
 * Tests the cross definition screen, which maps an operator's hotel, board and room codes to our
 * records. Each test first calls Store, which resets the session through ContractsData.Start,
 * stores one fixed set of codes through the Web API client and replaces BelteTixMain's region and
 * hotel lists. WithScreen opens the screen with a ResCrossMain, runs the test's work on it and
 * closes it. List picks the operator, and optionally a main region, then presses the list button;
 * Rows reads a grid back as records, which the tests compare with what was stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using static BelteTix.Tests.ContractsData;

namespace BelteTix.Tests
{
    /// <summary>Cross definitions (CrossDefination), opened as the reservation import list opens it: an
    /// operator's codes for our hotels, boards and rooms are listed for the chosen operator (and main region),
    /// a room code already mapped for the hotel and sales period is refused, and a new mapping is stamped
    /// with the operator and the working period.</summary>
    public class CrossDefinationTests
    {
        /// <summary>
        /// What Store hands the tests: the operator, the two hotels in region order (ANT first,
        /// then MUG), and the ANT main region.
        /// </summary>
        class Codes
        {
            public Operator Operator;
            public List<Hotel> Hotels;
            public MainRegion MainRegion;
        }

        /// <summary>Two hotels in two main regions; the operator's codes: each hotel, a board of the first,
        /// two rooms (double, single) of the first for one sales period.</summary>
        static Codes Store()
        {
            // Runs before anything is stored, so each test's records start from a new session.
            ContractsData.Start();
            var op = ReportData.Operator("Tui");
            var mains = new[] { "ANT", "MUG" }.Select(c => new MainRegion { Code = c, Remark = c }).ToList();
            mains.ForEach(m => m.RecId = BelteTixMain.rClient.UpdateMainRegion(m).RecId);
            // Region codes are the main code plus "1", so the hotel codes become "HANT1" and
            // "HMUG1", and their operator codes "X-HANT1" and "X-HMUG1", as asserted later.
            var regions = mains.Select(m => new Region { Code = m.Code + "1", RegionName = m.Code, MainRegionId = m.RecId }).ToList();
            regions.ForEach(r => r.RecId = BelteTixMain.rClient.UpdateRegion(r).RecId);
            var hotels = regions.Select(r => new Hotel { HotelCode = "H" + r.Code, HotelName = "Hotel " + r.Code, Region = r.RecId, RegionId = r.RecId }).ToList();
            hotels.ForEach(h => h.RecId = BelteTixMain.rClient.UpdateHotel(h).RecId);
            // The screen's lookups read these lists, so they are set to exactly the stored
            // records.
            BelteTixMain.MainregionList = mains;
            BelteTixMain.regionList = regions;
            BelteTixMain.hotelList = hotels;
            // Both rooms belong to the first hotel, and each Remark becomes its operator code,
            // giving "X-DBL" and "X-SGL".
            var rooms = new[] { "DBL", "SGL" }.Select(c => new HotelRoomType { HotelId = hotels[0].RecId, Remark = c }).ToList();
            rooms.ForEach(r => r.RecId = BelteTixMain.rClient.UpdateHotelRoomType(r).RecId);

            // Both room mappings share this one sales period, so giving the single room the
            // double's code makes a duplicate within the same hotel and period.
            var begin = new DateTime(2030, 1, 1);
            var end = new DateTime(2030, 12, 31);
            // A single CrossDef for the operator carries the hotel, board and room lists in one
            // call.
            BelteTixMain.rClient.UpdateCrossDefList(new CrossDef
            {
                OperatorRecId = op.RecId,
                CrossHotelOperatorList = hotels.Select(h => new CrossHotelOperator { HotelRecId = h.RecId, OperatorHotelCode = "X-" + h.HotelCode, BeginDate = begin, EndDate = end }).ToList(),
                CrossBoardList = new List<CrossBoard> { new CrossBoard { HotelRecId = hotels[0].RecId, OperatorBoardCode = "AI" } },
                CrossRoomTypeList = rooms.Select(r => new CrossRoomType
                {
                    HotelRoomTypeRecId = r.RecId, OperatorRoomCode = "X-" + r.Remark, OperatorGroupId = hotels[0].RecId, SalesBegin = begin, SalesEnd = end,
                }).ToList(),
            });
            // Hotels[0] lies in mains[0], which the main region test relies on.
            return new Codes { Operator = op, Hotels = hotels, MainRegion = mains[0] };
        }

        /// <summary>Opens the screen as ReservationImportList's "Karşılıklar" does and runs the work on it.</summary>
        static void WithScreen(Action<CrossDefination> work)
        {
            // An empty ResCrossMain, so the default Type applies. The type 13 test sets Type and
            // OperatorRecId itself.
            using (var screen = new CrossDefination { MainObject = new ResCrossMain() })
            {
                screen.Show();
                work(screen);
                screen.Close();
            }
        }

        /// <summary>
        /// Returns the texts of the message boxes the list button raises, each answered with OK. An
        /// empty list means the listing passed its checks.
        /// </summary>
        static List<string> List(CrossDefination screen, object operatorId, object mainRegionId = null)
        {
            Field<SearchLookUpEdit>(screen, "OperatorlookUpEdit2").EditValue = operatorId;
            // Set only when given, so a call without a region leaves the region editor untouched.
            if (mainRegionId != null) Field<SearchLookUpEdit>(screen, "searchLookUpEdit1").EditValue = mainRegionId;
            return Dialogs.Answer(DialogResult.OK, () => Field<SimpleButton>(screen, "simpleButton1").PerformClick());
        }

        /// <summary>
        /// Visits row indexes 0 to RowCount - 1. OfType drops any row that is not a T, such as
        /// null.
        /// </summary>
        static List<T> Rows<T>(GridView view) => Enumerable.Range(0, view.RowCount).Select(i => view.GetRow(i)).OfType<T>().ToList();

        [Fact]
        public void The_operators_codes_are_listed_and_a_room_code_mapped_twice_is_refused()
        {
            var codes = Store();
            WithScreen(screen =>
            {
                // With an operator chosen, the listing raises no message.
                Assert.Empty(List(screen, codes.Operator.RecId));
                Assert.Equal(new[] { "X-HANT1", "X-HMUG1" }, Rows<CrossHotelOperator>(Field<GridView>(screen, "gridView1")).Select(c => c.OperatorHotelCode).OrderBy(c => c));
                Assert.Equal("AI", Rows<CrossBoard>(Field<GridView>(screen, "gridView2")).Single().OperatorBoardCode);
                var roomView = Field<GridView>(screen, "gridView3");
                var rooms = Rows<CrossRoomType>(roomView);
                Assert.Equal(new[] { "X-DBL", "X-SGL" }, rooms.Select(r => r.OperatorRoomCode).OrderBy(c => c));

                // the single room given the double's code: the same hotel and sales period already has it
                int single = Enumerable.Range(0, roomView.RowCount).Single(i => ((CrossRoomType)roomView.GetRow(i)).OperatorRoomCode == "X-SGL");
                // SetRowCellValue runs the screen's own cell check, and its refusal box is
                // captured here.
                var shown = Dialogs.Answer(DialogResult.OK, () => roomView.SetRowCellValue(single, "OperatorRoomCode", "X-DBL"));
                Assert.Contains("Aynı Oda Tipi Tannımı Mevcut", shown);
                var row = (CrossRoomType)roomView.GetRow(single);
                // The refused code is not kept: the cell is emptied to "" while the row stays
                // Dirty, so it still counts as changed.
                Assert.Equal("", row.OperatorRoomCode);
                Assert.Equal(State.Dirty, row.State);

                // a code of its own is taken
                Assert.Empty(Dialogs.Answer(DialogResult.OK, () => roomView.SetRowCellValue(single, "OperatorRoomCode", "X-SNG")));
                Assert.Equal("X-SNG", ((CrossRoomType)roomView.GetRow(single)).OperatorRoomCode);
            });
        }

        [Fact]
        public void Kaydet_stores_the_changed_and_new_codes_and_lists_them_again()
        {
            var codes = Store();
            WithScreen(screen =>
            {
                List(screen, codes.Operator.RecId);
                var hotels = Field<GridView>(screen, "gridView1");
                // The row is found by hotel id, because the grid's row order is not assumed.
                int first = Enumerable.Range(0, hotels.RowCount).Single(i => ((CrossHotelOperator)hotels.GetRow(i)).HotelRecId == codes.Hotels[0].RecId);
                hotels.SetRowCellValue(first, "OperatorHotelCode", "SUN-1");
                var boards = Field<GridView>(screen, "gridView2");
                boards.AddNewRow();
                boards.SetRowCellValue(boards.FocusedRowHandle, "HotelRecId", codes.Hotels[1].RecId);
                boards.SetRowCellValue(boards.FocusedRowHandle, "OperatorBoardCode", "HB");
                // UpdateCurrentRow commits the new board row so the save picks it up.
                boards.UpdateCurrentRow();

                // barButtonItem1 is the save; it must raise no message. The grids are listed again
                // afterwards.
                Assert.Empty(Dialogs.Answer(DialogResult.OK, () => Field<DevExpress.XtraBars.BarButtonItem>(screen, "barButtonItem1").PerformClick()));
                Assert.Contains("SUN-1", Rows<CrossHotelOperator>(hotels).Select(c => c.OperatorHotelCode));
                Assert.Equal(new[] { "AI", "HB" }, Rows<CrossBoard>(boards).Select(b => b.OperatorBoardCode).OrderBy(c => c));
            });
            // Read back after the screen has closed. The operator still has one CrossDef: the
            // first hotel's code is replaced by "SUN-1", the new board belongs to the second
            // hotel, and both room mappings remain.
            var stored = BelteTixMain.rClient.GetCrossDefList(0, codes.Operator.RecId, 0, 0).Single();
            Assert.Equal(new[] { "SUN-1", "X-HMUG1" }, stored.CrossHotelOperatorList.Select(c => c.OperatorHotelCode).OrderBy(c => c));
            Assert.Equal(codes.Hotels[1].RecId, stored.CrossBoardList.Single(b => b.OperatorBoardCode == "HB").HotelRecId);
            Assert.Equal(2, stored.CrossRoomTypeList.Count);
        }

        [Fact]
        public void A_type_13_import_reads_its_contract_database_from_its_operators_integration_config()
        {
            var codes = Store();
            // Contract tables are served over the SQL Server protocol from a file in the session
            // folder. The config below reaches them through server.Port.
            using (var server = new AgencyDatabase.TdsServer(0, System.IO.Path.Combine(TestSession.Folder, "Contracts.db")))
            {
                using (var c = new System.Data.SqlClient.SqlConnection(server.ConnectionString))
                {
                    c.Open();
                    // Each of Hotel, Board and Room gets one row with Id 1, named "Sunset " plus
                    // the table name, so Hotel's row reads "Sunset Hotel".
                    foreach (var table in new[] { "Hotel", "Board", "Room" })
                    {
                        new System.Data.SqlClient.SqlCommand("create table " + table + " (Id integer, Name nvarchar(100))", c).ExecuteNonQuery();
                        var insert = new System.Data.SqlClient.SqlCommand("insert into " + table + " (Id, Name) values (1, @name)", c);
                        insert.Parameters.AddWithValue("@name", "Sunset " + table);
                        insert.ExecuteNonQuery();
                    }
                }
                // the integration user as the service hands it: its config knows its user
                var user = new IntegrationUser { RecId = 1, IntegrationOperatorPermissions = { new IntegrationOperatorPermission { OperatorId = codes.Operator.RecId } } };
                // The Config JSON gives the address, catalog and login the screen uses to reach
                // the database above, for the operator's "Contracts" service.
                user.IntegrationServiceConfigs.Add(new IntegrationServiceConfig { Name = "Contracts", OperatorId = codes.Operator.RecId, IntegrationUser = user,
                    Config = "{\"DataSource\":\"127.0.0.1," + server.Port + "\",\"InitialCatalog\":\"Contracts\",\"Username\":\"contracts\",\"Password\":\"contracts\"}" });
                // Replaced for this test only. The finally block puts back an empty list, so the
                // user cannot leak into later tests.
                BelteTixMain.IntegrationUsers = new List<IntegrationUser> { user };
                try
                {
                    // Type 13 and the operator come in through MainObject, as the import list
                    // passes them.
                    using (var screen = new CrossDefination { MainObject = new ResCrossMain { Type = 13, OperatorRecId = codes.Operator.RecId } })
                    {
                        screen.Show();
                        List(screen, codes.Operator.RecId);
                        var hotels = Field<GridView>(screen, "gridView1");
                        // Typing source id "1" makes the screen look up row 1 of the Hotel table
                        // and write its name into OperatorHotelCode.
                        hotels.SetRowCellValue(0, "SourceId", "1");
                        Assert.Equal("Sunset Hotel", ((CrossHotelOperator)hotels.GetRow(0)).OperatorHotelCode);
                        screen.Close();
                    }
                }
                finally { BelteTixMain.IntegrationUsers = new List<IntegrationUser>(); }
            }
        }

        [Fact]
        public void A_main_region_keeps_the_codes_of_its_hotels_only()
        {
            var codes = Store();
            WithScreen(screen =>
            {
                // With ANT chosen, only Hotels[0] is listed. The MUG hotel's code is left out,
                // though it is stored for the same operator.
                List(screen, codes.Operator.RecId, codes.MainRegion.RecId);
                Assert.Equal(codes.Hotels[0].RecId, Rows<CrossHotelOperator>(Field<GridView>(screen, "gridView1")).Single().HotelRecId);
            });
        }

        [Fact]
        public void Without_an_operator_nothing_is_listed()
        {
            var codes = Store();
            WithScreen(screen =>
            {
                // A null operator raises the warning and lists no rows.
                Assert.Contains("Lütfen Operatör Seçiniz", List(screen, null));
                Assert.Equal(0, Field<GridView>(screen, "gridView1").RowCount);
            });
        }

        [Fact]
        public void A_new_hotel_code_is_the_operators_for_the_working_period()
        {
            var codes = Store();
            // Set before the screen opens: 1 April to 31 October 2030, inside the stored 2030
            // mappings.
            BelteTixMain.RenlatorParamater.WorkingPeriodBegin = new DateTime(2030, 4, 1);
            BelteTixMain.RenlatorParamater.WorkingPeriodEnd = new DateTime(2030, 10, 31);
            WithScreen(screen =>
            {
                List(screen, codes.Operator.RecId);
                var view = Field<GridView>(screen, "gridView1");
                view.AddNewRow();
                // AddNewRow stamps the new row at once: the listed operator, State.Create,
                // BeginDate from the working period's begin, SalesEnd from its end, and CrossType
                // 0.
                var added = (CrossHotelOperator)view.GetRow(view.FocusedRowHandle);
                Assert.Equal(codes.Operator.RecId, added.OperatorRecId);
                Assert.Equal(State.Create, added.State);
                Assert.Equal(new DateTime(2030, 4, 1), added.BeginDate);
                Assert.Equal(new DateTime(2030, 10, 31), added.SalesEnd);
                Assert.Equal(0, added.CrossType);
            });
        }
    }
}
