namespace BelteTix
{
    partial class SinDeffinations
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
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.sINFacilityTypeGridControl = new DevExpress.XtraGrid.GridControl();
            this.sINFacilityTypeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colAuthority = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLanguageCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colParentFacilityTypeId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.sINFeatureGridControl = new DevExpress.XtraGrid.GridControl();
            this.sINFeatureBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colAuthority1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFeatureCategoryId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLanguageCode1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colParentFeatureId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colId1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.sINFeatureCategoryGridControl = new DevExpress.XtraGrid.GridControl();
            this.sINFeatureCategoryBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colAuthority2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colId2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLanguageCode2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colParentFeatureCategoryId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colType = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sINFacilityTypeGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sINFacilityTypeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sINFeatureGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sINFeatureBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            this.xtraTabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sINFeatureCategoryGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sINFeatureCategoryBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            this.SuspendLayout();
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new System.Drawing.Size(651, 398);
            this.xtraTabControl1.TabIndex = 0;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2,
            this.xtraTabPage3});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.sINFacilityTypeGridControl);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(645, 370);
            this.xtraTabPage1.Text = "xtraTabPage1";
            // 
            // sINFacilityTypeGridControl
            // 
            this.sINFacilityTypeGridControl.DataSource = this.sINFacilityTypeBindingSource;
            this.sINFacilityTypeGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sINFacilityTypeGridControl.Location = new System.Drawing.Point(0, 0);
            this.sINFacilityTypeGridControl.MainView = this.gridView1;
            this.sINFacilityTypeGridControl.MenuManager = this.barManager1;
            this.sINFacilityTypeGridControl.Name = "sINFacilityTypeGridControl";
            this.sINFacilityTypeGridControl.Size = new System.Drawing.Size(645, 370);
            this.sINFacilityTypeGridControl.TabIndex = 0;
            this.sINFacilityTypeGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // sINFacilityTypeBindingSource
            // 
            this.sINFacilityTypeBindingSource.DataSource = typeof(BelteTix.Data.SINFacilityType);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colAuthority,
            this.colId,
            this.colLanguageCode,
            this.colName,
            this.colParentFacilityTypeId});
            this.gridView1.GridControl = this.sINFacilityTypeGridControl;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.gridView1_InitNewRow);
            this.gridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanged);
            // 
            // colAuthority
            // 
            this.colAuthority.FieldName = "Authority";
            this.colAuthority.Name = "colAuthority";
            this.colAuthority.Visible = true;
            this.colAuthority.VisibleIndex = 2;
            // 
            // colId
            // 
            this.colId.FieldName = "Id";
            this.colId.Name = "colId";
            // 
            // colLanguageCode
            // 
            this.colLanguageCode.FieldName = "LanguageCode";
            this.colLanguageCode.Name = "colLanguageCode";
            this.colLanguageCode.Visible = true;
            this.colLanguageCode.VisibleIndex = 1;
            this.colLanguageCode.Width = 95;
            // 
            // colName
            // 
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            // 
            // colParentFacilityTypeId
            // 
            this.colParentFacilityTypeId.FieldName = "ParentFacilityTypeId";
            this.colParentFacilityTypeId.Name = "colParentFacilityTypeId";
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
            this.barButtonItem1,
            this.barButtonItem2,
            this.barButtonItem3});
            this.barManager1.MaxItemId = 3;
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
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem3, true)});
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Status bar";
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Kaydet";
            this.barButtonItem1.Id = 0;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "Sil";
            this.barButtonItem3.Id = 2;
            this.barButtonItem3.Name = "barButtonItem3";
            this.barButtonItem3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem3_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(651, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 398);
            this.barDockControlBottom.Size = new System.Drawing.Size(651, 25);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 398);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(651, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 398);
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "Sil";
            this.barButtonItem2.Id = 1;
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.sINFeatureGridControl);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(645, 370);
            this.xtraTabPage2.Text = "xtraTabPage2";
            // 
            // sINFeatureGridControl
            // 
            this.sINFeatureGridControl.DataSource = this.sINFeatureBindingSource;
            this.sINFeatureGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sINFeatureGridControl.Location = new System.Drawing.Point(0, 0);
            this.sINFeatureGridControl.MainView = this.gridView2;
            this.sINFeatureGridControl.MenuManager = this.barManager1;
            this.sINFeatureGridControl.Name = "sINFeatureGridControl";
            this.sINFeatureGridControl.Size = new System.Drawing.Size(645, 370);
            this.sINFeatureGridControl.TabIndex = 0;
            this.sINFeatureGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
            // 
            // sINFeatureBindingSource
            // 
            this.sINFeatureBindingSource.DataSource = typeof(BelteTix.Data.SINFeature);
            // 
            // gridView2
            // 
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colAuthority1,
            this.colFeatureCategoryId,
            this.colLanguageCode1,
            this.colName1,
            this.colParentFeatureId,
            this.colId1});
            this.gridView2.GridControl = this.sINFeatureGridControl;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsView.ColumnAutoWidth = false;
            this.gridView2.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            this.gridView2.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.gridView1_InitNewRow);
            this.gridView2.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanged);
            // 
            // colAuthority1
            // 
            this.colAuthority1.FieldName = "Authority";
            this.colAuthority1.Name = "colAuthority1";
            this.colAuthority1.Visible = true;
            this.colAuthority1.VisibleIndex = 3;
            // 
            // colFeatureCategoryId
            // 
            this.colFeatureCategoryId.FieldName = "FeatureCategoryId";
            this.colFeatureCategoryId.Name = "colFeatureCategoryId";
            this.colFeatureCategoryId.Visible = true;
            this.colFeatureCategoryId.VisibleIndex = 2;
            this.colFeatureCategoryId.Width = 119;
            // 
            // colLanguageCode1
            // 
            this.colLanguageCode1.FieldName = "LanguageCode";
            this.colLanguageCode1.Name = "colLanguageCode1";
            this.colLanguageCode1.Visible = true;
            this.colLanguageCode1.VisibleIndex = 1;
            this.colLanguageCode1.Width = 93;
            // 
            // colName1
            // 
            this.colName1.FieldName = "Name";
            this.colName1.Name = "colName1";
            this.colName1.Visible = true;
            this.colName1.VisibleIndex = 0;
            // 
            // colParentFeatureId
            // 
            this.colParentFeatureId.FieldName = "ParentFeatureId";
            this.colParentFeatureId.Name = "colParentFeatureId";
            // 
            // colId1
            // 
            this.colId1.FieldName = "Id";
            this.colId1.Name = "colId1";
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.sINFeatureCategoryGridControl);
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Size = new System.Drawing.Size(645, 370);
            this.xtraTabPage3.Text = "xtraTabPage3";
            // 
            // sINFeatureCategoryGridControl
            // 
            this.sINFeatureCategoryGridControl.DataSource = this.sINFeatureCategoryBindingSource;
            this.sINFeatureCategoryGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sINFeatureCategoryGridControl.Location = new System.Drawing.Point(0, 0);
            this.sINFeatureCategoryGridControl.MainView = this.gridView3;
            this.sINFeatureCategoryGridControl.MenuManager = this.barManager1;
            this.sINFeatureCategoryGridControl.Name = "sINFeatureCategoryGridControl";
            this.sINFeatureCategoryGridControl.Size = new System.Drawing.Size(645, 370);
            this.sINFeatureCategoryGridControl.TabIndex = 0;
            this.sINFeatureCategoryGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView3});
            // 
            // sINFeatureCategoryBindingSource
            // 
            this.sINFeatureCategoryBindingSource.DataSource = typeof(BelteTix.Data.SINFeatureCategory);
            // 
            // gridView3
            // 
            this.gridView3.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colAuthority2,
            this.colId2,
            this.colLanguageCode2,
            this.colName2,
            this.colParentFeatureCategoryId,
            this.colType});
            this.gridView3.GridControl = this.sINFeatureCategoryGridControl;
            this.gridView3.Name = "gridView3";
            this.gridView3.OptionsView.ColumnAutoWidth = false;
            this.gridView3.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.gridView3.OptionsView.ShowGroupPanel = false;
            this.gridView3.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.gridView1_InitNewRow);
            this.gridView3.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanged);
            // 
            // colAuthority2
            // 
            this.colAuthority2.FieldName = "Authority";
            this.colAuthority2.Name = "colAuthority2";
            this.colAuthority2.Visible = true;
            this.colAuthority2.VisibleIndex = 3;
            // 
            // colId2
            // 
            this.colId2.FieldName = "Id";
            this.colId2.Name = "colId2";
            // 
            // colLanguageCode2
            // 
            this.colLanguageCode2.FieldName = "LanguageCode";
            this.colLanguageCode2.Name = "colLanguageCode2";
            this.colLanguageCode2.Visible = true;
            this.colLanguageCode2.VisibleIndex = 1;
            this.colLanguageCode2.Width = 95;
            // 
            // colName2
            // 
            this.colName2.FieldName = "Name";
            this.colName2.Name = "colName2";
            this.colName2.Visible = true;
            this.colName2.VisibleIndex = 0;
            // 
            // colParentFeatureCategoryId
            // 
            this.colParentFeatureCategoryId.FieldName = "ParentFeatureCategoryId";
            this.colParentFeatureCategoryId.Name = "colParentFeatureCategoryId";
            this.colParentFeatureCategoryId.Width = 173;
            // 
            // colType
            // 
            this.colType.FieldName = "Type";
            this.colType.Name = "colType";
            this.colType.Visible = true;
            this.colType.VisibleIndex = 2;
            // 
            // SinDeffinations
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(651, 423);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "SinDeffinations";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Fact Sheet Tanımları";
            this.Load += new System.EventHandler(this.SinDeffinations_Load);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sINFacilityTypeGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sINFacilityTypeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sINFeatureGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sINFeatureBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            this.xtraTabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sINFeatureCategoryGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sINFeatureCategoryBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraGrid.GridControl sINFacilityTypeGridControl;
        private System.Windows.Forms.BindingSource sINFacilityTypeBindingSource;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colAuthority;
        private DevExpress.XtraGrid.Columns.GridColumn colId;
        private DevExpress.XtraGrid.Columns.GridColumn colLanguageCode;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colParentFacilityTypeId;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraGrid.GridControl sINFeatureGridControl;
        private System.Windows.Forms.BindingSource sINFeatureBindingSource;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn colAuthority1;
        private DevExpress.XtraGrid.Columns.GridColumn colFeatureCategoryId;
        private DevExpress.XtraGrid.Columns.GridColumn colLanguageCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colName1;
        private DevExpress.XtraGrid.Columns.GridColumn colParentFeatureId;
        private DevExpress.XtraGrid.Columns.GridColumn colId1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraGrid.GridControl sINFeatureCategoryGridControl;
        private System.Windows.Forms.BindingSource sINFeatureCategoryBindingSource;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn colAuthority2;
        private DevExpress.XtraGrid.Columns.GridColumn colId2;
        private DevExpress.XtraGrid.Columns.GridColumn colLanguageCode2;
        private DevExpress.XtraGrid.Columns.GridColumn colName2;
        private DevExpress.XtraGrid.Columns.GridColumn colParentFeatureCategoryId;
        private DevExpress.XtraGrid.Columns.GridColumn colType;
    }
}
