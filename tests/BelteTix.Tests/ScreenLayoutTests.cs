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

        /// <summary>What is wrong with the open form's layout, one line a fault.</summary>
        internal static List<string> Faults(Form form)
        {
            var faults = new HashSet<string>();
            var declared = Declared(form);
            foreach (var c in declared.OfType<Control>().Where(c => string.IsNullOrEmpty(c.Name))) c.Name = names[c];
            foreach (var c in declared.OfType<Control>().Where(c => c.Parent == null && !(c is Form) && !(c is ToolStripDropDown) && !(c is DevExpress.XtraEditors.PopupContainerControl)))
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
            foreach (var item in declared.OfType<BarItem>().Where(i => i.IsShownOnABar()))
                if (item.Caption == names[item] || DefaultName.IsMatch(item.Caption) || (item.Caption.Length == 0 && item.Glyph == null && !(item is BarEditItem)))
                    faults.Add(names[item] + " shows no caption");
            foreach (var item in declared.OfType<LayoutControlItem>().Where(i => i.TextVisible && i.Control != null && i.Control.Visible))
                if (item.Text == names[item] || DefaultName.IsMatch(item.Text))
                    faults.Add(names[item] + " shows its name as caption");
            return faults.OrderBy(f => f).ToList();
        }

        static void Look(Form form, List<object> declared, HashSet<string> faults)
        {
            var shown = declared.OfType<Control>().Where(c => c.Parent != null && c.Visible && !(c is Form)).ToList();
            foreach (var c in shown)
            {
                if ((c.Width < 4 || c.Height < 4) && !(c is BarDockControl))
                    faults.Add(c.Name + " has no size (" + c.Width + "x" + c.Height + ")");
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
                if (c is Label || c is ButtonBase || c is GroupBox || c is TabPage)
                {
                    bool pictured = c is ButtonBase b && (b.Image != null || b.BackgroundImage != null);
                    if (c.Text == c.Name || DefaultName.IsMatch(c.Text ?? "") || (c.Text.Length == 0 && !pictured && !(c is Label && !DefaultName.IsMatch(c.Name))))
                        faults.Add(c.Name + " shows no caption");
                }
            }
            foreach (var group in shown.GroupBy(c => c.Parent))
            {
                var siblings = group.Where(c => c.Width >= 4 && c.Height >= 4).ToList();
                for (int i = 0; i < siblings.Count; i++)
                    for (int j = i + 1; j < siblings.Count; j++)
                    {
                        var overlap = Rectangle.Intersect(siblings[i].Bounds, siblings[j].Bounds);
                        if (overlap.Width > 2 && overlap.Height > 2)
                            faults.Add(siblings[i].Name + " and " + siblings[j].Name + " lie on each other");
                    }
            }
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

        static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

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
                TestSession.Grant("Reservations");
                ReservationListTests.CodeCaptions("Reservations");
                ResSpecialPriceTests.Allow();
                ResSpecialPriceTests.Stay();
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
                ("ReservationOperatorEdit", () =>
                {
                    TestSession.Field<BarButtonItem>(Opened(new ReservationOperatorList()), "barButtonItem1").PerformClick();
                    return Application.OpenForms.OfType<ReservationOperatorEdit>().Last();
                }),
                ("ResSpecialPrice", () =>
                {
                    var list = ResDailyDetailListTests.ListStays(new DateTime(2031, 6, 1), new DateTime(2031, 6, 30), main);
                    TestSession.Field<BarButtonItem>(list, "barButtonItem37").PerformClick();
                    return null;
                }),
                ("GolfReservationEdit", () =>
                {
                    Opened(new GolfReservationList()).newItem.PerformClick();
                    return Application.OpenForms.OfType<GolfReservationEdit>().Last();
                }));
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
            ("PacketList", () => new PacketList()));

        [Fact]
        public void Hotel_and_operator_cards_and_report_filters_are_laid_out_for_a_user() => AllLaidOut(
            ("_004_TourSellingReportFilter", () => new Reports._004_TourSellingReportFilter()),
            ("_020_HotelIncomeFilter", () => new Reports._020_HotelIncomeFilter()),
            ("_002_TourGnReportFilter", () => new Reports._002_TourGnReportFilter()),
            ("_005_TourReportDaily", () => new Reports._005_TourReportDaily()),
            ("_007_CustomerPerformList", () => new Reports._007_CustomerPerformList()));

        [Fact]
        public void Ticket_tour_and_guide_screens_are_laid_out_for_a_user() => AllLaidOut(
            ("TicketList", () => new TicketList()),
            ("TicketService", () => new TicketService()),
            ("TourPriceList", () => new TourPriceList()),
            ("TourCalcControlList", () => new TourCalcControlList()),
            ("GuideCommControlList", () => new GuideCommControlList()));

        [Fact]
        public void Supplier_shop_payment_and_transfer_screens_are_laid_out_for_a_user() => AllLaidOut(
            ("SupplierPriceList", () => new SupplierPriceList()),
            ("SupplierCalcControl", () => new SupplierCalcControl()),
            ("ShopService", () => new ShopService()),
            ("ShopCalControlEdit", () => new ShopCalControlEdit()),
            ("PivodGridReportShop", () => new PivodGridReportShop()),
            ("PayRecControlList", () => new PayRecControlList()),
            ("OperationControlEdit", () => new OperationControlEdit()),
            ("TransferOperationList", () => new TransferOperationList()));

        /// <summary>Opens each screen in the main window as the program does (a card from its list where the program
        /// opens it so), looks at it at its own size and closes it, then the main window; the faults of all. A screen
        /// whose open gives no form is the dialog that its opening shows.</summary>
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
                var inDialog = new List<string>();
                try
                {
                    Dialogs.Answer(DialogResult.OK, () =>
                    {
                        form = open();
                        if (form != null && !form.Visible) { if (!form.Modal && form.MdiParent == null && form.Owner == null) form.MdiParent = main; form.Show(); }
                        Application.DoEvents();
                    }, d => { inDialog.AddRange(Faults(d)); d.Close(); });
                    // a screen the program opens as a dialog (open gives none) is looked at while that dialog is open
                    faults.AddRange((form == null ? inDialog : Faults(form)).Select(f => name + ": " + f));
                }
                catch (Exception e) { faults.Add(name + ": " + e.GetType().Name + " " + e.Message); }
                finally { if (form != null) Dialogs.Answer(DialogResult.Yes, form.Close, d => d.Close()); }
            }
            Application.ThreadException -= loopFault;
            Dialogs.Answer(DialogResult.Yes, main.Close);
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
