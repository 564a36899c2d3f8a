// Designer part of _066_CalculatedPriceCatalog: creates the controls its other pieces declare, places them,
// joins the bar and the lookups to their lists, and wires the handlers those pieces hold.
namespace BelteTix.Reports
{
    partial class _066_CalculatedPriceCatalog
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.SeasonBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.le_Season = new DevExpress.XtraEditors.LookUpEdit();
            this.lc_Season = new DevExpress.XtraEditors.LabelControl();
            this.operatorBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.le_operator = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.marketBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.le_market = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.reportFileLookUpEdit = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.LangbarEditItem1 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemMarqueeProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar();
            this.repositoryItemRadioGroup1 = new DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup();
            this.lc_StopWatch = new DevExpress.XtraEditors.LabelControl();
            this.subRegionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.sle_SubRegion = new DevExpress.XtraEditors.LookUpEdit();
            this.le_Season.Name = "le_Season";
            this.lc_Season.Name = "lc_Season";
            this.le_operator.Name = "le_operator";
            this.labelControl1.Name = "labelControl1";
            this.labelControl2.Name = "labelControl2";
            this.le_market.Name = "le_market";
            this.lc_StopWatch.Name = "lc_StopWatch";
            this.labelControl21.Name = "labelControl21";
            this.sle_SubRegion.Name = "sle_SubRegion";
            // the bar: Hesapla (writes the catalogue to Excel), Kapat
            this.bar1.BarName = "Tools";
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barManager1.Bars.Add(this.bar1);
            // the bars' dock controls
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { this.barButtonItem5, this.barButtonItem4 });
            this.bar1.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem5));
            this.bar1.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem4));
            this.barButtonItem5.Caption = "Hesapla";
            this.barButtonItem4.Caption = "Kapat";
            this.barButtonItem5.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem5_ItemClick);
            this.barButtonItem4.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem4_ItemClick);
            this.barManager1.Form = this;
            // the filters: season (required), operator or market, sub-region
            this.le_Season.Properties.DataSource = this.SeasonBindingSource;
            this.le_Season.Properties.DisplayMember = "Remark";
            this.le_Season.Properties.ValueMember = "RecId";
            this.le_operator.Properties.DataSource = this.operatorBindingSource;
            this.le_operator.Properties.DisplayMember = "OperatorName";
            this.le_operator.Properties.ValueMember = "RecId";
            this.le_market.Properties.DataSource = this.marketBindingSource;
            this.le_market.Properties.DisplayMember = "Remark";
            this.le_market.Properties.ValueMember = "RecId";
            this.sle_SubRegion.Properties.DataSource = this.subRegionBindingSource;
            this.sle_SubRegion.Properties.DisplayMember = "Remark";
            this.sle_SubRegion.Properties.ValueMember = "RecId";
            this.lc_Season.Text = "Sezon";
            this.labelControl1.Text = "Operatör";
            this.labelControl2.Text = "Market";
            this.labelControl21.Text = "Bölge";
            this.lc_StopWatch.Visible = false;
            // placing
            this.lc_Season.Location = new System.Drawing.Point(12, 43);
            this.le_Season.Location = new System.Drawing.Point(100, 40);
            this.le_Season.Size = new System.Drawing.Size(220, 20);
            this.labelControl1.Location = new System.Drawing.Point(12, 71);
            this.le_operator.Location = new System.Drawing.Point(100, 68);
            this.le_operator.Size = new System.Drawing.Size(220, 20);
            this.labelControl2.Location = new System.Drawing.Point(12, 99);
            this.le_market.Location = new System.Drawing.Point(100, 96);
            this.le_market.Size = new System.Drawing.Size(220, 20);
            this.labelControl21.Location = new System.Drawing.Point(12, 127);
            this.sle_SubRegion.Location = new System.Drawing.Point(100, 124);
            this.sle_SubRegion.Size = new System.Drawing.Size(220, 20);
            this.lc_StopWatch.Location = new System.Drawing.Point(12, 160);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.lc_Season, this.le_Season, this.labelControl1, this.le_operator, this.labelControl2, this.le_market,
                this.labelControl21, this.sle_SubRegion, this.lc_StopWatch });
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.barDockControlLeft, this.barDockControlRight, this.barDockControlBottom, this.barDockControlTop });
            this.Load += new System.EventHandler(this._066_CalculatedPriceCatalog_Load);
            this.ClientSize = new System.Drawing.Size(400, 200);
            this.Name = "_066_CalculatedPriceCatalog";
            this.Text = "Hesaplanmış Fiyat Kataloğu";
        }
    }
}
