/*
 * Drives the product import screen ImportDataList against an AgencyDatabase.TdsServer that
 * SqlClient reaches on a free port, backed by a file in the session folder. Fill writes the old
 * tables through plain parameterised inserts. The main scenario opens the screen from
 * ReservationImportList's item, points the screen's DbOperation at the server, and on each tab
 * lists and then takes the rows with ListAndTake; it then reads the program's code lists, the
 * reservation list and a calculated price catalogue workbook. Two further scenarios drop a table
 * first and check where the server's error surfaces.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BelteTix.Data;
using BelteTix.ProductImport;
using BelteTix.Reports;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>ImportDataList, the product import from the older agency database, opened as ReservationImportList's
    /// "imp" item opens it, on the agency database stand-in hosted here on a free port.</summary>
    public class ImportDataListTests
    {
        /// <summary>One row put into the old database through the stand-in, as a SQL Server client puts it.</summary>
        static void Insert(SqlConnection connection, string table, string columns, params object[] values)
        {
            // Columns are comma-separated without spaces, and each becomes a parameter "@" plus
            // its name; values are matched by position, so there must be at least one per column.
            var names = columns.Split(',');
            var insert = new SqlCommand("insert into " + table + " (" + columns + ") values (" + string.Join(",", names.Select(n => "@" + n)) + ")", connection);
            for (int i = 0; i < names.Length; i++)
                insert.Parameters.AddWithValue("@" + names[i], values[i]);
            // Each insert must add exactly one row.
            Assert.Equal(1, insert.ExecuteNonQuery());
        }

        /// <summary>Two operators, three regions, two hotels, two boards, two flights and two vouchers, each with its
        /// product, its room and its guests.</summary>
        static void Fill(string connectionString)
        {
            // One connection serves every insert of the fill.
            using (var c = new SqlConnection(connectionString))
            {
                c.Open();
                Insert(c, "Turop", "Kodu,Adi,Adr1,Sehir", "TUI", "TUI Deutschland", "Karl-Wiechert-Allee 4", "Hannover");
                Insert(c, "Turop", "Kodu,Adi,Adr1,Sehir", "FTI", "FTI Touristik", "Landsberger Str. 88", "München");
                foreach (var (code, name) in new[] { ("KMR", "Kemer"), ("BLK", "Belek"), ("ALY", "Alanya") })
                    Insert(c, "Bolge", "KOD,ADI", code, name);
                // Hotels point at regions by code; the hotel grid later shows the region's name,
                // so "KMR" appears as Kemer.
                Insert(c, "Otel", "Otel,Adi,Bolge,Kategori,Tel1,Turu", "SUN", "Sunset Beach", "KMR", "5", "0242 111 11 11", "O");
                Insert(c, "Otel", "Otel,Adi,Bolge,Kategori,Tel1,Turu", "PIN", "Pine Park", "BLK", "4", "0242 222 22 22", "O");
                Insert(c, "Pansiyon", "Kodu,Tanim", "AI", "All inclusive");
                Insert(c, "Pansiyon", "Kodu,Tanim", "HB", "Half board");
                // GelDon is "D" for the first flight and "G" for the second; the flight grid later
                // shows RoundTrip as 1 and 0 for them.
                Insert(c, "Ucus", "UcusNo,Yon1,Yon2,GelDon", "XQ100", "ALY", "KMR", "D");
                Insert(c, "Ucus", "UcusNo,Yon1,Yon2,GelDon", "XQ200", "KMR", "BLK", "G");
                // Each voucher gets a product row, a hotel row and two guests, all under its
                // operator.
                foreach (var (voucher, op, hotel, board, checkin, guests) in new[]
                {
                    ("V1001", "TUI", "SUN", "AI", new DateTime(2025, 6, 1), new[] { ("MR", "Hans Müller", "40", "XQ100"), ("MRS", "Anna Müller", "38", "XQ100") }),
                    ("V1002", "FTI", "PIN", "HB", new DateTime(2025, 7, 10), new[] { ("MR", "Jan Kowalski", "45", "XQ200"), ("MRS", "Ewa Kowalska", "44", "XQ200") }),
                })
                {
                    // A 7-night stay from the check-in, for 2 adults, 0 children and 1 room.
                    Insert(c, "RezotelUrun", "Voucher,TurOp,GirisTarihi,CikisTarihi,Grup1,Pans,Yet,Coc,OdaSayi,RezNotu",
                        voucher, op, checkin, checkin.AddDays(7), hotel, board, "2", "0", "1", "Deniz manzarası");
                    Insert(c, "RezOtel", "Urun,Voucher,Turop,GirisTarihi,CikisTarihi,Pans,Otel,SatTarihi,Yet,Coc,Grup1,Sira,OdaSayi",
                        hotel, voucher, op, checkin, checkin.AddDays(7), board, hotel, new DateTime(2025, 3, 1), "2", "0", hotel, "1", "1");
                    foreach (var (title, name, age, flight) in guests)
                    {
                        // Each guest goes into both guest tables, with the flight as both arrival
                        // and departure.
                        Insert(c, "MusteriUrun", "Voucher,Turop,Unvan,Adi,Yasi,GelYeri,DonYeri", voucher, op, title, name, age, flight, flight);
                        Insert(c, "RezMusV", "Voucher,Turop,RezSira,Unvan,Adi,Yasi,GelYeri,DonYeri", voucher, op, "1", title, name, age, flight, flight);
                    }
                }
            }
        }

        /// <summary>On its tab: Listele, the listed rows' cells of the fields as the grid shows them, then Aktar, whose
        /// progress window its job closes on the window's message loop (the program's click runs under the loop's
        /// synchronization context).</summary>
        static string[] ListAndTake(ImportDataList screen, string page, string list, string take, GridView view, params string[] fields)
        {
            // Selects the tab by its field; the buttons are found by name.
            TestSession.Field<XtraTabControl>(screen, "xtraTabControl1").SelectedTabPage = TestSession.Field<XtraTabPage>(screen, page);
            // Listing must show no dialog at all.
            Assert.Empty(Dialogs.Answer(DialogResult.OK, () => TestSession.Find<SimpleButton>(screen, list).PerformClick()));
            // The cells are read before the take, as the list showed them.
            var shown = Cells(view, fields);
            var testContext = SynchronizationContext.Current;
            // The take's click runs under a WindowsFormsSynchronizationContext, so that work it
            // posts back reaches the window's message loop and closes the progress window there.
            // The finally block restores the previous context even when the click throws.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            // The progress callback does nothing with the progress window.
            try { Dialogs.Answer(DialogResult.OK, () => TestSession.Find<SimpleButton>(screen, take).PerformClick(), progress => { }); }
            finally { SynchronizationContext.SetSynchronizationContext(testContext); }
            return shown;
        }

        /// <summary>Each row of the view as it shows it: the cells of the fields.</summary>
        internal static string[] Cells(GridView view, params string[] fields)
            => Enumerable.Range(0, view.RowCount).Select(r => string.Join(" ", fields.Select(f => view.GetRowCellDisplayText(r, f)))).ToArray();

        /// <summary>A code list of the program as it shows its rows: the cells of the fields.</summary>
        static string[] Shown<T>(CodeListForm<T> list, params string[] fields) where T : class, new()
        {
            // The list is disposed once its rows are read.
            using (list)
            {
                // Showing the list loads its rows into gridView1.
                list.Show();
                return Cells(list.gridView1, fields);
            }
        }

        [Fact]
        public void The_old_tables_are_listed_and_taken_in_and_the_programs_lists_and_price_catalogue_show_them()
        {
            // The main window opens with rights on every list the import writes to and the
            // reservations.
            var main = MainFormTests.Open(() =>
            {
                foreach (var form in new[] { "Operators", "Regions", "MainRegions", "SubRegions", "Hotels", "Boards", "Flights", "Reservations" })
                    TestSession.Grant(form);
            });
            // Port 0 lets the server pick a free port; its connection string carries the port it
            // chose.
            using (var server = new AgencyDatabase.TdsServer(0, Path.Combine(TestSession.Folder, "Agency.db")))
            {
                Fill(server.ConnectionString);
                using (var imports = new ReservationImportList { MdiParent = main })
                {
                    imports.Show();
                    // The item opens ImportDataList as an MDI child of the main window; the import
                    // list itself is disposed, and the screen is then found among the main
                    // window's children.
                    TestSession.Field<BarButtonItem>(imports, "barButtonItem1").PerformClick();
                }
                var screen = main.MdiChildren.OfType<ImportDataList>().Single();
                // The screen's DbOperation is pointed at the server, replacing the connection
                // string it starts with.
                TestSession.Field<DbOperation>(screen, "cmd").ConnectionString = server.ConnectionString;

                // Regions in insertion order: code and name.
                Assert.Equal(new[] { "KMR Kemer", "BLK Belek", "ALY Alanya" },
                    ListAndTake(screen, "xtraTabPage1", "simpleButton2", "simpleButton5", TestSession.Field<GridView>(screen, "gridView2"), "RegionCode", "RegionName"));
                Assert.Equal(new[] { "TUI TUI Deutschland Karl-Wiechert-Allee 4", "FTI FTI Touristik Landsberger Str. 88" },
                    ListAndTake(screen, "xtraTabPage2", "simpleButton1", "simpleButton4", TestSession.Field<GridView>(screen, "gridView1"), "OperatorCode", "OperatorName", "Address1"));
                Assert.Equal(new[] { "SUN Sunset Beach Kemer", "PIN Pine Park Belek" },
                    ListAndTake(screen, "xtraTabPage3", "simpleButton3", "simpleButton6", TestSession.Field<GridView>(screen, "gridView3"), "HotelCode", "HotelName", "Region"));
                Assert.Equal(new[] { "AI All inclusive", "HB Half board" },
                    ListAndTake(screen, "xtraTabPage4", "simpleButton8", "simpleButton7", TestSession.Field<GridView>(screen, "gridView5"), "Code", "Remark"));
                // Flights show the region names for their ends, and round trip as 1 for "D" and 0
                // for "G".
                Assert.Equal(new[] { "XQ100 Alanya Kemer 1", "XQ200 Kemer Belek 0" },
                    ListAndTake(screen, "xtraTabPage6", "simpleButton12", "simpleButton11", TestSession.Field<GridView>(screen, "gridView7"), "FlightCode", "FromId", "ToId", "RoundTrip"));
                // Voucher rows show the operator's name, the hotel's name, the board code and 2
                // adults.
                Assert.Equal(new[] { "V1001 TUI Deutschland Sunset Beach AI 2", "V1002 FTI Touristik Pine Park HB 2" },
                    ListAndTake(screen, "xtraTabPage5", "simpleButton10", "simpleButton9", TestSession.Field<GridView>(screen, "bandedGridView1"), "Voucher", "OperatorId", "HotelId", "BoardId", "Adult"));
                screen.Close();
            }

            Assert.Equal(new[] { "TUI Deutschland", "FTI Touristik" }, Shown(new OperatorList(), "OperatorName"));
            // Imported regions are placed under a main region and sub-region both shown as MAIN.
            Assert.Equal(new[] { "KMR Kemer MAIN MAIN", "BLK Belek MAIN MAIN", "ALY Alanya MAIN MAIN" }, Shown(new RegionList(), "RegionCode", "RegionName", "MainRegionId", "SubRegionId"));
            Assert.Equal(new[] { "SUN Sunset Beach Kemer", "PIN Pine Park Belek" }, Shown(new HotelList(), "HotelCode", "HotelName", "RegionId"));
            Assert.Equal(new[] { "AI All inclusive", "HB Half board" }, Shown(new BoardList(), "Code", "Remark"));
            Assert.Equal(new[] { "XQ100 Alanya Kemer", "XQ200 Kemer Belek" }, Shown(new FlightList(), "FlightCode", "FromId", "ToId"));
            using (var list = new ReservationList { MdiParent = main })
            {
                list.Show();
                TestSession.Field<DateEdit>(list, "dtVoucherChckinBgn").EditValue = new DateTime(2025, 6, 1);
                TestSession.Field<DateEdit>(list, "dtVoucherChckinEnd").EditValue = new DateTime(2025, 7, 31);
                // Both vouchers fall in the June-to-July check-in range; they are sorted because
                // the list's order is not asserted.
                Assert.Equal(new[] { "V1001", "V1002" }, ReservationListTests.Listed(list).Select(r => r.Voucher).OrderBy(v => v).ToArray());
            }

            // A sale contract of the season priced in the program for the imported hotel and board: the calculated price
            // catalogue writes the hotel under its region's main region and sub-region.
            var s = ContractsData.StoreRoomAndSeason(new ContractsData.Sunset { Hotel = BelteTixMain.hotelList.Single(h => h.HotelCode == "SUN"), Board = BelteTixMain.BoardList.Single(b => b.Code == "AI") });
            // A sale contract (BuySale 1) with a priced room, so the catalogue has a price to
            // write for the hotel.
            ContractsData.StoreContract(s, contract =>
            {
                contract.BuySale = 1;
                contract.ContractRoomTypes = new List<ContractRoomType> { ContractCatalogExcelTests.PricedRoom(s) };
            });
            // The workbook is captured inside the modal callback and checked after the report
            // closes.
            ClosedXML.Excel.XLWorkbook book = null;
            // The report shows no messages for this season and operator.
            Assert.Empty(ReportData.Modal(new _066_CalculatedPriceCatalog(), f =>
            {
                TestSession.Find<LookUpEdit>(f, "le_Season").EditValue = s.Season.RecId;
                TestSession.Find<LookUpEdit>(f, "le_operator").EditValue = BelteTixMain.operatorList.Single(o => o.OperatorCode == "TUI").RecId;
                book = ReportScreen.Excel(() => ReportScreen.Click(f, "barButtonItem5"));
            }));
            // The INDEX sheet names MAIN at row 2 and the hotel at row 5, with MAIN beside it.
            Assert.Equal(new[] { "MAIN", "Sunset Beach", "MAIN" }, new[] { book.Worksheet("INDEX").Cell(2, 2).GetString(), book.Worksheet("INDEX").Cell(5, 2).GetString(), book.Worksheet("INDEX").Cell(5, 3).GetString() });
            Assert.Equal("Sunset Beach", book.Worksheet("MAIN").Cell(6, 2).GetString());
        }

        /// <summary>A reservation transfer that the old database fails partway (its guests' table gone after the list)
        /// shows the server's error in the transfer's error list.</summary>
        [Fact]
        public void A_reservation_transfer_the_database_fails_shows_the_servers_error()
        {
            TestSession.Start();
            TestSession.Grant("Reservations");
            using (var server = new AgencyDatabase.TdsServer(0, Path.Combine(TestSession.Folder, "Agency.db")))
            using (var screen = new ImportDataList())
            {
                Fill(server.ConnectionString);
                using (var c = new SqlConnection(server.ConnectionString))
                {
                    c.Open();
                    // The guests' table is dropped after the fill; the voucher list still lists
                    // both vouchers, and the transfer then fails.
                    new SqlCommand("drop table MusteriUrun", c).ExecuteNonQuery();
                }
                screen.Show();
                TestSession.Field<DbOperation>(screen, "cmd").ConnectionString = server.ConnectionString;
                Assert.Equal(new[] { "V1001", "V1002" },
                    ListAndTake(screen, "xtraTabPage5", "simpleButton10", "simpleButton9", TestSession.Field<GridView>(screen, "bandedGridView1"), "Voucher"));
                // The transfer leaves its error form open; its grid's rows include one carrying
                // the server's missing-table error, and the form is disposed afterwards.
                using (var errors = Application.OpenForms.OfType<ResCalcErros>().Single())
                    Assert.Contains(((System.Collections.IEnumerable)TestSession.Field<DevExpress.XtraGrid.GridControl>(errors, "gridControl1").DataSource).Cast<ReservationPriceCalcError>(),
                        r => r.Description.Contains("no such table: MusteriUrun"));
            }
        }

        /// <summary>A query that fails on the old database (here on a table it lacks) comes back as the server's error,
        /// which the list's click throws for the program's exception dialog; the grid stays empty.</summary>
        [Fact]
        public void A_list_of_a_table_the_database_lacks_fails_with_the_servers_error()
        {
            TestSession.Start();
            TestSession.Grant("Boards");
            using (var server = new AgencyDatabase.TdsServer(0, Path.Combine(TestSession.Folder, "Agency.db")))
            using (var screen = new ImportDataList())
            {
                using (var c = new SqlConnection(server.ConnectionString))
                {
                    c.Open();
                    // No fill here; dropping the boards' table makes the listing query fail.
                    new SqlCommand("drop table Pansiyon", c).ExecuteNonQuery();
                }
                screen.Show();
                TestSession.Field<DbOperation>(screen, "cmd").ConnectionString = server.ConnectionString;
                TestSession.Field<XtraTabControl>(screen, "xtraTabControl1").SelectedTabPage = TestSession.Field<XtraTabPage>(screen, "xtraTabPage4");
                // The server's error comes out of PerformClick as a SqlException carrying its
                // message.
                var e = Assert.Throws<SqlException>(() => TestSession.Find<SimpleButton>(screen, "simpleButton8").PerformClick());
                Assert.Contains("no such table: Pansiyon", e.Message);
                // The board grid stays empty.
                Assert.Equal(0, TestSession.Field<GridView>(screen, "gridView5").RowCount);
            }
        }
    }
}
