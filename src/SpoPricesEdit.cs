/*
 * Edits the room prices of one period of an offer's room type. The constructor builds one editable
 * row per accommodation type of the room and fills it from the prices stored for that period.
 * Without a stored price, the multiplier falls back to the accommodation type's own multiplier.
 * Saving commits any open cell edit and sends a copy of the period, carrying every row as a price,
 * to updateSpoPeriod. On success it reloads the period's prices from the service and closes with
 * OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using BelteTix.Framework;
using DevExpress.XtraEditors;

namespace BelteTix
{
    /// <summary>
    /// The room prices of one period of a special offer's room type: a row for each accommodation
    /// type with its multiplier, added value and own room price for that period (the SPO screens
    /// read a stored room price before the period's basic price times the multiplier). Kaydet stores
    /// them with the period.
    /// </summary>
    public class SpoPricesEdit : XtraForm
    {
        /// <summary>One accommodation type's price in the period.</summary>
        public class PriceRow
        {
            public int PacketAccommodationTypeId { get; set; }
            public double Adult { get; set; }
            public int Child { get; set; }
            public string ChildInfo { get; set; }
            public int? Multiplier { get; set; }
            public int? Value { get; set; }
            public int? RoomPrice { get; set; }
            /// <summary>
            /// Holds 0 for a price not yet stored. Saving sends such a row as Added and any other
            /// row as Modified.
            /// </summary>
            internal int RecId { get; set; }
        }

        private readonly PacketPeriod period;
        private readonly List<PriceRow> rows;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private SimpleButton saveButton;
        private SimpleButton closeButton;

        public SpoPricesEdit(PacketPeriod period, PacketSpoRoomType room)
        {
            this.period = period;
            InitializeComponent();
            // Prices are looked up in order: the period's own list, then a service fetch by the
            // period's RecId, then an empty list. A fetch that returns no period also ends at the
            // empty list.
            var stored = period.PacketRoomPrices ?? BelteTixMain.rClient.GetSpoPeriod(period.RecId)?.PacketRoomPrices ?? new List<PacketRoomPrice>();
            rows = (room.PacketAccommodationTypes ?? new List<PacketAccommodationType>()).Select(a =>
            {
                // If several stored prices share an accommodation type, the first one wins. A type
                // with no price gets null Value and RoomPrice and RecId 0.
                var price = stored.FirstOrDefault(p => p.PacketAccommodationTypeId == a.RecId);
                return new PriceRow
                {
                    PacketAccommodationTypeId = a.RecId, Adult = a.Adult, Child = a.Child, ChildInfo = a.ChildInfo,
                    Multiplier = price?.Multiplier ?? (int?)a.Multiplier, Value = price?.Value, RoomPrice = price?.RoomPrice, RecId = price?.RecId ?? 0,
                };
            }).ToList();
            gridControl1.DataSource = rows;
            Text = BelteTixMain.kelimeKontrol(Name, "Fiyatlar") + ": " + period.BeginDate?.ToShortDateString() + " - " + period.EndDate?.ToShortDateString();
        }

        /// <summary>The rows the dialog shows.</summary>
        public List<PriceRow> Rows => rows;

        private void saveButton_Click(object sender, EventArgs e)
        {
            // CloseEditor and UpdateCurrentRow push a cell still being edited into rows; without
            // them the last typed value would be left out of the save.
            gridView1.CloseEditor();
            gridView1.UpdateCurrentRow();
            var prices = rows.Select(r => new PacketRoomPrice
            {
                RecId = r.RecId, PacketAccommodationTypeId = r.PacketAccommodationTypeId, PacketPeriodId = period.RecId,
                Multiplier = r.Multiplier, Value = r.Value, RoomPrice = r.RoomPrice, State = r.RecId > 0 ? State.Modified : State.Added,
            }).ToList();
            // A new period object is sent, so the shown period is not changed when the service
            // reports an error.
            var saved = new PacketPeriod
            {
                RecId = period.RecId, PacketRoomTypeId = period.PacketRoomTypeId, BeginDate = period.BeginDate, EndDate = period.EndDate,
                BasicRoomPrice = period.BasicRoomPrice, AccommodationType = period.AccommodationType, PacketRoomPrices = prices, State = State.Modified,
            };
            returnMessage rm = BelteTixMain.rClient.updateSpoPeriod(saved);
            if (rm.ErrorType != ErrorType.Success)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, rm.Message));
                return;
            }
            // The prices are re-read so that new rows carry the ids the service gave them. If the
            // fetch returns nothing, the sent prices are kept, with RecId still 0 for new rows.
            period.PacketRoomPrices = BelteTixMain.rClient.GetSpoPeriod(period.RecId)?.PacketRoomPrices ?? prices;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            gridControl1 = new DevExpress.XtraGrid.GridControl { Name = "gridControl1", Dock = DockStyle.Fill };
            gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView { Name = "gridView1" };
            gridControl1.MainView = gridView1;
            gridView1.GridControl = gridControl1;
            int i = 0;
            foreach (var (field, caption, edit) in new[] { ("Adult", "Yetişkin", false), ("Child", "Çocuk", false), ("ChildInfo", "Yaşlar", false), ("Multiplier", "Çarpan", true), ("Value", "Tutar", true), ("RoomPrice", "Oda Fiyatı", true) })
            {
                var column = new DevExpress.XtraGrid.Columns.GridColumn { Name = "col" + field, FieldName = field, Caption = caption, Visible = true, VisibleIndex = i++ };
                column.OptionsColumn.AllowEdit = edit;
                gridView1.Columns.Add(column);
            }
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 36 };
            saveButton = new SimpleButton { Name = "saveButton", Text = "Kaydet", Location = new System.Drawing.Point(8, 6) };
            closeButton = new SimpleButton { Name = "closeButton", Text = "Kapat", Location = new System.Drawing.Point(96, 6) };
            saveButton.Click += saveButton_Click;
            closeButton.Click += (s, e) => Close();
            buttons.Controls.Add(saveButton);
            buttons.Controls.Add(closeButton);
            Controls.Add(gridControl1);
            Controls.Add(buttons);
            ClientSize = new System.Drawing.Size(560, 320);
            Name = "SpoPricesEdit";
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
