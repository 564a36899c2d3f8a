// Designer part of _059_SeasonCompareFilter: creates the controls its other pieces declare, places them, joins bars,
// grids and views, and wires the handlers those pieces hold.
namespace BelteTix.Reports
{
    partial class _059_SeasonCompareFilter
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mdiController = new DevExpress.XtraReports.UserDesigner.XRDesignMdiController();
            this.reportInfoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.hotelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.simpleButton7 = new DevExpress.XtraEditors.SimpleButton();
            this.OperatorGrplookUpEdit1 = new DevExpress.XtraEditors.LookUpEdit();
            this.simpleButton6 = new DevExpress.XtraEditors.SimpleButton();
            this.HotelGrouplookUpEdit1 = new DevExpress.XtraEditors.LookUpEdit();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.reportFileLookUpEdit = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.repositoryItemMarqueeProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar();
            this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            this.barManager2 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem7 = new DevExpress.XtraBars.BarButtonItem();
            this.repositoryItemLookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemRadioGroup1 = new DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup();
            this.repositoryItemMarqueeProgressBar2 = new DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.le_Hotel = new DevExpress.XtraEditors.LookUpEdit();
            this.le_Season = new DevExpress.XtraEditors.LookUpEdit();
            this.lc_Season = new DevExpress.XtraEditors.LabelControl();
            this.SeasonBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.le_Contract = new DevExpress.XtraEditors.LookUpEdit();
            this.lc_Contract = new DevExpress.XtraEditors.LabelControl();
            this.buySelectSource = new System.Windows.Forms.BindingSource(this.components);
            this.rg_BuySale = new DevExpress.XtraEditors.RadioGroup();
            this.le_RoomType = new DevExpress.XtraEditors.LookUpEdit();
            this.lc_RoomType = new DevExpress.XtraEditors.LabelControl();
            this.hotelRoomTypesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.lc_filters = new DevExpress.XtraEditors.LabelControl();
            this.le_RoomType2 = new DevExpress.XtraEditors.LookUpEdit();
            this.hotelRoomType2bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.lc_RoomType2 = new DevExpress.XtraEditors.LabelControl();
            this.le_Contract2 = new DevExpress.XtraEditors.LookUpEdit();
            this.buySelect2Source = new System.Windows.Forms.BindingSource(this.components);
            this.lc_Contract2 = new DevExpress.XtraEditors.LabelControl();
            this.le_Season2 = new DevExpress.XtraEditors.LookUpEdit();
            this.Season2bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.lc_Season2 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton7.Name = "simpleButton7";
            this.OperatorGrplookUpEdit1.Name = "OperatorGrplookUpEdit1";
            this.simpleButton6.Name = "simpleButton6";
            this.HotelGrouplookUpEdit1.Name = "HotelGrouplookUpEdit1";
            this.labelControl1.Name = "labelControl1";
            this.le_Hotel.Name = "le_Hotel";
            this.le_Season.Name = "le_Season";
            this.lc_Season.Name = "lc_Season";
            this.le_Contract.Name = "le_Contract";
            this.lc_Contract.Name = "lc_Contract";
            this.rg_BuySale.Name = "rg_BuySale";
            this.le_RoomType.Name = "le_RoomType";
            this.lc_RoomType.Name = "lc_RoomType";
            this.lc_filters.Name = "lc_filters";
            this.le_RoomType2.Name = "le_RoomType2";
            this.lc_RoomType2.Name = "lc_RoomType2";
            this.le_Contract2.Name = "le_Contract2";
            this.lc_Contract2.Name = "lc_Contract2";
            this.le_Season2.Name = "le_Season2";
            this.lc_Season2.Name = "lc_Season2";
            this.mdiController.DesignPanelLoaded += new DevExpress.XtraReports.UserDesigner.DesignerLoadedEventHandler(this.mdiController_DesignPanelLoaded);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this._007_CustomerPerformList_FormClosing);
            this.simpleButton7.Click += new System.EventHandler(this.simpleButton7_Click);
            this.OperatorGrplookUpEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OperatorGrplookUpEdit1_ButtonClick);
            this.simpleButton6.Click += new System.EventHandler(this.simpleButton6_Click);
            this.HotelGrouplookUpEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.HotelGrouplookUpEdit1_ButtonClick);
            this.barButtonItem4.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem4_ItemClick);
            this.le_Hotel.EditValueChanged += new System.EventHandler(this.le_Hotel_EditValueChanged);
            this.le_Season.EditValueChanged += new System.EventHandler(this.le_Season_EditValueChanged);
            this.rg_BuySale.SelectedIndexChanged += new System.EventHandler(this.rg_BuySale_SelectedIndexChanged);
            this.le_Contract.EditValueChanged += new System.EventHandler(this.le_Contract_EditValueChanged);
            this.le_RoomType.EditValueChanged += new System.EventHandler(this.le_RoomType_EditValueChanged);
            this.le_Season2.EditValueChanged += new System.EventHandler(this.le_Season2_EditValueChanged);
            this.le_Contract2.EditValueChanged += new System.EventHandler(this.le_Contract2_EditValueChanged);
            this.le_RoomType2.EditValueChanged += new System.EventHandler(this.le_RoomType2_EditValueChanged);
            this.Shown += new System.EventHandler(this._059_SeasonCompareFilter_Shown);
            this.Load += new System.EventHandler(this._007_CustomerPerformList_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this._002_TourGnReportFilter_KeyDown);
            // the bar: the Excel comparison (enabled once both sides are chosen) and Close
            this.bar3.BarName = "Tools";
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            // the bars' dock controls (barManager1 holds no bar: its docks stay empty)
            this.barDockControlTop.Dock = this.barDockControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlBottom.Dock = this.barDockControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlLeft.Dock = this.barDockControl3.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlRight.Dock = this.barDockControl4.Dock = System.Windows.Forms.DockStyle.Right;
            this.barManager1.DockControls.AddRange(new DevExpress.XtraBars.BarDockControl[] { this.barDockControlTop, this.barDockControlBottom, this.barDockControlLeft, this.barDockControlRight });
            this.barManager2.DockControls.AddRange(new DevExpress.XtraBars.BarDockControl[] { this.barDockControl1, this.barDockControl2, this.barDockControl3, this.barDockControl4 });
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.barDockControlLeft, this.barDockControlRight, this.barDockControlBottom, this.barDockControlTop,
                this.barDockControl3, this.barDockControl4, this.barDockControl2, this.barDockControl1 });
            this.barManager2.Form = this;
            this.barManager2.Bars.Add(this.bar3);
            this.barManager2.Items.AddRange(new DevExpress.XtraBars.BarItem[] { this.barButtonItem5, this.barButtonItem4 });
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem5),
                new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem4) });
            this.barButtonItem5.Caption = "Excel";
            this.barButtonItem5.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.simpleButton1_Click);
            this.barButtonItem4.Caption = "Kapat";
            // the lookups of the two sides
            this.le_Hotel.Properties.DataSource = this.hotelBindingSource;
            this.le_Hotel.Properties.DisplayMember = "HotelName";
            this.le_Hotel.Properties.ValueMember = "RecId";
            foreach (var season in new[] { this.le_Season, this.le_Season2 })
            {
                season.Properties.DisplayMember = "Code";
                season.Properties.ValueMember = "RecId";
                season.Visible = false;
            }
            this.le_Season.Properties.DataSource = this.SeasonBindingSource;
            this.le_Season2.Properties.DataSource = this.Season2bindingSource;
            foreach (var contract in new[] { this.le_Contract, this.le_Contract2 })
            {
                contract.Properties.DisplayMember = "Remark";
                contract.Properties.ValueMember = "RecId";
                contract.Visible = false;
            }
            this.le_Contract.Properties.DataSource = this.buySelectSource;
            this.le_Contract2.Properties.DataSource = this.buySelect2Source;
            foreach (var room in new[] { this.le_RoomType, this.le_RoomType2 })
            {
                room.Properties.DisplayMember = "Remark";
                room.Properties.ValueMember = "RecId";
                room.Visible = false;
            }
            this.le_RoomType.Properties.DataSource = this.hotelRoomTypesBindingSource;
            this.le_RoomType2.Properties.DataSource = this.hotelRoomType2bindingSource;
            this.rg_BuySale.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Alış"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Satış") });
            this.rg_BuySale.SelectedIndex = 0;
            this.labelControl1.Text = "Otel";
            this.lc_Season.Text = "Sezon";
            this.lc_Contract.Text = "Kontrat";
            this.lc_RoomType.Text = "Oda Tipi";
            this.lc_filters.Text = "Karşılaştırılacak";
            this.lc_Season2.Text = "Sezon";
            this.lc_Contract2.Text = "Kontrat";
            this.lc_RoomType2.Text = "Oda Tipi";
            foreach (var label in new[] { this.lc_Season, this.lc_Contract, this.lc_RoomType, this.lc_filters, this.lc_Season2, this.lc_Contract2, this.lc_RoomType2 })
                label.Visible = false;
            this.Text = "Sezon Karşılaştırma";
            // placing: one row a choice, the first side above the second
            this.labelControl1.Location = new System.Drawing.Point(12, 43);
            this.Controls.Add(this.labelControl1);
            this.le_Hotel.Location = new System.Drawing.Point(160, 40);
            this.le_Hotel.Size = new System.Drawing.Size(260, 20);
            this.Controls.Add(this.le_Hotel);
            this.rg_BuySale.Location = new System.Drawing.Point(160, 68);
            this.rg_BuySale.Size = new System.Drawing.Size(260, 20);
            this.Controls.Add(this.rg_BuySale);
            this.lc_Season.Location = new System.Drawing.Point(12, 99);
            this.Controls.Add(this.lc_Season);
            this.le_Season.Location = new System.Drawing.Point(160, 96);
            this.le_Season.Size = new System.Drawing.Size(260, 20);
            this.Controls.Add(this.le_Season);
            this.lc_Contract.Location = new System.Drawing.Point(12, 127);
            this.Controls.Add(this.lc_Contract);
            this.le_Contract.Location = new System.Drawing.Point(160, 124);
            this.le_Contract.Size = new System.Drawing.Size(260, 20);
            this.Controls.Add(this.le_Contract);
            this.lc_RoomType.Location = new System.Drawing.Point(12, 155);
            this.Controls.Add(this.lc_RoomType);
            this.le_RoomType.Location = new System.Drawing.Point(160, 152);
            this.le_RoomType.Size = new System.Drawing.Size(260, 20);
            this.Controls.Add(this.le_RoomType);
            this.lc_filters.Location = new System.Drawing.Point(12, 183);
            this.Controls.Add(this.lc_filters);
            this.lc_Season2.Location = new System.Drawing.Point(12, 211);
            this.Controls.Add(this.lc_Season2);
            this.le_Season2.Location = new System.Drawing.Point(160, 208);
            this.le_Season2.Size = new System.Drawing.Size(260, 20);
            this.Controls.Add(this.le_Season2);
            this.lc_Contract2.Location = new System.Drawing.Point(12, 239);
            this.Controls.Add(this.lc_Contract2);
            this.le_Contract2.Location = new System.Drawing.Point(160, 236);
            this.le_Contract2.Size = new System.Drawing.Size(260, 20);
            this.Controls.Add(this.le_Contract2);
            this.lc_RoomType2.Location = new System.Drawing.Point(12, 267);
            this.Controls.Add(this.lc_RoomType2);
            this.le_RoomType2.Location = new System.Drawing.Point(160, 264);
            this.le_RoomType2.Size = new System.Drawing.Size(260, 20);
            this.Controls.Add(this.le_RoomType2);
            // the hotel and operator group buttons and lookups have empty handlers: not shown
            foreach (var idle in new System.Windows.Forms.Control[] { this.simpleButton6, this.HotelGrouplookUpEdit1, this.simpleButton7, this.OperatorGrplookUpEdit1 })
            {
                idle.Visible = false;
                this.Controls.Add(idle);
            }
            this.ClientSize = new System.Drawing.Size(440, 300);
            this.KeyPreview = true;
            this.Name = "_059_SeasonCompareFilter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        }
    }
}
