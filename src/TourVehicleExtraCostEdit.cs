/*
 * Edits the extra-cost rows of one tour vehicle in a grid and sends all changes in one save. The
 * caller sets recId before the form loads, and Load fetches that vehicle's rows. New grid rows get
 * recId and State.New, edited rows become State.Changed, and deleted rows move to a separate list
 * as State.Deleted. Kaydet sends the live rows and the deleted ones together to
 * UpdateTourVehicleExtraCost, so the State on each row tells the server what to do with it.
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
    /// The extra costs of one tour vehicle (a job of the operation control): a cost definition,
    /// amount, currency and note a row. Choosing a definition fills its amount, currency and note.
    /// </summary>
    public partial class TourVehicleExtraCostEdit : XtraForm
    {
        /// <summary>
        /// The tour vehicle whose costs are shown. It is read in Load and stamped on new rows, so
        /// it must be set before the form is shown.
        /// </summary>
        public int recId;
        List<TourVehicleCost> costs = new List<TourVehicleCost>();
        /// <summary>
        /// Rows removed from the grid are held here until saving, so they can still be sent with
        /// State.Deleted.
        /// </summary>
        readonly List<TourVehicleCost> deleted = new List<TourVehicleCost>();
        List<TourVehicleCostDef> costDefs = new List<TourVehicleCostDef>();

        public TourVehicleExtraCostEdit()
        {
            InitializeComponent();
            costDefs = BelteTixMain.rClient.GetTourVehicleCostDeflist();
            costDefBindingSource.DataSource = costDefs;
            currencyBindingSource.DataSource = BelteTixMain.currencyList;
        }

        private void TourVehicleExtraCostEdit_Load(object sender, EventArgs e)
        {
            costs = BelteTixMain.rClient.GetTourVehicleExtraCost(recId);
            costBindingSource.DataSource = costs;
        }

        private void gridView1_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            var row = (TourVehicleCost)gridView1.GetRow(e.RowHandle);
            // New rows get the vehicle id and State.New, so the edit handler later keeps them New
            // rather than marking them Changed.
            row.TourVehicleId = recId;
            row.State = State.New;
        }

        private void gridView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            var row = (TourVehicleCost)gridView1.GetRow(e.RowHandle);
            if (row == null) return;
            if (e.Column == colTourVehicleCostDefId)
            {
                // Only a change in the definition column copies that definition's amount, currency
                // and remark into the row, overwriting anything typed there. RefreshData redraws
                // the values that were set directly on the object.
                var def = costDefs.FirstOrDefault(d => d.RecId == row.TourVehicleCostDefId);
                if (def != null)
                {
                    row.Cost = def.Amount;
                    row.CurrId = def.CurrId;
                    row.Remark = def.Remark;
                    gridView1.RefreshData();
                }
            }
            // Any row that is not New is marked Changed on every edit.
            if (row.State != State.New) row.State = State.Changed;
        }

        private void SilbarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var row = (TourVehicleCost)gridView1.GetFocusedRow();
            if (row == null) return;
            if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Kaydı Silmek İstiyor Musunuz?"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            row.State = State.Deleted;
            deleted.Add(row);
            // The grid is bound to costs through costBindingSource, so removing the row and
            // resetting the bindings takes it off the grid.
            costs.Remove(row);
            costBindingSource.ResetBindings(false);
        }

        private void KaydetbarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Commits any editor still open and the current row to the list, so the check below
            // sees the last value typed.
            gridView1.CloseEditor();
            gridView1.UpdateCurrentRow();
            // Every row needs an amount and a currency.
            if (costs.Any(c => c.Cost.GetValueOrDefault() <= 0 || c.CurrId.GetValueOrDefault() == 0))
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Tutar ve döviz giriniz!"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Deleted rows are appended after the live ones and are not validated. A failed save
            // keeps the form open with both lists unchanged.
            returnMessage result = BelteTixMain.rClient.UpdateTourVehicleExtraCost(recId, costs.Concat(deleted).ToList());
            if (result.ErrorType != ErrorType.OK)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, result.Message));
                return;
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
        private DevExpress.XtraBars.BarButtonItem SilbarButtonItem;
        private DevExpress.XtraBars.BarButtonItem KapatbarButtonItem;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colTourVehicleCostDefId;
        private DevExpress.XtraGrid.Columns.GridColumn colCost;
        private DevExpress.XtraGrid.Columns.GridColumn colCurrId;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit costDefLookUpEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit currencyLookUpEdit;
        private BindingSource costBindingSource;
        private BindingSource costDefBindingSource;
        private BindingSource currencyBindingSource;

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
            this.SilbarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.KapatbarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colTourVehicleCostDefId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCurrId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRemark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.costDefLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.currencyLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.costBindingSource = new BindingSource(this.components);
            this.costDefBindingSource = new BindingSource(this.components);
            this.currencyBindingSource = new BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            // barManager1
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] { this.bar1 });
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { this.KaydetbarButtonItem, this.SilbarButtonItem, this.KapatbarButtonItem });
            this.bar1.BarName = "Tools";
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(this.KaydetbarButtonItem),
                new DevExpress.XtraBars.LinkPersistInfo(this.SilbarButtonItem),
                new DevExpress.XtraBars.LinkPersistInfo(this.KapatbarButtonItem) });
            this.KaydetbarButtonItem.Caption = "Kaydet";
            this.KaydetbarButtonItem.Name = "KaydetbarButtonItem";
            this.KaydetbarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.KaydetbarButtonItem_ItemClick);
            this.SilbarButtonItem.Caption = "Sil";
            this.SilbarButtonItem.Name = "SilbarButtonItem";
            this.SilbarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SilbarButtonItem_ItemClick);
            this.KapatbarButtonItem.Caption = "Kapat";
            this.KapatbarButtonItem.Name = "KapatbarButtonItem";
            this.KapatbarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.KapatbarButtonItem_ItemClick);
            this.barDockControlTop.Dock = DockStyle.Top;
            this.barDockControlTop.Manager = this.barManager1;
            // lookups
            this.costDefLookUpEdit.DataSource = this.costDefBindingSource;
            this.costDefLookUpEdit.ValueMember = "RecId";
            this.costDefLookUpEdit.DisplayMember = "Remark";
            this.currencyLookUpEdit.DataSource = this.currencyBindingSource;
            this.currencyLookUpEdit.ValueMember = "RecId";
            this.currencyLookUpEdit.DisplayMember = "CurencyCode";
            // gridControl1
            this.gridControl1.DataSource = this.costBindingSource;
            this.gridControl1.Dock = DockStyle.Fill;
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.costDefLookUpEdit, this.currencyLookUpEdit });
            // gridView1
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colTourVehicleCostDefId, this.colCost, this.colCurrId, this.colRemark });
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Top;
            this.gridView1.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.gridView1_InitNewRow);
            this.gridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanged);
            this.colTourVehicleCostDefId.Caption = "Masraf";
            this.colTourVehicleCostDefId.ColumnEdit = this.costDefLookUpEdit;
            this.colTourVehicleCostDefId.FieldName = "TourVehicleCostDefId";
            this.colTourVehicleCostDefId.Visible = true;
            this.colTourVehicleCostDefId.VisibleIndex = 0;
            this.colCost.Caption = "Tutar";
            this.colCost.FieldName = "Cost";
            this.colCost.Visible = true;
            this.colCost.VisibleIndex = 1;
            this.colCurrId.Caption = "Döviz";
            this.colCurrId.ColumnEdit = this.currencyLookUpEdit;
            this.colCurrId.FieldName = "CurrId";
            this.colCurrId.Visible = true;
            this.colCurrId.VisibleIndex = 2;
            this.colRemark.Caption = "Açıklama";
            this.colRemark.FieldName = "Remark";
            this.colRemark.Visible = true;
            this.colRemark.VisibleIndex = 3;
            // TourVehicleExtraCostEdit
            this.ClientSize = new System.Drawing.Size(640, 360);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "TourVehicleExtraCostEdit";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Ek Masraflar";
            this.Load += new EventHandler(this.TourVehicleExtraCostEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
