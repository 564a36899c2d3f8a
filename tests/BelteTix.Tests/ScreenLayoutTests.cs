using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraLayout;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>The screens as a user sees them: every control a screen declares is placed on it, has a size,
    /// lies inside its window (or a part that scrolls to it) and on no other control, and its labels, buttons,
    /// tabs, bar items and layout items show a caption rather than their names. Controls the screen's code
    /// hides are not looked at; each tab page is looked at in turn.</summary>
    public class ScreenLayoutTests
    {
        /// <summary>Names a designer gives a control before anyone captions it.</summary>
        static readonly Regex DefaultName = new Regex(@"^(label|labelControl|simpleButton|button|checkEdit|checkBox|groupControl|groupBox|xtraTabPage|tabPage|barButtonItem|barSubItem|barStaticItem|barCheckItem|layoutControlItem|layoutControlGroup)\d*$");

        /// <summary>A name that reads as a caption: one capitalised word (a designer's default names and the
        /// code's own names are lower-case first or joined words).</summary>
        static readonly Regex CaptionWord = new Regex(@"^\p{Lu}\p{Ll}+$");

        static bool ShowsName(string text, string name) => text == name && !CaptionWord.IsMatch(name);

        /// <summary>What is wrong with the open form's layout, one line a fault.</summary>
        internal static List<string> Faults(Form form)
        {
            var faults = new HashSet<string>();
            var declared = Declared(form);
            // A designer names every control it makes; one the code makes without a name is no part of its layout.
            var unnamed = declared.OfType<Control>().Where(c => string.IsNullOrEmpty(c.Name)).ToList();
            foreach (var c in unnamed) c.Name = names[c];
            foreach (var c in declared.OfType<Control>().Where(c => c.Parent == null && !unnamed.Contains(c) && !(c is Form) && !(c is ToolStripDropDown) && !(c is DevExpress.XtraEditors.PopupContainerControl)
                && !(c is DevExpress.XtraTab.XtraTabPage page && !page.PageVisible)))
                faults.Add(c.Name + " is on no part of the window");
            var tabs = All(form).OfType<TabControl>().ToList();
            Look(form, declared, faults);
            foreach (var tab in tabs)
                foreach (TabPage page in tab.TabPages)
                {
                    if (!tab.Visible) continue;
                    tab.SelectedTab = page;
                    Application.DoEvents();
                    Look(form, declared, faults);
                }
            foreach (var layout in All(form).OfType<LayoutControl>().Where(l => l.Visible && l.Root != null))
                LookPages(form, layout.Root.Items, declared, faults);
            // A static item with no text yet holds a text its screen writes (a count, a total).
            foreach (var item in declared.OfType<BarItem>().Where(i => i.IsShownOnABar()))
                if (ShowsName(item.Caption, names[item]) || DefaultName.IsMatch(item.Caption) || (item.Caption.Length == 0 && item.Glyph == null && !(item is BarEditItem) && !(item is BarStaticItem)))
                    faults.Add(names[item] + " shows no caption");
            // An editor on a bar: a text box as wide as its item's EditWidth, a check box beside its caption.
            foreach (var strip in All(form).OfType<ToolStrip>())
                foreach (var entry in strip.Items.OfType<ToolStripControlHost>().Where(e => e.Available && e.Tag is BarItemLink))
                {
                    var item = ((BarItemLink)entry.Tag).Item;
                    var name = names.TryGetValue(item, out var declaredName) ? declaredName : item.Name;
                    if (entry.Width < 4)
                        faults.Add(name + " has no size on its bar (" + entry.Width + "x" + entry.Height + ")");
                    else if (entry.Control is CheckBox box && box.Text.Length == 0)
                        faults.Add(name + " shows no caption");
                }
            foreach (var item in declared.OfType<LayoutControlItem>().Where(i => i.TextVisible && i.Control != null && i.Control.Visible))
                if (ShowsName(item.Text, names[item]) || DefaultName.IsMatch(item.Text))
                    faults.Add(names[item] + " shows its name as caption");
            return faults.OrderBy(f => f).ToList();
        }

        static void Look(Form form, List<object> declared, HashSet<string> faults)
        {
            var shown = declared.OfType<Control>().Where(c => c.Parent != null && c.Visible && !(c is Form)).ToList();
            foreach (var c in shown)
            {
                // An empty label (a text its screen writes) shows nothing until then, as a label sized to its text.
                if ((c.Width < 4 || c.Height < 4) && !(c is BarDockControl) && !(c is Label && c.Text.Length == 0))
                    faults.Add(c.Name + " has no size (" + c.Width + "x" + c.Height + ")");
                // Mono moves the window of a control whose parent's window it lost to a hidden one at the screen's origin.
                if (c.IsHandleCreated && c.Width >= 4 && c.Height >= 4 && !c.Parent.RectangleToScreen(c.Bounds).Contains(c.PointToScreen(Point.Empty)))
                    faults.Add(c.Name + " is drawn at " + c.PointToScreen(Point.Empty) + ", away from its place " + c.Parent.RectangleToScreen(c.Bounds));
                for (Control part = c; part.Parent != null && part != form; part = part.Parent)
                {
                    var parent = part.Parent;
                    var room = parent is ScrollableControl scroll && scroll.AutoScroll ? scroll.DisplayRectangle : parent.ClientRectangle;
                    var r = part.Bounds;
                    if (r.Left < room.Left - 1 || r.Top < room.Top - 1 || r.Right > room.Right + 1 || r.Bottom > room.Bottom + 1)
                    {
                        faults.Add(c.Name + (part == c ? "" : " (in " + Describe(part) + ")") + " lies outside " + Describe(parent) + ": " + r + " in " + room);
                        break;
                    }
                }
                // A tab control that hides its headers shows no page's caption.
                bool headless = c is TabPage && c.Parent is DevExpress.XtraTab.XtraTabControl tabs && tabs.ShowTabHeader == DevExpress.Utils.DefaultBoolean.False;
                if ((c is Label || c is ButtonBase || c is GroupBox || c is TabPage) && !headless)
                {
                    bool pictured = c is ButtonBase b && (b.Image != null || b.BackgroundImage != null);
                    if (ShowsName(c.Text, c.Name) || DefaultName.IsMatch(c.Text ?? "") || (c.Text.Length == 0 && !pictured && !(c is Label && !DefaultName.IsMatch(c.Name))))
                        faults.Add(c.Name + " shows no caption");
                }
            }
            // the docks the stand-in adds for bars take room from the controls beside them too
            var docks = All(form).OfType<BarDockControl>().Where(d => d.Visible && !shown.Contains(d));
            foreach (var group in shown.Concat(docks).GroupBy(c => c.Parent))
            {
                var siblings = group.Where(c => c.Width >= 4 && c.Height >= 4).ToList();
                for (int i = 0; i < siblings.Count; i++)
                    for (int j = i + 1; j < siblings.Count; j++)
                    {
                        var overlap = Rectangle.Intersect(Drawn(siblings[i]), Drawn(siblings[j]));
                        if (overlap.Width > 2 && overlap.Height > 2 && !Placed(siblings[i], siblings[j]))
                            faults.Add(Describe(siblings[i]) + " and " + Describe(siblings[j]) + " lie on each other");
                    }
            }
        }

        /// <summary>Each page of a layout's tabbed groups in turn, and the tabbed groups on that page.</summary>
        static void LookPages(Form form, IEnumerable<BaseLayoutItem> items, List<object> declared, HashSet<string> faults)
        {
            foreach (var item in items.ToList())
                if (item is TabbedControlGroup tabs)
                    for (int i = 0; i < tabs.TabPages.Count; i++)
                    {
                        tabs.SelectedTabPageIndex = i;
                        Application.DoEvents();
                        Look(form, declared, faults);
                        LookPages(form, tabs.TabPages[i].Items, declared, faults);
                    }
                else if (item is LayoutControlGroup group)
                    LookPages(form, group.Items, declared, faults);
        }

        /// <summary>The part of its parent a control draws on: a check box only its box and caption line (the rest
        /// of its bounds is blank), any other control its bounds.</summary>
        static Rectangle Drawn(Control c)
        {
            if (!(c is DevExpress.XtraEditors.CheckEdit check)) return c.Bounds;
            var text = TextRenderer.MeasureText(check.Text.Length == 0 ? " " : check.Text, check.Font);
            int height = Math.Min(c.Height, Math.Max(text.Height, 16));
            int width = check.Properties.GlyphAlignment == DevExpress.Utils.HorzAlignment.Far ? c.Width : Math.Min(c.Width, text.Width + 20);
            return new Rectangle(c.Left, c.Top + (c.Height - height) / 2, width, height);
        }

        /// <summary>Two siblings a designer lays on each other on purpose: editors on one spot that the code shows
        /// in turn (a group's lookup over the single item's), a control in front of a sibling that fills the rest
        /// of their parent (a button over a grid's corner), a drop-down panel the code shows in front of its siblings,
        /// or a control over a blank part of a tab control that hides its headers (such a tab control draws nothing
        /// but its page's controls).</summary>
        static bool Placed(Control a, Control b)
        {
            bool oneSpot = a is DevExpress.XtraEditors.BaseEdit && b is DevExpress.XtraEditors.BaseEdit
                && Math.Abs(a.Left - b.Left) <= 2 && Math.Abs(a.Top - b.Top) <= 2 && Math.Abs(a.Right - b.Right) <= 2 && Math.Abs(a.Bottom - b.Bottom) <= 2;
            bool overFill(Control front, Control fill) => fill.Dock == DockStyle.Fill && front.Dock == DockStyle.None
                && front.Parent.Controls.GetChildIndex(front) < fill.Parent.Controls.GetChildIndex(fill);
            bool dropDown(Control front, Control under) => front is DevExpress.XtraEditors.PopupContainerControl
                && front.Parent.Controls.GetChildIndex(front) < under.Parent.Controls.GetChildIndex(under);
            bool overBlankPage(Control over, Control tabs) => tabs is DevExpress.XtraTab.XtraTabControl headless
                && headless.ShowTabHeader == DevExpress.Utils.DefaultBoolean.False && headless.SelectedTab != null
                && !headless.SelectedTab.Controls.Cast<Control>().Any(c => c.Visible && headless.SelectedTab.RectangleToScreen(c.Bounds).IntersectsWith(over.Parent.RectangleToScreen(over.Bounds)));
            return oneSpot || overFill(a, b) || overFill(b, a) || dropDown(a, b) || dropDown(b, a) || overBlankPage(a, b) || overBlankPage(b, a);
        }

        static readonly Dictionary<object, string> names = new Dictionary<object, string>();

        static string Describe(Control c) => string.IsNullOrEmpty(c.Name) ? c.GetType().Name : c.Name;

        /// <summary>The controls and components the screen's own class (and its own base classes) declares.</summary>
        static List<object> Declared(Form form)
        {
            var found = new List<object>();
            names.Clear();
            for (var type = form.GetType(); type != null && type.Assembly == typeof(BelteTixMain).Assembly; type = type.BaseType)
                foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (typeof(Control).IsAssignableFrom(field.FieldType) || typeof(BarItem).IsAssignableFrom(field.FieldType) || typeof(LayoutControlItem).IsAssignableFrom(field.FieldType))
                    {
                        var value = field.GetValue(form);
                        if (value != null && !found.Contains(value)) { found.Add(value); names[value] = field.Name; }
                    }
            return found;
        }

        internal static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        static void AllLaidOut(params (string name, Func<Form> open)[] screens)
        {
            var faults = Walk(MainFormTests.Open(), screens);
            Assert.True(faults.Count == 0, string.Join(Environment.NewLine, faults));
        }

        [Fact]
        public void Reservation_list_and_cards_are_laid_out_for_a_user()
        {
            var main = MainFormTests.Open(() =>
            {
                ResSpecialPriceTests.Stay();
                TestSession.Grant("Reservations");
                ReservationListTests.CodeCaptions("Reservations");
                ResSpecialPriceTests.Allow();
            });
            T Opened<T>(T list) where T : Form { list.MdiParent = main; list.Show(); return list; }
            ReservationEdit NewCard() => ReservationEditTests.OpenNew(Opened(new ReservationList()), new DateTime(2031, 6, 1), new DateTime(2031, 6, 8));
            var faults = Walk(main,
                ("ReservationList", () => new ReservationList()),
                ("ReservationEdit", () => NewCard()),
                ("ReservationDetailEdit", () =>
                {
                    var card = NewCard();
                    ReservationEditTests.Enter(card, "operatorSearchLookUpEdit", ReportData.Operator("TUI").RecId);
                    TestSession.Field<BarButtonItem>(card, "barButtonItem2").PerformClick();
                    return null;
                }),
                ("ReservationOperatorList", () => new ReservationOperatorList()),
                ("ReservationOperatorEdit", () => FromList(new ReservationOperatorList { MdiParent = main }, list => TestSession.Field<BarButtonItem>(list, "barButtonItem1").PerformClick())),
                ("ResSpecialPrice", () =>
                {
                    var list = ResDailyDetailListTests.ListStays(new DateTime(2031, 7, 1), new DateTime(2031, 7, 31), main);
                    TestSession.Field<BarButtonItem>(list, "barButtonItem37").PerformClick();
                    return null;
                }),
                ("GolfReservationEdit", () => FromList(new GolfReservationList { MdiParent = main }, list => list.newItem.PerformClick())));
            Assert.True(faults.Count == 0, string.Join(Environment.NewLine, faults));
        }

        [Fact]
        public void Reservation_tool_and_search_screens_are_laid_out_for_a_user() => AllLaidOut(
            ("ResChangeService", () => new ResChangeService()),
            ("ResStopSaleList", () => new ResStopSaleList()),
            ("Inhouse", () => new Inhouse()),
            ("FreeRoomList", () => new FreeRoomList()),
            ("Search", () => new Search()),
            ("SearchHotelPrice", () => new SearchHotelPrice()),
            ("SearchDynamicPackage", () => new SearchDynamicPackage()),
            ("PacketList", () => new PacketList()),
            ("OnlyTransfersList", () => new Transport.TransportForms.OnlyTransfersList()),
            ("OnlyTransferChangeForm", () => new Transport.TransportForms.OnlyTransferChangeForm()),
            ("_014_TransferInfoFilter 14", () => new Reports._014_TransferInfoFilter { kategori = 14 }),
            ("_014_TransferInfoFilter 10", () => new Reports._014_TransferInfoFilter { kategori = 10 }),
            ("_014_TransferInfoFilter 24", () => new Reports._014_TransferInfoFilter { kategori = 24 }),
            ("_014_TransferInfoFilter 25", () => new Reports._014_TransferInfoFilter { kategori = 25 }),
            ("_014_TransferInfoFilter 28", () => new Reports._014_TransferInfoFilter { kategori = 28 }),
            ("_014_TransferInfoFilter 29", () => new Reports._014_TransferInfoFilter { kategori = 29 }),
            ("_018_ProformaFilter", () => new Reports._018_ProformaFilter()),
            ("B2CManagement", () => new B2CManagement()));

        /// <summary>The dialogs (the operator card as its list's New opens it, the reservation match, the commission
        /// filter) are looked at while they are shown; the hotel card is opened from its list's Change on a stored hotel.</summary>
        [Fact]
        public void Hotel_and_operator_cards_and_report_filters_are_laid_out_for_a_user()
        {
            var main = MainFormTests.Open(() => TestSession.Grant("Operators"));
            var faults = new List<string>();
            ReportData.Modal(new TextIntegrationMatch { ORez = new List<Data.Reservation>(), TextOrez = new List<TextRezervasyon>() },
                d => faults.AddRange(Faults(d).Select(f => "TextIntegrationMatch: " + f)));
            ReportData.Modal(new Reports._055_CommissionReportFilter(), d => faults.AddRange(Faults(d).Select(f => "_055_CommissionReportFilter: " + f)));
            faults.AddRange(Walk(main,
                ("OperatorEdit", () => FromList(new OperatorList { MdiParent = main }, list => list.newItem.PerformClick())),
                ("_004_TourSellingReportFilter", () => new Reports._004_TourSellingReportFilter()),
                ("_020_HotelIncomeFilter", () => new Reports._020_HotelIncomeFilter()),
                ("_002_TourGnReportFilter", () => new Reports._002_TourGnReportFilter()),
                ("_005_TourReportDaily", () => new Reports._005_TourReportDaily()),
                ("_007_CustomerPerformList", () => new Reports._007_CustomerPerformList()),
                ("ImportDataList", () => new ProductImport.ImportDataList()),
                ("HotelEdit", () =>
                {
                    BelteTixMain.rClient.UpdateHotel(new Data.Hotel { HotelCode = "SEA", HotelName = "Sea", Authority = TestSession.Grant("Hotels") });
                    return FromList(new HotelList { MdiParent = main }, list => list.editItem.PerformClick());
                })));
            Assert.True(faults.Count == 0, string.Join(Environment.NewLine, faults));
        }

        /// <summary>The ticket service is looked at while it is shown as the dialog the main window opens; the ticket list and
        /// the tour account control are opened from their ribbon items; the quick ticket entry is opened from its list's New;
        /// nothing in the program opens GuideOperation, so it is opened as the screens beside it are.</summary>
        [Fact]
        public void Ticket_tour_and_guide_screens_are_laid_out_for_a_user()
        {
            var main = MainFormTests.Open();
            var faults = new List<string>();
            ReportData.Modal(new TicketService(), d => faults.AddRange(Faults(d).Select(f => "TicketService: " + f)));
            faults.AddRange(Walk(main,
                ("TicketList", () => FromRibbon(main, "barButtonItem4")),
                ("TicketOwnerEdit", () => FromList(new TicketOwnerList { MdiParent = main }, list => list.newItem.PerformClick())),
                ("TourPriceList", () => new TourPriceList()),
                ("TourCalcControlList", () => FromRibbon(main, "barButtonItem10")),
                ("GuideCommControlList", () => new GuideCommControlList()),
                ("GuideManagement", () => new GuideManagement()),
                ("GuideOperation", () => new GuideOperation())));
            Assert.True(faults.Count == 0, string.Join(Environment.NewLine, faults));
        }

        /// <summary>The transfer operation list is opened from its ribbon item.</summary>
        [Fact]
        public void Supplier_shop_payment_and_transfer_screens_are_laid_out_for_a_user() => AllLaidOut(
            ("SupplierPriceList", () => new SupplierPriceList()),
            ("SupplierCalcControl", () => new SupplierCalcControl()),
            ("ShopService", () => new ShopService()),
            ("ShopCalControlEdit", () => new ShopCalControlEdit()),
            ("PivodGridReportShop", () => new PivodGridReportShop()),
            ("PayRecControlList", () => new PayRecControlList()),
            ("OperationControlEdit", () => new OperationControlEdit()),
            ("TransferOperationList", () => FromRibbon(Application.OpenForms.OfType<MainForm>().Last(), "barButtonItem50")),
            ("VehicleManagementList", () => new VehicleOperation.VehicleManagementList()));

        [Fact]
        public void Contract_package_integration_and_vehicle_screens_are_laid_out_for_a_user()
        {
            var main = MainFormTests.Open(() =>
            {
                TestSession.Grant("Contracts");
                TestSession.Grant("ResCrossMain");
                BelteTixMain.bizimUser.UserFormRights.Add(new Data.UserFormRight { UserId = BelteTixMain.bizimUser.RecId, FormName = "CrossDefination", Allowed = 1 });
                BelteTixMain.rClient.UpdateServiceType(new Data.ServiceType { Code = "TRF", SType = 1 });
                var file = System.IO.Path.Combine(TestSession.Folder, "tursab.txt");
                System.IO.File.WriteAllText(file, "");
                BelteTixMain.rClient.UpdateResCrossMain(new Data.ResCrossMain { Name = "Tursab", OperatorRecId = ReportData.Operator("TUI").RecId, Type = 40, FilePath = file, State = Data.State.New });
            });
            var faults = Walk(main,
                ("ContractEdit", () => FromList(new ContractList { ProductType = Data.ProductType.Hotel, MdiParent = main }, list => list.newItem.PerformClick())),
                ("HotelPackagePriceForm", () => FromRibbon(main, "barButtonItem138")),
                ("TextIntegrationForm", () => FromList(new ReservationImportList { MdiParent = main }, list =>
                {
                    ReservationImportListTests.DoubleClick(TestSession.Field<DevExpress.XtraGrid.Views.Grid.GridView>(list, "gridViewResImport"));
                    var timer = TestSession.Field<Timer>(Application.OpenForms.OfType<TextIntegrationForm>().Single(), "timer1");
                    TestSession.Pump(() => !timer.Enabled);
                })),
                ("CrossDefination", () => FromList(new ReservationImportList { MdiParent = main }, list => TestSession.Field<BarItem>(list, "bbiKarsiliklar").PerformClick())),
                ("VehicleOperation", () => FromRibbon(main, "barButtonItem139")),
                ("SpoExcel", () => FromRibbon(main, "barButtonItem73")));
            Assert.True(faults.Count == 0, string.Join(Environment.NewLine, faults));
        }

        /// <summary>The screens whose designer parts are the first commit's own, and the contract import (whose designer
        /// part the first commit lacks), as the main window's items open them; the parameters, the guide report filter and
        /// the invoice summary filter are modal and looked at while open.</summary>
        [Fact]
        public void First_commit_screens_show_as_their_designers_lay_them_out()
        {
            var main = MainFormTests.Open();
            var faults = Walk(main,
                ("ImportContractForm", () => FromRibbon(main, "barButtonItem233")),
                ("ParameterEdit", () => FromRibbon(main, "barButtonItem9")),
                ("TransferOperationDetail", () => FromRibbon(main, "barButtonItem109")),
                ("TicketIntegration", () => FromRibbon(main, "barButtonItem108")),
                ("ContractCatalogList", () => FromRibbon(main, "barButtonItem115")),
                ("_023_InvoiceIcmalFilter", () => FromRibbon(main, "barButtonItem79")),
                ("TourGuideFilter", () => FromRibbon(main, "barButtonItem26")),
                ("InvoiceIntegrations", () => FromRibbon(main, "barButtonItem237")));
            Assert.True(faults.Count == 0, string.Join(Environment.NewLine, faults));
        }

        /// <summary>Each report and tool screen opened from its ribbon item (a modal one is looked at while it is shown).</summary>
        [Fact]
        public void Other_report_and_tool_screens_are_laid_out_for_a_user()
        {
            // A company's code lists hold its currencies: the contract catalogue starts on the USD entry.
            var main = MainFormTests.Open(() => BelteTixMain.rClient.UpdateCurrency(new Data.Currency { CurencyCode = "USD" }));
            var faults = Walk(main, new[]
            {
                ("TransportOperationList", "barButtonItem168"), ("ReservationPivot", "barButtonItem94"), ("Forecast", "barButtonItem82"),
                ("ContractCatalogExcel", "barButtonItem67"), ("_059_SeasonCompareFilter", "barButtonItem228"), ("SINHotelManagement", "barButtonItem151"),
                ("ContractAnalyseReport", "barButtonItem231"), ("QuotaControlForm", "barButtonItem175"), ("_066_CalculatedPriceCatalog", "barButtonItem241"),
                ("ContractSaleSearch", "barButtonItem148"), ("ActionLogList", "barButtonItem158"), ("PivotReports", "barButtonItem76"),
                ("TicketPivotReport", "barButtonItem133"), ("TourLimitReport", "barButtonItem203"), ("_068_TourPerformanceReportFilter", "barButtonItem243"),
            }.Select(s => (s.Item1, (Func<Form>)(() => FromRibbon(main, s.Item2)))).ToArray());
            Assert.True(faults.Count == 0, string.Join(Environment.NewLine, faults));
        }

        /// <summary>The commission and vehicle cards from their lists' New, the tour vehicle card from the tour operation
        /// screen's Araç Ekle on a listed tour date, and the special offer and early booking cards from the contract list's
        /// items; all are modal and looked at while open.</summary>
        [Fact]
        public void Commission_vehicle_tour_vehicle_offer_and_early_booking_cards_are_laid_out_for_a_user()
        {
            var day = new DateTime(2031, 7, 10);
            var main = MainFormTests.Open(() =>
            {
                EarlyEditTests.Store("EB");
                foreach (var form in new[] { "Spoes", "Commissions", "Vehicles" }) EarlyEditTests.Grant(form);
                TestSession.Grant("TourOperation");
                var tour = new Data.Tour { TourCode = "PAM", TourName = "Pamukkale" };
                tour.RecId = BelteTixMain.rClient.UpdateTour(tour).RecId;
                StoreSeed.Row(new Data.TourDate { TourId = tour.RecId, TourDate1 = day });
            });
            Form Packet(string caption) => FromList(new ContractList { ProductType = Data.ProductType.Hotel, MdiParent = main },
                list => TestSession.Field<BarManager>(list, "barManager1").Items.Cast<BarItem>().Single(i => i.Caption == caption).PerformClick());
            var faults = Walk(main,
                ("CommissionEdit", () => FromList(new CommissionList { MdiParent = main }, list => list.newItem.PerformClick())),
                ("VehicleEdit", () => FromList(new VehicleList { MdiParent = main }, list => list.newItem.PerformClick())),
                ("AddTourVehicle", () => FromList(new TourOperation { MdiParent = main }, screen =>
                {
                    screen.beginDateEdit.DateTime = screen.endDateEdit.DateTime = day;
                    screen.listItem.PerformClick();
                    screen.newVehicleItem.PerformClick();
                })),
                ("SpoEdit", () => Packet("Aksiyon (SPO)")),
                ("EarlyEdit", () => Packet("Early Booking")));
            Assert.True(faults.Count == 0, string.Join(Environment.NewLine, faults));
        }

        /// <summary>The stop sale, transfer-only booking, flight (from the flights' and the charter flights' lists) and transfer
        /// price cards, each opened by its list's new item with the rights and code captions the main window's start leaves;
        /// the dialogs among them are looked at while they are open.</summary>
        [Fact]
        public void Stop_sale_transfer_only_flight_and_transfer_price_cards_are_laid_out_for_a_user()
        {
            var main = MainFormTests.Open(() =>
            {
                foreach (var form in new[] { "StopSale", "OnlyTransferList", "Flights" }) EarlyEditTests.Grant(form);
                TestSession.Grant("TransferPrice");
            });
            var faults = new List<string>();
            using (var charters = new FlightManagementList { MdiParent = main })
            {
                charters.Show();
                Dialogs.Answer(DialogResult.OK, () => charters.newItem.PerformClick(), card =>
                {
                    TestSession.Field<BarItem>(card, "barButtonItem3").PerformClick(); // Uçuş Programı
                    Application.DoEvents();
                    faults.AddRange(Faults(card).Select(f => "FlightEdit charter schedule: " + f));
                    card.Close();
                });
            }
            faults.AddRange(Walk(main,
                ("ResStopSaleEdit", () => FromList(new ResStopSaleList { MdiParent = main }, list => TestSession.Field<BarItem>(list, "barButtonItem1").PerformClick())),
                ("OnlyTransferEdit", () => FromList(new Transport.TransportForms.OnlyTransfersList { MdiParent = main }, list => TestSession.Field<BarItem>(list, "barButtonItem1").PerformClick())),
                ("FlightEdit", () => FromList(new FlightList { MdiParent = main }, list => list.newItem.PerformClick())),
                ("FlightEdit charter", () => FromList(new FlightManagementList { MdiParent = main }, list => list.newItem.PerformClick())),
                ("TransferPriceEdit", () => FromList(new TransferPriceList { MdiParent = main }, list => list.newItem.PerformClick()))));
            Assert.True(faults.Count == 0, string.Join(Environment.NewLine, faults));
        }

        /// <summary>The screen the main window's ribbon item opens (null when it shows it modally).</summary>
        static Form FromRibbon(MainForm main, string item)
        {
            var before = main.MdiChildren.ToList();
            MainFormTests.Item(main, item).PerformClick();
            return main.MdiChildren.Except(before).SingleOrDefault();
        }

        /// <summary>The screen a list opens (null when it shows it modally); the list is closed.</summary>
        static Form FromList<T>(T list, Action<T> open) where T : Form
        {
            list.Show();
            var before = Application.OpenForms.Cast<Form>().ToList();
            open(list);
            list.Close();
            return Application.OpenForms.Cast<Form>().Except(before).SingleOrDefault();
        }

        /// <summary>Opens each screen in the main window as the program does (a card from its list where the program
        /// opens it so), looks at it at its own size and closes it, then the main window; the faults of all. A card
        /// the program shows modally is looked at while it is open (its opening then returns no screen).</summary>
        internal static List<string> Walk(MainForm main, params (string name, Func<Form> open)[] screens)
        {
            var faults = new List<string>();
            string current = null;
            // An exception a screen's Load or Shown leaves to the message loop is a fault of that screen.
            System.Threading.ThreadExceptionEventHandler loopFault = (s, e) => faults.Add(current + ": " + e.Exception.GetType().Name + " " + e.Exception.Message);
            Application.ThreadException += loopFault;
            foreach (var (name, open) in screens)
            {
                current = name;
                Form form = null;
                try
                {
                    Dialogs.Answer(DialogResult.OK, () =>
                    {
                        form = open();
                        if (form != null && !form.Visible) { if (!form.Modal && form.MdiParent == null && form.Owner == null) form.MdiParent = main; form.Show(); }
                        Application.DoEvents();
                    }, d => { faults.AddRange(Faults(d).Select(f => name + ": " + f)); d.Close(); });
                    if (form != null) faults.AddRange(Faults(form).Select(f => name + ": " + f));
                }
                catch (Exception e) { faults.Add(name + ": " + e.GetType().Name + " " + e.Message); }
                finally { if (form != null) Dialogs.Answer(DialogResult.Yes, form.Close, d => d.Close()); }
            }
            Application.ThreadException -= loopFault;
            Dialogs.Answer(DialogResult.Yes, main.Close);
            // A card whose entries its save refuses does not close, nor the main window with it: disposed with its screens.
            main.Dispose();
            return faults;
        }
    }

    static class BarItemShown
    {
        /// <summary>Whether a bar, ribbon group or menu shows the item (an item no link shows is never seen).</summary>
        internal static bool IsShownOnABar(this BarItem item) =>
            item.Links.Count > 0 && (item.Visibility == BarItemVisibility.Always || item.Visibility == BarItemVisibility.OnlyInRuntime);
    }
}
