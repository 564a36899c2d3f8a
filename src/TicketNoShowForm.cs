/*
 * Lets the user tick which customers of a ticket did not take part, and stores each tick as that
 * customer's Cancel value. Load wraps the filtered TicketCustomerList in CustomerRow objects for
 * the grid. Save reloads each affected ticket from the server, copies only the changed ticks onto
 * it and sends it back. The form closes once every ticket is stored.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using BelteTix.Framework;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace BelteTix
{
    /// <summary>The customers of a ticket (TicketCustomerList), opened from the ticket list for the users with the
    /// ticket separation right: the customers who did not join are ticked (their Cancel); Save stores the ticks on
    /// the ticket.</summary>
    public class TicketNoShowForm : XtraForm
    {
        /// <summary>A customer of the ticket as the list shows it.</summary>
        public class CustomerRow
        {
            public TicketCustomer Line { get; set; }
            public bool NoShow { get; set; }
            /// <summary>
            /// Null names count as empty, and Trim drops the joining space when only one part is
            /// present.
            /// </summary>
            public string Name => ((Line.Customer1?.FirstName ?? "") + " " + (Line.Customer1?.LastName ?? "")).Trim();
        }

        protected internal readonly GridControl gridControl1;
        protected internal readonly GridView gridView1;
        protected internal readonly SimpleButton saveButton = new SimpleButton { Name = "saveButton", Text = "Kaydet", Location = new Point(10, 8), Width = 80 };
        List<CustomerRow> rows = new List<CustomerRow>();

        public List<TicketCustomer> TicketCustomerList { get; set; }

        public TicketNoShowForm()
        {
            Name = "TicketNoShowForm";
            Text = "Katılmayan Müşteriler";
            Size = new Size(500, 400);
            gridControl1 = ScreenParts.Grid("gridControl1", out gridView1, new[] { ("NoShow", "Katılmadı"), ("Name", "Müşteri") }, "NoShow");
            var bottom = new PanelControl { Dock = DockStyle.Bottom, Height = 40 };
            bottom.Controls.Add(saveButton);
            Controls.Add(gridControl1);
            Controls.Add(bottom);
            saveButton.Click += (s, e) => Save();
            Load += (s, e) =>
            {
                // A null list shows an empty grid. Deleted customers are left out, so Save never
                // touches them, and a row starts ticked when its Cancel is 1.
                rows = (TicketCustomerList ?? new List<TicketCustomer>()).Where(c => c.State != State.Deleted && c.Deleted != 1).Select(c => new CustomerRow { Line = c, NoShow = c.Cancel == 1 }).ToList();
                gridControl1.DataSource = rows;
                this.localize(false, Name);
            };
        }

        /// <summary>Stores the ticks as the customers' Cancel on their stored tickets.</summary>
        public void Save()
        {
            // Commits a tick still held in the active cell editor, so Save sees it.
            gridView1.PostEditor();
            // Grouping by the Ticket value means each stored ticket is fetched and updated once,
            // however many of its customers are listed.
            foreach (var group in rows.GroupBy(r => r.Line.Ticket))
            {
                Ticket ticket = BelteTixMain.rClient.GetTicket(group.Key);
                if (ticket == null)
                    continue;
                foreach (var row in group)
                {
                    var line = ticket.TicketCustomers.FirstOrDefault(c => c.RecId == row.Line.RecId);
                    // Customers are matched by RecId on the reloaded ticket, and those missing
                    // there or already holding the same Cancel value are skipped.
                    if (line == null || line.Cancel == (row.NoShow ? 1 : 0))
                        continue;
                    line.Cancel = row.NoShow ? 1 : 0;
                    line.State = State.Modified;
                    // Line is the same object as in TicketCustomerList, so the caller's list
                    // reflects the saved value.
                    row.Line.Cancel = line.Cancel;
                }
                // The ticket is sent even when none of its customers changed.
                ticket.State = State.Modified;
                returnMessage message = BelteTixMain.rClient.UpdateTicket(ticket, false, false, false, false, false, 0, false, true, Name);
                if (message.ErrorType != 0)
                {
                    XtraMessageBox.Show(this, BelteTixMain.kelimeKontrol(Name, message.Message), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // On an error the form stays open, while tickets from earlier groups stay
                    // updated.
                    return;
                }
            }
            Close();
        }
    }
}
