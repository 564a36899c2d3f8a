/*
 * Shows the transfer prices the server returns for one date and one side, bought (0) or sold (1).
 * List runs from the Listele button. It asks the server client for the prices and turns each one
 * into a Row, with the region ids replaced by names from BelteTixMain.regionList. It then binds
 * the rows to the read-only grid and returns them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace BelteTix
{
    /// <summary>The hotels' transfer prices (Otel Transfer Fiyatları): for a date and side (bought or
    /// sold), every hotel with the stored transfer prices that reach it, one row per pax range.</summary>
    public class TransferHotelPriceList : XtraForm
    {
        internal readonly DateEdit dateEdit = new DateEdit { Name = "dateEdit", Location = new Point(60, 10), Width = 110 };
        internal readonly RadioGroup buySaleRadioGroup = new RadioGroup { Name = "buySaleRadioGroup", Location = new Point(190, 5), Size = new Size(160, 30) };
        internal readonly SimpleButton listButton = new SimpleButton { Name = "listButton", Text = "Listele", Location = new Point(370, 10), Width = 90 };
        internal readonly GridControl gridControl1 = new GridControl { Name = "gridControl1", Dock = DockStyle.Fill };
        internal readonly GridView gridView1 = new GridView();

        public TransferHotelPriceList()
        {
            Name = "TransferHotelPriceList";
            Text = "Otel Transfer Fiyatları";
            Size = new Size(900, 500);
            // The side values are bytes, so List's Convert.ToByte reads them directly.
            buySaleRadioGroup.Properties.Items.Add(new RadioGroupItem((byte)0, "Alış"));
            buySaleRadioGroup.Properties.Items.Add(new RadioGroupItem((byte)1, "Satış"));
            // Index 1 makes Satış, value 1, the default side.
            buySaleRadioGroup.SelectedIndex = 1;
            var panel = new PanelControl { Dock = DockStyle.Top, Height = 45 };
            panel.Controls.AddRange(new Control[] { new LabelControl { Text = "Tarih", Location = new Point(10, 13) }, dateEdit, buySaleRadioGroup, listButton });
            gridControl1.MainView = gridView1;
            gridView1.GridControl = gridControl1;
            gridView1.OptionsBehavior.Editable = false;
            // Each column is bound by field name to a Row property, so the names here must match
            // Row's properties.
            foreach (var (field, caption) in new[] { ("HotelName", "Otel"), ("Region", "Bölge"), ("From", "Nereden"), ("To", "Nereye"), ("PaxCountBegin", "Kişi (den)"), ("PaxCountEnd", "Kişi (e)"), ("Price", "Fiyat") })
                gridView1.Columns.AddVisible(field, caption);
            // The grid is added before the top panel. The later-added panel docks first and takes
            // the top, so the grid fills the space below it.
            Controls.Add(gridControl1);
            Controls.Add(panel);

            dateEdit.DateTime = DateTime.Today;
            listButton.Click += (s, e) => List();
            Load += (s, e) => this.localize(false, Name);
        }

        /// <summary>One shown row: the hotel's price with its regions by name.</summary>
        public class Row
        {
            public string HotelName { get; set; }
            public string Region { get; set; }
            public string From { get; set; }
            public string To { get; set; }
            public int PaxCountBegin { get; set; }
            public int PaxCountEnd { get; set; }
            public decimal Price { get; set; }
        }

        /// <summary>
        /// Returns null when no region has the id, so the cell shows blank.
        /// </summary>
        static string RegionName(int id) => BelteTixMain.regionList.FirstOrDefault(r => r.RecId == id)?.RegionName;

        /// <summary>Reads the prices of the date and side; the rows it shows.</summary>
        public List<Row> List()
        {
            // An unset side falls back to 1, sold. dateEdit.DateTime is sent as it stands.
            var rows = BelteTixMain.rClient.GetTransferHotelPrices(dateEdit.DateTime, Convert.ToByte(buySaleRadioGroup.EditValue ?? (byte)1))
                .Select(p => new Row { HotelName = p.HotelName, Region = RegionName(p.RegionId), From = RegionName(p.FromId), To = RegionName(p.ToId), PaxCountBegin = p.PaxCountBegin, PaxCountEnd = p.PaxCountEnd, Price = p.Price })
                .ToList();
            gridControl1.DataSource = rows;
            // Redraws the grid from the newly bound list.
            gridView1.RefreshData();
            // The rows are returned too, so a caller can use the same list the grid shows.
            return rows;
        }
    }
}
