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
    /// <summary>The day plan of a package product (its stay days: the hotel nights and the tours of each
    /// day) for the reservation that sells it: Create hands the plan to the reservation screen that
    /// opened it (CallerForm), which makes the tour tickets of the plan, and closes.</summary>
    public class CreateProductDailyPlanForm : XtraForm
    {
        protected internal readonly GridControl gridControl1;
        protected internal readonly GridView gridView1;
        protected internal readonly SimpleButton createButton = new SimpleButton { Name = "createButton", Text = "Oluştur", Width = 90 };

        /// <summary>The reservation screen the plan is applied to (it has ApplyDailyPlanForTour()).</summary>
        public Form CallerForm { get; set; }

        /// <summary>The plan rows of the product shown.</summary>
        public List<ProductDailyPlan> Plans { get; private set; } = new List<ProductDailyPlan>();

        public CreateProductDailyPlanForm()
        {
            Name = "CreateProductDailyPlanForm";
            Text = "Günlük Plan";
            Size = new Size(600, 400);
            gridControl1 = ScreenParts.Grid("gridControl1", out gridView1, new[] { ("StayDay", "Gün"), ("OperationType", "İşlem"), ("HotelId", "Otel"), ("TourId", "Tur") });
            gridView1.CustomColumnDisplayText += (s, e) =>
            {
                if (e.Column.FieldName == "HotelId") e.DisplayText = BelteTixMain.hotelList.FirstOrDefault(h => h.RecId == System.Convert.ToInt32(e.Value ?? 0))?.HotelName ?? "";
            };
            var bottom = new PanelControl { Dock = DockStyle.Bottom, Height = 40 };
            createButton.Location = new Point(10, 8);
            bottom.Controls.Add(createButton);
            Controls.Add(gridControl1);
            Controls.Add(bottom);
            createButton.Click += (s, e) => Create();
            Load += (s, e) => this.localize(false, Name);
        }

        /// <summary>Shows the day plan of the product.</summary>
        public void Show(int productId)
        {
            var product = BelteTixMain.hotelList.FirstOrDefault(h => h.RecId == productId);
            Plans = (product?.ProductDailyPlans ?? new List<ProductDailyPlan>()).OrderBy(p => p.StayDay).ToList();
            gridControl1.DataSource = Plans;
            if (CallerForm != null) MdiParent = CallerForm.MdiParent;
            Show();
        }

        /// <summary>Applies the plan on the reservation screen and closes.</summary>
        public void Create()
        {
            if (!Plans.Any(p => p.OperationType == 2))
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Planda tur yok"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            ((dynamic)CallerForm).ApplyDailyPlanForTour();
            Close();
        }
    }
}
