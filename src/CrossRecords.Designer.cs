namespace BelteTix
{
    partial class CrossRecords
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CrossRecords));
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.bbiTAMAM = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.sbtnGetir = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.ledtOperator = new DevExpress.XtraEditors.LookUpEdit();
            this.operatorBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tcKarsiliklar = new DevExpress.XtraTab.XtraTabControl();
            this.tabpgOtel = new DevExpress.XtraTab.XtraTabPage();
            this.grdOtel = new DevExpress.XtraGrid.GridControl();
            this.crossHotelOperatorBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gvOtel = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCode1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCode2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCode3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHotelRecId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.hotelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.colHotelRecId1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colOperatorHotelCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tabpgOda = new DevExpress.XtraTab.XtraTabPage();
            this.grdOda = new DevExpress.XtraGrid.GridControl();
            this.crossRoomTypeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gvOda = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colHotelName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riLookUpEditHotelAdi = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colRoomTypeCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOperatorRoomCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOperatorAdult = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOperatorChild = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOperatorInfant = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBeginDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEndDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tabpgPansiyon = new DevExpress.XtraTab.XtraTabPage();
            this.grdPansiyon = new DevExpress.XtraGrid.GridControl();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.gvPansiyon = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colHotelAdi = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riLookUpEditHOTEL = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colBoard = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riLookUpEditPANSIYON = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.boardBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.colOperatorBoardCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tabpgBolge = new DevExpress.XtraTab.XtraTabPage();
            this.grdBolge = new DevExpress.XtraGrid.GridControl();
            this.crossRegionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colRegionRecId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.RegionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.colOperatorRegionCode = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ledtOperator.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.operatorBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcKarsiliklar)).BeginInit();
            this.tcKarsiliklar.SuspendLayout();
            this.tabpgOtel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdOtel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.crossHotelOperatorBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvOtel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hotelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).BeginInit();
            this.tabpgOda.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdOda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.crossRoomTypeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvOda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLookUpEditHotelAdi)).BeginInit();
            this.tabpgPansiyon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPansiyon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPansiyon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLookUpEditHOTEL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLookUpEditPANSIYON)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.boardBindingSource)).BeginInit();
            this.tabpgBolge.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdBolge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.crossRegionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RegionBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar3});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbiTAMAM,
            this.barButtonItem2});
            this.barManager1.MaxItemId = 2;
            this.barManager1.StatusBar = this.bar3;
            // 
            // bar3
            // 
            this.bar3.BarName = "Status bar";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiTAMAM),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem2)});
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Status bar";
            // 
            // bbiTAMAM
            // 
            this.bbiTAMAM.Caption = "&TAMAM";
            this.bbiTAMAM.Glyph = global::BelteTix.Properties.Resources.accept;
            this.bbiTAMAM.Hint = "Değişiklikleri kaydedip pencereyi kapatır.";
            this.bbiTAMAM.Id = 0;
            this.bbiTAMAM.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F3);
            this.bbiTAMAM.Name = "bbiTAMAM";
            this.bbiTAMAM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiTAMAM_ItemClick);
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "Vazgeç";
            this.barButtonItem2.Glyph = global::BelteTix.Properties.Resources.cancel;
            this.barButtonItem2.Id = 1;
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(504, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 417);
            this.barDockControlBottom.Size = new System.Drawing.Size(504, 27);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 417);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(504, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 417);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.sbtnGetir);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.ledtOperator);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(504, 37);
            this.panelControl1.TabIndex = 4;
            // 
            // sbtnGetir
            // 
            this.sbtnGetir.Location = new System.Drawing.Point(332, 7);
            this.sbtnGetir.Name = "sbtnGetir";
            this.sbtnGetir.Size = new System.Drawing.Size(107, 23);
            this.sbtnGetir.TabIndex = 1;
            this.sbtnGetir.Text = "Karşılıkları &Getir";
            this.sbtnGetir.Click += new System.EventHandler(this.sbtnGetir_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(6, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(48, 13);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Operatör:";
            // 
            // ledtOperator
            // 
            this.ledtOperator.Location = new System.Drawing.Point(60, 8);
            this.ledtOperator.MenuManager = this.barManager1;
            this.ledtOperator.Name = "ledtOperator";
            this.ledtOperator.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ledtOperator.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("OperatorName", "Operatör Adı", 124, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("OperatorCode", "Operatör Kodu", 42, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.ledtOperator.Properties.DataSource = this.operatorBindingSource;
            this.ledtOperator.Properties.DisplayMember = "OperatorName";
            this.ledtOperator.Properties.NullText = "";
            this.ledtOperator.Properties.ValueMember = "RecId";
            this.ledtOperator.Properties.EditValueChanged += new System.EventHandler(this.ledtOperator_Properties_EditValueChanged);
            this.ledtOperator.Size = new System.Drawing.Size(266, 20);
            this.ledtOperator.TabIndex = 0;
            // 
            // operatorBindingSource
            // 
            this.operatorBindingSource.DataSource = typeof(BelteTix.Data.Operator);
            // 
            // tcKarsiliklar
            // 
            this.tcKarsiliklar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcKarsiliklar.Location = new System.Drawing.Point(0, 37);
            this.tcKarsiliklar.Name = "tcKarsiliklar";
            this.tcKarsiliklar.SelectedTabPage = this.tabpgOtel;
            this.tcKarsiliklar.Size = new System.Drawing.Size(504, 380);
            this.tcKarsiliklar.TabIndex = 5;
            this.tcKarsiliklar.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabpgOtel,
            this.tabpgOda,
            this.tabpgPansiyon,
            this.tabpgBolge});
            // 
            // tabpgOtel
            // 
            this.tabpgOtel.Controls.Add(this.grdOtel);
            this.tabpgOtel.Name = "tabpgOtel";
            this.tabpgOtel.Size = new System.Drawing.Size(498, 354);
            this.tabpgOtel.Text = "&Otel";
            // 
            // grdOtel
            // 
            this.grdOtel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdOtel.DataSource = this.crossHotelOperatorBindingSource;
            this.grdOtel.Location = new System.Drawing.Point(5, 4);
            this.grdOtel.MainView = this.gvOtel;
            this.grdOtel.MenuManager = this.barManager1;
            this.grdOtel.Name = "grdOtel";
            this.grdOtel.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit1,
            this.repositoryItemLookUpEdit2});
            this.grdOtel.Size = new System.Drawing.Size(488, 346);
            this.grdOtel.TabIndex = 2;
            this.grdOtel.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvOtel});
            // 
            // crossHotelOperatorBindingSource
            // 
            this.crossHotelOperatorBindingSource.DataSource = typeof(BelteTix.Data.CrossHotelOperator);
            // 
            // gvOtel
            // 
            this.gvOtel.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCode1,
            this.colCode2,
            this.colCode3,
            this.colHotelRecId,
            this.colHotelRecId1,
            this.colOperatorHotelCode});
            this.gvOtel.GridControl = this.grdOtel;
            this.gvOtel.Name = "gvOtel";
            this.gvOtel.OptionsNavigation.EnterMoveNextColumn = true;
            this.gvOtel.OptionsView.ColumnAutoWidth = false;
            this.gvOtel.OptionsView.ShowAutoFilterRow = true;
            this.gvOtel.OptionsView.ShowGroupPanel = false;
            this.gvOtel.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvOtel_CellValueChanged);
            // 
            // colCode1
            // 
            this.colCode1.FieldName = "Code1";
            this.colCode1.Name = "colCode1";
            // 
            // colCode2
            // 
            this.colCode2.FieldName = "Code2";
            this.colCode2.Name = "colCode2";
            // 
            // colCode3
            // 
            this.colCode3.FieldName = "Code3";
            this.colCode3.Name = "colCode3";
            // 
            // colHotelRecId
            // 
            this.colHotelRecId.Caption = "Hotel Kodu";
            this.colHotelRecId.ColumnEdit = this.repositoryItemLookUpEdit1;
            this.colHotelRecId.FieldName = "HotelRecId";
            this.colHotelRecId.Name = "colHotelRecId";
            this.colHotelRecId.OptionsColumn.AllowEdit = false;
            this.colHotelRecId.OptionsColumn.AllowFocus = false;
            this.colHotelRecId.Visible = true;
            this.colHotelRecId.VisibleIndex = 0;
            // 
            // repositoryItemLookUpEdit1
            // 
            this.repositoryItemLookUpEdit1.AutoHeight = false;
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("HotelCode", "Hotel Code", 63, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("HotelName", "Hotel Name", 65, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.repositoryItemLookUpEdit1.DataSource = this.hotelBindingSource;
            this.repositoryItemLookUpEdit1.DisplayMember = "HotelCode";
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            this.repositoryItemLookUpEdit1.ValueMember = "RecId";
            // 
            // hotelBindingSource
            // 
            this.hotelBindingSource.DataSource = typeof(BelteTix.Data.Hotel);
            // 
            // colHotelRecId1
            // 
            this.colHotelRecId1.Caption = "Hotel Adı";
            this.colHotelRecId1.ColumnEdit = this.repositoryItemLookUpEdit2;
            this.colHotelRecId1.FieldName = "HotelRecId";
            this.colHotelRecId1.Name = "colHotelRecId1";
            this.colHotelRecId1.OptionsColumn.AllowEdit = false;
            this.colHotelRecId1.OptionsColumn.AllowFocus = false;
            this.colHotelRecId1.Visible = true;
            this.colHotelRecId1.VisibleIndex = 1;
            // 
            // repositoryItemLookUpEdit2
            // 
            this.repositoryItemLookUpEdit2.AutoHeight = false;
            this.repositoryItemLookUpEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit2.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("HotelCode", "Hotel Code", 63, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("HotelName", "Hotel Name", 65, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.repositoryItemLookUpEdit2.DataSource = this.hotelBindingSource;
            this.repositoryItemLookUpEdit2.DisplayMember = "HotelName";
            this.repositoryItemLookUpEdit2.Name = "repositoryItemLookUpEdit2";
            this.repositoryItemLookUpEdit2.ValueMember = "RecId";
            // 
            // colOperatorHotelCode
            // 
            this.colOperatorHotelCode.FieldName = "OperatorHotelCode";
            this.colOperatorHotelCode.Name = "colOperatorHotelCode";
            this.colOperatorHotelCode.Visible = true;
            this.colOperatorHotelCode.VisibleIndex = 2;
            this.colOperatorHotelCode.Width = 163;
            // 
            // tabpgOda
            // 
            this.tabpgOda.Controls.Add(this.grdOda);
            this.tabpgOda.Name = "tabpgOda";
            this.tabpgOda.Size = new System.Drawing.Size(498, 354);
            this.tabpgOda.Text = "O&da";
            // 
            // grdOda
            // 
            this.grdOda.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdOda.DataSource = this.crossRoomTypeBindingSource;
            this.grdOda.Location = new System.Drawing.Point(5, 4);
            this.grdOda.MainView = this.gvOda;
            this.grdOda.MenuManager = this.barManager1;
            this.grdOda.Name = "grdOda";
            this.grdOda.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riLookUpEditHotelAdi});
            this.grdOda.Size = new System.Drawing.Size(487, 335);
            this.grdOda.TabIndex = 0;
            this.grdOda.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvOda});
            // 
            // crossRoomTypeBindingSource
            // 
            this.crossRoomTypeBindingSource.DataSource = typeof(BelteTix.Data.CrossRoomType);
            // 
            // gvOda
            // 
            this.gvOda.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colHotelName,
            this.colRoomTypeCode,
            this.colOperatorRoomCode,
            this.colOperatorAdult,
            this.colOperatorChild,
            this.colOperatorInfant,
            this.colBeginDate,
            this.colEndDate});
            this.gvOda.GridControl = this.grdOda;
            this.gvOda.Name = "gvOda";
            this.gvOda.OptionsNavigation.EnterMoveNextColumn = true;
            this.gvOda.OptionsView.ColumnAutoWidth = false;
            this.gvOda.OptionsView.ShowAutoFilterRow = true;
            this.gvOda.OptionsView.ShowGroupPanel = false;
            // 
            // colHotelName
            // 
            this.colHotelName.Caption = "Otel Adı";
            this.colHotelName.ColumnEdit = this.riLookUpEditHotelAdi;
            this.colHotelName.FieldName = "HotelId";
            this.colHotelName.Name = "colHotelName";
            this.colHotelName.OptionsColumn.AllowEdit = false;
            this.colHotelName.OptionsColumn.AllowFocus = false;
            this.colHotelName.Visible = true;
            this.colHotelName.VisibleIndex = 0;
            this.colHotelName.Width = 206;
            // 
            // riLookUpEditHotelAdi
            // 
            this.riLookUpEditHotelAdi.AutoHeight = false;
            this.riLookUpEditHotelAdi.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riLookUpEditHotelAdi.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("HotelCode", "Otel Kodu"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("HotelName", "Otel Adı")});
            this.riLookUpEditHotelAdi.DataSource = this.hotelBindingSource;
            this.riLookUpEditHotelAdi.DisplayMember = "HotelName";
            this.riLookUpEditHotelAdi.Name = "riLookUpEditHotelAdi";
            this.riLookUpEditHotelAdi.ValueMember = "RecId";
            // 
            // colRoomTypeCode
            // 
            this.colRoomTypeCode.Caption = "Oda Tip Kodu";
            this.colRoomTypeCode.FieldName = "RoomTypeCode";
            this.colRoomTypeCode.Name = "colRoomTypeCode";
            this.colRoomTypeCode.OptionsColumn.AllowEdit = false;
            this.colRoomTypeCode.OptionsColumn.AllowFocus = false;
            this.colRoomTypeCode.Visible = true;
            this.colRoomTypeCode.VisibleIndex = 1;
            this.colRoomTypeCode.Width = 84;
            // 
            // colOperatorRoomCode
            // 
            this.colOperatorRoomCode.Caption = "Operatörün oda karşılığı";
            this.colOperatorRoomCode.FieldName = "OperatorRoomCode";
            this.colOperatorRoomCode.Name = "colOperatorRoomCode";
            this.colOperatorRoomCode.Visible = true;
            this.colOperatorRoomCode.VisibleIndex = 2;
            this.colOperatorRoomCode.Width = 230;
            // 
            // colOperatorAdult
            // 
            this.colOperatorAdult.Caption = "Yetişkin";
            this.colOperatorAdult.FieldName = "OperatorAdult";
            this.colOperatorAdult.Name = "colOperatorAdult";
            this.colOperatorAdult.Width = 118;
            // 
            // colOperatorChild
            // 
            this.colOperatorChild.Caption = "Çocuk";
            this.colOperatorChild.FieldName = "OperatorChild";
            this.colOperatorChild.Name = "colOperatorChild";
            this.colOperatorChild.Width = 97;
            // 
            // colOperatorInfant
            // 
            this.colOperatorInfant.Caption = "Bebek";
            this.colOperatorInfant.FieldName = "OperatorInfant";
            this.colOperatorInfant.Name = "colOperatorInfant";
            this.colOperatorInfant.Width = 102;
            // 
            // colBeginDate
            // 
            this.colBeginDate.Caption = "Baş tarih";
            this.colBeginDate.FieldName = "BeginDate";
            this.colBeginDate.Name = "colBeginDate";
            this.colBeginDate.Width = 139;
            // 
            // colEndDate
            // 
            this.colEndDate.Caption = "Bit tarih";
            this.colEndDate.FieldName = "EndDate";
            this.colEndDate.Name = "colEndDate";
            this.colEndDate.Width = 170;
            // 
            // tabpgPansiyon
            // 
            this.tabpgPansiyon.Controls.Add(this.grdPansiyon);
            this.tabpgPansiyon.Name = "tabpgPansiyon";
            this.tabpgPansiyon.Size = new System.Drawing.Size(498, 354);
            this.tabpgPansiyon.Text = "&Pansiyon";
            // 
            // grdPansiyon
            // 
            this.grdPansiyon.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdPansiyon.DataSource = this.bindingSource1;
            this.grdPansiyon.Location = new System.Drawing.Point(5, 4);
            this.grdPansiyon.MainView = this.gvPansiyon;
            this.grdPansiyon.MenuManager = this.barManager1;
            this.grdPansiyon.Name = "grdPansiyon";
            this.grdPansiyon.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riLookUpEditHOTEL,
            this.riLookUpEditPANSIYON});
            this.grdPansiyon.Size = new System.Drawing.Size(487, 335);
            this.grdPansiyon.TabIndex = 1;
            this.grdPansiyon.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPansiyon});
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(BelteTix.Data.CrossBoard);
            // 
            // gvPansiyon
            // 
            this.gvPansiyon.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colHotelAdi,
            this.colBoard,
            this.colOperatorBoardCode});
            this.gvPansiyon.GridControl = this.grdPansiyon;
            this.gvPansiyon.Name = "gvPansiyon";
            this.gvPansiyon.OptionsNavigation.EnterMoveNextColumn = true;
            this.gvPansiyon.OptionsView.ColumnAutoWidth = false;
            this.gvPansiyon.OptionsView.ShowAutoFilterRow = true;
            this.gvPansiyon.OptionsView.ShowGroupPanel = false;
            // 
            // colHotelAdi
            // 
            this.colHotelAdi.Caption = "Otel Adı";
            this.colHotelAdi.ColumnEdit = this.riLookUpEditHOTEL;
            this.colHotelAdi.FieldName = "HotelRecId";
            this.colHotelAdi.Name = "colHotelAdi";
            this.colHotelAdi.OptionsColumn.AllowEdit = false;
            this.colHotelAdi.OptionsColumn.AllowFocus = false;
            this.colHotelAdi.Visible = true;
            this.colHotelAdi.VisibleIndex = 0;
            // 
            // riLookUpEditHOTEL
            // 
            this.riLookUpEditHOTEL.AutoHeight = false;
            this.riLookUpEditHOTEL.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riLookUpEditHOTEL.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("HotelCode", "Hotel Code"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("HotelName", "Hotel Name")});
            this.riLookUpEditHOTEL.DataSource = this.hotelBindingSource;
            this.riLookUpEditHOTEL.DisplayMember = "HotelName";
            this.riLookUpEditHOTEL.Name = "riLookUpEditHOTEL";
            this.riLookUpEditHOTEL.ValueMember = "RecId";
            // 
            // colBoard
            // 
            this.colBoard.Caption = "Pansiyon";
            this.colBoard.ColumnEdit = this.riLookUpEditPANSIYON;
            this.colBoard.FieldName = "BoardRecId";
            this.colBoard.Name = "colBoard";
            this.colBoard.OptionsColumn.AllowEdit = false;
            this.colBoard.OptionsColumn.AllowFocus = false;
            this.colBoard.Visible = true;
            this.colBoard.VisibleIndex = 1;
            // 
            // riLookUpEditPANSIYON
            // 
            this.riLookUpEditPANSIYON.AutoHeight = false;
            this.riLookUpEditPANSIYON.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riLookUpEditPANSIYON.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", "Code"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Remark", "Remark")});
            this.riLookUpEditPANSIYON.DataSource = this.boardBindingSource;
            this.riLookUpEditPANSIYON.DisplayMember = "Code";
            this.riLookUpEditPANSIYON.Name = "riLookUpEditPANSIYON";
            this.riLookUpEditPANSIYON.NullText = "";
            this.riLookUpEditPANSIYON.ValueMember = "RecId";
            // 
            // boardBindingSource
            // 
            this.boardBindingSource.DataSource = typeof(BelteTix.Data.Board);
            // 
            // colOperatorBoardCode
            // 
            this.colOperatorBoardCode.Caption = "Operatörün Pansiyon Karşılığı";
            this.colOperatorBoardCode.FieldName = "OperatorBoardCode";
            this.colOperatorBoardCode.Name = "colOperatorBoardCode";
            this.colOperatorBoardCode.Visible = true;
            this.colOperatorBoardCode.VisibleIndex = 2;
            this.colOperatorBoardCode.Width = 173;
            // 
            // tabpgBolge
            // 
            this.tabpgBolge.Controls.Add(this.grdBolge);
            this.tabpgBolge.Name = "tabpgBolge";
            this.tabpgBolge.Size = new System.Drawing.Size(498, 354);
            this.tabpgBolge.Text = "&Bölge";
            // 
            // grdBolge
            // 
            this.grdBolge.DataSource = this.crossRegionBindingSource;
            this.grdBolge.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdBolge.Location = new System.Drawing.Point(0, 0);
            this.grdBolge.MainView = this.gridView1;
            this.grdBolge.MenuManager = this.barManager1;
            this.grdBolge.Name = "grdBolge";
            this.grdBolge.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit3});
            this.grdBolge.Size = new System.Drawing.Size(498, 354);
            this.grdBolge.TabIndex = 0;
            this.grdBolge.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // crossRegionBindingSource
            // 
            this.crossRegionBindingSource.DataSource = typeof(BelteTix.Data.CrossRegion);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colRegionRecId,
            this.colOperatorRegionCode});
            this.gridView1.GridControl = this.grdBolge;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsNavigation.EnterMoveNextColumn = true;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.ShowAutoFilterRow = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // colRegionRecId
            // 
            this.colRegionRecId.Caption = "Bölge";
            this.colRegionRecId.ColumnEdit = this.repositoryItemLookUpEdit3;
            this.colRegionRecId.FieldName = "RegionRecId";
            this.colRegionRecId.Name = "colRegionRecId";
            this.colRegionRecId.OptionsColumn.AllowEdit = false;
            this.colRegionRecId.OptionsColumn.AllowFocus = false;
            this.colRegionRecId.Visible = true;
            this.colRegionRecId.VisibleIndex = 0;
            // 
            // repositoryItemLookUpEdit3
            // 
            this.repositoryItemLookUpEdit3.AutoHeight = false;
            this.repositoryItemLookUpEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit3.DataSource = this.RegionBindingSource;
            this.repositoryItemLookUpEdit3.DisplayMember = "RegionName";
            this.repositoryItemLookUpEdit3.Name = "repositoryItemLookUpEdit3";
            this.repositoryItemLookUpEdit3.ValueMember = "RecId";
            // 
            // RegionBindingSource
            // 
            this.RegionBindingSource.DataSource = typeof(BelteTix.Data.Region);
            // 
            // colOperatorRegionCode
            // 
            this.colOperatorRegionCode.Caption = "Operatörün Bölge Kodu";
            this.colOperatorRegionCode.FieldName = "OperatorRegionCode";
            this.colOperatorRegionCode.Name = "colOperatorRegionCode";
            this.colOperatorRegionCode.Visible = true;
            this.colOperatorRegionCode.VisibleIndex = 1;
            this.colOperatorRegionCode.Width = 155;
            // 
            // CrossRecords
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(504, 444);
            this.Controls.Add(this.tcKarsiliklar);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CrossRecords";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Karşılıklar";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CrossRecords_FormClosing);
            this.Load += new System.EventHandler(this.CrossRecords_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CrossRecords_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ledtOperator.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.operatorBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcKarsiliklar)).EndInit();
            this.tcKarsiliklar.ResumeLayout(false);
            this.tabpgOtel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdOtel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.crossHotelOperatorBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvOtel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hotelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).EndInit();
            this.tabpgOda.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdOda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.crossRoomTypeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvOda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLookUpEditHotelAdi)).EndInit();
            this.tabpgPansiyon.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdPansiyon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPansiyon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLookUpEditHOTEL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riLookUpEditPANSIYON)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.boardBindingSource)).EndInit();
            this.tabpgBolge.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdBolge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.crossRegionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RegionBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraTab.XtraTabControl tcKarsiliklar;
        private DevExpress.XtraTab.XtraTabPage tabpgOtel;
        private DevExpress.XtraTab.XtraTabPage tabpgOda;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraTab.XtraTabPage tabpgPansiyon;
        private DevExpress.XtraGrid.GridControl grdOda;
        private DevExpress.XtraGrid.Views.Grid.GridView gvOda;
        private DevExpress.XtraGrid.GridControl grdPansiyon;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPansiyon;
        private DevExpress.XtraEditors.LookUpEdit ledtOperator;
        private System.Windows.Forms.BindingSource operatorBindingSource;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraBars.BarButtonItem bbiTAMAM;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraGrid.GridControl grdOtel;
        private DevExpress.XtraGrid.Views.Grid.GridView gvOtel;
        private System.Windows.Forms.BindingSource crossHotelOperatorBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colCode2;
        private DevExpress.XtraGrid.Columns.GridColumn colCode3;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelRecId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelRecId1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorHotelCode;
        private DevExpress.XtraEditors.SimpleButton sbtnGetir;
        private System.Windows.Forms.BindingSource crossRoomTypeBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colBeginDate;
        private DevExpress.XtraGrid.Columns.GridColumn colEndDate;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorAdult;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorChild;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorInfant;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorRoomCode;
        private System.Windows.Forms.BindingSource hotelBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelName;
        private DevExpress.XtraGrid.Columns.GridColumn colRoomTypeCode;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelAdi;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit riLookUpEditHOTEL;
        private DevExpress.XtraGrid.Columns.GridColumn colBoard;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit riLookUpEditPANSIYON;
        private System.Windows.Forms.BindingSource boardBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorBoardCode;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit riLookUpEditHotelAdi;
        private System.Windows.Forms.BindingSource bindingSource1;
        private DevExpress.XtraTab.XtraTabPage tabpgBolge;
        private DevExpress.XtraGrid.GridControl grdBolge;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private System.Windows.Forms.BindingSource crossRegionBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorRegionCode;
        private DevExpress.XtraGrid.Columns.GridColumn colRegionRecId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private System.Windows.Forms.BindingSource RegionBindingSource;
    }
}
