/*
 * Builds a fixed-size, centered window that lists Hotel records in a read-only DevExpress grid,
 * with a bottom status bar holding three buttons bound to F3, F4 and Delete. The grid reads its
 * rows from hotelBindingSource, and several columns hold stored ids that lookup editors turn into
 * codes or names from separate binding sources for regions, categories, authorities and countries.
 * The constructor builds and wires everything through InitializeComponent, and the Load handler
 * then makes one call with the form's name. Each binding source is given only an entity type, so
 * rows and lookup text appear only once lists are put into them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BelteTix
{
    public class HotelProductList : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Owns bar3 as the status bar and the four dock controls, and also serves as the grid's
        /// MenuManager.
        /// </summary>
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        /// <summary>
        /// Grid data source; every column FieldName, including the nested path Region1.SubRegionId,
        /// is resolved against Hotel properties.
        /// </summary>
        private BindingSource hotelBindingSource;
        private BindingSource authorityBindingSource;
        private BindingSource hotelCategoryBindingSource;
        /// <summary>
        /// Shared by RegrepositoryItemLookUpEdit4 (shows RegionName) and repositoryItemLookUpEdit4
        /// (shows RegionCode), so both columns bound to Region decode the same id two ways.
        /// </summary>
        private BindingSource regionBindingSource;
        /// <summary>
        /// Feeds lookups 5 and 6, which show Code and Remark for the same Region1.MainRegionId
        /// value.
        /// </summary>
        private BindingSource mainRegionBindingSource;
        /// <summary>
        /// Feeds lookups 7 and 8; colRegion and colRegion1 bind the same field and differ only in
        /// showing Code or Remark.
        /// </summary>
        private BindingSource subRegionBindingSource;
        private BindingSource countryBindingSource;
        private DevExpress.XtraGrid.GridControl gridControl1;
        /// <summary>
        /// Editable is false, so every lookup here only translates values for display. With
        /// ColumnAutoWidth off, the 37 visible columns (indexes 0 to 36) keep their widths and
        /// scroll sideways; seven columns, such as RecId and the record/update stamps, start
        /// hidden.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelCode;
        private DevExpress.XtraGrid.Columns.GridColumn colRecId;
        private DevExpress.XtraGrid.Columns.GridColumn colRegion;
        /// <summary>
        /// ValueMember RecId matches the stored id against subRegion rows; NullText "" shows null
        /// values as blank.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit7;
        private DevExpress.XtraGrid.Columns.GridColumn colRegion1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit8;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelName;
        private DevExpress.XtraGrid.Columns.GridColumn colCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colCode2;
        private DevExpress.XtraGrid.Columns.GridColumn colCode3;
        private DevExpress.XtraGrid.Columns.GridColumn colRecordDate;
        private DevExpress.XtraGrid.Columns.GridColumn colRecordUser;
        private DevExpress.XtraGrid.Columns.GridColumn colUpdateDate;
        private DevExpress.XtraGrid.Columns.GridColumn colUpdateUser;
        private DevExpress.XtraGrid.Columns.GridColumn colAuthority;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colCrossHotel;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn colLineNummer;
        private DevExpress.XtraGrid.Columns.GridColumn colArrivalNummer;
        /// <summary>
        /// Caps input at 10 characters on the hidden ArrivalNummer column.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit RegrepositoryItemLookUpEdit4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelCategoryId;
        /// <summary>
        /// Popup lists Code and Remark, while the cell itself shows only Code.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private DevExpress.XtraGrid.Columns.GridColumn colPhone1;
        private DevExpress.XtraGrid.Columns.GridColumn colPhone2;
        private DevExpress.XtraGrid.Columns.GridColumn colFax;
        private DevExpress.XtraGrid.Columns.GridColumn colEmal;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark;
        private DevExpress.XtraGrid.Columns.GridColumn colCountryId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit9;
        private DevExpress.XtraGrid.Columns.GridColumn colTitle;
        private DevExpress.XtraGrid.Columns.GridColumn colTaxNo;
        private DevExpress.XtraGrid.Columns.GridColumn colTaxOffice;
        private DevExpress.XtraGrid.Columns.GridColumn colConfirme;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit11;
        private DevExpress.XtraGrid.Columns.GridColumn colWebAddr;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelGroupId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit10;
        private DevExpress.XtraGrid.Columns.GridColumn colAddress1;
        private DevExpress.XtraGrid.Columns.GridColumn colAddress2;
        private DevExpress.XtraGrid.Columns.GridColumn colAddress3;
        private DevExpress.XtraGrid.Columns.GridColumn colEmail2;
        private DevExpress.XtraGrid.Columns.GridColumn colFax2;
        private DevExpress.XtraGrid.Columns.GridColumn colRezManager;
        private DevExpress.XtraGrid.Columns.GridColumn colAccManegerEmail;
        private DevExpress.XtraGrid.Columns.GridColumn colAccManager;
        private DevExpress.XtraGrid.Columns.GridColumn colAccManegerPhone;
        private DevExpress.XtraGrid.Columns.GridColumn colRezManegerEmail;
        private DevExpress.XtraGrid.Columns.GridColumn colRezManegerPhone;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit repositoryItemGridLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn colSubRegion;
        /// <summary>
        /// Container that owns the bar manager and binding sources, so disposing it releases them
        /// together.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        public HotelProductList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs only if Load is subscribed to this method. InitializeComponent subscribes it.
        /// </summary>
        private void HotelProductList_Load(object sender, EventArgs e)
        {
            // Passes false and the form's Name, which InitializeComponent sets to
            // "HotelProductList".
            this.localize(false, Name);
        }



        /// <summary>
        /// disposing is true on an explicit Dispose call; then the components container goes first
        /// and base.Dispose releases the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every ISupportInitialize component gets BeginInit before configuration and EndInit
        /// after, so settings that refer to one another, such as DataSource with DisplayMember, can
        /// be assigned in any order. gridControl1 is added to Controls before the dock controls;
        /// WinForms docks in reverse add order, so the Fill grid takes whatever space the bars
        /// leave. KeyPreview lets the form see keys before the grid, which the F3/F4/Delete
        /// shortcuts rely on. MaxItemId 3 is the next free id after items 0 to 2.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            barManager1 = new DevExpress.XtraBars.BarManager(components);
            bar3 = new DevExpress.XtraBars.Bar();
            barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            hotelBindingSource = new BindingSource(components);
            authorityBindingSource = new BindingSource(components);
            hotelCategoryBindingSource = new BindingSource(components);
            regionBindingSource = new BindingSource(components);
            mainRegionBindingSource = new BindingSource(components);
            subRegionBindingSource = new BindingSource(components);
            countryBindingSource = new BindingSource(components);
            gridControl1 = new DevExpress.XtraGrid.GridControl();
            gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            colHotelCode = new DevExpress.XtraGrid.Columns.GridColumn();
            colRecId = new DevExpress.XtraGrid.Columns.GridColumn();
            colRegion = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemLookUpEdit7 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            colRegion1 = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemLookUpEdit8 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            colHotelName = new DevExpress.XtraGrid.Columns.GridColumn();
            colCode1 = new DevExpress.XtraGrid.Columns.GridColumn();
            colCode2 = new DevExpress.XtraGrid.Columns.GridColumn();
            colCode3 = new DevExpress.XtraGrid.Columns.GridColumn();
            colRecordDate = new DevExpress.XtraGrid.Columns.GridColumn();
            colRecordUser = new DevExpress.XtraGrid.Columns.GridColumn();
            colUpdateDate = new DevExpress.XtraGrid.Columns.GridColumn();
            colUpdateUser = new DevExpress.XtraGrid.Columns.GridColumn();
            colAuthority = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            colCrossHotel = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemLookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            colLineNummer = new DevExpress.XtraGrid.Columns.GridColumn();
            colArrivalNummer = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemTextEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemLookUpEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemLookUpEdit6 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            RegrepositoryItemLookUpEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemLookUpEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            colHotelCategoryId = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemLookUpEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            colPhone1 = new DevExpress.XtraGrid.Columns.GridColumn();
            colPhone2 = new DevExpress.XtraGrid.Columns.GridColumn();
            colFax = new DevExpress.XtraGrid.Columns.GridColumn();
            colEmal = new DevExpress.XtraGrid.Columns.GridColumn();
            colRemark = new DevExpress.XtraGrid.Columns.GridColumn();
            colCountryId = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemLookUpEdit9 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            colTitle = new DevExpress.XtraGrid.Columns.GridColumn();
            colTaxNo = new DevExpress.XtraGrid.Columns.GridColumn();
            colTaxOffice = new DevExpress.XtraGrid.Columns.GridColumn();
            colConfirme = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemLookUpEdit11 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            colWebAddr = new DevExpress.XtraGrid.Columns.GridColumn();
            colHotelGroupId = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemLookUpEdit10 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            colAddress1 = new DevExpress.XtraGrid.Columns.GridColumn();
            colAddress2 = new DevExpress.XtraGrid.Columns.GridColumn();
            colAddress3 = new DevExpress.XtraGrid.Columns.GridColumn();
            colEmail2 = new DevExpress.XtraGrid.Columns.GridColumn();
            colFax2 = new DevExpress.XtraGrid.Columns.GridColumn();
            colRezManager = new DevExpress.XtraGrid.Columns.GridColumn();
            colAccManegerEmail = new DevExpress.XtraGrid.Columns.GridColumn();
            colAccManager = new DevExpress.XtraGrid.Columns.GridColumn();
            colAccManegerPhone = new DevExpress.XtraGrid.Columns.GridColumn();
            colRezManegerEmail = new DevExpress.XtraGrid.Columns.GridColumn();
            colRezManegerPhone = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            repositoryItemGridLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            colSubRegion = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(hotelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(authorityBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(hotelCategoryBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(regionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(mainRegionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(subRegionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(countryBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemLookUpEdit7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemLookUpEdit8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemLookUpEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemTextEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemLookUpEdit5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemLookUpEdit6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(RegrepositoryItemLookUpEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemLookUpEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemLookUpEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemLookUpEdit9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemLookUpEdit11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemLookUpEdit10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemGridLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridView2)).BeginInit();
            SuspendLayout();
            // 
            // barManager1
            // 
            barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] { bar3 });
            barManager1.DockControls.Add(barDockControlTop);
            barManager1.DockControls.Add(barDockControlBottom);
            barManager1.DockControls.Add(barDockControlLeft);
            barManager1.DockControls.Add(barDockControlRight);
            barManager1.Form = this;
            barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { barButtonItem1, barButtonItem2, barButtonItem3 });
            barManager1.MaxItemId = 3;
            barManager1.StatusBar = bar3;
            // 
            // bar3
            // 
            bar3.BarName = "Status bar";
            bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            bar3.DockCol = 0;
            bar3.DockRow = 0;
            bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(barButtonItem1), new DevExpress.XtraBars.LinkPersistInfo(barButtonItem2), new DevExpress.XtraBars.LinkPersistInfo(barButtonItem3) });
            bar3.OptionsBar.AllowQuickCustomization = false;
            bar3.OptionsBar.DrawDragBorder = false;
            bar3.OptionsBar.UseWholeRow = true;
            bar3.Text = "Status bar";
            // 
            // barButtonItem1
            // 
            barButtonItem1.Caption = "Yeni";
            barButtonItem1.Id = 0;
            barButtonItem1.ImageOptions.Image = BelteTix.Properties.Resources.add;
            barButtonItem1.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F3);
            barButtonItem1.Name = "barButtonItem1";

            // 
            // barButtonItem2
            // 
            barButtonItem2.Caption = "Düzenle";
            barButtonItem2.Id = 1;
            barButtonItem2.ImageOptions.Image = BelteTix.Properties.Resources.edit1;
            barButtonItem2.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F4);
            barButtonItem2.Name = "barButtonItem2";

            // 
            // barButtonItem3
            // 
            barButtonItem3.Caption = "Sil";
            barButtonItem3.Id = 2;
            barButtonItem3.ImageOptions.Image = BelteTix.Properties.Resources.delete;
            barButtonItem3.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.Delete);
            barButtonItem3.Name = "barButtonItem3";

            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            barDockControlTop.Location = new System.Drawing.Point(0, 0);
            barDockControlTop.Manager = barManager1;
            barDockControlTop.Size = new System.Drawing.Size(735, 0);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            barDockControlBottom.Location = new System.Drawing.Point(0, 366);
            barDockControlBottom.Manager = barManager1;
            barDockControlBottom.Size = new System.Drawing.Size(735, 26);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            barDockControlLeft.Manager = barManager1;
            barDockControlLeft.Size = new System.Drawing.Size(0, 366);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            barDockControlRight.Location = new System.Drawing.Point(735, 0);
            barDockControlRight.Manager = barManager1;
            barDockControlRight.Size = new System.Drawing.Size(0, 366);
            // 
            // hotelBindingSource
            // 
            hotelBindingSource.DataSource = typeof(BelteTix.Data.Hotel);
            // 
            // authorityBindingSource
            // 
            authorityBindingSource.DataSource = typeof(BelteTix.Data.Authority);
            // 
            // hotelCategoryBindingSource
            // 
            hotelCategoryBindingSource.DataSource = typeof(BelteTix.Data.HotelCategory);
            // 
            // regionBindingSource
            // 
            regionBindingSource.DataSource = typeof(BelteTix.Data.Region);
            // 
            // mainRegionBindingSource
            // 
            mainRegionBindingSource.DataSource = typeof(BelteTix.Data.MainRegion);
            // 
            // subRegionBindingSource
            // 
            subRegionBindingSource.DataSource = typeof(BelteTix.Data.SubRegion);
            // 
            // countryBindingSource
            // 
            countryBindingSource.DataSource = typeof(BelteTix.Data.Country);
            // 
            // gridControl1
            // 
            gridControl1.DataSource = hotelBindingSource;
            gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl1.Location = new System.Drawing.Point(0, 0);
            gridControl1.MainView = gridView1;
            gridControl1.MenuManager = barManager1;
            gridControl1.Name = "gridControl1";
            gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemLookUpEdit1, repositoryItemLookUpEdit2, repositoryItemTextEdit1, repositoryItemTextEdit2, repositoryItemTextEdit3, repositoryItemLookUpEdit3, RegrepositoryItemLookUpEdit4, repositoryItemLookUpEdit4, repositoryItemGridLookUpEdit1, repositoryItemLookUpEdit5, repositoryItemLookUpEdit6, repositoryItemLookUpEdit7, repositoryItemLookUpEdit8, repositoryItemLookUpEdit9, repositoryItemLookUpEdit10, repositoryItemLookUpEdit11 });
            gridControl1.Size = new System.Drawing.Size(735, 366);
            gridControl1.TabIndex = 5;
            gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView1 });
            // 
            // gridView1
            // 
            gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colHotelCode, colRecId, colRegion, colRegion1, colHotelName, colCode1, colCode2, colCode3, colRecordDate, colRecordUser, colUpdateDate, colUpdateUser, colAuthority, colCrossHotel, colLineNummer, colArrivalNummer, gridColumn1, gridColumn2, gridColumn3, gridColumn4, colHotelCategoryId, colPhone1, colPhone2, colFax, colEmal, colRemark, colCountryId, colTitle, colTaxNo, colTaxOffice, colConfirme, colWebAddr, colHotelGroupId, colAddress1, colAddress2, colAddress3, colEmail2, colFax2, colRezManager, colAccManegerEmail, colAccManager, colAccManegerPhone, colRezManegerEmail, colRezManegerPhone });
            gridView1.GridControl = gridControl1;
            gridView1.Name = "gridView1";
            gridView1.OptionsBehavior.Editable = false;
            gridView1.OptionsDetail.EnableMasterViewMode = false;
            gridView1.OptionsNavigation.EnterMoveNextColumn = true;
            gridView1.OptionsView.ColumnAutoWidth = false;
            gridView1.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleIfExpanded;
            gridView1.OptionsView.ShowAutoFilterRow = true;
            gridView1.OptionsView.ShowFooter = true;
            gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // colHotelCode
            // 
            colHotelCode.Caption = "Urun Kodu";
            colHotelCode.FieldName = "HotelCode";
            colHotelCode.Name = "colHotelCode";
            colHotelCode.Visible = true;
            colHotelCode.VisibleIndex = 0;
            // 
            // colRecId
            // 
            colRecId.Caption = "Kayıt No";
            colRecId.FieldName = "RecId";
            colRecId.Name = "colRecId";
            // 
            // colRegion
            // 
            colRegion.Caption = "Bölge Kodu";
            colRegion.ColumnEdit = repositoryItemLookUpEdit7;
            colRegion.FieldName = "Region1.SubRegionId";
            colRegion.Name = "colRegion";
            colRegion.Visible = true;
            colRegion.VisibleIndex = 2;
            // 
            // repositoryItemLookUpEdit7
            // 
            repositoryItemLookUpEdit7.AutoHeight = false;
            repositoryItemLookUpEdit7.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemLookUpEdit7.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", "Kodu") });
            repositoryItemLookUpEdit7.DataSource = subRegionBindingSource;
            repositoryItemLookUpEdit7.DisplayMember = "Code";
            repositoryItemLookUpEdit7.Name = "repositoryItemLookUpEdit7";
            repositoryItemLookUpEdit7.NullText = "";
            repositoryItemLookUpEdit7.ValueMember = "RecId";
            // 
            // colRegion1
            // 
            colRegion1.Caption = "Bölge Adı";
            colRegion1.ColumnEdit = repositoryItemLookUpEdit8;
            colRegion1.FieldName = "Region1.SubRegionId";
            colRegion1.Name = "colRegion1";
            colRegion1.Visible = true;
            colRegion1.VisibleIndex = 3;
            // 
            // repositoryItemLookUpEdit8
            // 
            repositoryItemLookUpEdit8.AutoHeight = false;
            repositoryItemLookUpEdit8.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemLookUpEdit8.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Remark", "Adı") });
            repositoryItemLookUpEdit8.DataSource = subRegionBindingSource;
            repositoryItemLookUpEdit8.DisplayMember = "Remark";
            repositoryItemLookUpEdit8.Name = "repositoryItemLookUpEdit8";
            repositoryItemLookUpEdit8.NullText = "";
            repositoryItemLookUpEdit8.ValueMember = "RecId";
            // 
            // colHotelName
            // 
            colHotelName.Caption = "Otel Adı";
            colHotelName.FieldName = "HotelName";
            colHotelName.Name = "colHotelName";
            colHotelName.Visible = true;
            colHotelName.VisibleIndex = 1;
            // 
            // colCode1
            // 
            colCode1.Caption = "Kod 1";
            colCode1.FieldName = "Code1";
            colCode1.Name = "colCode1";
            colCode1.Visible = true;
            colCode1.VisibleIndex = 10;
            // 
            // colCode2
            // 
            colCode2.Caption = "Kod 2";
            colCode2.FieldName = "Code2";
            colCode2.Name = "colCode2";
            colCode2.Visible = true;
            colCode2.VisibleIndex = 12;
            // 
            // colCode3
            // 
            colCode3.Caption = "Kod 3";
            colCode3.FieldName = "Code3";
            colCode3.Name = "colCode3";
            colCode3.Visible = true;
            colCode3.VisibleIndex = 11;
            // 
            // colRecordDate
            // 
            colRecordDate.Caption = "Kayıt Tarihi";
            colRecordDate.DisplayFormat.FormatString = "G";
            colRecordDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            colRecordDate.FieldName = "RecordDate";
            colRecordDate.Name = "colRecordDate";
            // 
            // colRecordUser
            // 
            colRecordUser.Caption = "Kaydeden";
            colRecordUser.FieldName = "RecordUser";
            colRecordUser.Name = "colRecordUser";
            // 
            // colUpdateDate
            // 
            colUpdateDate.Caption = "Güncelleme Tarihi";
            colUpdateDate.DisplayFormat.FormatString = "G";
            colUpdateDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            colUpdateDate.FieldName = "UpdateDate";
            colUpdateDate.Name = "colUpdateDate";
            colUpdateDate.Width = 92;
            // 
            // colUpdateUser
            // 
            colUpdateUser.Caption = "Güncelleyen";
            colUpdateUser.FieldName = "UpdateUser";
            colUpdateUser.Name = "colUpdateUser";
            // 
            // colAuthority
            // 
            colAuthority.Caption = "Yetki kodu";
            colAuthority.ColumnEdit = repositoryItemLookUpEdit1;
            colAuthority.FieldName = "Authority";
            colAuthority.Name = "colAuthority";
            colAuthority.Visible = true;
            colAuthority.VisibleIndex = 13;
            // 
            // repositoryItemLookUpEdit1
            // 
            repositoryItemLookUpEdit1.AutoHeight = false;
            repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Remark", "Açıklama", 46, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default) });
            repositoryItemLookUpEdit1.DataSource = authorityBindingSource;
            repositoryItemLookUpEdit1.DisplayMember = "Remark";
            repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            repositoryItemLookUpEdit1.NullText = "";
            repositoryItemLookUpEdit1.ValueMember = "RecId";
            // 
            // colCrossHotel
            // 
            colCrossHotel.Caption = "Otel Çaprazlama";
            colCrossHotel.ColumnEdit = repositoryItemLookUpEdit2;
            colCrossHotel.FieldName = "CrossHotel";
            colCrossHotel.Name = "colCrossHotel";
            colCrossHotel.Visible = true;
            colCrossHotel.VisibleIndex = 9;
            colCrossHotel.Width = 155;
            // 
            // repositoryItemLookUpEdit2
            // 
            repositoryItemLookUpEdit2.AutoHeight = false;
            repositoryItemLookUpEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemLookUpEdit2.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("name", "Otel", 36, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default) });
            repositoryItemLookUpEdit2.DisplayMember = "name";
            repositoryItemLookUpEdit2.Name = "repositoryItemLookUpEdit2";
            repositoryItemLookUpEdit2.NullText = "";
            repositoryItemLookUpEdit2.ValueMember = "inc";
            // 
            // colLineNummer
            // 
            colLineNummer.Caption = "Gidiş Sıra No";
            colLineNummer.FieldName = "LineNummer";
            colLineNummer.Name = "colLineNummer";
            // 
            // colArrivalNummer
            // 
            colArrivalNummer.Caption = "Dönüş Sıra";
            colArrivalNummer.ColumnEdit = repositoryItemTextEdit3;
            colArrivalNummer.FieldName = "ArrivalNummer";
            colArrivalNummer.Name = "colArrivalNummer";
            colArrivalNummer.Width = 78;
            // 
            // repositoryItemTextEdit3
            // 
            repositoryItemTextEdit3.AutoHeight = false;
            repositoryItemTextEdit3.MaxLength = 10;
            repositoryItemTextEdit3.Name = "repositoryItemTextEdit3";
            // 
            // gridColumn1
            // 
            gridColumn1.Caption = "İşyeri Kodu";
            gridColumn1.ColumnEdit = repositoryItemLookUpEdit5;
            gridColumn1.FieldName = "Region1.MainRegionId";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 4;
            // 
            // repositoryItemLookUpEdit5
            // 
            repositoryItemLookUpEdit5.AutoHeight = false;
            repositoryItemLookUpEdit5.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemLookUpEdit5.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", "Kodu") });
            repositoryItemLookUpEdit5.DataSource = mainRegionBindingSource;
            repositoryItemLookUpEdit5.DisplayMember = "Code";
            repositoryItemLookUpEdit5.Name = "repositoryItemLookUpEdit5";
            repositoryItemLookUpEdit5.NullText = "";
            repositoryItemLookUpEdit5.ValueMember = "RecId";
            // 
            // gridColumn2
            // 
            gridColumn2.Caption = "İşyeri Adı";
            gridColumn2.ColumnEdit = repositoryItemLookUpEdit6;
            gridColumn2.FieldName = "Region1.MainRegionId";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 5;
            // 
            // repositoryItemLookUpEdit6
            // 
            repositoryItemLookUpEdit6.AutoHeight = false;
            repositoryItemLookUpEdit6.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemLookUpEdit6.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Remark", "Adı") });
            repositoryItemLookUpEdit6.DataSource = mainRegionBindingSource;
            repositoryItemLookUpEdit6.DisplayMember = "Remark";
            repositoryItemLookUpEdit6.Name = "repositoryItemLookUpEdit6";
            repositoryItemLookUpEdit6.NullText = "";
            repositoryItemLookUpEdit6.ValueMember = "RecId";
            // 
            // gridColumn3
            // 
            gridColumn3.Caption = "Trans Bölge Adı";
            gridColumn3.ColumnEdit = RegrepositoryItemLookUpEdit4;
            gridColumn3.FieldName = "Region";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 6;
            // 
            // RegrepositoryItemLookUpEdit4
            // 
            RegrepositoryItemLookUpEdit4.AutoHeight = false;
            RegrepositoryItemLookUpEdit4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            RegrepositoryItemLookUpEdit4.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("RegionName", "Adı") });
            RegrepositoryItemLookUpEdit4.DataSource = regionBindingSource;
            RegrepositoryItemLookUpEdit4.DisplayMember = "RegionName";
            RegrepositoryItemLookUpEdit4.Name = "RegrepositoryItemLookUpEdit4";
            RegrepositoryItemLookUpEdit4.NullText = "";
            RegrepositoryItemLookUpEdit4.ValueMember = "RecId";
            // 
            // gridColumn4
            // 
            gridColumn4.Caption = "Trans Bölge Kodu";
            gridColumn4.ColumnEdit = repositoryItemLookUpEdit4;
            gridColumn4.FieldName = "Region";
            gridColumn4.Name = "gridColumn4";
            gridColumn4.Visible = true;
            gridColumn4.VisibleIndex = 7;
            gridColumn4.Width = 91;
            // 
            // repositoryItemLookUpEdit4
            // 
            repositoryItemLookUpEdit4.AutoHeight = false;
            repositoryItemLookUpEdit4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemLookUpEdit4.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("RegionCode", "Kodu") });
            repositoryItemLookUpEdit4.DataSource = regionBindingSource;
            repositoryItemLookUpEdit4.DisplayMember = "RegionCode";
            repositoryItemLookUpEdit4.Name = "repositoryItemLookUpEdit4";
            repositoryItemLookUpEdit4.NullText = "";
            repositoryItemLookUpEdit4.ValueMember = "RecId";
            // 
            // colHotelCategoryId
            // 
            colHotelCategoryId.Caption = "Kategori";
            colHotelCategoryId.ColumnEdit = repositoryItemLookUpEdit3;
            colHotelCategoryId.FieldName = "HotelCategoryId";
            colHotelCategoryId.Name = "colHotelCategoryId";
            colHotelCategoryId.OptionsColumn.AllowEdit = false;
            colHotelCategoryId.Visible = true;
            colHotelCategoryId.VisibleIndex = 8;
            // 
            // repositoryItemLookUpEdit3
            // 
            repositoryItemLookUpEdit3.AutoHeight = false;
            repositoryItemLookUpEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemLookUpEdit3.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", "Kodu", 35, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default), new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Remark", "Adı", 46, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default) });
            repositoryItemLookUpEdit3.DataSource = hotelCategoryBindingSource;
            repositoryItemLookUpEdit3.DisplayMember = "Code";
            repositoryItemLookUpEdit3.Name = "repositoryItemLookUpEdit3";
            repositoryItemLookUpEdit3.NullText = "";
            repositoryItemLookUpEdit3.ValueMember = "RecId";
            // 
            // colPhone1
            // 
            colPhone1.Caption = "Telefon 1";
            colPhone1.FieldName = "Phone1";
            colPhone1.Name = "colPhone1";
            colPhone1.OptionsColumn.AllowEdit = false;
            colPhone1.Visible = true;
            colPhone1.VisibleIndex = 14;
            // 
            // colPhone2
            // 
            colPhone2.Caption = "Telefon 2";
            colPhone2.FieldName = "Phone2";
            colPhone2.Name = "colPhone2";
            colPhone2.OptionsColumn.AllowEdit = false;
            colPhone2.Visible = true;
            colPhone2.VisibleIndex = 15;
            // 
            // colFax
            // 
            colFax.Caption = "Faks";
            colFax.FieldName = "Fax";
            colFax.Name = "colFax";
            colFax.OptionsColumn.AllowEdit = false;
            colFax.Visible = true;
            colFax.VisibleIndex = 16;
            // 
            // colEmal
            // 
            colEmal.Caption = "E mail";
            colEmal.FieldName = "Emal";
            colEmal.Name = "colEmal";
            colEmal.OptionsColumn.AllowEdit = false;
            colEmal.Visible = true;
            colEmal.VisibleIndex = 17;
            // 
            // colRemark
            // 
            colRemark.Caption = "Açıklama";
            colRemark.FieldName = "Remark";
            colRemark.Name = "colRemark";
            colRemark.Visible = true;
            colRemark.VisibleIndex = 18;
            // 
            // colCountryId
            // 
            colCountryId.Caption = "Ülke";
            colCountryId.ColumnEdit = repositoryItemLookUpEdit9;
            colCountryId.FieldName = "CountryId";
            colCountryId.Name = "colCountryId";
            colCountryId.Visible = true;
            colCountryId.VisibleIndex = 19;
            // 
            // repositoryItemLookUpEdit9
            // 
            repositoryItemLookUpEdit9.AutoHeight = false;
            repositoryItemLookUpEdit9.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemLookUpEdit9.DataSource = countryBindingSource;
            repositoryItemLookUpEdit9.DisplayMember = "CountryName";
            repositoryItemLookUpEdit9.Name = "repositoryItemLookUpEdit9";
            repositoryItemLookUpEdit9.NullText = "";
            repositoryItemLookUpEdit9.ValueMember = "RecId";
            // 
            // colTitle
            // 
            colTitle.Caption = "Ünvan";
            colTitle.FieldName = "Title";
            colTitle.Name = "colTitle";
            colTitle.Visible = true;
            colTitle.VisibleIndex = 20;
            // 
            // colTaxNo
            // 
            colTaxNo.Caption = "Vergi No";
            colTaxNo.FieldName = "TaxNo";
            colTaxNo.Name = "colTaxNo";
            colTaxNo.Visible = true;
            colTaxNo.VisibleIndex = 21;
            // 
            // colTaxOffice
            // 
            colTaxOffice.Caption = "Vergi Dairesi";
            colTaxOffice.FieldName = "TaxOffice";
            colTaxOffice.Name = "colTaxOffice";
            colTaxOffice.Visible = true;
            colTaxOffice.VisibleIndex = 22;
            // 
            // colConfirme
            // 
            colConfirme.Caption = "Konfirm";
            colConfirme.ColumnEdit = repositoryItemLookUpEdit11;
            colConfirme.FieldName = "Confirme";
            colConfirme.Name = "colConfirme";
            colConfirme.Visible = true;
            colConfirme.VisibleIndex = 23;
            // 
            // repositoryItemLookUpEdit11
            // 
            repositoryItemLookUpEdit11.AutoHeight = false;
            repositoryItemLookUpEdit11.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemLookUpEdit11.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Remark", "Code") });
            repositoryItemLookUpEdit11.DisplayMember = "Remark";
            repositoryItemLookUpEdit11.Name = "repositoryItemLookUpEdit11";
            repositoryItemLookUpEdit11.NullText = "";
            repositoryItemLookUpEdit11.ValueMember = "RecId";
            // 
            // colWebAddr
            // 
            colWebAddr.Caption = "Web Adres";
            colWebAddr.FieldName = "WebAddr";
            colWebAddr.Name = "colWebAddr";
            colWebAddr.Visible = true;
            colWebAddr.VisibleIndex = 24;
            // 
            // colHotelGroupId
            // 
            colHotelGroupId.Caption = "Otel Grub";
            colHotelGroupId.ColumnEdit = repositoryItemLookUpEdit10;
            colHotelGroupId.FieldName = "HotelGroupId";
            colHotelGroupId.Name = "colHotelGroupId";
            colHotelGroupId.Visible = true;
            colHotelGroupId.VisibleIndex = 25;
            // 
            // repositoryItemLookUpEdit10
            // 
            repositoryItemLookUpEdit10.AutoHeight = false;
            repositoryItemLookUpEdit10.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemLookUpEdit10.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", "code") });
            repositoryItemLookUpEdit10.DisplayMember = "Code";
            repositoryItemLookUpEdit10.Name = "repositoryItemLookUpEdit10";
            repositoryItemLookUpEdit10.NullText = "";
            repositoryItemLookUpEdit10.ValueMember = "RecId";
            // 
            // colAddress1
            // 
            colAddress1.Caption = "Adres1";
            colAddress1.FieldName = "Address1";
            colAddress1.Name = "colAddress1";
            colAddress1.Visible = true;
            colAddress1.VisibleIndex = 26;
            // 
            // colAddress2
            // 
            colAddress2.Caption = "Adres2";
            colAddress2.FieldName = "Address2";
            colAddress2.Name = "colAddress2";
            colAddress2.Visible = true;
            colAddress2.VisibleIndex = 27;
            // 
            // colAddress3
            // 
            colAddress3.Caption = "Adres3";
            colAddress3.FieldName = "Address3";
            colAddress3.Name = "colAddress3";
            colAddress3.Visible = true;
            colAddress3.VisibleIndex = 28;
            // 
            // colEmail2
            // 
            colEmail2.Caption = "Email2";
            colEmail2.FieldName = "Email2";
            colEmail2.Name = "colEmail2";
            colEmail2.Visible = true;
            colEmail2.VisibleIndex = 29;
            // 
            // colFax2
            // 
            colFax2.Caption = "Fax2";
            colFax2.FieldName = "Fax2";
            colFax2.Name = "colFax2";
            colFax2.Visible = true;
            colFax2.VisibleIndex = 30;
            // 
            // colRezManager
            // 
            colRezManager.Caption = "Yetkili1";
            colRezManager.FieldName = "RezManager";
            colRezManager.Name = "colRezManager";
            colRezManager.Visible = true;
            colRezManager.VisibleIndex = 31;
            // 
            // colAccManegerEmail
            // 
            colAccManegerEmail.Caption = "Yetkili2 Email";
            colAccManegerEmail.FieldName = "AccManegerEmail";
            colAccManegerEmail.Name = "colAccManegerEmail";
            colAccManegerEmail.Visible = true;
            colAccManegerEmail.VisibleIndex = 32;
            // 
            // colAccManager
            // 
            colAccManager.Caption = "Yetkili2";
            colAccManager.FieldName = "AccManager";
            colAccManager.Name = "colAccManager";
            colAccManager.Visible = true;
            colAccManager.VisibleIndex = 33;
            // 
            // colAccManegerPhone
            // 
            colAccManegerPhone.Caption = "Yetkili2 Tel";
            colAccManegerPhone.FieldName = "AccManegerPhone";
            colAccManegerPhone.Name = "colAccManegerPhone";
            colAccManegerPhone.Visible = true;
            colAccManegerPhone.VisibleIndex = 34;
            // 
            // colRezManegerEmail
            // 
            colRezManegerEmail.Caption = "Yetkili1 Email";
            colRezManegerEmail.FieldName = "RezManegerEmail";
            colRezManegerEmail.Name = "colRezManegerEmail";
            colRezManegerEmail.Visible = true;
            colRezManegerEmail.VisibleIndex = 35;
            // 
            // colRezManegerPhone
            // 
            colRezManegerPhone.Caption = "Yetkili1 Tel";
            colRezManegerPhone.FieldName = "RezManegerPhone";
            colRezManegerPhone.Name = "colRezManegerPhone";
            colRezManegerPhone.Visible = true;
            colRezManegerPhone.VisibleIndex = 36;
            // 
            // repositoryItemTextEdit1
            // 
            repositoryItemTextEdit1.AutoHeight = false;
            repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // repositoryItemTextEdit2
            // 
            repositoryItemTextEdit2.AutoHeight = false;
            repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            // 
            // repositoryItemGridLookUpEdit1
            // 
            repositoryItemGridLookUpEdit1.AutoHeight = false;
            repositoryItemGridLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemGridLookUpEdit1.DataSource = regionBindingSource;
            repositoryItemGridLookUpEdit1.DisplayMember = "SubRegion.Code";
            repositoryItemGridLookUpEdit1.Name = "repositoryItemGridLookUpEdit1";
            repositoryItemGridLookUpEdit1.NullText = "";
            repositoryItemGridLookUpEdit1.PopupView = gridView2;
            repositoryItemGridLookUpEdit1.ValueMember = "SubRegionId";
            // 
            // gridView2
            // 
            gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colSubRegion });
            gridView2.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            gridView2.Name = "gridView2";
            gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridView2.OptionsView.ShowGroupPanel = false;
            // 
            // colSubRegion
            // 
            colSubRegion.FieldName = "SubRegion.Code";
            colSubRegion.Name = "colSubRegion";
            colSubRegion.Visible = true;
            colSubRegion.VisibleIndex = 0;
            // 
            // HotelProductList
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(735, 392);
            Controls.Add(gridControl1);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            IconOptions.ShowIcon = false;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "HotelProductList";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Ürün Listesi";
            Load += new System.EventHandler(HotelProductList_Load);
            ((System.ComponentModel.ISupportInitialize)(barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(hotelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(authorityBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(hotelCategoryBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(regionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(mainRegionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(subRegionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(countryBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemLookUpEdit7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemLookUpEdit8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemLookUpEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemTextEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemLookUpEdit5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemLookUpEdit6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(RegrepositoryItemLookUpEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemLookUpEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemLookUpEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemLookUpEdit9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemLookUpEdit11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemLookUpEdit10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemTextEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemGridLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridView2)).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
