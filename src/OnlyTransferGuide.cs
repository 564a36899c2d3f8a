using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace BelteTix
{
    /// <summary>Guides of the transfer-only bookings (Transfer Rehber): the transfer rows of transfer-only
    /// bookings in the dates with their vehicle job's guide; Direction 0 lists them all, 1 only the rows
    /// that have a guide of their own.</summary>
    public class OnlyTransferGuide : XtraForm
    {
        internal readonly DateEdit beginDateEdit = new DateEdit { Name = "beginDateEdit", Location = new Point(70, 10), Width = 110 };
        internal readonly DateEdit endDateEdit = new DateEdit { Name = "endDateEdit", Location = new Point(190, 10), Width = 110 };
        internal readonly SimpleButton listButton = new SimpleButton { Name = "listButton", Text = "Listele", Location = new Point(310, 9), Width = 80 };
        internal readonly GridControl gridControl1 = new GridControl { Name = "gridControl1", Location = new Point(10, 42), Size = new Size(760, 380) };
        internal readonly GridView gridView1 = new GridView();

        /// <summary>0 all rows, 1 only the rows with their own guide.</summary>
        public int Direction { get; set; }

        public OnlyTransferGuide()
        {
            Name = "OnlyTransferGuide";
            Text = "Transfer Rehber";
            ClientSize = new Size(780, 432);
            beginDateEdit.DateTime = DateTime.Today;
            endDateEdit.DateTime = DateTime.Today;
            gridControl1.MainView = gridView1;
            gridView1.GridControl = gridControl1;
            gridView1.OptionsBehavior.Editable = false;
            Controls.Add(new LabelControl { Text = "Tarih", Location = new Point(10, 13) });
            Controls.AddRange(new Control[] { beginDateEdit, endDateEdit, listButton, gridControl1 });
            listButton.Click += (s, e) => List();
            Load += (s, e) => this.localize(false, Name);
        }

        public void List()
        {
            gridControl1.DataSource = BelteTixMain.rClient.GetTransferInfoList(beginDateEdit.DateTime.Date, endDateEdit.DateTime.Date, 0, "", 0)
                .Where(t => t.OnlyTansfer == 1 && (Direction == 0 || !string.IsNullOrWhiteSpace(t.GuideName)))
                .OrderBy(t => t.TransferDate).ThenBy(t => t.GuideName).ToList();
        }
    }
}
