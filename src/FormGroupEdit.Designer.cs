// The designer part of FormGroupEdit: it creates the controls the other
// parts declare (the record kinds, the groups of the chosen kind, the records of the focused group,
// the copy popup), joins grids, views, columns, lookups, bars and bindings, and wires the handlers they hold.
namespace BelteTix
{
    partial class FormGroupEdit
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.listBoxControl1 = new DevExpress.XtraEditors.ListBoxControl();
            this.kodluFormlarBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.formGroupBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.formGroupDetailsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tanimlarBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tourBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.operatorBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.hotelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tourTypeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.vehicleBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.supplierBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.shopBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.guideBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.subRegionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.regionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.routePlanningBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridControl2 = new DevExpress.XtraGrid.GridControl();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colGroupCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGroupName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFormName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRecId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSec = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFormId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFormId2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShowWeb = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWebView = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRecId1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGroupId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.turlookupedit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.TURADILOOKUP = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.operatorLookup = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.OPERATORADILOOKUP = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.otelLookup = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.OTELADILOOKUP = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.TurTipiLookup = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.AracLookup = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.ARACADILOOKUP = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.esnaflookup = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.ESNAFADILOOKUP = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.mazagalookup = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.MAGAZAADILOOKUP = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.rehberlookup = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.REHBERADILOOKUP = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.bolgelookup = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.BOLGEADILOOKUP = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.transbolgelookup = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.TRANSADILOOKUP = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.guzergah = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.GUZERGAHADILOOKUP = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton4 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton5 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton6 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton7 = new DevExpress.XtraEditors.SimpleButton();
            this.progressBarControl1 = new DevExpress.XtraEditors.ProgressBarControl();
            this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            this.CodetextEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.NametextEdit2 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CodetextEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NametextEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kodluFormlarBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.formGroupBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.formGroupDetailsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tanimlarBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tourBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.operatorBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hotelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tourTypeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vehicleBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.supplierBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.shopBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.guideBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.subRegionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.regionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.routePlanningBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.turlookupedit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TURADILOOKUP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.operatorLookup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OPERATORADILOOKUP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.otelLookup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OTELADILOOKUP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TurTipiLookup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AracLookup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ARACADILOOKUP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.esnaflookup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ESNAFADILOOKUP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mazagalookup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MAGAZAADILOOKUP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rehberlookup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.REHBERADILOOKUP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bolgelookup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BOLGEADILOOKUP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.transbolgelookup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TRANSADILOOKUP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.guzergah)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GUZERGAHADILOOKUP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit3)).BeginInit();
            this.SuspendLayout();
            // 
            // kodluFormlarBindingSource
            // 
            this.kodluFormlarBindingSource.DataSource = typeof(BelteTix.kodluFormlar);
            // 
            // formGroupBindingSource
            // 
            this.formGroupBindingSource.DataSource = typeof(BelteTix.Data.FormGroup);
            // 
            // tanimlarBindingSource
            // 
            this.tanimlarBindingSource.DataSource = typeof(BelteTix.FormGroupEdit.tanimlar);
            // 
            // tourBindingSource
            // 
            this.tourBindingSource.DataSource = typeof(BelteTix.Data.Tour);
            // 
            // operatorBindingSource
            // 
            this.operatorBindingSource.DataSource = typeof(BelteTix.Data.Operator);
            // 
            // hotelBindingSource
            // 
            this.hotelBindingSource.DataSource = typeof(BelteTix.Data.Hotel);
            // 
            // tourTypeBindingSource
            // 
            this.tourTypeBindingSource.DataSource = typeof(BelteTix.Data.TourType);
            // 
            // vehicleBindingSource
            // 
            this.vehicleBindingSource.DataSource = typeof(BelteTix.Data.Vehicle);
            // 
            // supplierBindingSource
            // 
            this.supplierBindingSource.DataSource = typeof(BelteTix.Data.Supplier);
            // 
            // shopBindingSource
            // 
            this.shopBindingSource.DataSource = typeof(BelteTix.Data.Shop);
            // 
            // guideBindingSource
            // 
            this.guideBindingSource.DataSource = typeof(BelteTix.Data.Guide);
            // 
            // subRegionBindingSource
            // 
            this.subRegionBindingSource.DataSource = typeof(BelteTix.Data.SubRegion);
            // 
            // regionBindingSource
            // 
            this.regionBindingSource.DataSource = typeof(BelteTix.Data.Region);
            // 
            // routePlanningBindingSource
            // 
            this.routePlanningBindingSource.DataSource = typeof(BelteTix.Data.RoutePlanning);
            // 
            // formGroupDetailsBindingSource
            // 
            this.formGroupDetailsBindingSource.DataMember = "FormGroupDetails";
            this.formGroupDetailsBindingSource.DataSource = this.formGroupBindingSource;
            // 
            // turlookupedit
            // 
            this.turlookupedit.AutoHeight = false;
            this.turlookupedit.DataSource = this.tourBindingSource;
            this.turlookupedit.DisplayMember = "TourCode";
            this.turlookupedit.ValueMember = "RecId";
            this.turlookupedit.NullText = "";
            this.turlookupedit.Name = "turlookupedit";
            // 
            // TURADILOOKUP
            // 
            this.TURADILOOKUP.AutoHeight = false;
            this.TURADILOOKUP.DataSource = this.tourBindingSource;
            this.TURADILOOKUP.DisplayMember = "TourName";
            this.TURADILOOKUP.ValueMember = "RecId";
            this.TURADILOOKUP.NullText = "";
            this.TURADILOOKUP.Name = "TURADILOOKUP";
            // 
            // operatorLookup
            // 
            this.operatorLookup.AutoHeight = false;
            this.operatorLookup.DataSource = this.operatorBindingSource;
            this.operatorLookup.DisplayMember = "OperatorCode";
            this.operatorLookup.ValueMember = "RecId";
            this.operatorLookup.NullText = "";
            this.operatorLookup.Name = "operatorLookup";
            // 
            // OPERATORADILOOKUP
            // 
            this.OPERATORADILOOKUP.AutoHeight = false;
            this.OPERATORADILOOKUP.DataSource = this.operatorBindingSource;
            this.OPERATORADILOOKUP.DisplayMember = "OperatorName";
            this.OPERATORADILOOKUP.ValueMember = "RecId";
            this.OPERATORADILOOKUP.NullText = "";
            this.OPERATORADILOOKUP.Name = "OPERATORADILOOKUP";
            // 
            // otelLookup
            // 
            this.otelLookup.AutoHeight = false;
            this.otelLookup.DataSource = this.hotelBindingSource;
            this.otelLookup.DisplayMember = "HotelCode";
            this.otelLookup.ValueMember = "RecId";
            this.otelLookup.NullText = "";
            this.otelLookup.Name = "otelLookup";
            // 
            // OTELADILOOKUP
            // 
            this.OTELADILOOKUP.AutoHeight = false;
            this.OTELADILOOKUP.DataSource = this.hotelBindingSource;
            this.OTELADILOOKUP.DisplayMember = "HotelName";
            this.OTELADILOOKUP.ValueMember = "RecId";
            this.OTELADILOOKUP.NullText = "";
            this.OTELADILOOKUP.Name = "OTELADILOOKUP";
            // 
            // TurTipiLookup
            // 
            this.TurTipiLookup.AutoHeight = false;
            this.TurTipiLookup.DataSource = this.tourTypeBindingSource;
            this.TurTipiLookup.DisplayMember = "TourTypeName";
            this.TurTipiLookup.ValueMember = "RecId";
            this.TurTipiLookup.NullText = "";
            this.TurTipiLookup.Name = "TurTipiLookup";
            // 
            // AracLookup
            // 
            this.AracLookup.AutoHeight = false;
            this.AracLookup.DataSource = this.vehicleBindingSource;
            this.AracLookup.DisplayMember = "Code";
            this.AracLookup.ValueMember = "RecId";
            this.AracLookup.NullText = "";
            this.AracLookup.Name = "AracLookup";
            // 
            // ARACADILOOKUP
            // 
            this.ARACADILOOKUP.AutoHeight = false;
            this.ARACADILOOKUP.DataSource = this.vehicleBindingSource;
            this.ARACADILOOKUP.DisplayMember = "Model";
            this.ARACADILOOKUP.ValueMember = "RecId";
            this.ARACADILOOKUP.NullText = "";
            this.ARACADILOOKUP.Name = "ARACADILOOKUP";
            // 
            // esnaflookup
            // 
            this.esnaflookup.AutoHeight = false;
            this.esnaflookup.DataSource = this.supplierBindingSource;
            this.esnaflookup.DisplayMember = "SuplierCode";
            this.esnaflookup.ValueMember = "RecId";
            this.esnaflookup.NullText = "";
            this.esnaflookup.Name = "esnaflookup";
            // 
            // ESNAFADILOOKUP
            // 
            this.ESNAFADILOOKUP.AutoHeight = false;
            this.ESNAFADILOOKUP.DataSource = this.supplierBindingSource;
            this.ESNAFADILOOKUP.DisplayMember = "Title1";
            this.ESNAFADILOOKUP.ValueMember = "RecId";
            this.ESNAFADILOOKUP.NullText = "";
            this.ESNAFADILOOKUP.Name = "ESNAFADILOOKUP";
            // 
            // mazagalookup
            // 
            this.mazagalookup.AutoHeight = false;
            this.mazagalookup.DataSource = this.shopBindingSource;
            this.mazagalookup.DisplayMember = "ShopCode";
            this.mazagalookup.ValueMember = "RecId";
            this.mazagalookup.NullText = "";
            this.mazagalookup.Name = "mazagalookup";
            // 
            // MAGAZAADILOOKUP
            // 
            this.MAGAZAADILOOKUP.AutoHeight = false;
            this.MAGAZAADILOOKUP.DataSource = this.shopBindingSource;
            this.MAGAZAADILOOKUP.DisplayMember = "ShopName";
            this.MAGAZAADILOOKUP.ValueMember = "RecId";
            this.MAGAZAADILOOKUP.NullText = "";
            this.MAGAZAADILOOKUP.Name = "MAGAZAADILOOKUP";
            // 
            // rehberlookup
            // 
            this.rehberlookup.AutoHeight = false;
            this.rehberlookup.DataSource = this.guideBindingSource;
            this.rehberlookup.DisplayMember = "GuideCode";
            this.rehberlookup.ValueMember = "RecId";
            this.rehberlookup.NullText = "";
            this.rehberlookup.Name = "rehberlookup";
            // 
            // REHBERADILOOKUP
            // 
            this.REHBERADILOOKUP.AutoHeight = false;
            this.REHBERADILOOKUP.DataSource = this.guideBindingSource;
            this.REHBERADILOOKUP.DisplayMember = "GuideName";
            this.REHBERADILOOKUP.ValueMember = "RecId";
            this.REHBERADILOOKUP.NullText = "";
            this.REHBERADILOOKUP.Name = "REHBERADILOOKUP";
            // 
            // bolgelookup
            // 
            this.bolgelookup.AutoHeight = false;
            this.bolgelookup.DataSource = this.subRegionBindingSource;
            this.bolgelookup.DisplayMember = "Code";
            this.bolgelookup.ValueMember = "RecId";
            this.bolgelookup.NullText = "";
            this.bolgelookup.Name = "bolgelookup";
            // 
            // BOLGEADILOOKUP
            // 
            this.BOLGEADILOOKUP.AutoHeight = false;
            this.BOLGEADILOOKUP.DataSource = this.subRegionBindingSource;
            this.BOLGEADILOOKUP.DisplayMember = "Remark";
            this.BOLGEADILOOKUP.ValueMember = "RecId";
            this.BOLGEADILOOKUP.NullText = "";
            this.BOLGEADILOOKUP.Name = "BOLGEADILOOKUP";
            // 
            // transbolgelookup
            // 
            this.transbolgelookup.AutoHeight = false;
            this.transbolgelookup.DataSource = this.regionBindingSource;
            this.transbolgelookup.DisplayMember = "RegionCode";
            this.transbolgelookup.ValueMember = "RecId";
            this.transbolgelookup.NullText = "";
            this.transbolgelookup.Name = "transbolgelookup";
            // 
            // TRANSADILOOKUP
            // 
            this.TRANSADILOOKUP.AutoHeight = false;
            this.TRANSADILOOKUP.DataSource = this.regionBindingSource;
            this.TRANSADILOOKUP.DisplayMember = "RegionName";
            this.TRANSADILOOKUP.ValueMember = "RecId";
            this.TRANSADILOOKUP.NullText = "";
            this.TRANSADILOOKUP.Name = "TRANSADILOOKUP";
            // 
            // guzergah
            // 
            this.guzergah.AutoHeight = false;
            this.guzergah.DataSource = this.routePlanningBindingSource;
            this.guzergah.DisplayMember = "Code";
            this.guzergah.ValueMember = "RecId";
            this.guzergah.NullText = "";
            this.guzergah.Name = "guzergah";
            // 
            // GUZERGAHADILOOKUP
            // 
            this.GUZERGAHADILOOKUP.AutoHeight = false;
            this.GUZERGAHADILOOKUP.DataSource = this.routePlanningBindingSource;
            this.GUZERGAHADILOOKUP.DisplayMember = "Remark";
            this.GUZERGAHADILOOKUP.ValueMember = "RecId";
            this.GUZERGAHADILOOKUP.NullText = "";
            this.GUZERGAHADILOOKUP.Name = "GUZERGAHADILOOKUP";
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.ValueChecked = 1;
            this.repositoryItemCheckEdit1.ValueUnchecked = 0;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // repositoryItemCheckEdit2
            // 
            this.repositoryItemCheckEdit2.AutoHeight = false;
            this.repositoryItemCheckEdit2.ValueChecked = 1;
            this.repositoryItemCheckEdit2.ValueUnchecked = 0;
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            // 
            // repositoryItemCheckEdit3
            // 
            this.repositoryItemCheckEdit3.AutoHeight = false;
            this.repositoryItemCheckEdit3.ValueChecked = 1;
            this.repositoryItemCheckEdit3.ValueUnchecked = 0;
            this.repositoryItemCheckEdit3.Name = "repositoryItemCheckEdit3";
            this.repositoryItemCheckEdit1.CheckedChanged += new System.EventHandler(this.repositoryItemCheckEdit1_CheckedChanged);
            this.repositoryItemCheckEdit2.EditValueChanged += new System.EventHandler(this.repositoryItemCheckEdit2_EditValueChanged);
            // 
            // listBoxControl1
            // 
            this.listBoxControl1.DataSource = this.kodluFormlarBindingSource;
            this.listBoxControl1.DisplayMember = "Languaged";
            this.listBoxControl1.ValueMember = "Languaged";
            this.listBoxControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxControl1.Name = "listBoxControl1";
            this.listBoxControl1.TabIndex = 0;
            this.listBoxControl1.SelectedIndexChanged += new System.EventHandler(this.listBoxControl1_SelectedIndexChanged);
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.formGroupBindingSource;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView1 });
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colGroupCode, this.colGroupName, this.colFormName, this.colRecId });
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Top;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.gridView1_InitNewRow);
            this.gridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView1_FocusedRowChanged);
            this.gridView1.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(this.gridView1_FocusedColumnChanged);
            this.gridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanged);
            this.gridView1.BeforeLeaveRow += new DevExpress.XtraGrid.Views.Base.RowAllowEventHandler(this.gridView1_BeforeLeaveRow);
            // 
            // colGroupCode
            // 
            this.colGroupCode.Caption = "Grup Kodu";
            this.colGroupCode.FieldName = "GroupCode";
            this.colGroupCode.Name = "colGroupCode";
            this.colGroupCode.Visible = true;
            this.colGroupCode.VisibleIndex = 0;
            // 
            // colGroupName
            // 
            this.colGroupName.Caption = "Grup Adı";
            this.colGroupName.FieldName = "GroupName";
            this.colGroupName.Name = "colGroupName";
            this.colGroupName.Visible = true;
            this.colGroupName.VisibleIndex = 1;
            // 
            // colFormName
            // 
            this.colFormName.Caption = "Form";
            this.colFormName.FieldName = "FormName";
            this.colFormName.Name = "colFormName";
            // 
            // colRecId
            // 
            this.colRecId.Caption = "RecId";
            this.colRecId.FieldName = "RecId";
            this.colRecId.Name = "colRecId";
            // 
            // gridControl2
            // 
            this.gridControl2.DataSource = this.tanimlarBindingSource;
            this.gridControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl2.MainView = this.gridView2;
            this.gridControl2.MenuManager = this.barManager1;
            this.gridControl2.Name = "gridControl2";
            this.gridControl2.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.turlookupedit, this.TURADILOOKUP, this.operatorLookup, this.OPERATORADILOOKUP, this.otelLookup, this.OTELADILOOKUP, this.TurTipiLookup, this.AracLookup, this.ARACADILOOKUP, this.esnaflookup, this.ESNAFADILOOKUP, this.mazagalookup, this.MAGAZAADILOOKUP, this.rehberlookup, this.REHBERADILOOKUP, this.bolgelookup, this.BOLGEADILOOKUP, this.transbolgelookup, this.TRANSADILOOKUP, this.guzergah, this.GUZERGAHADILOOKUP, this.repositoryItemCheckEdit1, this.repositoryItemCheckEdit2, this.repositoryItemCheckEdit3 });
            this.gridControl2.TabIndex = 0;
            this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView2 });
            // 
            // gridView2
            // 
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colSec, this.colFormId, this.colFormId2, this.colShowWeb, this.colWebView, this.colRecId1, this.colGroupId });
            this.gridView2.GridControl = this.gridControl2;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsView.ShowGroupPanel = false;
            this.gridView2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridView2_MouseDown);
            // 
            // colSec
            // 
            this.colSec.Caption = "Seç";
            this.colSec.ColumnEdit = this.repositoryItemCheckEdit1;
            this.colSec.FieldName = "Sec";
            this.colSec.Name = "colSec";
            this.colSec.Visible = true;
            this.colSec.VisibleIndex = 0;
            // 
            // colFormId
            // 
            this.colFormId.Caption = "Kod";
            this.colFormId.FieldName = "FormId";
            this.colFormId.Name = "colFormId";
            this.colFormId.OptionsColumn.AllowEdit = false;
            this.colFormId.Visible = true;
            this.colFormId.VisibleIndex = 1;
            // 
            // colFormId2
            // 
            this.colFormId2.Caption = "Adı";
            this.colFormId2.FieldName = "FormId2";
            this.colFormId2.Name = "colFormId2";
            this.colFormId2.OptionsColumn.AllowEdit = false;
            this.colFormId2.Visible = true;
            this.colFormId2.VisibleIndex = 2;
            // 
            // colShowWeb
            // 
            this.colShowWeb.Caption = "Web'de Göster";
            this.colShowWeb.ColumnEdit = this.repositoryItemCheckEdit2;
            this.colShowWeb.FieldName = "ShowWeb";
            this.colShowWeb.Name = "colShowWeb";
            this.colShowWeb.Visible = true;
            this.colShowWeb.VisibleIndex = 3;
            // 
            // colWebView
            // 
            this.colWebView.Caption = "Web";
            this.colWebView.ColumnEdit = this.repositoryItemCheckEdit3;
            this.colWebView.FieldName = "ShowWeb";
            this.colWebView.Name = "colWebView";
            // 
            // colRecId1
            // 
            this.colRecId1.Caption = "RecId";
            this.colRecId1.FieldName = "RecId";
            this.colRecId1.Name = "colRecId1";
            // 
            // colGroupId
            // 
            this.colGroupId.Caption = "GroupId";
            this.colGroupId.FieldName = "GroupId";
            this.colGroupId.Name = "colGroupId";
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(5, 6);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(80, 23);
            this.simpleButton1.Text = "Kaydet";
            // 
            // simpleButton2
            // 
            this.simpleButton2.Location = new System.Drawing.Point(90, 6);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(80, 23);
            this.simpleButton2.Text = "Sil";
            // 
            // simpleButton4
            // 
            this.simpleButton4.Location = new System.Drawing.Point(175, 6);
            this.simpleButton4.Name = "simpleButton4";
            this.simpleButton4.Size = new System.Drawing.Size(80, 23);
            this.simpleButton4.Text = "Kopyala";
            // 
            // simpleButton3
            // 
            this.simpleButton3.Location = new System.Drawing.Point(5, 6);
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Size = new System.Drawing.Size(80, 23);
            this.simpleButton3.Text = "Excel";
            // 
            // simpleButton7
            // 
            this.simpleButton7.Location = new System.Drawing.Point(90, 6);
            this.simpleButton7.Name = "simpleButton7";
            this.simpleButton7.Size = new System.Drawing.Size(80, 23);
            this.simpleButton7.Text = "Gruba Ata";
            // 
            // simpleButton5
            // 
            this.simpleButton5.Location = new System.Drawing.Point(60, 70);
            this.simpleButton5.Name = "simpleButton5";
            this.simpleButton5.Size = new System.Drawing.Size(80, 23);
            this.simpleButton5.Text = "Tamam";
            // 
            // simpleButton6
            // 
            this.simpleButton6.Location = new System.Drawing.Point(145, 70);
            this.simpleButton6.Name = "simpleButton6";
            this.simpleButton6.Size = new System.Drawing.Size(80, 23);
            this.simpleButton6.Text = "Vazgeç";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            this.simpleButton3.Click += new System.EventHandler(this.simpleButton3_Click);
            this.simpleButton4.Click += new System.EventHandler(this.simpleButton4_Click);
            this.simpleButton5.Click += new System.EventHandler(this.simpleButton5_Click);
            this.simpleButton6.Click += new System.EventHandler(this.simpleButton6_Click);
            this.simpleButton7.Click += new System.EventHandler(this.simpleButton7_Click);
            // 
            // progressBarControl1
            // 
            this.progressBarControl1.Location = new System.Drawing.Point(175, 8);
            this.progressBarControl1.Name = "progressBarControl1";
            this.progressBarControl1.Size = new System.Drawing.Size(250, 18);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.AddRange(new System.Windows.Forms.Control[] { this.simpleButton1, this.simpleButton2, this.simpleButton4 });
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(400, 35);
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.AddRange(new System.Windows.Forms.Control[] { this.simpleButton3, this.simpleButton7, this.progressBarControl1 });
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(400, 35);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(10, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "Kodu";
            // 
            // CodetextEdit1
            // 
            this.CodetextEdit1.Location = new System.Drawing.Point(60, 12);
            this.CodetextEdit1.Name = "CodetextEdit1";
            this.CodetextEdit1.Size = new System.Drawing.Size(165, 20);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(10, 41);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Text = "Adı";
            // 
            // NametextEdit2
            // 
            this.NametextEdit2.Location = new System.Drawing.Point(60, 38);
            this.NametextEdit2.Name = "NametextEdit2";
            this.NametextEdit2.Size = new System.Drawing.Size(165, 20);
            // 
            // popupContainerControl1
            // 
            this.popupContainerControl1.Controls.AddRange(new System.Windows.Forms.Control[] { this.labelControl1, this.CodetextEdit1, this.labelControl2, this.NametextEdit2, this.simpleButton5, this.simpleButton6 });
            this.popupContainerControl1.Location = new System.Drawing.Point(260, 150);
            this.popupContainerControl1.Name = "popupContainerControl1";
            this.popupContainerControl1.Size = new System.Drawing.Size(240, 105);
            this.popupContainerControl1.Visible = false;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.AddRange(new System.Windows.Forms.Control[] { this.listBoxControl1 });
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(180, 560);
            this.groupControl1.Text = "Tanımlar";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.AddRange(new System.Windows.Forms.Control[] { this.gridControl1, this.panelControl1 });
            this.groupControl2.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(380, 560);
            this.groupControl2.Text = "Gruplar";
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.AddRange(new System.Windows.Forms.Control[] { this.gridControl2, this.panelControl2 });
            this.groupControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Text = "Grup Tanımları";
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { this.barButtonItem1, this.barButtonItem2 });
            this.barManager1.MaxItemId = 2;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Manager = this.barManager1;
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Manager = this.barManager1;
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Manager = this.barManager1;
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Manager = this.barManager1;
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Tümünü Seç";
            this.barButtonItem1.Id = 0;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "Seçimi Kaldır";
            this.barButtonItem2.Id = 1;
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick);
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1), new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem2) });
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // FormGroupEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 560);
            this.Controls.Add(this.popupContainerControl1);
            this.Controls.Add(this.groupControl3);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.KeyPreview = true;
            this.Name = "FormGroupEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form Grupları";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormGroupEdit_FormClosing);
            this.Load += new System.EventHandler(this.FormGroupEdit_Load);
            this.Shown += new System.EventHandler(this.FormGroupEdit_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormGroupEdit_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GUZERGAHADILOOKUP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.guzergah)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TRANSADILOOKUP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.transbolgelookup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BOLGEADILOOKUP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bolgelookup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.REHBERADILOOKUP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rehberlookup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MAGAZAADILOOKUP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mazagalookup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ESNAFADILOOKUP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.esnaflookup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ARACADILOOKUP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AracLookup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TurTipiLookup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OTELADILOOKUP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.otelLookup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OPERATORADILOOKUP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.operatorLookup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TURADILOOKUP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.turlookupedit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.routePlanningBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.regionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.subRegionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.guideBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.shopBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.supplierBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vehicleBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tourTypeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hotelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.operatorBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tourBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tanimlarBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.formGroupDetailsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.formGroupBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kodluFormlarBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NametextEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CodetextEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
