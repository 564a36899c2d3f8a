/*
 * Adds one extra cost to a batch of tour vehicles at once. The caller fills tourVehicleIDs, and
 * the user picks a cost definition or types the amount, currency and note. Saving sends one new
 * TourVehicleCost row for each vehicle id through UpdateTourVehicleExtraCost. Picking a definition
 * copies its amount, currency and remark into the editors, which can still be changed before
 * saving.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    /// <summary>
    /// One extra cost added to every tour vehicle chosen in the operation control: a cost
    /// definition (which fills amount, currency and note), the amount, its currency and a note.
    /// </summary>
    public partial class TourVehicleExtraCost : XtraForm
    {
        /// <summary>
        /// Ids of the tour vehicles that receive the cost. They must be filled before Kaydet; if
        /// the list is empty, saving closes the form without sending anything.
        /// </summary>
        public List<int> tourVehicleIDs = new List<int>();
        List<TourVehicleCostDef> costDefs = new List<TourVehicleCostDef>();

        public TourVehicleExtraCost()
        {
            InitializeComponent();
            // Definitions are fetched once here and kept in costDefs, so the change handler can
            // find the chosen one by RecId.
            costDefs = BelteTixMain.rClient.GetTourVehicleCostDeflist();
            costDefLookUpEdit.Properties.DataSource = costDefs;
            currencyLookUpEdit.Properties.DataSource = BelteTixMain.currencyList;
        }

        private void costDefLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            // A cleared lookup gives 0 through the ?? fallback. When no definition has that RecId,
            // the editors keep their current values.
            var def = costDefs.FirstOrDefault(d => d.RecId == Convert.ToInt32(costDefLookUpEdit.EditValue ?? 0));
            if (def == null) return;
            costCalcEdit.EditValue = def.Amount;
            currencyLookUpEdit.EditValue = def.CurrId;
            remarkTextEdit.EditValue = def.Remark;
        }

        private void KaydetbarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Convert.ToInt32 rounds a fractional amount to a whole number, so 12.6 becomes 13 and
            // the saved Cost is always whole.
            int cost = Convert.ToInt32(costCalcEdit.EditValue ?? 0);
            int currency = Convert.ToInt32(currencyLookUpEdit.EditValue ?? 0);
            if (cost <= 0 || currency == 0)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Tutar ve döviz giriniz!"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // A cost typed without choosing a definition is saved with a null definition id.
            int? costDef = costDefLookUpEdit.EditValue == null ? (int?)null : Convert.ToInt32(costDefLookUpEdit.EditValue);
            foreach (int id in tourVehicleIDs)
            {
                var row = new TourVehicleCost { TourVehicleId = id, TourVehicleCostDefId = costDef, Cost = cost, CurrId = currency, Remark = Convert.ToString(remarkTextEdit.EditValue), State = State.New };
                // Each vehicle is saved in its own call. On the first error the message is shown,
                // the loop stops and the form stays open, while the rows for earlier ids have
                // already been sent.
                returnMessage result = BelteTixMain.rClient.UpdateTourVehicleExtraCost(id, new List<TourVehicleCost> { row });
                if (result.ErrorType != ErrorType.OK)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, result.Message));
                    return;
                }
            }
            Close();
        }

        private void KapatbarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Close();
        }

        #region Designer
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem KaydetbarButtonItem;
        private DevExpress.XtraBars.BarButtonItem KapatbarButtonItem;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private LabelControl labelControl3;
        private LabelControl labelControl4;
        private LookUpEdit costDefLookUpEdit;
        private CalcEdit costCalcEdit;
        private LookUpEdit currencyLookUpEdit;
        private TextEdit remarkTextEdit;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.KaydetbarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.KapatbarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.labelControl1 = new LabelControl();
            this.labelControl2 = new LabelControl();
            this.labelControl3 = new LabelControl();
            this.labelControl4 = new LabelControl();
            this.costDefLookUpEdit = new LookUpEdit();
            this.costCalcEdit = new CalcEdit();
            this.currencyLookUpEdit = new LookUpEdit();
            this.remarkTextEdit = new TextEdit();
            // barManager1
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] { this.bar1 });
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { this.KaydetbarButtonItem, this.KapatbarButtonItem });
            this.bar1.BarName = "Tools";
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(this.KaydetbarButtonItem),
                new DevExpress.XtraBars.LinkPersistInfo(this.KapatbarButtonItem) });
            this.KaydetbarButtonItem.Caption = "Kaydet";
            this.KaydetbarButtonItem.Name = "KaydetbarButtonItem";
            this.KaydetbarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.KaydetbarButtonItem_ItemClick);
            this.KapatbarButtonItem.Caption = "Kapat";
            this.KapatbarButtonItem.Name = "KapatbarButtonItem";
            this.KapatbarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.KapatbarButtonItem_ItemClick);
            this.barDockControlTop.Dock = DockStyle.Top;
            this.barDockControlTop.Manager = this.barManager1;
            // labels and editors, one row each
            this.labelControl1.Location = new System.Drawing.Point(12, 44);
            this.labelControl1.Text = "Masraf";
            this.costDefLookUpEdit.Location = new System.Drawing.Point(100, 40);
            this.costDefLookUpEdit.Name = "costDefLookUpEdit";
            this.costDefLookUpEdit.Size = new System.Drawing.Size(220, 20);
            this.costDefLookUpEdit.Properties.ValueMember = "RecId";
            this.costDefLookUpEdit.Properties.DisplayMember = "Remark";
            this.costDefLookUpEdit.EditValueChanged += new EventHandler(this.costDefLookUpEdit_EditValueChanged);
            this.labelControl2.Location = new System.Drawing.Point(12, 70);
            this.labelControl2.Text = "Tutar";
            this.costCalcEdit.Location = new System.Drawing.Point(100, 66);
            this.costCalcEdit.Name = "costCalcEdit";
            this.costCalcEdit.Size = new System.Drawing.Size(120, 20);
            this.labelControl3.Location = new System.Drawing.Point(12, 96);
            this.labelControl3.Text = "Döviz";
            this.currencyLookUpEdit.Location = new System.Drawing.Point(100, 92);
            this.currencyLookUpEdit.Name = "currencyLookUpEdit";
            this.currencyLookUpEdit.Size = new System.Drawing.Size(120, 20);
            this.currencyLookUpEdit.Properties.ValueMember = "RecId";
            this.currencyLookUpEdit.Properties.DisplayMember = "CurencyCode";
            this.labelControl4.Location = new System.Drawing.Point(12, 122);
            this.labelControl4.Text = "Açıklama";
            this.remarkTextEdit.Location = new System.Drawing.Point(100, 118);
            this.remarkTextEdit.Name = "remarkTextEdit";
            this.remarkTextEdit.Size = new System.Drawing.Size(220, 20);
            // TourVehicleExtraCost
            this.ClientSize = new System.Drawing.Size(340, 160);
            this.Controls.AddRange(new Control[] { this.labelControl1, this.costDefLookUpEdit, this.labelControl2, this.costCalcEdit, this.labelControl3, this.currencyLookUpEdit, this.labelControl4, this.remarkTextEdit, this.barDockControlTop });
            this.Name = "TourVehicleExtraCost";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Toplu Ek Masraf";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
