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
    /// <summary>The guests that the operator's reservation system holds in a hotel (its CrossHotel code) on the tour's
    /// day, opened from the ticket screens; a double click or Select hands the focused guest to the opener's
    /// (AcamForm) SelectCustomerSamo, which adds it to the ticket.</summary>
    public class SamoCustomerList_Select : XtraForm
    {
        /// <summary>A guest as the list shows it.</summary>
        public class GuestRow
        {
            public SamoCustomerInfo Info { get; set; }
            public string Name => Info.SamoCustomer?.name;
            public string Human => Info.SamoCustomer?.human;
            public DateTime CheckIn => Info.Ndatebeg;
            public DateTime CheckOut => Info.Ndateend;
        }

        protected internal readonly GridControl gridControl1;
        protected internal readonly GridView gridView1;
        protected internal readonly SimpleButton selectButton = new SimpleButton { Name = "selectButton", Text = "Seç", Location = new Point(10, 8), Width = 80 };

        /// <summary>The ticket screen the chosen guest goes to (it has a SelectCustomerSamo method).</summary>
        public Form AcamForm { get; set; }

        public SamoCustomerList_Select()
        {
            Name = "SamoCustomerList_Select";
            Text = "Otel Müşterileri";
            Size = new Size(600, 400);
            gridControl1 = ScreenParts.Grid("gridControl1", out gridView1, new[] { ("Name", "Adı Soyadı"), ("Human", "Tip"), ("CheckIn", "Giriş"), ("CheckOut", "Çıkış") });
            var bottom = new PanelControl { Dock = DockStyle.Bottom, Height = 40 };
            bottom.Controls.Add(selectButton);
            Controls.Add(gridControl1);
            Controls.Add(bottom);
            selectButton.Click += (s, e) => Choose();
            gridView1.DoubleClick += (s, e) => Choose();
            Load += (s, e) => this.localize(false, Name);
        }

        /// <summary>Shows the guests of the hotel (its code in the operator's system) staying on the day.</summary>
        public void Show(int crossHotel, DateTime date)
        {
            gridControl1.DataSource = BelteTixMain.rClient.GetSamoCustomerList(crossHotel, date).Select(i => new GuestRow { Info = i }).ToList();
            Show();
        }

        /// <summary>Hands the focused guest to the opener and closes.</summary>
        public void Choose()
        {
            if (!(gridView1.GetFocusedRow() is GuestRow row))
                return;
            ((dynamic)AcamForm).SelectCustomerSamo(row.Info);
            Close();
        }
    }
}
