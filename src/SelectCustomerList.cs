using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace BelteTix
{
    /// <summary>The customers of a ticket (OTicket), opened from the ticket screens' customer column for the tour date
    /// it travels on (ODate, OTDate): customers are written in (title, name, surname, birth date, passport), added and
    /// taken off; OK refreshes the opener's (AcanForm) customer grid, which recounts the ticket's pax by age.</summary>
    public class SelectCustomerList : XtraForm
    {
        protected internal readonly GridControl gridControl1;
        protected internal readonly GridView gridView1;
        protected internal readonly SimpleButton addButton = new SimpleButton { Name = "addButton", Text = "Ekle", Location = new Point(10, 8), Width = 80 };
        protected internal readonly SimpleButton removeButton = new SimpleButton { Name = "removeButton", Text = "Sil", Location = new Point(100, 8), Width = 80 };
        protected internal readonly SimpleButton okButton = new SimpleButton { Name = "okButton", Text = "Tamam", Location = new Point(190, 8), Width = 80 };

        /// <summary>The ticket screen that opened the list (it has a refreshCustomerGrid method).</summary>
        public Form AcanForm { get; set; }
        public Ticket OTicket { get; set; }
        /// <summary>The day of the ticket's tour.</summary>
        public DateTime ODate { get; set; }
        public TourDate OTDate { get; set; }

        public SelectCustomerList()
        {
            Name = "SelectCustomerList";
            Text = "Müşteriler";
            Size = new Size(700, 400);
            gridControl1 = ScreenParts.Grid("gridControl1", out gridView1,
                new[] { ("Customer1.Titler", "Ünvan"), ("Customer1.FirstName", "Adı"), ("Customer1.LastName", "Soyadı"), ("Customer1.BirthDate", "Doğum Tarihi"), ("Customer1.PassNo", "Pasaport") },
                "Customer1.Titler", "Customer1.FirstName", "Customer1.LastName", "Customer1.BirthDate", "Customer1.PassNo");
            var bottom = new PanelControl { Dock = DockStyle.Bottom, Height = 40 };
            bottom.Controls.Add(addButton);
            bottom.Controls.Add(removeButton);
            bottom.Controls.Add(okButton);
            Controls.Add(gridControl1);
            Controls.Add(bottom);
            addButton.Click += (s, e) => AddCustomer();
            removeButton.Click += (s, e) => RemoveCustomer();
            okButton.Click += (s, e) => Choose();
            gridView1.CellValueChanged += CustomerChanged;
            Load += (s, e) => { Text += " " + ODate.ToShortDateString(); List(); this.localize(false, Name); };
        }

        void List() => gridControl1.DataSource = OTicket.TicketCustomers.Where(p => p.State != State.Deleted).ToList();

        /// <summary>A new customer line of the ticket, to be written in.</summary>
        public void AddCustomer()
        {
            OTicket.TicketCustomers.Add(new TicketCustomer { Ticket = OTicket.RecId, State = State.Added, Cancel = 0, Deleted = 0, Customer1 = new Customer { State = State.Added } });
            Touch();
            List();
            gridView1.FocusedRowHandle = gridView1.RowCount - 1;
        }

        /// <summary>Takes the focused customer off the ticket: a new line is dropped, a stored one marked deleted.</summary>
        public void RemoveCustomer()
        {
            if (!(gridView1.GetFocusedRow() is TicketCustomer customer))
                return;
            if (customer.State == State.Added)
                OTicket.TicketCustomers.Remove(customer);
            else
                customer.State = State.Deleted;
            Touch();
            List();
        }

        void CustomerChanged(object sender, CellValueChangedEventArgs e)
        {
            if (!(gridView1.GetRow(e.RowHandle) is TicketCustomer customer))
                return;
            if (customer.State != State.Added)
            {
                customer.State = State.Modified;
                customer.Customer1.State = State.Modified;
            }
            Touch();
        }

        void Touch()
        {
            if (OTicket.State != State.Added)
                OTicket.State = State.Modified;
        }

        /// <summary>Hands the ticket's customers back to the opener and closes.</summary>
        public void Choose()
        {
            gridView1.PostEditor();
            ((dynamic)AcanForm).refreshCustomerGrid((int?)null);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
