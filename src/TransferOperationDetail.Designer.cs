namespace BelteTix
{
    partial class TransferOperationDetail
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition1 = new DevExpress.XtraGrid.StyleFormatCondition();
            this.colReservationDetailId = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem2 = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem3 = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem4 = new DevExpress.XtraBars.BarStaticItem();
            this.barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem7 = new DevExpress.XtraBars.BarButtonItem();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.dateEdit3 = new DevExpress.XtraEditors.DateEdit();
            this.dateEdit4 = new DevExpress.XtraEditors.DateEdit();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit3 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit2 = new DevExpress.XtraEditors.TextEdit();
            this.lookUpEdit2 = new DevExpress.XtraEditors.LookUpEdit();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.lookUpEdit1 = new DevExpress.XtraEditors.LookUpEdit();
            this.dateEdit2 = new DevExpress.XtraEditors.DateEdit();
            this.dateEdit1 = new DevExpress.XtraEditors.DateEdit();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.ReservationDetailbindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.bandedGridView1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.colVoucher = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colSrcNoShow = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colTitler = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colFirstName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colLastName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colReservationId = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colOperatorId = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.operatorlookup = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.OperatorbindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.colHotelId = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.OtelItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.otelbindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.colHotelId1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemLookUpEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colTransferRegion = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colMainRegion = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colRecId = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colGuideId = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.rehberItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.RehberbindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.colGroupCode = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colDutyCode = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colOperationCode = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTvRemark = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colVehicleType = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.vehicleTypeItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.VehicleTypebindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.colDepGuideId = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colDepGroupCode = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colDepDutyCode = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colDepTvRemark = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colDepVehicleType = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTransferArrId = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTourVehicleId = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colSrcTransferDate = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colSrcFlightDate = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colSrcTransferType = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.transferItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.TransferTurubindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.colScFlightId = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.ucakItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.UcakbindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.colSrcHotelId = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colSrcRegionId = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bolgeItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.bolgebindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.colFlightTime = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.colPickUpTime = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTpRemark = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTransferRemark = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTourGuideId = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTrgTransferDate = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTrgFlightDate = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTrgTransferType = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemLookUpEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colTrgFlightId = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemLookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colTrgHotelId = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colDepFlightTime = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colDepPickUpTime = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colDepOperationCode = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colDepTransferRemark = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colDepTourGuideId = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTransferDepId = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colDepOperatorId = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colDepTourVehicleId = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colDepTpRemark = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTrgNoShow = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colBuyTransferPrice = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colSaleTransferPrice = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.colArrAirFromId = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemLookUpEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colArrAirToId = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colDepAirFromId = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colDepAirToId = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.RezervasyonBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.AracBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.TransferBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit3.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit4.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit2.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReservationDetailbindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.operatorlookup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OperatorbindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OtelItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.otelbindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rehberItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RehberbindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vehicleTypeItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VehicleTypebindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.transferItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TransferTurubindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucakItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UcakbindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bolgeItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bolgebindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit5)).BeginInit();
            this.SuspendLayout();
            // 
            // colReservationDetailId
            // 
            this.colReservationDetailId.FieldName = "ReservationDetailId";
            this.colReservationDetailId.Name = "colReservationDetailId";
            this.colReservationDetailId.Width = 119;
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
            this.barSubItem1,
            this.barButtonItem1,
            this.barButtonItem2,
            this.barButtonItem3,
            this.barButtonItem4,
            this.barButtonItem5,
            this.barStaticItem1,
            this.barStaticItem2,
            this.barStaticItem3,
            this.barStaticItem4,
            this.barButtonItem6,
            this.barButtonItem7});
            this.barManager1.MaxItemId = 13;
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
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem2, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem3, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem4, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem6)});
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Status bar";
            // 
            // barSubItem1
            // 
            this.barSubItem1.Caption = "Export";
            this.barSubItem1.Id = 0;
            this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem2),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem3)});
            this.barSubItem1.Name = "barSubItem1";
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Excel";
            this.barButtonItem1.Id = 1;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "Pdf";
            this.barButtonItem2.Id = 2;
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick);
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "Word";
            this.barButtonItem3.Id = 3;
            this.barButtonItem3.Name = "barButtonItem3";
            this.barButtonItem3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem3_ItemClick);
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Id = 6;
            this.barStaticItem1.ItemAppearance.Normal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.barStaticItem1.ItemAppearance.Normal.Options.UseFont = true;
            this.barStaticItem1.Name = "barStaticItem1";
            // 
            // barStaticItem2
            // 
            this.barStaticItem2.Id = 7;
            this.barStaticItem2.ItemAppearance.Normal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.barStaticItem2.ItemAppearance.Normal.Options.UseFont = true;
            this.barStaticItem2.Name = "barStaticItem2";
            // 
            // barStaticItem3
            // 
            this.barStaticItem3.Id = 8;
            this.barStaticItem3.ItemAppearance.Normal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.barStaticItem3.ItemAppearance.Normal.Options.UseFont = true;
            this.barStaticItem3.Name = "barStaticItem3";
            // 
            // barStaticItem4
            // 
            this.barStaticItem4.Id = 10;
            this.barStaticItem4.ItemAppearance.Normal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.barStaticItem4.ItemAppearance.Normal.Options.UseFont = true;
            this.barStaticItem4.Name = "barStaticItem4";
            // 
            // barButtonItem6
            // 
            this.barButtonItem6.Caption = "Log";
            this.barButtonItem6.Id = 11;
            this.barButtonItem6.Name = "barButtonItem6";
            this.barButtonItem6.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem6_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(958, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 571);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(958, 22);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 571);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(958, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 571);
            // 
            // barButtonItem4
            // 
            this.barButtonItem4.Caption = "NoShow";
            this.barButtonItem4.Id = 4;
            this.barButtonItem4.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.F10));
            this.barButtonItem4.Name = "barButtonItem4";
            this.barButtonItem4.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem4_ItemClick);
            // 
            // barButtonItem5
            // 
            this.barButtonItem5.Caption = "Müşteri Ayır";
            this.barButtonItem5.Id = 5;
            this.barButtonItem5.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.F11));
            this.barButtonItem5.Name = "barButtonItem5";
            this.barButtonItem5.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem5_ItemClick);
            // 
            // barButtonItem7
            // 
            this.barButtonItem7.Caption = "Check-in";
            this.barButtonItem7.Id = 12;
            this.barButtonItem7.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.F12));
            this.barButtonItem7.Name = "barButtonItem7";
            this.barButtonItem7.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem7_ItemClick);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.labelControl9);
            this.panelControl1.Controls.Add(this.labelControl8);
            this.panelControl1.Controls.Add(this.dateEdit3);
            this.panelControl1.Controls.Add(this.dateEdit4);
            this.panelControl1.Controls.Add(this.simpleButton1);
            this.panelControl1.Controls.Add(this.labelControl7);
            this.panelControl1.Controls.Add(this.labelControl6);
            this.panelControl1.Controls.Add(this.labelControl5);
            this.panelControl1.Controls.Add(this.labelControl4);
            this.panelControl1.Controls.Add(this.labelControl3);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.comboBoxEdit1);
            this.panelControl1.Controls.Add(this.textEdit3);
            this.panelControl1.Controls.Add(this.textEdit2);
            this.panelControl1.Controls.Add(this.lookUpEdit2);
            this.panelControl1.Controls.Add(this.textEdit1);
            this.panelControl1.Controls.Add(this.lookUpEdit1);
            this.panelControl1.Controls.Add(this.dateEdit2);
            this.panelControl1.Controls.Add(this.dateEdit1);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(958, 108);
            this.panelControl1.TabIndex = 4;
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(208, 12);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(30, 13);
            this.labelControl9.TabIndex = 19;
            this.labelControl9.Text = "Dönüş";
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(98, 11);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(22, 13);
            this.labelControl8.TabIndex = 18;
            this.labelControl8.Text = "Geliş";
            // 
            // dateEdit3
            // 
            this.dateEdit3.EditValue = null;
            this.dateEdit3.Location = new System.Drawing.Point(173, 56);
            this.dateEdit3.MenuManager = this.barManager1;
            this.dateEdit3.Name = "dateEdit3";
            this.dateEdit3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit3.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEdit3.Size = new System.Drawing.Size(100, 20);
            this.dateEdit3.TabIndex = 17;
            // 
            // dateEdit4
            // 
            this.dateEdit4.EditValue = null;
            this.dateEdit4.Location = new System.Drawing.Point(173, 30);
            this.dateEdit4.MenuManager = this.barManager1;
            this.dateEdit4.Name = "dateEdit4";
            this.dateEdit4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit4.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEdit4.Size = new System.Drawing.Size(100, 20);
            this.dateEdit4.TabIndex = 16;
            // 
            // simpleButton1
            // 
            this.simpleButton1.ImageOptions.Image = global::BelteTix.Properties.Resources.action_refresh_blue;
            this.simpleButton1.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButton1.Location = new System.Drawing.Point(674, 28);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(51, 48);
            this.simpleButton1.TabIndex = 15;
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(516, 59);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(46, 13);
            this.labelControl7.TabIndex = 14;
            this.labelControl7.Text = "No Show:";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(9, 85);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(55, 13);
            this.labelControl6.TabIndex = 13;
            this.labelControl6.Text = "Adı/Soyadı:";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(519, 33);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(43, 13);
            this.labelControl5.TabIndex = 12;
            this.labelControl5.Text = "Voucher:";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(354, 59);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(43, 13);
            this.labelControl4.TabIndex = 11;
            this.labelControl4.Text = "Uçuş No:";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(349, 33);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(48, 13);
            this.labelControl3.TabIndex = 10;
            this.labelControl3.Text = "Operatör:";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(41, 59);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(23, 13);
            this.labelControl2.TabIndex = 9;
            this.labelControl2.Text = "Bitiş:";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(16, 33);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(48, 13);
            this.labelControl1.TabIndex = 8;
            this.labelControl1.Text = "Başlangıç:";
            // 
            // comboBoxEdit1
            // 
            this.comboBoxEdit1.EditValue = "Tümü";
            this.comboBoxEdit1.Location = new System.Drawing.Point(565, 56);
            this.comboBoxEdit1.MenuManager = this.barManager1;
            this.comboBoxEdit1.Name = "comboBoxEdit1";
            this.comboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit1.Properties.Items.AddRange(new object[] {
            "NoShow",
            "Check-in",
            "Tümü"});
            this.comboBoxEdit1.Size = new System.Drawing.Size(100, 20);
            this.comboBoxEdit1.TabIndex = 7;
            // 
            // textEdit3
            // 
            this.textEdit3.Location = new System.Drawing.Point(231, 82);
            this.textEdit3.MenuManager = this.barManager1;
            this.textEdit3.Name = "textEdit3";
            this.textEdit3.Size = new System.Drawing.Size(161, 20);
            this.textEdit3.TabIndex = 6;
            // 
            // textEdit2
            // 
            this.textEdit2.Location = new System.Drawing.Point(67, 82);
            this.textEdit2.MenuManager = this.barManager1;
            this.textEdit2.Name = "textEdit2";
            this.textEdit2.Size = new System.Drawing.Size(160, 20);
            this.textEdit2.TabIndex = 5;
            // 
            // lookUpEdit2
            // 
            this.lookUpEdit2.Location = new System.Drawing.Point(401, 56);
            this.lookUpEdit2.MenuManager = this.barManager1;
            this.lookUpEdit2.Name = "lookUpEdit2";
            this.lookUpEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpEdit2.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FlightCode", "Kodu")});
            this.lookUpEdit2.Properties.DisplayMember = "FlightCode";
            this.lookUpEdit2.Properties.ValueMember = "RecId";
            this.lookUpEdit2.Size = new System.Drawing.Size(100, 20);
            this.lookUpEdit2.TabIndex = 4;
            // 
            // textEdit1
            // 
            this.textEdit1.Location = new System.Drawing.Point(565, 30);
            this.textEdit1.MenuManager = this.barManager1;
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Size = new System.Drawing.Size(100, 20);
            this.textEdit1.TabIndex = 3;
            // 
            // lookUpEdit1
            // 
            this.lookUpEdit1.Location = new System.Drawing.Point(401, 30);
            this.lookUpEdit1.MenuManager = this.barManager1;
            this.lookUpEdit1.Name = "lookUpEdit1";
            this.lookUpEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpEdit1.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("OperatorCode", "Kod"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("OperatorName", "Adı")});
            this.lookUpEdit1.Properties.DisplayMember = "OperatorCode";
            this.lookUpEdit1.Properties.ValueMember = "RecId";
            this.lookUpEdit1.Size = new System.Drawing.Size(100, 20);
            this.lookUpEdit1.TabIndex = 2;
            // 
            // dateEdit2
            // 
            this.dateEdit2.EditValue = null;
            this.dateEdit2.Location = new System.Drawing.Point(67, 56);
            this.dateEdit2.MenuManager = this.barManager1;
            this.dateEdit2.Name = "dateEdit2";
            this.dateEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit2.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEdit2.Size = new System.Drawing.Size(100, 20);
            this.dateEdit2.TabIndex = 1;
            // 
            // dateEdit1
            // 
            this.dateEdit1.EditValue = null;
            this.dateEdit1.Location = new System.Drawing.Point(67, 30);
            this.dateEdit1.MenuManager = this.barManager1;
            this.dateEdit1.Name = "dateEdit1";
            this.dateEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit1.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEdit1.Size = new System.Drawing.Size(100, 20);
            this.dateEdit1.TabIndex = 0;
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.ReservationDetailbindingSource;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 108);
            this.gridControl1.MainView = this.bandedGridView1;
            this.gridControl1.MenuManager = this.barManager1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.operatorlookup,
            this.OtelItemLookUpEdit1,
            this.bolgeItemLookUpEdit1,
            this.transferItemLookUpEdit1,
            this.rehberItemLookUpEdit1,
            this.repositoryItemDateEdit1,
            this.ucakItemLookUpEdit1,
            this.vehicleTypeItemLookUpEdit1,
            this.repositoryItemComboBox1,
            this.repositoryItemLookUpEdit1,
            this.repositoryItemLookUpEdit2,
            this.repositoryItemLookUpEdit3,
            this.repositoryItemLookUpEdit4,
            this.repositoryItemLookUpEdit5});
            this.gridControl1.Size = new System.Drawing.Size(958, 463);
            this.gridControl1.TabIndex = 9;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bandedGridView1});
            // 
            // ReservationDetailbindingSource
            // 
            this.ReservationDetailbindingSource.DataSource = typeof(BelteTix.Data.TransferOperationDetailObject);
            // 
            // bandedGridView1
            // 
            this.bandedGridView1.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.RezervasyonBand,
            this.AracBand,
            this.gridBand2,
            this.TransferBand,
            this.gridBand1});
            this.bandedGridView1.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.colRecId,
            this.colVoucher,
            this.colTitler,
            this.colFirstName,
            this.colLastName,
            this.colReservationId,
            this.colReservationDetailId,
            this.colSrcTransferDate,
            this.colTrgTransferDate,
            this.colScFlightId,
            this.colSrcHotelId,
            this.colSrcNoShow,
            this.colSrcRegionId,
            this.colSrcTransferType,
            this.colDutyCode,
            this.colOperationCode,
            this.colGroupCode,
            this.colGuideId,
            this.colTourGuideId,
            this.colFlightTime,
            this.colOperatorId,
            this.colPickUpTime,
            this.colVehicleType,
            this.colTvRemark,
            this.colTpRemark,
            this.colTransferRemark,
            this.colHotelId,
            this.colTransferArrId,
            this.colTourVehicleId,
            this.colDepDutyCode,
            this.colDepFlightTime,
            this.colDepGroupCode,
            this.colDepGuideId,
            this.colDepOperationCode,
            this.colDepOperatorId,
            this.colDepPickUpTime,
            this.colDepTourGuideId,
            this.colDepTourVehicleId,
            this.colDepTpRemark,
            this.colDepTransferRemark,
            this.colDepTvRemark,
            this.colDepVehicleType,
            this.colTransferDepId,
            this.colTrgTransferType,
            this.colTrgFlightId,
            this.colTrgHotelId,
            this.colTrgNoShow,
            this.colBuyTransferPrice,
            this.colSaleTransferPrice,
            this.colSrcFlightDate,
            this.colTrgFlightDate,
            this.colHotelId1,
            this.colTransferRegion,
            this.colMainRegion,
            this.colArrAirFromId,
            this.colArrAirToId,
            this.colDepAirFromId,
            this.colDepAirToId});
            styleFormatCondition1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            styleFormatCondition1.Appearance.Options.UseBackColor = true;
            styleFormatCondition1.ApplyToRow = true;
            styleFormatCondition1.Column = this.colReservationDetailId;
            styleFormatCondition1.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition1.Expression = "[ReservationDetailId] =0";
            this.bandedGridView1.FormatConditions.AddRange(new DevExpress.XtraGrid.StyleFormatCondition[] {
            styleFormatCondition1});
            this.bandedGridView1.GridControl = this.gridControl1;
            this.bandedGridView1.Name = "bandedGridView1";
            this.bandedGridView1.OptionsBehavior.Editable = false;
            this.bandedGridView1.OptionsSelection.MultiSelect = true;
            this.bandedGridView1.OptionsView.ColumnAutoWidth = false;
            this.bandedGridView1.OptionsView.ShowAutoFilterRow = true;
            this.bandedGridView1.OptionsView.ShowFooter = true;
            this.bandedGridView1.OptionsView.ShowGroupPanel = false;
            this.bandedGridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colDutyCode, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colVoucher, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colRecId, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.bandedGridView1.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.bandedGridView1_CustomDrawCell);
            this.bandedGridView1.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.bandedGridView1_SelectionChanged);
            this.bandedGridView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bandedGridView1_MouseDown);
            // 
            // colVoucher
            // 
            this.colVoucher.FieldName = "Voucher";
            this.colVoucher.Name = "colVoucher";
            this.colVoucher.Visible = true;
            // 
            // colSrcNoShow
            // 
            this.colSrcNoShow.Caption = "Tipi";
            this.colSrcNoShow.ColumnEdit = this.repositoryItemLookUpEdit1;
            this.colSrcNoShow.CustomizationCaption = "Tipi";
            this.colSrcNoShow.FieldName = "SrcNoShow";
            this.colSrcNoShow.Name = "colSrcNoShow";
            this.colSrcNoShow.Visible = true;
            // 
            // repositoryItemLookUpEdit1
            // 
            this.repositoryItemLookUpEdit1.AutoHeight = false;
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Message", "Tipi")});
            this.repositoryItemLookUpEdit1.DisplayMember = "Message";
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            this.repositoryItemLookUpEdit1.NullText = "";
            this.repositoryItemLookUpEdit1.ValueMember = "RecId";
            // 
            // colTitler
            // 
            this.colTitler.Caption = "Unvan";
            this.colTitler.FieldName = "Titler";
            this.colTitler.Name = "colTitler";
            this.colTitler.Visible = true;
            // 
            // colFirstName
            // 
            this.colFirstName.Caption = "Adı";
            this.colFirstName.FieldName = "FirstName";
            this.colFirstName.Name = "colFirstName";
            this.colFirstName.Visible = true;
            // 
            // colLastName
            // 
            this.colLastName.Caption = "Soyadı";
            this.colLastName.FieldName = "LastName";
            this.colLastName.Name = "colLastName";
            this.colLastName.Visible = true;
            // 
            // colReservationId
            // 
            this.colReservationId.FieldName = "ReservationId";
            this.colReservationId.Name = "colReservationId";
            this.colReservationId.Width = 112;
            // 
            // colOperatorId
            // 
            this.colOperatorId.Caption = "Operatör";
            this.colOperatorId.ColumnEdit = this.operatorlookup;
            this.colOperatorId.FieldName = "OperatorId";
            this.colOperatorId.Name = "colOperatorId";
            this.colOperatorId.Visible = true;
            // 
            // operatorlookup
            // 
            this.operatorlookup.AutoHeight = false;
            this.operatorlookup.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.operatorlookup.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("OperatorCode", "Kodu"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("OperatorName", "Adı")});
            this.operatorlookup.DataSource = this.OperatorbindingSource;
            this.operatorlookup.DisplayMember = "OperatorCode";
            this.operatorlookup.Name = "operatorlookup";
            this.operatorlookup.NullText = "";
            this.operatorlookup.ValueMember = "RecId";
            // 
            // OperatorbindingSource
            // 
            this.OperatorbindingSource.DataSource = typeof(BelteTix.Data.Operator);
            // 
            // colHotelId
            // 
            this.colHotelId.Caption = "Otel";
            this.colHotelId.ColumnEdit = this.OtelItemLookUpEdit1;
            this.colHotelId.FieldName = "HotelId";
            this.colHotelId.Name = "colHotelId";
            this.colHotelId.Visible = true;
            // 
            // OtelItemLookUpEdit1
            // 
            this.OtelItemLookUpEdit1.AutoHeight = false;
            this.OtelItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.OtelItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("HotelCode", "Kodu"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("HotelName", "Adı")});
            this.OtelItemLookUpEdit1.DataSource = this.otelbindingSource1;
            this.OtelItemLookUpEdit1.DisplayMember = "HotelCode";
            this.OtelItemLookUpEdit1.Name = "OtelItemLookUpEdit1";
            this.OtelItemLookUpEdit1.NullText = "";
            this.OtelItemLookUpEdit1.ValueMember = "RecId";
            // 
            // otelbindingSource1
            // 
            this.otelbindingSource1.DataSource = typeof(BelteTix.Data.Hotel);
            // 
            // colHotelId1
            // 
            this.colHotelId1.Caption = "Otel Adı";
            this.colHotelId1.ColumnEdit = this.repositoryItemLookUpEdit4;
            this.colHotelId1.FieldName = "HotelId";
            this.colHotelId1.Name = "colHotelId1";
            this.colHotelId1.Visible = true;
            // 
            // repositoryItemLookUpEdit4
            // 
            this.repositoryItemLookUpEdit4.AutoHeight = false;
            this.repositoryItemLookUpEdit4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit4.DataSource = this.otelbindingSource1;
            this.repositoryItemLookUpEdit4.DisplayMember = "HotelName";
            this.repositoryItemLookUpEdit4.Name = "repositoryItemLookUpEdit4";
            this.repositoryItemLookUpEdit4.NullText = "";
            this.repositoryItemLookUpEdit4.ValueMember = "RecId";
            // 
            // colTransferRegion
            // 
            this.colTransferRegion.Caption = "Tr.Bölge";
            this.colTransferRegion.FieldName = "TransferRegion";
            this.colTransferRegion.Name = "colTransferRegion";
            this.colTransferRegion.Visible = true;
            // 
            // colMainRegion
            // 
            this.colMainRegion.Caption = "Ana Bölge";
            this.colMainRegion.FieldName = "MainRegion";
            this.colMainRegion.Name = "colMainRegion";
            this.colMainRegion.Visible = true;
            // 
            // colRecId
            // 
            this.colRecId.Caption = "Kayıt No";
            this.colRecId.FieldName = "RecId";
            this.colRecId.Name = "colRecId";
            this.colRecId.Visible = true;
            // 
            // colGuideId
            // 
            this.colGuideId.Caption = "Rehber";
            this.colGuideId.ColumnEdit = this.rehberItemLookUpEdit1;
            this.colGuideId.FieldName = "GuideId";
            this.colGuideId.Name = "colGuideId";
            this.colGuideId.Visible = true;
            // 
            // rehberItemLookUpEdit1
            // 
            this.rehberItemLookUpEdit1.AutoHeight = false;
            this.rehberItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rehberItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("GuideCode", "Kodu"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("GuideName", "Adı")});
            this.rehberItemLookUpEdit1.DataSource = this.RehberbindingSource1;
            this.rehberItemLookUpEdit1.DisplayMember = "GuideCode";
            this.rehberItemLookUpEdit1.Name = "rehberItemLookUpEdit1";
            this.rehberItemLookUpEdit1.NullText = "";
            this.rehberItemLookUpEdit1.ValueMember = "RecId";
            // 
            // RehberbindingSource1
            // 
            this.RehberbindingSource1.DataSource = typeof(BelteTix.Data.Guide);
            // 
            // colGroupCode
            // 
            this.colGroupCode.Caption = "Grup Kodu";
            this.colGroupCode.FieldName = "GroupCode";
            this.colGroupCode.Name = "colGroupCode";
            this.colGroupCode.Visible = true;
            // 
            // colDutyCode
            // 
            this.colDutyCode.Caption = "Görev Kodu";
            this.colDutyCode.FieldName = "DutyCode";
            this.colDutyCode.Name = "colDutyCode";
            this.colDutyCode.Visible = true;
            // 
            // colOperationCode
            // 
            this.colOperationCode.Caption = "Operasyon Kodu";
            this.colOperationCode.FieldName = "OperationCode";
            this.colOperationCode.Name = "colOperationCode";
            this.colOperationCode.Visible = true;
            this.colOperationCode.Width = 85;
            // 
            // colTvRemark
            // 
            this.colTvRemark.Caption = "Araç Açıklama";
            this.colTvRemark.FieldName = "TvRemark";
            this.colTvRemark.Name = "colTvRemark";
            this.colTvRemark.Visible = true;
            // 
            // colVehicleType
            // 
            this.colVehicleType.Caption = "Araç Tipi";
            this.colVehicleType.ColumnEdit = this.vehicleTypeItemLookUpEdit1;
            this.colVehicleType.FieldName = "VehicleType";
            this.colVehicleType.Name = "colVehicleType";
            this.colVehicleType.Visible = true;
            // 
            // vehicleTypeItemLookUpEdit1
            // 
            this.vehicleTypeItemLookUpEdit1.AutoHeight = false;
            this.vehicleTypeItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.vehicleTypeItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("VehicleCode", "Kodu"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Remark", "Adı")});
            this.vehicleTypeItemLookUpEdit1.DataSource = this.VehicleTypebindingSource1;
            this.vehicleTypeItemLookUpEdit1.DisplayMember = "VehicleCode";
            this.vehicleTypeItemLookUpEdit1.Name = "vehicleTypeItemLookUpEdit1";
            this.vehicleTypeItemLookUpEdit1.NullText = "";
            this.vehicleTypeItemLookUpEdit1.ValueMember = "RecId";
            // 
            // VehicleTypebindingSource1
            // 
            this.VehicleTypebindingSource1.DataSource = typeof(BelteTix.Data.VehicleType);
            // 
            // colDepGuideId
            // 
            this.colDepGuideId.Caption = "Rehber";
            this.colDepGuideId.ColumnEdit = this.rehberItemLookUpEdit1;
            this.colDepGuideId.CustomizationCaption = "Dönüş Rehber";
            this.colDepGuideId.FieldName = "DepGuideId";
            this.colDepGuideId.Name = "colDepGuideId";
            this.colDepGuideId.Visible = true;
            // 
            // colDepGroupCode
            // 
            this.colDepGroupCode.Caption = "Grup Kodu";
            this.colDepGroupCode.CustomizationCaption = "Dönüş Grup Kodu";
            this.colDepGroupCode.FieldName = "DepGroupCode";
            this.colDepGroupCode.Name = "colDepGroupCode";
            this.colDepGroupCode.Visible = true;
            // 
            // colDepDutyCode
            // 
            this.colDepDutyCode.Caption = "Gorev Kodu";
            this.colDepDutyCode.CustomizationCaption = "Dönüş Görev Kodu";
            this.colDepDutyCode.FieldName = "DepDutyCode";
            this.colDepDutyCode.Name = "colDepDutyCode";
            this.colDepDutyCode.Visible = true;
            // 
            // colDepTvRemark
            // 
            this.colDepTvRemark.Caption = "Araç Açıklama";
            this.colDepTvRemark.CustomizationCaption = "Dönüş Araç Açıklama";
            this.colDepTvRemark.FieldName = "DepTvRemark";
            this.colDepTvRemark.Name = "colDepTvRemark";
            this.colDepTvRemark.Visible = true;
            // 
            // colDepVehicleType
            // 
            this.colDepVehicleType.Caption = "Araç Tipi";
            this.colDepVehicleType.ColumnEdit = this.vehicleTypeItemLookUpEdit1;
            this.colDepVehicleType.CustomizationCaption = "Dönüş Araç tipi";
            this.colDepVehicleType.FieldName = "DepVehicleType";
            this.colDepVehicleType.Name = "colDepVehicleType";
            this.colDepVehicleType.Visible = true;
            // 
            // colTransferArrId
            // 
            this.colTransferArrId.FieldName = "TransferArrId";
            this.colTransferArrId.Name = "colTransferArrId";
            // 
            // colTourVehicleId
            // 
            this.colTourVehicleId.FieldName = "TourVehicleId";
            this.colTourVehicleId.Name = "colTourVehicleId";
            // 
            // colSrcTransferDate
            // 
            this.colSrcTransferDate.Caption = "G.Tarih";
            this.colSrcTransferDate.FieldName = "SrcTransferDate";
            this.colSrcTransferDate.Name = "colSrcTransferDate";
            this.colSrcTransferDate.Visible = true;
            this.colSrcTransferDate.Width = 94;
            // 
            // colSrcFlightDate
            // 
            this.colSrcFlightDate.Caption = "G. Uçak Tarihi";
            this.colSrcFlightDate.FieldName = "SrcFlightDate";
            this.colSrcFlightDate.Name = "colSrcFlightDate";
            this.colSrcFlightDate.Visible = true;
            // 
            // colSrcTransferType
            // 
            this.colSrcTransferType.Caption = "G.Trf Tipi";
            this.colSrcTransferType.ColumnEdit = this.transferItemLookUpEdit1;
            this.colSrcTransferType.FieldName = "SrcTransferType";
            this.colSrcTransferType.Name = "colSrcTransferType";
            this.colSrcTransferType.Visible = true;
            this.colSrcTransferType.Width = 95;
            // 
            // transferItemLookUpEdit1
            // 
            this.transferItemLookUpEdit1.AutoHeight = false;
            this.transferItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.transferItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", "Kodu"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Remark", "Adı")});
            this.transferItemLookUpEdit1.DataSource = this.TransferTurubindingSource1;
            this.transferItemLookUpEdit1.DisplayMember = "Code";
            this.transferItemLookUpEdit1.Name = "transferItemLookUpEdit1";
            this.transferItemLookUpEdit1.NullText = "";
            this.transferItemLookUpEdit1.ValueMember = "RecId";
            // 
            // TransferTurubindingSource1
            // 
            this.TransferTurubindingSource1.DataSource = typeof(BelteTix.Data.ServiceType);
            // 
            // colScFlightId
            // 
            this.colScFlightId.Caption = "G.Uçak";
            this.colScFlightId.ColumnEdit = this.ucakItemLookUpEdit1;
            this.colScFlightId.FieldName = "SrcFlightId";
            this.colScFlightId.Name = "colScFlightId";
            this.colScFlightId.Visible = true;
            // 
            // ucakItemLookUpEdit1
            // 
            this.ucakItemLookUpEdit1.AutoHeight = false;
            this.ucakItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ucakItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FlightCode", "Kodu"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Remark", "Adı")});
            this.ucakItemLookUpEdit1.DataSource = this.UcakbindingSource1;
            this.ucakItemLookUpEdit1.DisplayMember = "FlightCode";
            this.ucakItemLookUpEdit1.Name = "ucakItemLookUpEdit1";
            this.ucakItemLookUpEdit1.NullText = "";
            this.ucakItemLookUpEdit1.ValueMember = "RecId";
            // 
            // UcakbindingSource1
            // 
            this.UcakbindingSource1.DataSource = typeof(BelteTix.Data.Flight);
            // 
            // colSrcHotelId
            // 
            this.colSrcHotelId.Caption = "G.Otel";
            this.colSrcHotelId.ColumnEdit = this.OtelItemLookUpEdit1;
            this.colSrcHotelId.FieldName = "SrcHotelId";
            this.colSrcHotelId.Name = "colSrcHotelId";
            this.colSrcHotelId.Visible = true;
            // 
            // colSrcRegionId
            // 
            this.colSrcRegionId.Caption = "G.Bölge";
            this.colSrcRegionId.ColumnEdit = this.bolgeItemLookUpEdit1;
            this.colSrcRegionId.FieldName = "SrcRegionId";
            this.colSrcRegionId.Name = "colSrcRegionId";
            this.colSrcRegionId.Visible = true;
            // 
            // bolgeItemLookUpEdit1
            // 
            this.bolgeItemLookUpEdit1.AutoHeight = false;
            this.bolgeItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.bolgeItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("RegionCode", "Kodu"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("RegionName", "Adı")});
            this.bolgeItemLookUpEdit1.DataSource = this.bolgebindingSource1;
            this.bolgeItemLookUpEdit1.DisplayMember = "RegionCode";
            this.bolgeItemLookUpEdit1.Name = "bolgeItemLookUpEdit1";
            this.bolgeItemLookUpEdit1.NullText = "";
            this.bolgeItemLookUpEdit1.ValueMember = "RecId";
            // 
            // bolgebindingSource1
            // 
            this.bolgebindingSource1.DataSource = typeof(BelteTix.Data.Region);
            // 
            // colFlightTime
            // 
            this.colFlightTime.Caption = "Uçuş Saati";
            this.colFlightTime.ColumnEdit = this.repositoryItemDateEdit1;
            this.colFlightTime.FieldName = "FlightTime";
            this.colFlightTime.Name = "colFlightTime";
            this.colFlightTime.Visible = true;
            // 
            // repositoryItemDateEdit1
            // 
            this.repositoryItemDateEdit1.AutoHeight = false;
            this.repositoryItemDateEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit1.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemDateEdit1.DisplayFormat.FormatString = "t";
            this.repositoryItemDateEdit1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repositoryItemDateEdit1.EditFormat.FormatString = "t";
            this.repositoryItemDateEdit1.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repositoryItemDateEdit1.Mask.EditMask = "t";
            this.repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
            // 
            // colPickUpTime
            // 
            this.colPickUpTime.Caption = "Alınış saati";
            this.colPickUpTime.ColumnEdit = this.repositoryItemDateEdit1;
            this.colPickUpTime.FieldName = "PickUpTime";
            this.colPickUpTime.Name = "colPickUpTime";
            this.colPickUpTime.Visible = true;
            // 
            // colTpRemark
            // 
            this.colTpRemark.Caption = "Operaston Açıklama";
            this.colTpRemark.FieldName = "TpRemark";
            this.colTpRemark.Name = "colTpRemark";
            this.colTpRemark.Visible = true;
            // 
            // colTransferRemark
            // 
            this.colTransferRemark.Caption = "Transfer Açıklama";
            this.colTransferRemark.FieldName = "TransferRemark";
            this.colTransferRemark.Name = "colTransferRemark";
            this.colTransferRemark.Visible = true;
            this.colTransferRemark.Width = 99;
            // 
            // colTourGuideId
            // 
            this.colTourGuideId.Caption = "Tur Rehber";
            this.colTourGuideId.FieldName = "TourGuideId";
            this.colTourGuideId.Name = "colTourGuideId";
            this.colTourGuideId.Visible = true;
            // 
            // colTrgTransferDate
            // 
            this.colTrgTransferDate.Caption = "D.Tarih";
            this.colTrgTransferDate.FieldName = "TrgTransferDate";
            this.colTrgTransferDate.Name = "colTrgTransferDate";
            this.colTrgTransferDate.Visible = true;
            this.colTrgTransferDate.Width = 95;
            // 
            // colTrgFlightDate
            // 
            this.colTrgFlightDate.Caption = "D. Uçak Tarihi";
            this.colTrgFlightDate.FieldName = "TrgFlightDate";
            this.colTrgFlightDate.Name = "colTrgFlightDate";
            this.colTrgFlightDate.Visible = true;
            // 
            // colTrgTransferType
            // 
            this.colTrgTransferType.Caption = "Transfer Tipi";
            this.colTrgTransferType.ColumnEdit = this.repositoryItemLookUpEdit3;
            this.colTrgTransferType.CustomizationCaption = "Dönüş Transfer Tipi";
            this.colTrgTransferType.FieldName = "TrgTransferType";
            this.colTrgTransferType.Name = "colTrgTransferType";
            this.colTrgTransferType.Visible = true;
            // 
            // repositoryItemLookUpEdit3
            // 
            this.repositoryItemLookUpEdit3.AutoHeight = false;
            this.repositoryItemLookUpEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit3.DataSource = this.TransferTurubindingSource1;
            this.repositoryItemLookUpEdit3.DisplayMember = "Code";
            this.repositoryItemLookUpEdit3.Name = "repositoryItemLookUpEdit3";
            this.repositoryItemLookUpEdit3.NullText = "";
            this.repositoryItemLookUpEdit3.ValueMember = "RecId";
            // 
            // colTrgFlightId
            // 
            this.colTrgFlightId.Caption = "Uçak";
            this.colTrgFlightId.ColumnEdit = this.repositoryItemLookUpEdit2;
            this.colTrgFlightId.CustomizationCaption = "Dönüş Uçak";
            this.colTrgFlightId.FieldName = "TrgFlightId";
            this.colTrgFlightId.Name = "colTrgFlightId";
            this.colTrgFlightId.Visible = true;
            // 
            // repositoryItemLookUpEdit2
            // 
            this.repositoryItemLookUpEdit2.AutoHeight = false;
            this.repositoryItemLookUpEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit2.DataSource = this.UcakbindingSource1;
            this.repositoryItemLookUpEdit2.DisplayMember = "FlightCode";
            this.repositoryItemLookUpEdit2.Name = "repositoryItemLookUpEdit2";
            this.repositoryItemLookUpEdit2.NullText = "";
            this.repositoryItemLookUpEdit2.ValueMember = "RecId";
            // 
            // colTrgHotelId
            // 
            this.colTrgHotelId.Caption = "Otel";
            this.colTrgHotelId.ColumnEdit = this.OtelItemLookUpEdit1;
            this.colTrgHotelId.CustomizationCaption = "Dönüş Otel";
            this.colTrgHotelId.FieldName = "TrgHotelId";
            this.colTrgHotelId.Name = "colTrgHotelId";
            this.colTrgHotelId.Visible = true;
            // 
            // colDepFlightTime
            // 
            this.colDepFlightTime.Caption = "Uçuş Saati";
            this.colDepFlightTime.ColumnEdit = this.repositoryItemDateEdit1;
            this.colDepFlightTime.CustomizationCaption = "Dönüş Uçuş Saati";
            this.colDepFlightTime.FieldName = "DepFlightTime";
            this.colDepFlightTime.Name = "colDepFlightTime";
            this.colDepFlightTime.Visible = true;
            // 
            // colDepPickUpTime
            // 
            this.colDepPickUpTime.Caption = "Alınış Saat";
            this.colDepPickUpTime.ColumnEdit = this.repositoryItemDateEdit1;
            this.colDepPickUpTime.CustomizationCaption = "Dönüş Alınış Saat";
            this.colDepPickUpTime.FieldName = "DepPickUpTime";
            this.colDepPickUpTime.Name = "colDepPickUpTime";
            this.colDepPickUpTime.Visible = true;
            // 
            // colDepOperationCode
            // 
            this.colDepOperationCode.Caption = "Operasyon Açıklama";
            this.colDepOperationCode.CustomizationCaption = "Dönüş Operasyon Açıklama";
            this.colDepOperationCode.FieldName = "DepOperationCode";
            this.colDepOperationCode.Name = "colDepOperationCode";
            this.colDepOperationCode.Visible = true;
            // 
            // colDepTransferRemark
            // 
            this.colDepTransferRemark.Caption = "Transfer Açıklama";
            this.colDepTransferRemark.CustomizationCaption = "Dönüş Transfer Açıklama";
            this.colDepTransferRemark.FieldName = "DepTransferRemark";
            this.colDepTransferRemark.Name = "colDepTransferRemark";
            this.colDepTransferRemark.Visible = true;
            // 
            // colDepTourGuideId
            // 
            this.colDepTourGuideId.Caption = "Tur Rehber";
            this.colDepTourGuideId.ColumnEdit = this.rehberItemLookUpEdit1;
            this.colDepTourGuideId.CustomizationCaption = "Dönüş Tur Rehberi";
            this.colDepTourGuideId.FieldName = "DepTourGuideId";
            this.colDepTourGuideId.Name = "colDepTourGuideId";
            this.colDepTourGuideId.Visible = true;
            // 
            // colTransferDepId
            // 
            this.colTransferDepId.FieldName = "TransferDepId";
            this.colTransferDepId.Name = "colTransferDepId";
            // 
            // colDepOperatorId
            // 
            this.colDepOperatorId.Caption = "Operator";
            this.colDepOperatorId.CustomizationCaption = "Dönüş Operator";
            this.colDepOperatorId.FieldName = "DepOperatorId";
            this.colDepOperatorId.Name = "colDepOperatorId";
            this.colDepOperatorId.Visible = true;
            // 
            // colDepTourVehicleId
            // 
            this.colDepTourVehicleId.FieldName = "DepTourVehicleId";
            this.colDepTourVehicleId.Name = "colDepTourVehicleId";
            this.colDepTourVehicleId.Visible = true;
            // 
            // colDepTpRemark
            // 
            this.colDepTpRemark.Caption = "Operasyon Açıklama";
            this.colDepTpRemark.CustomizationCaption = "Dönüş Operasyon Açıklama";
            this.colDepTpRemark.FieldName = "DepTpRemark";
            this.colDepTpRemark.Name = "colDepTpRemark";
            this.colDepTpRemark.Visible = true;
            // 
            // colTrgNoShow
            // 
            this.colTrgNoShow.Caption = "Tipi";
            this.colTrgNoShow.CustomizationCaption = "Dönüş Tipi";
            this.colTrgNoShow.FieldName = "TrgNoShow";
            this.colTrgNoShow.Name = "colTrgNoShow";
            this.colTrgNoShow.Visible = true;
            // 
            // colBuyTransferPrice
            // 
            this.colBuyTransferPrice.Caption = "A.Trf Fiyat";
            this.colBuyTransferPrice.FieldName = "BuyTransferPrice";
            this.colBuyTransferPrice.Name = "colBuyTransferPrice";
            this.colBuyTransferPrice.Visible = true;
            // 
            // colSaleTransferPrice
            // 
            this.colSaleTransferPrice.Caption = "S.Trf Fiyat";
            this.colSaleTransferPrice.FieldName = "SaleTransferPrice";
            this.colSaleTransferPrice.Name = "colSaleTransferPrice";
            this.colSaleTransferPrice.Visible = true;
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem4),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem5),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem7)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // colArrAirFromId
            // 
            this.colArrAirFromId.Caption = "From Airport";
            this.colArrAirFromId.ColumnEdit = this.repositoryItemLookUpEdit5;
            this.colArrAirFromId.CustomizationCaption = "Arr From Airport";
            this.colArrAirFromId.FieldName = "ArrAirFromId";
            this.colArrAirFromId.Name = "colArrAirFromId";
            this.colArrAirFromId.Visible = true;
            // 
            // repositoryItemLookUpEdit5
            // 
            this.repositoryItemLookUpEdit5.AutoHeight = false;
            this.repositoryItemLookUpEdit5.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit5.DataSource = this.bolgebindingSource1;
            this.repositoryItemLookUpEdit5.DisplayMember = "RegionCode";
            this.repositoryItemLookUpEdit5.Name = "repositoryItemLookUpEdit5";
            this.repositoryItemLookUpEdit5.NullText = "";
            this.repositoryItemLookUpEdit5.ValueMember = "RecId";
            // 
            // colArrAirToId
            // 
            this.colArrAirToId.Caption = "To Airport";
            this.colArrAirToId.ColumnEdit = this.repositoryItemLookUpEdit5;
            this.colArrAirToId.CustomizationCaption = "Arr To Airport";
            this.colArrAirToId.FieldName = "ArrAirToId";
            this.colArrAirToId.Name = "colArrAirToId";
            this.colArrAirToId.Visible = true;
            // 
            // colDepAirFromId
            // 
            this.colDepAirFromId.Caption = "From Airport";
            this.colDepAirFromId.ColumnEdit = this.repositoryItemLookUpEdit5;
            this.colDepAirFromId.CustomizationCaption = "Dep From Airport";
            this.colDepAirFromId.FieldName = "DepAirFromId";
            this.colDepAirFromId.Name = "colDepAirFromId";
            this.colDepAirFromId.Visible = true;
            // 
            // colDepAirToId
            // 
            this.colDepAirToId.Caption = "To Airport";
            this.colDepAirToId.ColumnEdit = this.repositoryItemLookUpEdit5;
            this.colDepAirToId.CustomizationCaption = "Dep To Airport";
            this.colDepAirToId.FieldName = "DepAirToId";
            this.colDepAirToId.Name = "colDepAirToId";
            this.colDepAirToId.Visible = true;
            // 
            // RezervasyonBand
            // 
            this.RezervasyonBand.AppearanceHeader.Options.UseTextOptions = true;
            this.RezervasyonBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.RezervasyonBand.Caption = "Rezervasyon";
            this.RezervasyonBand.Columns.Add(this.colVoucher);
            this.RezervasyonBand.Columns.Add(this.colSrcNoShow);
            this.RezervasyonBand.Columns.Add(this.colTitler);
            this.RezervasyonBand.Columns.Add(this.colFirstName);
            this.RezervasyonBand.Columns.Add(this.colLastName);
            this.RezervasyonBand.Columns.Add(this.colReservationId);
            this.RezervasyonBand.Columns.Add(this.colReservationDetailId);
            this.RezervasyonBand.Columns.Add(this.colOperatorId);
            this.RezervasyonBand.Columns.Add(this.colHotelId);
            this.RezervasyonBand.Columns.Add(this.colHotelId1);
            this.RezervasyonBand.Columns.Add(this.colTransferRegion);
            this.RezervasyonBand.Columns.Add(this.colMainRegion);
            this.RezervasyonBand.Columns.Add(this.colRecId);
            this.RezervasyonBand.Name = "RezervasyonBand";
            this.RezervasyonBand.VisibleIndex = 0;
            this.RezervasyonBand.Width = 825;
            // 
            // AracBand
            // 
            this.AracBand.AppearanceHeader.Options.UseTextOptions = true;
            this.AracBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.AracBand.Caption = "Geliş Araç";
            this.AracBand.Columns.Add(this.colGuideId);
            this.AracBand.Columns.Add(this.colGroupCode);
            this.AracBand.Columns.Add(this.colDutyCode);
            this.AracBand.Columns.Add(this.colOperationCode);
            this.AracBand.Columns.Add(this.colTvRemark);
            this.AracBand.Columns.Add(this.colVehicleType);
            this.AracBand.Name = "AracBand";
            this.AracBand.VisibleIndex = 1;
            this.AracBand.Width = 460;
            // 
            // gridBand2
            // 
            this.gridBand2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand2.Caption = "Dönüş Araç";
            this.gridBand2.Columns.Add(this.colDepGuideId);
            this.gridBand2.Columns.Add(this.colDepGroupCode);
            this.gridBand2.Columns.Add(this.colDepDutyCode);
            this.gridBand2.Columns.Add(this.colDepTvRemark);
            this.gridBand2.Columns.Add(this.colDepVehicleType);
            this.gridBand2.Name = "gridBand2";
            this.gridBand2.VisibleIndex = 2;
            this.gridBand2.Width = 375;
            // 
            // TransferBand
            // 
            this.TransferBand.AppearanceHeader.Options.UseTextOptions = true;
            this.TransferBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.TransferBand.Caption = "Geliş Transfer";
            this.TransferBand.Columns.Add(this.colTransferArrId);
            this.TransferBand.Columns.Add(this.colTourVehicleId);
            this.TransferBand.Columns.Add(this.colSrcTransferDate);
            this.TransferBand.Columns.Add(this.colSrcFlightDate);
            this.TransferBand.Columns.Add(this.colSrcTransferType);
            this.TransferBand.Columns.Add(this.colScFlightId);
            this.TransferBand.Columns.Add(this.colSrcHotelId);
            this.TransferBand.Columns.Add(this.colSrcRegionId);
            this.TransferBand.Columns.Add(this.colArrAirFromId);
            this.TransferBand.Columns.Add(this.colArrAirToId);
            this.TransferBand.Columns.Add(this.colFlightTime);
            this.TransferBand.Columns.Add(this.colPickUpTime);
            this.TransferBand.Columns.Add(this.colTpRemark);
            this.TransferBand.Columns.Add(this.colTransferRemark);
            this.TransferBand.Columns.Add(this.colTourGuideId);
            this.TransferBand.Name = "TransferBand";
            this.TransferBand.VisibleIndex = 3;
            this.TransferBand.Width = 1038;
            // 
            // gridBand1
            // 
            this.gridBand1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand1.Caption = "Dönüş Transfer";
            this.gridBand1.Columns.Add(this.colTrgTransferDate);
            this.gridBand1.Columns.Add(this.colTrgFlightDate);
            this.gridBand1.Columns.Add(this.colTrgTransferType);
            this.gridBand1.Columns.Add(this.colTrgFlightId);
            this.gridBand1.Columns.Add(this.colTrgHotelId);
            this.gridBand1.Columns.Add(this.colDepAirFromId);
            this.gridBand1.Columns.Add(this.colDepAirToId);
            this.gridBand1.Columns.Add(this.colDepFlightTime);
            this.gridBand1.Columns.Add(this.colDepPickUpTime);
            this.gridBand1.Columns.Add(this.colDepOperationCode);
            this.gridBand1.Columns.Add(this.colDepTransferRemark);
            this.gridBand1.Columns.Add(this.colDepTourGuideId);
            this.gridBand1.Columns.Add(this.colTransferDepId);
            this.gridBand1.Name = "gridBand1";
            this.gridBand1.VisibleIndex = 4;
            this.gridBand1.Width = 920;
            // 
            // TransferOperationDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(958, 593);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.IconOptions.ShowIcon = false;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TransferOperationDetail";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TransferOperationDetail";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TransferOperationDetail_FormClosing);
            this.Load += new System.EventHandler(this.TransferOperationDetail_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TransferOperationDetail_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit3.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit4.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit2.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReservationDetailbindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.operatorlookup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OperatorbindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OtelItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.otelbindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rehberItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RehberbindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vehicleTypeItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VehicleTypebindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.transferItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TransferTurubindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucakItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UcakbindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bolgeItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bolgebindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit5)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.DateEdit dateEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
        private DevExpress.XtraEditors.TextEdit textEdit3;
        private DevExpress.XtraEditors.TextEdit textEdit2;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit2;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit1;
        private DevExpress.XtraEditors.DateEdit dateEdit2;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView1;
        private System.Windows.Forms.BindingSource ReservationDetailbindingSource;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRecId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colVoucher;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSrcNoShow;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTitler;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFirstName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colLastName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colReservationId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colReservationDetailId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOperatorId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSrcTransferDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTrgTransferDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSrcTransferType;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colScFlightId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSrcHotelId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSrcRegionId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFlightTime;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPickUpTime;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTpRemark;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTransferRemark;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTourGuideId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colGuideId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colGroupCode;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDutyCode;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOperationCode;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTvRemark;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colVehicleType;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private System.Windows.Forms.BindingSource OperatorbindingSource;
        private System.Windows.Forms.BindingSource otelbindingSource1;
        private System.Windows.Forms.BindingSource bolgebindingSource1;
        private System.Windows.Forms.BindingSource UcakbindingSource1;
        private System.Windows.Forms.BindingSource TransferTurubindingSource1;
        private System.Windows.Forms.BindingSource RehberbindingSource1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit transferItemLookUpEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit operatorlookup;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit OtelItemLookUpEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit bolgeItemLookUpEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit ucakItemLookUpEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rehberItemLookUpEdit1;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHotelId;
        private System.Windows.Forms.BindingSource VehicleTypebindingSource1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit vehicleTypeItemLookUpEdit1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTransferArrId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTourVehicleId;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.BarStaticItem barStaticItem2;
        private DevExpress.XtraBars.BarStaticItem barStaticItem3;
        private DevExpress.XtraBars.BarStaticItem barStaticItem4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTransferDepId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDepDutyCode;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDepFlightTime;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDepGroupCode;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDepGuideId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDepOperationCode;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDepOperatorId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDepPickUpTime;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDepTourGuideId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDepTourVehicleId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDepTpRemark;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDepTransferRemark;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDepTvRemark;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDepVehicleType;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTrgTransferType;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTrgFlightId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTrgHotelId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTrgNoShow;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.DateEdit dateEdit3;
        private DevExpress.XtraEditors.DateEdit dateEdit4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBuyTransferPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSaleTransferPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSrcFlightDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTrgFlightDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHotelId1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTransferRegion;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colMainRegion;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand RezervasyonBand;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand AracBand;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand TransferBand;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colArrAirFromId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit5;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colArrAirToId;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDepAirFromId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDepAirToId;
    }
}
