// ResHotelStopSalePeriod: the question the reservation list asks before confirming reservations to
// the hotel when some of them fall in a stop-sale period. It lists those reservations; the user
// confirms them all (ActionType 1) or leaves the ones in the stop-sale period as they are
// (ActionType 2).
using System.Collections.Generic;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace BelteTix
{
    public partial class ResHotelStopSalePeriod : XtraForm
    {
        private GridControl gridControl1;
        private GridView gridView1;
        private PanelControl panelControl1;
        private SimpleButton btnConfirmAll;
        private SimpleButton btnSkipStopSale;
        private SimpleButton btnCancel;

        public ResHotelStopSalePeriod()
        {
            gridControl1 = new GridControl { Name = "gridControl1", Dock = DockStyle.Fill };
            gridView1 = new GridView { Name = "gridView1" };
            gridControl1.MainView = gridView1;
            panelControl1 = new PanelControl { Name = "panelControl1", Dock = DockStyle.Bottom, Height = 40 };
            btnConfirmAll = new SimpleButton { Name = "btnConfirmAll", Text = "Hepsini Onayla", Dock = DockStyle.Left, Width = 160 };
            btnSkipStopSale = new SimpleButton { Name = "btnSkipStopSale", Text = "Stop Sale Olanları Atla", Dock = DockStyle.Left, Width = 180 };
            btnCancel = new SimpleButton { Name = "btnCancel", Text = "Vazgeç", Dock = DockStyle.Right, Width = 120 };
            btnConfirmAll.Click += (s, e) => Choose(1);
            btnSkipStopSale.Click += (s, e) => Choose(2);
            btnCancel.Click += (s, e) => { DialogResult = DialogResult.Cancel; Close(); };
            panelControl1.Controls.Add(btnCancel);
            panelControl1.Controls.Add(btnSkipStopSale);
            panelControl1.Controls.Add(btnConfirmAll);
            Controls.Add(gridControl1);
            Controls.Add(panelControl1);
            Name = "ResHotelStopSalePeriod";
            Text = "Stop Sale Dönemindeki Rezervasyonlar";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(900, 400);
        }

        /// <summary>1: confirm every reservation; 2: leave the reservations in a stop-sale period unconfirmed.</summary>
        public int ActionType { get; set; }

        /// <summary>Lists the reservations in a stop-sale period and waits for the user's choice.</summary>
        public void Show(List<ReservationDetailInfo> reservations)
        {
            gridControl1.DataSource = reservations;
            gridView1.PopulateColumns();
            ShowDialog();
        }

        private void Choose(int actionType)
        {
            ActionType = actionType;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
