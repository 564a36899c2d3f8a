/*
 * Edits the dated flights of one chosen flight over a period in an editable grid backed by the
 * dates list. List reads the dates from the server and rebinds the grid. AddDate and DeleteDate
 * change that in-memory list. Save posts the open cell edit, checks seats, sends every date to the
 * server and then reads the list again. DeleteDate removes a stored row (RecId above zero) on the
 * server at once, while added and edited rows stay local until Save. FlightId, read from the
 * flight lookup, gates listing, adding and the wizard: with no flight chosen, List shows an empty
 * grid and AddDate warns.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace BelteTix.Tickets
{
    /// <summary>The dates of a charter flight (Uçak Tarihleri): for the chosen flight and period its
    /// dated flights with times, seats, luggage, cabin class and prices; rows are added, changed in the
    /// grid and deleted, and Save stores them; the wizard (FlightDateWizard) makes or changes many dates at
    /// once and calls RefreshDates after its save.</summary>
    public partial class FlightTicketManagement : XtraForm
    {
        internal readonly LookUpEdit flightLookUpEdit = new LookUpEdit { Name = "flightLookUpEdit", Location = new Point(60, 10), Width = 150 };
        internal readonly DateEdit beginDateEdit = new DateEdit { Name = "beginDateEdit", Location = new Point(290, 10), Width = 110 };
        internal readonly DateEdit endDateEdit = new DateEdit { Name = "endDateEdit", Location = new Point(460, 10), Width = 110 };
        internal readonly SimpleButton listButton = new SimpleButton { Name = "listButton", Text = "Listele", Location = new Point(590, 10), Width = 90 };
        internal readonly BarManager barManager1 = new BarManager();
        internal readonly Bar bar1 = new Bar { BarName = "Tools", DockStyle = BarDockStyle.Top };
        internal readonly BarButtonItem newItem = new BarButtonItem { Caption = "Yeni" };
        internal readonly BarButtonItem deleteItem = new BarButtonItem { Caption = "Sil" };
        internal readonly BarButtonItem saveItem = new BarButtonItem { Caption = "Kaydet" };
        internal readonly BarButtonItem wizardItem = new BarButtonItem { Caption = "Sihirbaz" };
        internal readonly GridControl gridControl1 = new GridControl { Name = "gridControl1", Dock = DockStyle.Fill };
        internal readonly GridView gridView1 = new GridView();
        /// <summary>
        /// The grid's data source. Added and removed rows change it directly, so it holds unsaved
        /// edits until Save or the next List replaces it.
        /// </summary>
        List<FlightDate> dates = new List<FlightDate>();

        public FlightTicketManagement()
        {
            Name = "FlightTicketManagement";
            Text = "Uçak Tarihleri";
            Size = new Size(1000, 500);
            var panel = new PanelControl { Dock = DockStyle.Top, Height = 45 };
            panel.Controls.AddRange(new Control[]
            {
                new LabelControl { Text = "Uçak", Location = new Point(10, 13) }, flightLookUpEdit,
                new LabelControl { Text = "Başlangıç", Location = new Point(225, 13) }, beginDateEdit,
                new LabelControl { Text = "Bitiş", Location = new Point(420, 13) }, endDateEdit, listButton,
            });
            gridControl1.MainView = gridView1;
            gridView1.GridControl = gridControl1;
            foreach (var (field, caption) in new[] { ("FlightDate1", "Tarih"), ("TakeOffTime", "Kalkış"), ("LandingTime", "İniş"), ("Capacity", "Koltuk"), ("LuggageCap", "Bagaj"),
                ("CabinClassId", "Kabin"), ("AdultPrice", "Yetişkin"), ("ChildPrice", "Çocuk"), ("BabyPrice", "Bebek"), ("CurrencyId", "Döviz"), ("FlightCost", "Maliyet") })
                gridView1.Columns.AddVisible(field, caption);
            // The cabin and currency columns hold RecId values and show the class code or currency
            // code through lookup editors. The cabin list is read from the server once, when the
            // form is built.
            gridView1.Columns["CabinClassId"].ColumnEdit = Lookup(BelteTixMain.rClient.GetCabinClassList(), "ClassCode");
            gridView1.Columns["CurrencyId"].ColumnEdit = Lookup(BelteTixMain.currencyList, "CurencyCode");

            barManager1.Form = this;
            barManager1.Bars.Add(bar1);
            foreach (var item in new[] { newItem, deleteItem, saveItem, wizardItem })
            {
                barManager1.Items.Add(item);
                bar1.LinksPersistInfo.Add(new LinkPersistInfo(item));
            }
            Controls.Add(gridControl1);
            Controls.Add(panel);

            // Only flights whose FlightType is 1 are offered. The lookup's value is the flight's
            // RecId, which FlightId reads.
            flightLookUpEdit.Properties.DataSource = BelteTixMain.rClient.GetFlightList("", 0).Where(f => f.FlightType == 1).ToList();
            flightLookUpEdit.Properties.ValueMember = "RecId";
            flightLookUpEdit.Properties.DisplayMember = "FlightCode";
            beginDateEdit.DateTime = DateTime.Today;
            endDateEdit.DateTime = DateTime.Today.AddMonths(1);
            listButton.Click += (s, e) => List();
            newItem.ItemClick += (s, e) => AddDate();
            deleteItem.ItemClick += (s, e) => DeleteDate();
            saveItem.ItemClick += (s, e) => Save();
            // The wizard opens only when a flight is chosen. It gets those selected grid rows that
            // are FlightDate objects, which may be none.
            wizardItem.ItemClick += (s, e) => { if (FlightId > 0) OpenWizard(gridView1.GetSelectedRows().Select(h => gridView1.GetRow(h)).OfType<FlightDate>().ToList()); };
            Load += (s, e) => this.localize(false, Name);
        }

        /// <summary>
        /// Every grid lookup stores RecId and shows the given member of the source.
        /// </summary>
        static RepositoryItemLookUpEdit Lookup(object source, string display) => new RepositoryItemLookUpEdit { DataSource = source, ValueMember = "RecId", DisplayMember = display };

        /// <summary>
        /// Gives 0 when no flight is chosen; otherwise the lookup's RecId as an int.
        /// </summary>
        int FlightId => Convert.ToInt32(flightLookUpEdit.EditValue ?? 0);

        /// <summary>Reads the dates of the chosen flight in the period.</summary>
        public void List()
        {
            // With no flight chosen, the grid is emptied instead of queried. Otherwise an empty
            // cabinIds list goes with the request, and the dates come back sorted ascending by
            // FlightDate1.
            dates = FlightId == 0 ? new List<FlightDate>()
                : BelteTixMain.rClient.GetFlightDateList(new FlightManagementRequest { FlightId = FlightId, BeginDate = beginDateEdit.DateTime, EndDate = endDateEdit.DateTime, cabinIds = new List<int>() })
                    .OrderBy(d => d.FlightDate1).ToList();
            gridControl1.DataSource = dates;
            gridView1.RefreshData();
        }

        /// <summary>Opens the date wizard on the chosen flight and the selected dates
        /// (FlightTicketManagement.Wizard.cs, which enters the build with FlightDateWizard).</summary>
        partial void OpenWizard(List<FlightDate> selected);

        /// <summary>Reads the dates again (the date wizard calls it after its save).</summary>
        public void RefreshDates() => List();

        /// <summary>Adds the day after the last date, with that date's times, seats and prices.</summary>
        public void AddDate()
        {
            if (FlightId == 0)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Uçak Seçiniz"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            var last = dates.LastOrDefault();
            // The new row takes its values from the last listed row through
            // DataContractSerialization and moves one day on, so day D gives day D+1 with the same
            // times, seats and prices. With no rows, it is a blank date on the begin date's day.
            var date = last == null ? new FlightDate { FlightDate1 = beginDateEdit.DateTime.Date } : BelteTixMain.DataContractSerialization(last);
            // RecId 0 and State.New mark the row as not stored, so DeleteDate only drops it from
            // the list.
            date.RecId = 0;
            date.FlightId = FlightId;
            if (last != null) date.FlightDate1 = last.FlightDate1.AddDays(1);
            date.State = State.New;
            dates.Add(date);
            gridView1.RefreshData();
            // The row was appended, so focus goes to the last position.
            gridView1.FocusedRowHandle = dates.Count - 1;
        }

        /// <summary>Deletes the focused date after the user's yes (a stored one from the store).</summary>
        public void DeleteDate()
        {
            // Nothing happens without a focused FlightDate or without a Yes.
            if (!(gridView1.GetFocusedRow() is FlightDate date)) return;
            if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Kayıt silinsin mi?"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            if (date.RecId > 0) BelteTixMain.rClient.DeleteFlightDate(date.RecId);
            dates.Remove(date);
            gridView1.RefreshData();
        }

        /// <summary>Stores every date of the grid; a date with no seats is refused.</summary>
        public void Save()
        {
            // PostEditor commits the cell being edited, so its value is in the dates list before
            // the check and the save.
            gridView1.PostEditor();
            // All rows are checked before any is sent. The first row with zero or fewer seats
            // stops the save, and its day is shown in the warning.
            var empty = dates.FirstOrDefault(d => d.Capacity <= 0);
            if (empty != null)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Koltuk sayısı giriniz") + ": " + empty.FlightDate1.ToShortDateString(), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Rows are sent one by one. The first nonzero ErrorType shows its message and ends
            // Save there: later rows are not sent, rows already sent are not undone, and the grid
            // is not reloaded.
            foreach (var date in dates)
            {
                var answer = BelteTixMain.rClient.UpdateFlightDate(date);
                if (answer.ErrorType != 0)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, answer.Message), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            // The reload from the server is reached only when every row was sent without error.
            List();
        }
    }
}
