using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace BelteTix
{
    /// <summary>The tour's charges (suppliers) a ticket may carry, opened from the ticket screens' supplier column for
    /// the ticket (OTicket) and the tour's charges on its date (OTourChargeList): the charges the ticket takes are
    /// ticked, necessary ones always; OK puts the ticked ones on the ticket (approved), takes the others off and
    /// refreshes the opener's (AcanForm) charge grid.</summary>
    public class SelectCharge : XtraForm
    {
        /// <summary>One tour charge offered, ticked when the ticket takes it.</summary>
        public class ChargeChoice
        {
            public TourCharge Charge { get; set; }
            public bool Selected { get; set; }
            public string Service { get; set; }
            public string Supplier { get; set; }
            public bool Necessary => Charge.Necessary == 1;
        }

        protected internal readonly GridControl gridControl1;
        protected internal readonly GridView gridView1;
        protected internal readonly SimpleButton okButton = new SimpleButton { Name = "okButton", Text = "Tamam", Location = new Point(10, 8), Width = 80 };
        List<ChargeChoice> choices = new List<ChargeChoice>();

        /// <summary>The ticket screen that opened the list (it has a refreshChargeGrid method).</summary>
        public Form AcanForm { get; set; }
        public Ticket OTicket { get; set; }
        public List<TourCharge> OTourChargeList { get; set; }

        public SelectCharge()
        {
            Name = "SelectCharge";
            Text = "Esnaf Seç";
            Size = new Size(600, 400);
            gridControl1 = ScreenParts.Grid("gridControl1", out gridView1, new[] { ("Selected", "Seç"), ("Service", "Servis"), ("Supplier", "Esnaf"), ("Necessary", "Zorunlu") }, "Selected");
            var bottom = new PanelControl { Dock = DockStyle.Bottom, Height = 40 };
            bottom.Controls.Add(okButton);
            Controls.Add(gridControl1);
            Controls.Add(bottom);
            okButton.Click += (s, e) => Choose();
            Load += (s, e) => { List(); this.localize(false, Name); };
        }

        bool Takes(TicketCharge c) => c.Deleted != 1 && c.State != State.Deleted;

        /// <summary>Lists the tour's charges, ticked as the ticket carries them.</summary>
        public void List()
        {
            choices = (OTourChargeList ?? new List<TourCharge>()).Select(c => new ChargeChoice
            {
                Charge = c,
                Selected = c.Necessary == 1 || OTicket.TicketCharges.Any(t => t.TourChargeId == c.RecId && Takes(t) && t.Approval == 1),
                Service = BelteTixMain.ServiceList.FirstOrDefault(s => s.RecId == c.ServisId)?.ServiceName,
                Supplier = BelteTixMain.supplierList.FirstOrDefault(s => s.RecId == c.SupplierId)?.Title1,
            }).ToList();
            gridControl1.DataSource = choices;
        }

        /// <summary>Approves the ticked charges on the ticket (adding the ones it lacks) and unapproves the others.</summary>
        public void Choose()
        {
            gridView1.PostEditor();
            bool changed = false;
            foreach (var choice in choices)
            {
                bool take = choice.Selected || choice.Necessary;
                var charge = OTicket.TicketCharges.FirstOrDefault(t => t.TourChargeId == choice.Charge.RecId && Takes(t));
                if (charge == null)
                {
                    if (!take)
                        continue;
                    OTicket.TicketCharges.Add(new TicketCharge
                    {
                        Deleted = 0, State = State.Added, ServisId = choice.Charge.ServisId, TicketId = OTicket.RecId, LocalInvoiceAmount = 0, InvoiceAmount = 0,
                        SupplierId = choice.Charge.SupplierId, TourChargeId = choice.Charge.RecId, SaveType = 0, SupplierTime = new DateTime(1900, 1, 1),
                        Approval = 1, Amount = 0, Necessary = choice.Charge.Necessary, ChargeType = choice.Charge.ChargeType, Lock = 0,
                    });
                    changed = true;
                }
                else if (charge.Approval != (take ? 1 : 0))
                {
                    charge.Approval = take ? 1 : 0;
                    if (charge.State != State.Added)
                        charge.State = State.Modified;
                    changed = true;
                }
            }
            if (changed && OTicket.State != State.Added)
                OTicket.State = State.Modified;
            ((dynamic)AcanForm).refreshChargeGrid();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
