/*
 * Runs a tour operation screen. A filter panel of date range, tour and vehicle code sits above a
 * grid of tour dates, with that date's tickets filling the rest and its vehicles on the right.
 * Focusing a date row calls ShowDate, which reloads that date's tickets and vehicles. The toolbar
 * buttons list dates, open or close sale, add or delete a vehicle, and assign selected tickets.
 * Each changing action first passes Allowed for this form's rights, then calls the remote client
 * and reloads the grids. AddVehicle hands the selected tickets and typed code to a vehicle card,
 * with this form as OpenedForm.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using BelteTix.Framework;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace BelteTix
{
    /// <summary>Tour operation (Tur Operasyonu): the tour dates of the dates (of one tour or all); for
    /// the focused date its tickets and its vehicles. A date is opened or closed for sale, the selected
    /// tickets are put on the focused vehicle (its people counted again), a vehicle is added by its
    /// code or removed. Rights: the "TourOperation" form (new, change, open sale).</summary>
    public partial class TourOperation : XtraForm
    {
        /// <summary>
        /// This is a constant, so TourOperation2 is checked against the same rights as this form.
        /// </summary>
        protected const string FormName = "TourOperation";
        internal readonly BarManager barManager1 = new BarManager();
        internal readonly Bar bar1 = new Bar { BarName = "Tools", DockStyle = BarDockStyle.Top };
        internal readonly BarButtonItem listItem = new BarButtonItem { Caption = "Listele" };
        internal readonly BarButtonItem saleItem = new BarButtonItem { Caption = "Satış Aç/Kapat" };
        internal readonly BarButtonItem newVehicleItem = new BarButtonItem { Caption = "Araç Ekle" };
        internal readonly BarButtonItem deleteVehicleItem = new BarButtonItem { Caption = "Araç Sil" };
        internal readonly BarButtonItem assignItem = new BarButtonItem { Caption = "Biletleri Araca Ata" };
        internal readonly PanelControl filterPanel = new PanelControl { Dock = DockStyle.Top, Height = 40 };
        internal readonly DateEdit beginDateEdit = new DateEdit { Name = "beginDateEdit", Location = new Point(80, 9), Width = 110 };
        internal readonly DateEdit endDateEdit = new DateEdit { Name = "endDateEdit", Location = new Point(200, 9), Width = 110 };
        internal readonly LookUpEdit tourEdit = new LookUpEdit { Name = "tourEdit", Location = new Point(350, 9), Width = 180 };
        internal readonly TextEdit vehicleCodeEdit = new TextEdit { Name = "vehicleCodeEdit", Location = new Point(600, 9), Width = 100 };
        internal readonly GridControl dateGrid = new GridControl { Name = "dateGrid", Dock = DockStyle.Top, Height = 180 };
        internal readonly GridView dateView = new GridView();
        internal readonly GridControl ticketGrid = new GridControl { Name = "ticketGrid", Dock = DockStyle.Fill };
        internal readonly GridView ticketView = new GridView();
        internal readonly GridControl vehicleGrid = new GridControl { Name = "vehicleGrid", Dock = DockStyle.Right, Width = 380 };
        internal readonly GridView vehicleView = new GridView();

        public TourOperation()
        {
            // Name comes from the runtime type, so TourOperation2 gets its own name for
            // kelimeKontrol and localize.
            Name = GetType().Name;
            Text = "Tur Operasyonu";
            Size = new Size(1100, 650);
            beginDateEdit.DateTime = DateTime.Today;
            endDateEdit.DateTime = DateTime.Today.AddDays(7);
            tourEdit.Properties.DataSource = BelteTixMain.tourList;
            tourEdit.Properties.ValueMember = "RecId";
            tourEdit.Properties.DisplayMember = "TourName";
            filterPanel.Controls.Add(new LabelControl { Text = "Tur Tarihi", Location = new Point(8, 12) });
            filterPanel.Controls.Add(new LabelControl { Text = "Tur", Location = new Point(320, 12) });
            filterPanel.Controls.Add(new LabelControl { Text = "Araç Kodu", Location = new Point(540, 12) });
            filterPanel.Controls.AddRange(new Control[] { beginDateEdit, endDateEdit, tourEdit, vehicleCodeEdit });
            // Each grid gets its view, and all three are read-only.
            foreach (var (grid, view) in new[] { (dateGrid, dateView), (ticketGrid, ticketView), (vehicleGrid, vehicleView) })
            {
                grid.MainView = view;
                view.GridControl = grid;
                view.OptionsBehavior.Editable = false;
            }
            // Multi-select lets several tickets be picked for AddVehicle and AssignTickets.
            ticketView.OptionsSelection.MultiSelect = true;
            dateView.FocusedRowChanged += (s, e) => ShowDate();
            barManager1.Form = this;
            barManager1.Bars.Add(bar1);
            // Each button is registered with the bar manager, linked onto the top bar, and runs
            // its action when clicked.
            foreach (var (item, action) in new (BarButtonItem, Action)[] { (listItem, RefreshDates), (saleItem, ToggleSale), (newVehicleItem, AddVehicle), (deleteVehicleItem, DeleteVehicle), (assignItem, AssignTickets) })
            {
                barManager1.Items.Add(item);
                bar1.LinksPersistInfo.Add(new LinkPersistInfo(item));
                item.ItemClick += (s, e) => action();
            }
            // WinForms docks controls in reverse order of adding. The filter panel takes the top
            // first, the date grid goes below it, the vehicle grid goes to the right, and the
            // ticket grid fills what is left.
            Controls.Add(ticketGrid);
            Controls.Add(vehicleGrid);
            Controls.Add(dateGrid);
            Controls.Add(filterPanel);
            Load += (s, e) => this.localize(false, Name);
        }

        /// <summary>
        /// This is null when no row is focused or the row is not a TourDate.
        /// </summary>
        protected TourDate FocusedDate => dateView.GetFocusedRow() as TourDate;
        TourVehicle FocusedVehicle => vehicleView.GetFocusedRow() as TourVehicle;

        /// <summary>
        /// Both the text and the caption are translated through kelimeKontrol under this form's
        /// Name.
        /// </summary>
        void Tell(string text) => XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, text, false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Warning);

        bool Allowed(islemTipi action)
        {
            // One right is enough. Its ActionId must equal the action, Authorized must be 1, and
            // Authority1 must exist and belong to FormName. Otherwise the user is warned and false
            // is returned.
            if (BelteTixMain.bizimUser.UserRights.Any(r => r.ActionId == (int)action && r.Authorized == 1 && r.Authority1 != null && r.Authority1.FormName == FormName)) return true;
            Tell("Bu işlem için yetkiniz yok");
            return false;
        }

        /// <summary>The tickets of the tour date this screen works on.</summary>
        protected virtual List<Ticket> TicketsOf(TourDate date) => BelteTixMain.rClient.GetTicketlist(date.RecId).Where(t => t.Deleted == 0).ToList();

        /// <summary>Reads the tour dates of the filter.</summary>
        public void RefreshDates()
        {
            // The focused handle is restored only if it still falls within the reloaded rows. This
            // keeps the same position, which may now hold a different date.
            int focused = dateView.FocusedRowHandle;
            // An empty tour lookup is sent as 0.
            dateGrid.DataSource = BelteTixMain.rClient.GetOperationTourDates(beginDateEdit.DateTime.Date, endDateEdit.DateTime.Date, Convert.ToInt32(tourEdit.EditValue ?? 0));
            dateView.RefreshData();
            if (focused >= 0 && focused < dateView.RowCount) dateView.FocusedRowHandle = focused;
            // ShowDate is called explicitly so the ticket and vehicle grids follow the new data
            // even when the focused handle does not change.
            ShowDate();
        }

        /// <summary>Shows the focused date's tickets and vehicles.</summary>
        void ShowDate()
        {
            var date = FocusedDate;
            // With no focused date, both detail grids get empty lists and so are cleared.
            ticketGrid.DataSource = date == null ? new List<Ticket>() : TicketsOf(date);
            vehicleGrid.DataSource = date == null ? new List<TourVehicle>() : BelteTixMain.rClient.GetTourVehiclesOfDate(date.RecId);
            ticketView.RefreshData();
            vehicleView.RefreshData();
        }

        void ToggleSale()
        {
            var date = FocusedDate;
            if (date == null || !Allowed(islemTipi.SatisAc)) return;
            // The second argument is true when Lock is non-zero. For example, a Lock of null or 0
            // sends false, and 1 sends true. The dates are then reloaded to show the new state.
            BelteTixMain.rClient.SetTourDateSale(date.RecId, (date.Lock ?? 0) != 0);
            RefreshDates();
        }

        /// <summary>Opens the vehicle card (AddTourVehicle) for a new vehicle of the focused date, with the
        /// selected tickets to put on it and the typed vehicle code; the card asks this screen about a
        /// vehicle of the same code (replaceVehicleControl), saves the vehicle and calls BulusmaGuncelle.</summary>
        void AddVehicle()
        {
            var date = FocusedDate;
            if (date == null || !Allowed(islemTipi.Yeni)) return;
            // Selected handles are turned into rows, and any row that is not a Ticket is dropped.
            var tickets = ticketView.GetSelectedRows().Select(h => ticketView.GetRow(h)).OfType<Ticket>().ToList();
            string code = vehicleCodeEdit.Text.Trim();
            // An empty trimmed code sends Arac as null. Otherwise Arac is a one-item list holding
            // the code.
            using (var card = new AddTourVehicle { OpenedForm = this, Odate = date, fromDate = date.TourDate1, EklenecekBiletler = tickets, Arac = code.Length > 0 ? new List<string> { code } : null })
                card.Show(0, islemTipi.Yeni, null);
        }

        void DeleteVehicle()
        {
            var vehicle = FocusedVehicle;
            if (vehicle == null || !Allowed(islemTipi.Duzeltme)) return;
            // Only a Yes answer deletes. The focused date's grids are then reloaded.
            if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Kayıt silinsin mi?", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            BelteTixMain.rClient.DeleteTourVehicle(vehicle.RecId);
            ShowDate();
        }

        void AssignTickets()
        {
            var vehicle = FocusedVehicle;
            // The ids are gathered before the checks, so the rights warning only appears when
            // there is a vehicle and a selection.
            var ids = ticketView.GetSelectedRows().Select(h => ticketView.GetRow(h)).OfType<Ticket>().Select(t => t.RecId).ToList();
            if (vehicle == null || ids.Count == 0 || !Allowed(islemTipi.Duzeltme)) return;
            var answer = BelteTixMain.rClient.AssignTicketsToVehicle(vehicle.RecId, ids);
            // A non-zero ErrorType shows the server's message. The grids are reloaded either way.
            if (answer.ErrorType != 0) Tell(answer.Message);
            ShowDate();
        }

        /// <summary>ErrorType 1 when another vehicle of the same day carries the vehicle's code.</summary>
        public returnMessage replaceVehicleControl(TourVehicle vehicle)
        {
            // The day is the meeting time, else the operation date, else the focused date's tour
            // date, else today, always without its time part.
            var day = (vehicle.MeetingTime ?? vehicle.OperationDate ?? FocusedDate?.TourDate1 ?? DateTime.Today).Date;
            string code = (vehicle.Vehicles ?? "").Trim();
            // An empty code is never taken. Otherwise every tour date of that day, across all
            // tours, is read with its vehicles. A match is any other RecId whose trimmed code
            // equals this one ignoring case, so " ab12 " matches "AB12".
            bool taken = code.Length > 0 && BelteTixMain.rClient.GetOperationTourDates(day, day, 0)
                .SelectMany(d => BelteTixMain.rClient.GetTourVehiclesOfDate(d.RecId))
                .Any(v => v.RecId != vehicle.RecId && string.Equals((v.Vehicles ?? "").Trim(), code, StringComparison.OrdinalIgnoreCase));
            var answer = new returnMessage { ErrorType = taken ? 1 : 0, Message = taken ? "Aynı Kodda Araç Var" : "" };
            return answer;
        }

        /// <summary>After a vehicle (recId) was saved: reads the focused date's vehicles and tickets again
        /// and focuses the saved vehicle.</summary>
        public void BulusmaGuncelle(int recId, islemTipi islem, List<TicketShop> shops, List<TicketCharge> charges, List<TourVehicleTicket> tickets)
        {
            // After reloading, the row whose RecId matches is focused. If none matches, focus
            // stays where ShowDate left it.
            ShowDate();
            for (int i = 0; i < vehicleView.RowCount; i++)
                if ((vehicleView.GetRow(i) as TourVehicle)?.RecId == recId) vehicleView.FocusedRowHandle = i;
        }
    }
}
