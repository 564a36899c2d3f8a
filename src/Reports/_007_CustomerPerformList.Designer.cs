// Designer part of _007_CustomerPerformList: creates the controls its other pieces declare, places them, joins bars,
// lookups and their views, and wires the handlers those pieces hold.
namespace BelteTix.Reports
{
    partial class _007_CustomerPerformList
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mdiController = new DevExpress.XtraReports.UserDesigner.XRDesignMdiController();
            this.tourBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.regionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.guideBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.subRegionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.reportInfoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.marqueeProgressBarControl1 = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.vehicleBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.hotelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.operatorBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.codeDefaultsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.codeCaptionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.codeDefaultsBindingSource2 = new System.Windows.Forms.BindingSource(this.components);
            this.codeCaptionBindingSource2 = new System.Windows.Forms.BindingSource(this.components);
            this.codeDefaultsBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.codeCaptionBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.cidateEdit1 = new DevExpress.XtraEditors.DateEdit();
            this.cidateEdit2 = new DevExpress.XtraEditors.DateEdit();
            this.codateEdit1 = new DevExpress.XtraEditors.DateEdit();
            this.codateEdit2 = new DevExpress.XtraEditors.DateEdit();
            this.SellDate2dateEdit5 = new DevExpress.XtraEditors.DateEdit();
            this.SelDate1dateEdit6 = new DevExpress.XtraEditors.DateEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSource2 = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSource3 = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSource4 = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSource5 = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSource6 = new System.Windows.Forms.BindingSource(this.components);
            this.code3LookUpEdit = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colRemark2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCode2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.code2LookUpEdit = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colRemark1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCode1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.code1LookUpEdit = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colRemark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.code3TextEdit = new DevExpress.XtraEditors.TextEdit();
            this.Code3labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.Code1labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.code2TextEdit = new DevExpress.XtraEditors.TextEdit();
            this.code1TextEdit = new DevExpress.XtraEditors.TextEdit();
            this.Code2labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.TourTypelookUpEdit1 = new DevExpress.XtraEditors.LookUpEdit();
            this.tourTypeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.bindingSource7 = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSource8 = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSource9 = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSource10 = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSource11 = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSource12 = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSource13 = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSource14 = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSource15 = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSource16 = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSource17 = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSource18 = new System.Windows.Forms.BindingSource(this.components);
            this.formGroupBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.formGroupBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.formGroupBindingSource2 = new System.Windows.Forms.BindingSource(this.components);
            this.formGroupBindingSource3 = new System.Windows.Forms.BindingSource(this.components);
            this.tourPacketBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.formGroupBindingSource6 = new System.Windows.Forms.BindingSource(this.components);
            this.currencyBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSource19 = new System.Windows.Forms.BindingSource(this.components);
            this.formGroupBindingSource4 = new System.Windows.Forms.BindingSource(this.components);
            this.formGroupBindingSource5 = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSource20 = new System.Windows.Forms.BindingSource(this.components);
            this.simpleButton7 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton5 = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.OperatorlookUpEdit2 = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.TourLookupEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.TurGrouplookUpEdit1 = new DevExpress.XtraEditors.LookUpEdit();
            this.OperatorGrplookUpEdit1 = new DevExpress.XtraEditors.LookUpEdit();
            this.simpleButton8 = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.SellRegionlookUpEdit2 = new DevExpress.XtraEditors.LookUpEdit();
            this.simpleButton10 = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.subRegionLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.BolgeGrplookUpEdit1 = new DevExpress.XtraEditors.LookUpEdit();
            this.SellRegionGrouplookUpEdit3 = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.SellGuideLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.PacketlookUpEdit1 = new DevExpress.XtraEditors.LookUpEdit();
            this.simpleButton6 = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.OtelsearchLookUpEdit1 = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.gridView6 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colHotelCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHotelName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.HotelGrouplookUpEdit1 = new DevExpress.XtraEditors.LookUpEdit();
            this.tddateEdit2 = new DevExpress.XtraEditors.DateEdit();
            this.tddateEdit1 = new DevExpress.XtraEditors.DateEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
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
            this.barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem7 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem8 = new DevExpress.XtraBars.BarButtonItem();
            this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemLookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.LangbarEditItem1 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemRadioGroup1 = new DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup();
            this.repositoryItemMarqueeProgressBar2 = new DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.LogocheckEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.serviceTypeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.popupContainerEdit2 = new DevExpress.XtraEditors.PopupContainerEdit();
            this.popupContainerControl2 = new DevExpress.XtraEditors.PopupContainerControl();
            this.gridControl3 = new DevExpress.XtraGrid.GridControl();
            this.gridView9 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.searchControl2 = new DevExpress.XtraEditors.SearchControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barButtonItem9 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem10 = new DevExpress.XtraBars.BarButtonItem();
            this.marqueeProgressBarControl1.Name = "marqueeProgressBarControl1";
            this.labelControl6.Name = "labelControl6";
            this.labelControl7.Name = "labelControl7";
            this.cidateEdit1.Name = "cidateEdit1";
            this.cidateEdit2.Name = "cidateEdit2";
            this.codateEdit1.Name = "codateEdit1";
            this.codateEdit2.Name = "codateEdit2";
            this.SellDate2dateEdit5.Name = "SellDate2dateEdit5";
            this.SelDate1dateEdit6.Name = "SelDate1dateEdit6";
            this.labelControl2.Name = "labelControl2";
            this.code3LookUpEdit.Name = "code3LookUpEdit";
            this.code2LookUpEdit.Name = "code2LookUpEdit";
            this.code1LookUpEdit.Name = "code1LookUpEdit";
            this.code3TextEdit.Name = "code3TextEdit";
            this.Code3labelControl6.Name = "Code3labelControl6";
            this.Code1labelControl7.Name = "Code1labelControl7";
            this.code2TextEdit.Name = "code2TextEdit";
            this.code1TextEdit.Name = "code1TextEdit";
            this.Code2labelControl8.Name = "Code2labelControl8";
            this.TourTypelookUpEdit1.Name = "TourTypelookUpEdit1";
            this.labelControl3.Name = "labelControl3";
            this.simpleButton7.Name = "simpleButton7";
            this.simpleButton5.Name = "simpleButton5";
            this.labelControl9.Name = "labelControl9";
            this.OperatorlookUpEdit2.Name = "OperatorlookUpEdit2";
            this.labelControl4.Name = "labelControl4";
            this.TourLookupEdit.Name = "TourLookupEdit";
            this.TurGrouplookUpEdit1.Name = "TurGrouplookUpEdit1";
            this.OperatorGrplookUpEdit1.Name = "OperatorGrplookUpEdit1";
            this.simpleButton8.Name = "simpleButton8";
            this.labelControl11.Name = "labelControl11";
            this.SellRegionlookUpEdit2.Name = "SellRegionlookUpEdit2";
            this.simpleButton10.Name = "simpleButton10";
            this.labelControl5.Name = "labelControl5";
            this.subRegionLookUpEdit.Name = "subRegionLookUpEdit";
            this.BolgeGrplookUpEdit1.Name = "BolgeGrplookUpEdit1";
            this.SellRegionGrouplookUpEdit3.Name = "SellRegionGrouplookUpEdit3";
            this.labelControl8.Name = "labelControl8";
            this.SellGuideLookUpEdit.Name = "SellGuideLookUpEdit";
            this.labelControl10.Name = "labelControl10";
            this.PacketlookUpEdit1.Name = "PacketlookUpEdit1";
            this.simpleButton6.Name = "simpleButton6";
            this.labelControl12.Name = "labelControl12";
            this.OtelsearchLookUpEdit1.Name = "OtelsearchLookUpEdit1";
            this.HotelGrouplookUpEdit1.Name = "HotelGrouplookUpEdit1";
            this.tddateEdit2.Name = "tddateEdit2";
            this.tddateEdit1.Name = "tddateEdit1";
            this.labelControl13.Name = "labelControl13";
            this.labelControl1.Name = "labelControl1";
            this.LogocheckEdit1.Name = "LogocheckEdit1";
            this.popupContainerEdit2.Name = "popupContainerEdit2";
            this.popupContainerControl2.Name = "popupContainerControl2";
            this.gridControl3.Name = "gridControl3";
            this.searchControl2.Name = "searchControl2";
            this.panelControl2.Name = "panelControl2";
            this.simpleButton1.Name = "simpleButton1";
            // the lists the screen's code fills (its constructor, Load or buttons), joined to the lookups that pick from them
            this.TourTypelookUpEdit1.Properties.DataSource = this.tourTypeBindingSource;
            this.TourTypelookUpEdit1.Properties.ValueMember = "RecId";
            this.TourTypelookUpEdit1.Properties.DisplayMember = "TourTypeName";
            this.OperatorlookUpEdit2.Properties.DataSource = this.operatorBindingSource;
            this.OperatorlookUpEdit2.Properties.ValueMember = "RecId";
            this.OperatorlookUpEdit2.Properties.DisplayMember = "OperatorCode";
            this.TourLookupEdit.Properties.DataSource = this.tourBindingSource;
            this.TourLookupEdit.Properties.ValueMember = "RecId";
            this.TourLookupEdit.Properties.DisplayMember = "TourCode";
            this.TurGrouplookUpEdit1.Properties.DataSource = this.formGroupBindingSource;
            this.TurGrouplookUpEdit1.Properties.ValueMember = "RecId";
            this.TurGrouplookUpEdit1.Properties.DisplayMember = "GroupCode";
            this.OperatorGrplookUpEdit1.Properties.DataSource = this.formGroupBindingSource3;
            this.OperatorGrplookUpEdit1.Properties.ValueMember = "RecId";
            this.OperatorGrplookUpEdit1.Properties.DisplayMember = "GroupCode";
            this.SellRegionlookUpEdit2.Properties.DataSource = this.subRegionBindingSource;
            this.SellRegionlookUpEdit2.Properties.ValueMember = "RecId";
            this.SellRegionlookUpEdit2.Properties.DisplayMember = "Remark";
            this.subRegionLookUpEdit.Properties.DataSource = this.subRegionBindingSource;
            this.subRegionLookUpEdit.Properties.ValueMember = "RecId";
            this.subRegionLookUpEdit.Properties.DisplayMember = "Remark";
            this.BolgeGrplookUpEdit1.Properties.DataSource = this.formGroupBindingSource2;
            this.BolgeGrplookUpEdit1.Properties.ValueMember = "RecId";
            this.BolgeGrplookUpEdit1.Properties.DisplayMember = "GroupCode";
            this.SellRegionGrouplookUpEdit3.Properties.DataSource = this.formGroupBindingSource6;
            this.SellRegionGrouplookUpEdit3.Properties.ValueMember = "RecId";
            this.SellRegionGrouplookUpEdit3.Properties.DisplayMember = "GroupCode";
            this.SellGuideLookUpEdit.Properties.DataSource = this.guideBindingSource;
            this.SellGuideLookUpEdit.Properties.ValueMember = "RecId";
            this.SellGuideLookUpEdit.Properties.DisplayMember = "GuideCode";
            this.PacketlookUpEdit1.Properties.DataSource = this.tourPacketBindingSource;
            this.PacketlookUpEdit1.Properties.ValueMember = "RecId";
            this.PacketlookUpEdit1.Properties.DisplayMember = "Packet";
            this.HotelGrouplookUpEdit1.Properties.DataSource = this.formGroupBindingSource4;
            this.HotelGrouplookUpEdit1.Properties.ValueMember = "RecId";
            this.HotelGrouplookUpEdit1.Properties.DisplayMember = "GroupCode";
            this.code3LookUpEdit.Properties.View = this.gridView2;
            this.colRemark2.FieldName = "Remark";
            this.colRemark2.Caption = "Remark";
            this.colRemark2.Visible = true;
            this.gridView2.Columns.Add(this.colRemark2);
            this.colCode2.FieldName = "Code";
            this.colCode2.Caption = "Code";
            this.colCode2.Visible = true;
            this.gridView2.Columns.Add(this.colCode2);
            this.code2LookUpEdit.Properties.View = this.gridView1;
            this.colRemark1.FieldName = "Remark";
            this.colRemark1.Caption = "Remark";
            this.colRemark1.Visible = true;
            this.gridView1.Columns.Add(this.colRemark1);
            this.colCode1.FieldName = "Code";
            this.colCode1.Caption = "Code";
            this.colCode1.Visible = true;
            this.gridView1.Columns.Add(this.colCode1);
            this.code1LookUpEdit.Properties.View = this.gridLookUpEdit1View;
            this.colRemark.FieldName = "Remark";
            this.colRemark.Caption = "Remark";
            this.colRemark.Visible = true;
            this.gridLookUpEdit1View.Columns.Add(this.colRemark);
            this.colCode.FieldName = "Code";
            this.colCode.Caption = "Code";
            this.colCode.Visible = true;
            this.gridLookUpEdit1View.Columns.Add(this.colCode);
            this.OtelsearchLookUpEdit1.Properties.View = this.gridView6;
            this.colHotelCode.FieldName = "HotelCode";
            this.colHotelCode.Caption = "HotelCode";
            this.colHotelCode.Visible = true;
            this.gridView6.Columns.Add(this.colHotelCode);
            this.colHotelName.FieldName = "HotelName";
            this.colHotelName.Caption = "HotelName";
            this.colHotelName.Visible = true;
            this.gridView6.Columns.Add(this.colHotelName);
            this.gridControl3.MainView = this.gridView9;
            this.reportFileLookUpEdit.Caption = "reportFileLookUpEdit";
            this.LangbarEditItem1.Caption = "LangbarEditItem1";
            this.Load += new System.EventHandler(this._007_CustomerPerformList_Load);
            this.mdiController.DesignPanelLoaded += new DevExpress.XtraReports.UserDesigner.DesignerLoadedEventHandler(this.mdiController_DesignPanelLoaded);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this._007_CustomerPerformList_FormClosing);
            this.code1LookUpEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.code1LookUpEdit_ButtonClick);
            this.simpleButton5.Click += new System.EventHandler(this.simpleButton5_Click);
            this.simpleButton7.Click += new System.EventHandler(this.simpleButton7_Click);
            this.simpleButton10.Click += new System.EventHandler(this.simpleButton10_Click);
            this.simpleButton8.Click += new System.EventHandler(this.simpleButton8_Click);
            this.TurGrouplookUpEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.TurGrouplookUpEdit1_ButtonClick);
            this.TourLookupEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.TourLookupEdit_ButtonClick_1);
            this.OperatorGrplookUpEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OperatorGrplookUpEdit1_ButtonClick);
            this.BolgeGrplookUpEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.BolgeGrplookUpEdit1_ButtonClick);
            this.SellRegionGrouplookUpEdit3.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.SellRegionGrouplookUpEdit3_ButtonClick);
            this.TourLookupEdit.EditValueChanged += new System.EventHandler(this.TourLookupEdit_EditValueChanged);
            this.simpleButton6.Click += new System.EventHandler(this.simpleButton6_Click);
            this.HotelGrouplookUpEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.HotelGrouplookUpEdit1_ButtonClick);
            this.OtelsearchLookUpEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OtelsearchLookUpEdit1_ButtonClick);
            this.popupContainerEdit2.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.popupContainerEdit2_ButtonClick);
            // placing: the dates and codes on the left, the tour, operator, regions, hotel, seller, package and services
            // on the right, each beside its label; a group lookup on the spot of the editor it stands for (its button
            // shows it there) with its group button beside it; a code's lookup and its free-text box on one spot (Load
            // shows the one its preset values call for). The service list with its search and OK button is the popup of
            // the services editor.
            this.labelControl6.Location = new System.Drawing.Point(12, 43);
            this.cidateEdit1.Location = new System.Drawing.Point(100, 40);
            this.cidateEdit1.Size = new System.Drawing.Size(117, 20);
            this.cidateEdit2.Location = new System.Drawing.Point(223, 40);
            this.cidateEdit2.Size = new System.Drawing.Size(117, 20);
            this.labelControl7.Location = new System.Drawing.Point(12, 69);
            this.codateEdit1.Location = new System.Drawing.Point(100, 66);
            this.codateEdit1.Size = new System.Drawing.Size(117, 20);
            this.codateEdit2.Location = new System.Drawing.Point(223, 66);
            this.codateEdit2.Size = new System.Drawing.Size(117, 20);
            this.labelControl2.Location = new System.Drawing.Point(12, 95);
            this.SelDate1dateEdit6.Location = new System.Drawing.Point(100, 92);
            this.SelDate1dateEdit6.Size = new System.Drawing.Size(117, 20);
            this.SellDate2dateEdit5.Location = new System.Drawing.Point(223, 92);
            this.SellDate2dateEdit5.Size = new System.Drawing.Size(117, 20);
            this.labelControl13.Location = new System.Drawing.Point(12, 121);
            this.tddateEdit1.Location = new System.Drawing.Point(100, 118);
            this.tddateEdit1.Size = new System.Drawing.Size(117, 20);
            this.tddateEdit2.Location = new System.Drawing.Point(223, 118);
            this.tddateEdit2.Size = new System.Drawing.Size(117, 20);
            this.Code1labelControl7.Text = "Kod 1";
            this.Code1labelControl7.Location = new System.Drawing.Point(12, 147);
            this.code1TextEdit.Location = new System.Drawing.Point(100, 144);
            this.code1TextEdit.Size = new System.Drawing.Size(240, 20);
            this.code1LookUpEdit.Location = new System.Drawing.Point(100, 144);
            this.code1LookUpEdit.Size = new System.Drawing.Size(240, 20);
            this.code1LookUpEdit.Visible = false;
            this.Code2labelControl8.Text = "Kod 2";
            this.Code2labelControl8.Location = new System.Drawing.Point(12, 173);
            this.code2TextEdit.Location = new System.Drawing.Point(100, 170);
            this.code2TextEdit.Size = new System.Drawing.Size(240, 20);
            this.code2LookUpEdit.Location = new System.Drawing.Point(100, 170);
            this.code2LookUpEdit.Size = new System.Drawing.Size(240, 20);
            this.code2LookUpEdit.Visible = false;
            this.Code3labelControl6.Text = "Kod 3";
            this.Code3labelControl6.Location = new System.Drawing.Point(12, 199);
            this.code3TextEdit.Location = new System.Drawing.Point(100, 196);
            this.code3TextEdit.Size = new System.Drawing.Size(240, 20);
            this.code3LookUpEdit.Location = new System.Drawing.Point(100, 196);
            this.code3LookUpEdit.Size = new System.Drawing.Size(240, 20);
            this.code3LookUpEdit.Visible = false;
            this.labelControl3.Location = new System.Drawing.Point(12, 225);
            this.TourTypelookUpEdit1.Location = new System.Drawing.Point(100, 222);
            this.TourTypelookUpEdit1.Size = new System.Drawing.Size(240, 20);
            this.LogocheckEdit1.Location = new System.Drawing.Point(100, 248);
            this.LogocheckEdit1.Size = new System.Drawing.Size(240, 20);
            this.labelControl4.Location = new System.Drawing.Point(370, 43);
            this.TourLookupEdit.Location = new System.Drawing.Point(460, 40);
            this.TourLookupEdit.Size = new System.Drawing.Size(220, 20);
            this.TurGrouplookUpEdit1.Location = new System.Drawing.Point(460, 40);
            this.TurGrouplookUpEdit1.Size = new System.Drawing.Size(220, 20);
            this.simpleButton5.Location = new System.Drawing.Point(686, 39);
            this.simpleButton5.Size = new System.Drawing.Size(140, 22);
            this.labelControl9.Location = new System.Drawing.Point(370, 69);
            this.OperatorlookUpEdit2.Location = new System.Drawing.Point(460, 66);
            this.OperatorlookUpEdit2.Size = new System.Drawing.Size(220, 20);
            this.OperatorGrplookUpEdit1.Location = new System.Drawing.Point(460, 66);
            this.OperatorGrplookUpEdit1.Size = new System.Drawing.Size(220, 20);
            this.simpleButton7.Location = new System.Drawing.Point(686, 65);
            this.simpleButton7.Size = new System.Drawing.Size(140, 22);
            this.labelControl5.Location = new System.Drawing.Point(370, 95);
            this.subRegionLookUpEdit.Location = new System.Drawing.Point(460, 92);
            this.subRegionLookUpEdit.Size = new System.Drawing.Size(220, 20);
            this.BolgeGrplookUpEdit1.Location = new System.Drawing.Point(460, 92);
            this.BolgeGrplookUpEdit1.Size = new System.Drawing.Size(220, 20);
            this.simpleButton10.Location = new System.Drawing.Point(686, 91);
            this.simpleButton10.Size = new System.Drawing.Size(140, 22);
            this.labelControl11.Location = new System.Drawing.Point(370, 121);
            this.SellRegionlookUpEdit2.Location = new System.Drawing.Point(460, 118);
            this.SellRegionlookUpEdit2.Size = new System.Drawing.Size(220, 20);
            this.SellRegionGrouplookUpEdit3.Location = new System.Drawing.Point(460, 118);
            this.SellRegionGrouplookUpEdit3.Size = new System.Drawing.Size(220, 20);
            this.simpleButton8.Location = new System.Drawing.Point(686, 117);
            this.simpleButton8.Size = new System.Drawing.Size(140, 22);
            this.labelControl12.Location = new System.Drawing.Point(370, 147);
            this.OtelsearchLookUpEdit1.Location = new System.Drawing.Point(460, 144);
            this.OtelsearchLookUpEdit1.Size = new System.Drawing.Size(220, 20);
            this.HotelGrouplookUpEdit1.Location = new System.Drawing.Point(460, 144);
            this.HotelGrouplookUpEdit1.Size = new System.Drawing.Size(220, 20);
            this.simpleButton6.Location = new System.Drawing.Point(686, 143);
            this.simpleButton6.Size = new System.Drawing.Size(140, 22);
            this.labelControl8.Location = new System.Drawing.Point(370, 173);
            this.SellGuideLookUpEdit.Location = new System.Drawing.Point(460, 170);
            this.SellGuideLookUpEdit.Size = new System.Drawing.Size(220, 20);
            this.labelControl10.Location = new System.Drawing.Point(370, 199);
            this.PacketlookUpEdit1.Location = new System.Drawing.Point(460, 196);
            this.PacketlookUpEdit1.Size = new System.Drawing.Size(220, 20);
            this.labelControl1.Location = new System.Drawing.Point(370, 225);
            this.popupContainerEdit2.Location = new System.Drawing.Point(460, 222);
            this.popupContainerEdit2.Size = new System.Drawing.Size(220, 20);
            this.popupContainerControl2.Size = new System.Drawing.Size(300, 260);
            this.marqueeProgressBarControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.marqueeProgressBarControl1.Size = new System.Drawing.Size(840, 19);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.labelControl6, this.cidateEdit1, this.cidateEdit2, this.labelControl7, this.codateEdit1, this.codateEdit2, this.labelControl2,
                this.SelDate1dateEdit6, this.SellDate2dateEdit5, this.labelControl13, this.tddateEdit1, this.tddateEdit2, this.Code1labelControl7,
                this.code1TextEdit, this.code1LookUpEdit, this.Code2labelControl8, this.code2TextEdit, this.code2LookUpEdit, this.Code3labelControl6,
                this.code3TextEdit, this.code3LookUpEdit, this.labelControl3, this.TourTypelookUpEdit1, this.LogocheckEdit1, this.labelControl4,
                this.TourLookupEdit, this.TurGrouplookUpEdit1, this.simpleButton5, this.labelControl9, this.OperatorlookUpEdit2,
                this.OperatorGrplookUpEdit1, this.simpleButton7, this.labelControl5, this.subRegionLookUpEdit, this.BolgeGrplookUpEdit1,
                this.simpleButton10, this.labelControl11, this.SellRegionlookUpEdit2, this.SellRegionGrouplookUpEdit3, this.simpleButton8,
                this.labelControl12, this.OtelsearchLookUpEdit1, this.HotelGrouplookUpEdit1, this.simpleButton6, this.labelControl8,
                this.SellGuideLookUpEdit, this.labelControl10, this.PacketlookUpEdit1, this.labelControl1, this.popupContainerEdit2,
                this.marqueeProgressBarControl1, this.barDockControlLeft, this.barDockControlRight, this.barDockControlBottom, this.barDockControlTop,
                this.barDockControl3, this.barDockControl4, this.barDockControl2, this.barDockControl1 });
            // the bars' dock controls
            this.barDockControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControl2.Size = new System.Drawing.Size(840, 0);
            this.barDockControl3.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControl3.Size = new System.Drawing.Size(0, 290);
            this.barDockControl4.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControl4.Size = new System.Drawing.Size(0, 290);
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Size = new System.Drawing.Size(840, 0);
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Size = new System.Drawing.Size(840, 0);
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 290);
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 290);
            this.barManager2.DockControls.AddRange(new DevExpress.XtraBars.BarDockControl[] { this.barDockControl1, this.barDockControl2, this.barDockControl3, this.barDockControl4 });
            this.barManager1.DockControls.AddRange(new DevExpress.XtraBars.BarDockControl[] { this.barDockControlTop, this.barDockControlBottom, this.barDockControlLeft, this.barDockControlRight });
            // the bar: Listele, Tasarım, Yenile, Rapor, Dil, Kapat
            this.barManager2.Form = this;
            this.bar3.BarName = "Tools";
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barManager2.Bars.Add(this.bar3);
            foreach (var (item, caption) in new (DevExpress.XtraBars.BarItem, string)[] { (this.barButtonItem5, "Listele"), (this.barButtonItem6, "Tasarım"),
                (this.barButtonItem7, "Yenile"), (this.barEditItem1, "Rapor"), (this.LangbarEditItem1, "Dil"), (this.barButtonItem8, "Kapat") })
            {
                item.Caption = caption;
                this.barManager2.Items.Add(item);
                this.bar3.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(item));
            }
            this.barButtonItem5.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.simpleButton1_Click);
            this.barButtonItem6.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.simpleButton3_Click);
            this.barButtonItem7.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.simpleButton4_Click);
            this.barButtonItem8.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem4_ItemClick);
            // the report: guide, hotel, flight or store performance (recId of the list the load fills)
            this.barEditItem1.Edit = this.repositoryItemLookUpEdit2;
            this.repositoryItemLookUpEdit2.DataSource = this.reportInfoBindingSource;
            this.repositoryItemLookUpEdit2.DisplayMember = "fileName";
            this.repositoryItemLookUpEdit2.ValueMember = "recId";
            this.barEditItem1.EditValue = 0;
            this.LangbarEditItem1.Edit = this.repositoryItemRadioGroup1;
            this.repositoryItemRadioGroup1.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem("Tur", "TR"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem("Eng", "EN"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem("Rus", "RU") });
            this.LangbarEditItem1.EditValue = "Tur";
            // the service types: a list to tick in the popup (all / none from its menu), taken with OK
            this.barManager1.Form = this;
            this.popupMenu1.Manager = this.barManager1;
            this.barButtonItem9.Caption = "Tümünü Seç";
            this.barButtonItem10.Caption = "Seçimi Kaldır";
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { this.barButtonItem9, this.barButtonItem10 });
            this.popupMenu1.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem9));
            this.popupMenu1.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem10));
            this.barButtonItem9.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem9_ItemClick);
            this.barButtonItem10.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem10_ItemClick);
            this.gridView9.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridView9_MouseDown);
            this.popupContainerEdit2.Properties.PopupControl = this.popupContainerControl2;
            this.popupContainerEdit2.Properties.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete));
            this.searchControl2.Client = this.gridControl3;
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            this.simpleButton1.Text = "Tamam";
            this.gridControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.searchControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Controls.Add(this.simpleButton1);
            this.popupContainerControl2.Controls.AddRange(new System.Windows.Forms.Control[] { this.gridControl3, this.panelControl2, this.searchControl2 });
            // the filter lists
            foreach (var (look, source, display) in new[] { (this.TourLookupEdit, this.tourBindingSource, "TourName"), (this.OperatorlookUpEdit2, this.operatorBindingSource, "OperatorName"),
                (this.subRegionLookUpEdit, this.subRegionBindingSource, "Remark"), (this.SellRegionlookUpEdit2, this.subRegionBindingSource, "Remark"), (this.SellGuideLookUpEdit, this.guideBindingSource, "GuideName"),
                (this.PacketlookUpEdit1, this.tourPacketBindingSource, "RecId"), (this.TourTypelookUpEdit1, this.tourTypeBindingSource, "TourTypeName") })
            {
                look.Properties.DataSource = source;
                look.Properties.DisplayMember = display;
                look.Properties.ValueMember = "RecId";
                look.Properties.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete));
                if (look != this.TourLookupEdit)
                    look.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.tourLookUpEdit_ButtonClick);
            }
            this.OtelsearchLookUpEdit1.Properties.DataSource = this.hotelBindingSource;
            this.OtelsearchLookUpEdit1.Properties.DisplayMember = "HotelName";
            this.OtelsearchLookUpEdit1.Properties.ValueMember = "RecId";
            this.OtelsearchLookUpEdit1.Properties.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete));
            foreach (var date in new[] { this.cidateEdit1, this.cidateEdit2, this.codateEdit1, this.codateEdit2, this.SelDate1dateEdit6, this.SellDate2dateEdit5, this.tddateEdit1, this.tddateEdit2 })
            {
                date.Properties.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete));
                date.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.dateEdit1_ButtonClick);
            }
            foreach (var (code, source) in new[] { (this.code1LookUpEdit, this.codeDefaultsBindingSource), (this.code2LookUpEdit, this.codeDefaultsBindingSource1), (this.code3LookUpEdit, this.codeDefaultsBindingSource2) })
            {
                code.Properties.DataSource = source;
                code.Properties.DisplayMember = "Remark";
                code.Properties.ValueMember = "Code";
                code.Properties.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete));
            }
            this.code2LookUpEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.code1LookUpEdit_ButtonClick);
            this.code3LookUpEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.code1LookUpEdit_ButtonClick);
            // the groups: a tour, operator, region, sales region or hotel group instead of one
            foreach (var (group, source) in new[] { (this.TurGrouplookUpEdit1, this.formGroupBindingSource), (this.OperatorGrplookUpEdit1, this.formGroupBindingSource3),
                (this.BolgeGrplookUpEdit1, this.formGroupBindingSource2), (this.SellRegionGrouplookUpEdit3, this.formGroupBindingSource6), (this.HotelGrouplookUpEdit1, this.formGroupBindingSource4) })
            {
                group.Properties.DataSource = source;
                group.Properties.DisplayMember = "GroupName";
                group.Properties.ValueMember = "RecId";
                group.Properties.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete));
                group.Visible = false;
            }
            this.simpleButton5.Text = "Tur Grubu";
            this.simpleButton7.Text = "Operatör Grubu";
            this.simpleButton10.Text = "Bölge Grubu";
            this.simpleButton8.Text = "Satış Bölgesi Grubu";
            this.simpleButton6.Text = "Otel Grubu";
            this.labelControl6.Text = "Giriş Tarihi";
            this.labelControl7.Text = "Çıkış Tarihi";
            this.labelControl2.Text = "Satış Tarihi";
            this.labelControl13.Text = "Tur Tarihi";
            this.labelControl3.Text = "Tur Tipi";
            this.labelControl9.Text = "Operatör";
            this.labelControl4.Text = "Tur";
            this.labelControl11.Text = "Satış Bölgesi";
            this.labelControl5.Text = "Bölge";
            this.labelControl8.Text = "Satan";
            this.labelControl10.Text = "Paket";
            this.labelControl12.Text = "Otel";
            this.labelControl1.Text = "Servisler";
            this.LogocheckEdit1.Text = "Logo";
            this.marqueeProgressBarControl1.Visible = false;
            this.Text = "Rehber Performans";
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(840, 290);
            this.KeyPreview = true;
            this.Name = "_007_CustomerPerformList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        }
    }
}
