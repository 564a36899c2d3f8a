/*
 * Shows the flight tickets the server returns for a date range in a read-only grid and lets the
 * user cancel the focused one. The constructor builds the filter panel, grid columns and toolbar
 * in code, then wires the Listele button to List and the Sil item to DeleteTicket. List replaces
 * the grid's data source on each call. DeleteTicket calls List after every server answer, so the
 * grid is read again after each delete attempt, whether it succeeded or failed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace BelteTix.Tickets
{
    /// <summary>The flight tickets (Biletler) of the flights between two dates: passenger, flight, times
    /// and prices; a ticket is cancelled (deleted) after the user's yes.</summary>
    public class FlightTicketList : XtraForm
    {
        internal readonly DateEdit beginDateEdit = new DateEdit { Name = "beginDateEdit", Location = new Point(75, 10), Width = 110 };
        internal readonly DateEdit endDateEdit = new DateEdit { Name = "endDateEdit", Location = new Point(240, 10), Width = 110 };
        internal readonly SimpleButton listButton = new SimpleButton { Name = "listButton", Text = "Listele", Location = new Point(370, 10), Width = 90 };
        internal readonly BarManager barManager1 = new BarManager();
        internal readonly Bar bar1 = new Bar { BarName = "Tools", DockStyle = BarDockStyle.Top };
        internal readonly BarButtonItem deleteItem = new BarButtonItem { Caption = "Sil" };
        internal readonly GridControl gridControl1 = new GridControl { Name = "gridControl1", Dock = DockStyle.Fill };
        internal readonly GridView gridView1 = new GridView();

        public FlightTicketList()
        {
            Name = "FlightTicketList";
            Text = "Biletler";
            Size = new Size(1000, 500);
            var panel = new PanelControl { Dock = DockStyle.Top, Height = 45 };
            panel.Controls.AddRange(new Control[]
            {
                new LabelControl { Text = "Başlangıç", Location = new Point(10, 13) }, beginDateEdit,
                new LabelControl { Text = "Bitiş", Location = new Point(200, 13) }, endDateEdit, listButton,
            });
            gridControl1.MainView = gridView1;
            gridView1.GridControl = gridControl1;
            gridView1.OptionsBehavior.Editable = false;
            // Each pair binds a column to a FlightTicketObject property by name and gives its
            // caption. A field name that matches no property leaves its column empty.
            foreach (var (field, caption) in new[] { ("TicketId", "Bilet No"), ("FirstName", "Adı"), ("LastName", "Soyadı"), ("FlightCode", "Uçuş"), ("Route", "Güzergah"),
                ("TakeOffTime", "Kalkış"), ("LandingTime", "İniş"), ("SaleDate", "Satış Tarihi"), ("TicketPrice", "Fiyat"), ("TicketCost", "Maliyet"), ("CurencyCode", "Döviz") })
                gridView1.Columns.AddVisible(field, caption);
            barManager1.Form = this;
            barManager1.Bars.Add(bar1);
            barManager1.Items.Add(deleteItem);
            bar1.LinksPersistInfo.Add(new LinkPersistInfo(deleteItem));
            Controls.Add(gridControl1);
            Controls.Add(panel);

            // The range opens on today through a week ahead. Nothing is read until the user
            // presses Listele.
            beginDateEdit.DateTime = DateTime.Today;
            endDateEdit.DateTime = DateTime.Today.AddDays(7);
            listButton.Click += (s, e) => List();
            deleteItem.ItemClick += (s, e) => DeleteTicket();
            Load += (s, e) => this.localize(false, Name);
        }

        /// <summary>Reads the tickets of the flights in the period.</summary>
        public List<FlightTicketObject> List()
        {
            // The server filters by date. The rows are then sorted by take-off time, and equal
            // times by last name. The same list is both the grid source and the return value.
            var rows = BelteTixMain.rClient.GetFlightTicketList(new FlightTicketSearchRequest { FlightDate = beginDateEdit.DateTime, ReturnDate = endDateEdit.DateTime })
                .OrderBy(t => t.TakeOffTime).ThenBy(t => t.LastName).ToList();
            gridControl1.DataSource = rows;
            gridView1.RefreshData();
            return rows;
        }

        /// <summary>Cancels the focused ticket after the user's yes.</summary>
        public void DeleteTicket()
        {
            // Returns without a message when no FlightTicketObject row is focused, as on an empty
            // grid, and when the user answers anything but Yes.
            if (!(gridView1.GetFocusedRow() is FlightTicketObject ticket)) return;
            if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Bilet iptal edilsin mi?"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            var answer = BelteTixMain.rClient.DeleteFlightTicket(ticket.TicketId);
            // A nonzero ErrorType is shown as an error through kelimeKontrol, like the other
            // texts. The list is read again in either case.
            if (answer.ErrorType != 0)
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, answer.Message), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            List();
        }
    }
}
