// Designer part of _020_HotelIncomeFilter: creates the controls its other pieces declare, places them, joins bars,
// lookups and their views, and wires the handlers those pieces hold.
namespace BelteTix.Reports
{
    partial class _020_HotelIncomeFilter
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mdiController = new DevExpress.XtraReports.UserDesigner.XRDesignMdiController();
            this.reportInfoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.LangbarEditItem1 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemRadioGroup1 = new DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.repositoryItemMarqueeProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar();
            this.operatorBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.OpGroupBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.hotelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.RecEndDate = new DevExpress.XtraEditors.DateEdit();
            this.RecBegdate = new DevExpress.XtraEditors.DateEdit();
            this.VEndtextEdit2 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.coenddateEdit4 = new DevExpress.XtraEditors.DateEdit();
            this.cobegdateEdit3 = new DevExpress.XtraEditors.DateEdit();
            this.ciEnddateEdit2 = new DevExpress.XtraEditors.DateEdit();
            this.ciBegdateEdit1 = new DevExpress.XtraEditors.DateEdit();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.OperatorsearchLookUpEdit1 = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colOperatorCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOperatorName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton5 = new DevExpress.XtraEditors.SimpleButton();
            this.OtelsearchLookUpEdit1 = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colHotelName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHotelCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.VBegtextEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.OtelGrouplookUpEdit1 = new DevExpress.XtraEditors.LookUpEdit();
            this.ResStSource = new System.Windows.Forms.BindingSource(this.components);
            this.checkedComboBoxEdit1 = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.labelControl27 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.checkedComboBoxEdit2 = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.marqueeProgressBarControl1 = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.HotelConfirmeSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.RegioncheckedComboBoxEdit3 = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.regionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.marketBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.subRegionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ShowCustomercheckEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.CompcheckedComboBoxEdit4 = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.mainRegionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.TrcheckedComboBoxEdit3 = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.SaleEnddateEdit2 = new DevExpress.XtraEditors.DateEdit();
            this.SaledateEdit1 = new DevExpress.XtraEditors.DateEdit();
            this.HotelConfirmelookUpEdit7 = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.OperatorcheckedComboBoxEdit3 = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.statulookUpEdit18 = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.checkedComboBoxEdit3 = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.SubRegionGrouplookUpEdit2 = new DevExpress.XtraEditors.LookUpEdit();
            this.SubRegionFormGroupbindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.TransBolgeGrouplookUpEdit1 = new DevExpress.XtraEditors.LookUpEdit();
            this.BolgeformGroupBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
            this.MarketsearchLookUpEdit1 = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.OperatorGrouplookUpEdit1 = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.StayDateEnd = new DevExpress.XtraEditors.DateEdit();
            this.StayDateBegin = new DevExpress.XtraEditors.DateEdit();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.FormcheckedComboBoxEdit4 = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemLookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.PageNotememoEdit2 = new DevExpress.XtraEditors.MemoEdit();
            this.ReportNotememoEdit1 = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.BasmemoEdit1 = new DevExpress.XtraEditors.MemoEdit();
            this.radioGroup1 = new DevExpress.XtraEditors.RadioGroup();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem7 = new DevExpress.XtraBars.BarButtonItem();
            this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
            this.checkedComboBoxEdit4 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl24 = new DevExpress.XtraEditors.LabelControl();
            this.checkedComboBoxEdit5 = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.hotelRoomTypeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.barButtonItem8 = new DevExpress.XtraBars.BarButtonItem();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.codeDefaultsBindingSource2 = new System.Windows.Forms.BindingSource(this.components);
            this.codeCaptionBindingSource2 = new System.Windows.Forms.BindingSource(this.components);
            this.codeCaptionBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.codeDefaultsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.codeCaptionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.codeDefaultsBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.code3LookUpEdit = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colRemark2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCode2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.code2LookUpEdit = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colRemark1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCode1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.code1LookUpEdit = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colRemark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.code3TextEdit = new DevExpress.XtraEditors.TextEdit();
            this.labelControl25 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl26 = new DevExpress.XtraEditors.LabelControl();
            this.code2TextEdit = new DevExpress.XtraEditors.TextEdit();
            this.code1TextEdit = new DevExpress.XtraEditors.TextEdit();
            this.labelControl28 = new DevExpress.XtraEditors.LabelControl();
            this.barButtonItem9 = new DevExpress.XtraBars.BarButtonItem();
            this.labelControl29 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl35 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit5 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl34 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit4 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl33 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit3 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl32 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit2 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl31 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl30 = new DevExpress.XtraEditors.LabelControl();
            this.KontenjancomboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl36 = new DevExpress.XtraEditors.LabelControl();
            this.textGroupName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl37 = new DevExpress.XtraEditors.LabelControl();
            this.comboEB = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl6.Name = "labelControl6";
            this.RecEndDate.Name = "RecEndDate";
            this.RecBegdate.Name = "RecBegdate";
            this.VEndtextEdit2.Name = "VEndtextEdit2";
            this.labelControl5.Name = "labelControl5";
            this.labelControl4.Name = "labelControl4";
            this.coenddateEdit4.Name = "coenddateEdit4";
            this.cobegdateEdit3.Name = "cobegdateEdit3";
            this.ciEnddateEdit2.Name = "ciEnddateEdit2";
            this.ciBegdateEdit1.Name = "ciBegdateEdit1";
            this.simpleButton1.Name = "simpleButton1";
            this.OperatorsearchLookUpEdit1.Name = "OperatorsearchLookUpEdit1";
            this.labelControl3.Name = "labelControl3";
            this.simpleButton5.Name = "simpleButton5";
            this.OtelsearchLookUpEdit1.Name = "OtelsearchLookUpEdit1";
            this.labelControl2.Name = "labelControl2";
            this.VBegtextEdit1.Name = "VBegtextEdit1";
            this.labelControl1.Name = "labelControl1";
            this.OtelGrouplookUpEdit1.Name = "OtelGrouplookUpEdit1";
            this.checkedComboBoxEdit1.Name = "checkedComboBoxEdit1";
            this.labelControl27.Name = "labelControl27";
            this.labelControl7.Name = "labelControl7";
            this.labelControl8.Name = "labelControl8";
            this.checkedComboBoxEdit2.Name = "checkedComboBoxEdit2";
            this.marqueeProgressBarControl1.Name = "marqueeProgressBarControl1";
            this.labelControl22.Name = "labelControl22";
            this.labelControl9.Name = "labelControl9";
            this.labelControl11.Name = "labelControl11";
            this.RegioncheckedComboBoxEdit3.Name = "RegioncheckedComboBoxEdit3";
            this.ShowCustomercheckEdit1.Name = "ShowCustomercheckEdit1";
            this.labelControl12.Name = "labelControl12";
            this.labelControl10.Name = "labelControl10";
            this.CompcheckedComboBoxEdit4.Name = "CompcheckedComboBoxEdit4";
            this.TrcheckedComboBoxEdit3.Name = "TrcheckedComboBoxEdit3";
            this.labelControl13.Name = "labelControl13";
            this.SaleEnddateEdit2.Name = "SaleEnddateEdit2";
            this.SaledateEdit1.Name = "SaledateEdit1";
            this.HotelConfirmelookUpEdit7.Name = "HotelConfirmelookUpEdit7";
            this.labelControl14.Name = "labelControl14";
            this.OperatorcheckedComboBoxEdit3.Name = "OperatorcheckedComboBoxEdit3";
            this.statulookUpEdit18.Name = "statulookUpEdit18";
            this.labelControl15.Name = "labelControl15";
            this.checkedComboBoxEdit3.Name = "checkedComboBoxEdit3";
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton2.Name = "simpleButton2";
            this.SubRegionGrouplookUpEdit2.Name = "SubRegionGrouplookUpEdit2";
            this.TransBolgeGrouplookUpEdit1.Name = "TransBolgeGrouplookUpEdit1";
            this.checkEdit1.Name = "checkEdit1";
            this.MarketsearchLookUpEdit1.Name = "MarketsearchLookUpEdit1";
            this.labelControl16.Name = "labelControl16";
            this.OperatorGrouplookUpEdit1.Name = "OperatorGrouplookUpEdit1";
            this.labelControl17.Name = "labelControl17";
            this.StayDateEnd.Name = "StayDateEnd";
            this.StayDateBegin.Name = "StayDateBegin";
            this.labelControl18.Name = "labelControl18";
            this.FormcheckedComboBoxEdit4.Name = "FormcheckedComboBoxEdit4";
            this.labelControl20.Name = "labelControl20";
            this.labelControl19.Name = "labelControl19";
            this.PageNotememoEdit2.Name = "PageNotememoEdit2";
            this.ReportNotememoEdit1.Name = "ReportNotememoEdit1";
            this.labelControl21.Name = "labelControl21";
            this.BasmemoEdit1.Name = "BasmemoEdit1";
            this.radioGroup1.Name = "radioGroup1";
            this.labelControl23.Name = "labelControl23";
            this.checkedComboBoxEdit4.Name = "checkedComboBoxEdit4";
            this.labelControl24.Name = "labelControl24";
            this.checkedComboBoxEdit5.Name = "checkedComboBoxEdit5";
            this.panelControl1.Name = "panelControl1";
            this.code3LookUpEdit.Name = "code3LookUpEdit";
            this.code2LookUpEdit.Name = "code2LookUpEdit";
            this.code1LookUpEdit.Name = "code1LookUpEdit";
            this.code3TextEdit.Name = "code3TextEdit";
            this.labelControl25.Name = "labelControl25";
            this.labelControl26.Name = "labelControl26";
            this.code2TextEdit.Name = "code2TextEdit";
            this.code1TextEdit.Name = "code1TextEdit";
            this.labelControl28.Name = "labelControl28";
            this.labelControl29.Name = "labelControl29";
            this.panelControl2.Name = "panelControl2";
            this.labelControl35.Name = "labelControl35";
            this.textEdit5.Name = "textEdit5";
            this.labelControl34.Name = "labelControl34";
            this.textEdit4.Name = "textEdit4";
            this.labelControl33.Name = "labelControl33";
            this.textEdit3.Name = "textEdit3";
            this.labelControl32.Name = "labelControl32";
            this.textEdit2.Name = "textEdit2";
            this.labelControl31.Name = "labelControl31";
            this.textEdit1.Name = "textEdit1";
            this.labelControl30.Name = "labelControl30";
            this.KontenjancomboBoxEdit1.Name = "KontenjancomboBoxEdit1";
            this.labelControl36.Name = "labelControl36";
            this.textGroupName.Name = "textGroupName";
            this.labelControl37.Name = "labelControl37";
            this.comboEB.Name = "comboEB";
            // the lists the screen's code fills (its constructor, Load or buttons), joined to the lookups that pick from them
            this.OtelGrouplookUpEdit1.Properties.ValueMember = "RecId";
            this.OtelGrouplookUpEdit1.Properties.DisplayMember = "GroupCode";
            this.SubRegionGrouplookUpEdit2.Properties.ValueMember = "RecId";
            this.SubRegionGrouplookUpEdit2.Properties.DisplayMember = "GroupCode";
            this.TransBolgeGrouplookUpEdit1.Properties.ValueMember = "RecId";
            this.TransBolgeGrouplookUpEdit1.Properties.DisplayMember = "GroupCode";
            this.RegioncheckedComboBoxEdit3.Properties.DataSource = this.subRegionBindingSource;
            this.RegioncheckedComboBoxEdit3.Properties.ValueMember = "RecId";
            this.RegioncheckedComboBoxEdit3.Properties.DisplayMember = "Code";
            this.CompcheckedComboBoxEdit4.Properties.DataSource = this.mainRegionBindingSource;
            this.CompcheckedComboBoxEdit4.Properties.ValueMember = "RecId";
            this.CompcheckedComboBoxEdit4.Properties.DisplayMember = "Code";
            this.TrcheckedComboBoxEdit3.Properties.DataSource = this.regionBindingSource;
            this.TrcheckedComboBoxEdit3.Properties.ValueMember = "RecId";
            this.TrcheckedComboBoxEdit3.Properties.DisplayMember = "RegionCode";
            this.statulookUpEdit18.Properties.DataSource = this.ResStSource;
            this.statulookUpEdit18.Properties.ValueMember = "RecId";
            this.statulookUpEdit18.Properties.DisplayMember = "Remark";
            this.HotelConfirmelookUpEdit7.Properties.DataSource = this.HotelConfirmeSource;
            this.HotelConfirmelookUpEdit7.Properties.ValueMember = "RecId";
            this.HotelConfirmelookUpEdit7.Properties.DisplayMember = "Remark";
            this.checkedComboBoxEdit5.Properties.DataSource = this.hotelRoomTypeBindingSource;
            this.checkedComboBoxEdit5.Properties.ValueMember = "RecId";
            this.checkedComboBoxEdit5.Properties.DisplayMember = "Remark";
            this.code1LookUpEdit.Properties.DataSource = this.codeDefaultsBindingSource;
            this.code1LookUpEdit.Properties.ValueMember = "Code";
            this.code1LookUpEdit.Properties.DisplayMember = "Remark";
            this.code2LookUpEdit.Properties.DataSource = this.codeDefaultsBindingSource1;
            this.code2LookUpEdit.Properties.ValueMember = "Code";
            this.code2LookUpEdit.Properties.DisplayMember = "Remark";
            this.code3LookUpEdit.Properties.DataSource = this.codeDefaultsBindingSource2;
            this.code3LookUpEdit.Properties.ValueMember = "Code";
            this.code3LookUpEdit.Properties.DisplayMember = "Remark";
            this.OperatorsearchLookUpEdit1.Properties.View = this.gridView1;
            this.colOperatorCode.FieldName = "OperatorCode";
            this.colOperatorCode.Caption = "OperatorCode";
            this.colOperatorCode.Visible = true;
            this.gridView1.Columns.Add(this.colOperatorCode);
            this.colOperatorName.FieldName = "OperatorName";
            this.colOperatorName.Caption = "OperatorName";
            this.colOperatorName.Visible = true;
            this.gridView1.Columns.Add(this.colOperatorName);
            this.OtelsearchLookUpEdit1.Properties.View = this.searchLookUpEdit1View;
            this.colHotelName.FieldName = "HotelName";
            this.colHotelName.Caption = "HotelName";
            this.colHotelName.Visible = true;
            this.searchLookUpEdit1View.Columns.Add(this.colHotelName);
            this.colHotelCode.FieldName = "HotelCode";
            this.colHotelCode.Caption = "HotelCode";
            this.colHotelCode.Visible = true;
            this.searchLookUpEdit1View.Columns.Add(this.colHotelCode);
            this.code3LookUpEdit.Properties.View = this.gridView2;
            this.colRemark2.FieldName = "Remark";
            this.colRemark2.Caption = "Remark";
            this.colRemark2.Visible = true;
            this.gridView2.Columns.Add(this.colRemark2);
            this.colCode2.FieldName = "Code";
            this.colCode2.Caption = "Code";
            this.colCode2.Visible = true;
            this.gridView2.Columns.Add(this.colCode2);
            this.code2LookUpEdit.Properties.View = this.gridView3;
            this.colRemark1.FieldName = "Remark";
            this.colRemark1.Caption = "Remark";
            this.colRemark1.Visible = true;
            this.gridView3.Columns.Add(this.colRemark1);
            this.colCode1.FieldName = "Code";
            this.colCode1.Caption = "Code";
            this.colCode1.Visible = true;
            this.gridView3.Columns.Add(this.colCode1);
            this.code1LookUpEdit.Properties.View = this.gridLookUpEdit1View;
            this.colRemark.FieldName = "Remark";
            this.colRemark.Caption = "Remark";
            this.colRemark.Visible = true;
            this.gridLookUpEdit1View.Columns.Add(this.colRemark);
            this.colCode.FieldName = "Code";
            this.colCode.Caption = "Code";
            this.colCode.Visible = true;
            this.gridLookUpEdit1View.Columns.Add(this.colCode);
            this.LangbarEditItem1.Caption = "LangbarEditItem1";
            this.simpleButton5.Click += new System.EventHandler(this.simpleButton5_Click);
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            this.mdiController.DesignPanelLoaded += new DevExpress.XtraReports.UserDesigner.DesignerLoadedEventHandler(this.mdiController_DesignPanelLoaded);
            this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick);
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            this.barButtonItem4.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem4_ItemClick);
            this.barButtonItem3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem3_ItemClick);
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            this.simpleButton3.Click += new System.EventHandler(this.simpleButton3_Click);
            this.barButtonItem5.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem5_ItemClick);
            this.barButtonItem7.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem7_ItemClick);
            this.barButtonItem6.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem6_ItemClick);
            this.OtelsearchLookUpEdit1.EditValueChanged += new System.EventHandler(this.OtelsearchLookUpEdit1_EditValueChanged);
            this.OperatorsearchLookUpEdit1.EditValueChanged += new System.EventHandler(this.OperatorsearchLookUpEdit1_EditValueChanged);
            this.barButtonItem8.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem8_ItemClick);
            this.barButtonItem9.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem9_ItemClick);
            this.Shown += new System.EventHandler(this._020_HotelIncomeFilter_Shown);
            // placing: the filters in two columns, each beside its label; a group lookup on the spot of the
            // editor it stands for (its button shows it there); the group buttons under the right column, the
            // report notes in their panel, the group codes (hotel arrivals list only) in theirs
            this.labelControl2.Location = new System.Drawing.Point(12, 43);
            this.OtelsearchLookUpEdit1.Location = new System.Drawing.Point(120, 40);
            this.OtelsearchLookUpEdit1.Size = new System.Drawing.Size(240, 20);
            this.OtelGrouplookUpEdit1.Location = new System.Drawing.Point(120, 40);
            this.OtelGrouplookUpEdit1.Size = new System.Drawing.Size(240, 20);
            this.labelControl3.Location = new System.Drawing.Point(12, 69);
            this.OperatorsearchLookUpEdit1.Location = new System.Drawing.Point(120, 66);
            this.OperatorsearchLookUpEdit1.Size = new System.Drawing.Size(240, 20);
            this.OperatorGrouplookUpEdit1.Location = new System.Drawing.Point(120, 66);
            this.OperatorGrouplookUpEdit1.Size = new System.Drawing.Size(240, 20);
            this.OperatorGrouplookUpEdit1.Visible = false;
            this.labelControl18.Location = new System.Drawing.Point(12, 95);
            this.FormcheckedComboBoxEdit4.Location = new System.Drawing.Point(120, 92);
            this.FormcheckedComboBoxEdit4.Size = new System.Drawing.Size(240, 20);
            this.labelControl14.Location = new System.Drawing.Point(12, 121);
            this.OperatorcheckedComboBoxEdit3.Location = new System.Drawing.Point(120, 118);
            this.OperatorcheckedComboBoxEdit3.Size = new System.Drawing.Size(240, 20);
            this.labelControl9.Location = new System.Drawing.Point(12, 147);
            this.MarketsearchLookUpEdit1.Location = new System.Drawing.Point(120, 144);
            this.MarketsearchLookUpEdit1.Size = new System.Drawing.Size(240, 20);
            this.labelControl11.Location = new System.Drawing.Point(12, 173);
            this.RegioncheckedComboBoxEdit3.Location = new System.Drawing.Point(120, 170);
            this.RegioncheckedComboBoxEdit3.Size = new System.Drawing.Size(240, 20);
            this.SubRegionGrouplookUpEdit2.Location = new System.Drawing.Point(120, 170);
            this.SubRegionGrouplookUpEdit2.Size = new System.Drawing.Size(240, 20);
            this.labelControl10.Location = new System.Drawing.Point(12, 199);
            this.TrcheckedComboBoxEdit3.Location = new System.Drawing.Point(120, 196);
            this.TrcheckedComboBoxEdit3.Size = new System.Drawing.Size(240, 20);
            this.TransBolgeGrouplookUpEdit1.Location = new System.Drawing.Point(120, 196);
            this.TransBolgeGrouplookUpEdit1.Size = new System.Drawing.Size(240, 20);
            this.labelControl12.Location = new System.Drawing.Point(12, 225);
            this.CompcheckedComboBoxEdit4.Location = new System.Drawing.Point(120, 222);
            this.CompcheckedComboBoxEdit4.Size = new System.Drawing.Size(240, 20);
            this.labelControl1.Location = new System.Drawing.Point(12, 251);
            this.VBegtextEdit1.Location = new System.Drawing.Point(120, 248);
            this.VBegtextEdit1.Size = new System.Drawing.Size(117, 20);
            this.VEndtextEdit2.Location = new System.Drawing.Point(243, 248);
            this.VEndtextEdit2.Size = new System.Drawing.Size(117, 20);
            foreach (var (label, y, begin, end) in new[] { (this.labelControl4, 274, this.ciBegdateEdit1, this.ciEnddateEdit2), (this.labelControl5, 300, this.cobegdateEdit3, this.coenddateEdit4),
                (this.labelControl6, 326, this.RecBegdate, this.RecEndDate), (this.labelControl13, 352, this.SaledateEdit1, this.SaleEnddateEdit2), (this.labelControl17, 378, this.StayDateBegin, this.StayDateEnd) })
            {
                label.Location = new System.Drawing.Point(12, y + 3);
                begin.Location = new System.Drawing.Point(120, y);
                begin.Size = new System.Drawing.Size(117, 20);
                end.Location = new System.Drawing.Point(243, y);
                end.Size = new System.Drawing.Size(117, 20);
            }
            foreach (var (label, y, lookup, text) in new (DevExpress.XtraEditors.LabelControl, int, DevExpress.XtraEditors.GridLookUpEdit, DevExpress.XtraEditors.TextEdit)[] {
                (this.labelControl26, 404, this.code1LookUpEdit, this.code1TextEdit), (this.labelControl28, 430, this.code2LookUpEdit, this.code2TextEdit), (this.labelControl25, 456, this.code3LookUpEdit, this.code3TextEdit) })
            {
                label.Location = new System.Drawing.Point(12, y + 3);
                lookup.Location = text.Location = new System.Drawing.Point(120, y);
                lookup.Size = text.Size = new System.Drawing.Size(240, 20);
            }
            this.labelControl29.Location = new System.Drawing.Point(12, 487);
            this.panelControl2.Location = new System.Drawing.Point(12, 504);
            this.panelControl2.Size = new System.Drawing.Size(348, 86);
            foreach (var (label, edit, x, y) in new[] { (this.labelControl31, this.textEdit1, 6, 6), (this.labelControl32, this.textEdit2, 178, 6), (this.labelControl33, this.textEdit3, 6, 32),
                (this.labelControl34, this.textEdit4, 178, 32), (this.labelControl35, this.textEdit5, 6, 58), (this.labelControl36, this.textGroupName, 178, 58) })
            {
                label.Location = new System.Drawing.Point(x, y + 3);
                edit.Location = new System.Drawing.Point(x + 80, y);
                edit.Size = new System.Drawing.Size(84, 20);
                this.panelControl2.Controls.Add(label);
                this.panelControl2.Controls.Add(edit);
            }
            foreach (var (label, y, edit) in new (DevExpress.XtraEditors.LabelControl, int, System.Windows.Forms.Control)[] { (this.labelControl27, 40, this.checkedComboBoxEdit1),
                (this.labelControl7, 66, this.statulookUpEdit18), (this.labelControl22, 92, this.checkedComboBoxEdit2), (this.labelControl8, 118, this.HotelConfirmelookUpEdit7),
                (this.labelControl23, 144, this.checkedComboBoxEdit4), (this.labelControl24, 170, this.checkedComboBoxEdit5), (this.labelControl15, 196, this.checkedComboBoxEdit3),
                (this.labelControl30, 222, this.KontenjancomboBoxEdit1), (this.labelControl37, 248, this.comboEB) })
            {
                label.Location = new System.Drawing.Point(390, y + 3);
                edit.Location = new System.Drawing.Point(510, y);
                edit.Size = new System.Drawing.Size(230, 20);
            }
            this.ShowCustomercheckEdit1.Location = new System.Drawing.Point(510, 274);
            this.ShowCustomercheckEdit1.Size = new System.Drawing.Size(230, 20);
            this.checkEdit1.Location = new System.Drawing.Point(510, 298);
            this.checkEdit1.Size = new System.Drawing.Size(230, 20);
            this.radioGroup1.Location = new System.Drawing.Point(510, 322);
            this.radioGroup1.Size = new System.Drawing.Size(230, 24);
            this.simpleButton5.Location = new System.Drawing.Point(390, 352);
            this.simpleButton1.Location = new System.Drawing.Point(568, 352);
            this.simpleButton2.Location = new System.Drawing.Point(390, 378);
            this.simpleButton3.Location = new System.Drawing.Point(568, 378);
            foreach (var button in new[] { this.simpleButton5, this.simpleButton1, this.simpleButton2, this.simpleButton3 })
                button.Size = new System.Drawing.Size(172, 22);
            this.labelControl16.Location = new System.Drawing.Point(390, 411);
            this.panelControl1.Location = new System.Drawing.Point(390, 428);
            this.panelControl1.Size = new System.Drawing.Size(350, 168);
            foreach (var (label, memo, y) in new[] { (this.labelControl21, this.BasmemoEdit1, 4), (this.labelControl19, this.PageNotememoEdit2, 58), (this.labelControl20, this.ReportNotememoEdit1, 112) })
            {
                label.Location = new System.Drawing.Point(6, y);
                memo.Location = new System.Drawing.Point(6, y + 16);
                memo.Size = new System.Drawing.Size(336, 34);
                this.panelControl1.Controls.Add(label);
                this.panelControl1.Controls.Add(memo);
            }
            this.marqueeProgressBarControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.marqueeProgressBarControl1.Size = new System.Drawing.Size(760, 19);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.labelControl2, this.OtelsearchLookUpEdit1, this.OtelGrouplookUpEdit1, this.labelControl3, this.OperatorsearchLookUpEdit1, this.OperatorGrouplookUpEdit1,
                this.labelControl18, this.FormcheckedComboBoxEdit4, this.labelControl14, this.OperatorcheckedComboBoxEdit3, this.labelControl9, this.MarketsearchLookUpEdit1,
                this.labelControl11, this.RegioncheckedComboBoxEdit3, this.SubRegionGrouplookUpEdit2, this.labelControl10, this.TrcheckedComboBoxEdit3, this.TransBolgeGrouplookUpEdit1,
                this.labelControl12, this.CompcheckedComboBoxEdit4, this.labelControl1, this.VBegtextEdit1, this.VEndtextEdit2,
                this.labelControl4, this.ciBegdateEdit1, this.ciEnddateEdit2, this.labelControl5, this.cobegdateEdit3, this.coenddateEdit4, this.labelControl6, this.RecBegdate, this.RecEndDate,
                this.labelControl13, this.SaledateEdit1, this.SaleEnddateEdit2, this.labelControl17, this.StayDateBegin, this.StayDateEnd,
                this.labelControl26, this.code1LookUpEdit, this.code1TextEdit, this.labelControl28, this.code2LookUpEdit, this.code2TextEdit, this.labelControl25, this.code3LookUpEdit, this.code3TextEdit,
                this.labelControl29, this.panelControl2, this.labelControl27, this.checkedComboBoxEdit1, this.labelControl7, this.statulookUpEdit18, this.labelControl22, this.checkedComboBoxEdit2,
                this.labelControl8, this.HotelConfirmelookUpEdit7, this.labelControl23, this.checkedComboBoxEdit4, this.labelControl24, this.checkedComboBoxEdit5, this.labelControl15, this.checkedComboBoxEdit3,
                this.labelControl30, this.KontenjancomboBoxEdit1, this.labelControl37, this.comboEB, this.ShowCustomercheckEdit1, this.checkEdit1, this.radioGroup1,
                this.simpleButton5, this.simpleButton1, this.simpleButton2, this.simpleButton3, this.labelControl16, this.panelControl1, this.marqueeProgressBarControl1,
                this.barDockControlLeft, this.barDockControlRight, this.barDockControlBottom, this.barDockControlTop });
            // the bars' dock controls
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Size = new System.Drawing.Size(760, 0);
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 610);
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 610);
            this.barManager1.DockControls.AddRange(new DevExpress.XtraBars.BarDockControl[] { this.barDockControlTop, this.barDockControlBottom, this.barDockControlLeft, this.barDockControlRight });
            // the bar: Listele, Excel, Gönder (mail, mail with a message, fax), Tasarım, Yenile, Rapor, Dil, Kapat
            this.barManager1.Form = this;
            this.bar3.BarName = "Tools";
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barManager1.Bars.Add(this.bar3);
            foreach (var (item, caption) in new (DevExpress.XtraBars.BarItem, string)[] { (this.barButtonItem3, "Listele"), (this.barButtonItem8, "Excel"), (this.barSubItem1, "Gönder"),
                (this.barButtonItem2, "Tasarım"), (this.barButtonItem1, "Yenile"), (this.barEditItem1, "Rapor"), (this.LangbarEditItem1, "Dil"), (this.barButtonItem4, "Kapat") })
            {
                item.Caption = caption;
                this.barManager1.Items.Add(item);
                this.bar3.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(item));
            }
            foreach (var (item, caption) in new (DevExpress.XtraBars.BarItem, string)[] { (this.barButtonItem6, "Mail"), (this.barButtonItem9, "Mail (Mesajlı)"), (this.barButtonItem7, "Fax"), (this.barButtonItem5, "") })
            {
                item.Caption = caption;
                this.barManager1.Items.Add(item);
                if (item != this.barButtonItem5)
                    this.barSubItem1.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(item));
            }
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
            this.Load += new System.EventHandler(this._014_HotelIncomeFilter_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this._014_HotelIncomeFilter_KeyDown);
            // the filter lists
            this.OtelsearchLookUpEdit1.Properties.DataSource = this.hotelBindingSource;
            this.OtelsearchLookUpEdit1.Properties.DisplayMember = "HotelName";
            this.OtelsearchLookUpEdit1.Properties.ValueMember = "RecId";
            this.OperatorsearchLookUpEdit1.Properties.DataSource = this.operatorBindingSource;
            this.OperatorsearchLookUpEdit1.Properties.DisplayMember = "OperatorName";
            this.OperatorsearchLookUpEdit1.Properties.ValueMember = "RecId";
            foreach (var (combo, source, display) in new[] { (this.RegioncheckedComboBoxEdit3, this.subRegionBindingSource, "Remark"), (this.TrcheckedComboBoxEdit3, this.regionBindingSource, "RegionName"),
                (this.CompcheckedComboBoxEdit4, this.mainRegionBindingSource, "Remark"), (this.OperatorcheckedComboBoxEdit3, this.operatorBindingSource, "OperatorName"),
                (this.statulookUpEdit18, this.ResStSource, "Remark"), (this.HotelConfirmelookUpEdit7, this.HotelConfirmeSource, "Remark"), (this.checkedComboBoxEdit5, this.hotelRoomTypeBindingSource, "Remark") })
            {
                combo.Properties.DataSource = source;
                combo.Properties.DisplayMember = display;
                combo.Properties.ValueMember = "RecId";
            }
            foreach (var group in new[] { this.OtelGrouplookUpEdit1, this.SubRegionGrouplookUpEdit2, this.TransBolgeGrouplookUpEdit1 })
            {
                group.Properties.DisplayMember = "GroupName";
                group.Properties.ValueMember = "RecId";
                group.Properties.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete));
                group.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonClickGroup);
                group.Visible = false;
            }
            foreach (var edit in new DevExpress.XtraEditors.ButtonEdit[] { this.OtelsearchLookUpEdit1, this.OperatorsearchLookUpEdit1, this.RegioncheckedComboBoxEdit3, this.TrcheckedComboBoxEdit3,
                this.CompcheckedComboBoxEdit4, this.OperatorcheckedComboBoxEdit3, this.statulookUpEdit18, this.HotelConfirmelookUpEdit7, this.checkedComboBoxEdit5, this.MarketsearchLookUpEdit1,
                this.OperatorGrouplookUpEdit1, this.FormcheckedComboBoxEdit4, this.ciBegdateEdit1, this.ciEnddateEdit2, this.cobegdateEdit3, this.coenddateEdit4, this.RecBegdate, this.RecEndDate,
                this.SaledateEdit1, this.SaleEnddateEdit2, this.StayDateBegin, this.StayDateEnd })
            {
                edit.Properties.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete));
                edit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonClick);
            }
            foreach (var (code, source) in new[] { (this.code1LookUpEdit, this.codeDefaultsBindingSource), (this.code2LookUpEdit, this.codeDefaultsBindingSource1), (this.code3LookUpEdit, this.codeDefaultsBindingSource2) })
            {
                code.Properties.DataSource = source;
                code.Properties.DisplayMember = "Remark";
                code.Properties.ValueMember = "Code";
                code.Properties.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete));
                code.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonClick);
            }
            // the reservation states, the confirmations asked, and the columns the list prints
            this.checkedComboBoxEdit1.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.CheckedListBoxItem[] {
                new DevExpress.XtraEditors.Controls.CheckedListBoxItem("1", "O.K"),
                new DevExpress.XtraEditors.Controls.CheckedListBoxItem("2", "No Show"),
                new DevExpress.XtraEditors.Controls.CheckedListBoxItem("3", "Go Show"),
                new DevExpress.XtraEditors.Controls.CheckedListBoxItem("4", "Opsiyon"),
                new DevExpress.XtraEditors.Controls.CheckedListBoxItem("5", "İptal") });
            this.checkedComboBoxEdit2.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.CheckedListBoxItem[] {
                new DevExpress.XtraEditors.Controls.CheckedListBoxItem("1", "Konfirme"),
                new DevExpress.XtraEditors.Controls.CheckedListBoxItem("0", "Konfirme Değil") });
            this.checkedComboBoxEdit3.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.CheckedListBoxItem[] {
                new DevExpress.XtraEditors.Controls.CheckedListBoxItem("0", "Operatör", System.Windows.Forms.CheckState.Checked),
                new DevExpress.XtraEditors.Controls.CheckedListBoxItem("1", "Voucher", System.Windows.Forms.CheckState.Checked),
                new DevExpress.XtraEditors.Controls.CheckedListBoxItem("2", "Giriş - Çıkış", System.Windows.Forms.CheckState.Checked),
                new DevExpress.XtraEditors.Controls.CheckedListBoxItem("4", "Gece", System.Windows.Forms.CheckState.Checked),
                new DevExpress.XtraEditors.Controls.CheckedListBoxItem("5", "Oda No", System.Windows.Forms.CheckState.Checked),
                new DevExpress.XtraEditors.Controls.CheckedListBoxItem("6", "Oda Tipi", System.Windows.Forms.CheckState.Checked),
                new DevExpress.XtraEditors.Controls.CheckedListBoxItem("7", "Satış Tarihi", System.Windows.Forms.CheckState.Checked),
                new DevExpress.XtraEditors.Controls.CheckedListBoxItem("8", "Tip", System.Windows.Forms.CheckState.Checked),
                new DevExpress.XtraEditors.Controls.CheckedListBoxItem("9", "Yıldız", System.Windows.Forms.CheckState.Checked),
                new DevExpress.XtraEditors.Controls.CheckedListBoxItem("10", "Konfirme", System.Windows.Forms.CheckState.Checked),
                new DevExpress.XtraEditors.Controls.CheckedListBoxItem("11", "Pansiyon", System.Windows.Forms.CheckState.Checked),
                new DevExpress.XtraEditors.Controls.CheckedListBoxItem("12", "Otel Notu", System.Windows.Forms.CheckState.Checked),
                new DevExpress.XtraEditors.Controls.CheckedListBoxItem("13", "Not", System.Windows.Forms.CheckState.Checked),
                new DevExpress.XtraEditors.Controls.CheckedListBoxItem("14", "Kişi", System.Windows.Forms.CheckState.Checked) });
            this.checkedComboBoxEdit3.EditValue = "0, 1, 2, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14";
            this.checkedComboBoxEdit4.Properties.Items.AddRange(new object[] { "Hepsi", "Kontenjanlı", "Kontenjansız" });
            this.checkedComboBoxEdit4.SelectedIndex = 0;
            this.KontenjancomboBoxEdit1.Properties.Items.AddRange(new object[] { "Hepsi", "Kontenjan", "Allotment" });
            this.KontenjancomboBoxEdit1.SelectedIndex = 0;
            this.comboEB.Properties.Items.AddRange(new object[] { "Hepsi", "Erken Rezervasyon", "Erken Rezervasyon Hariç" });
            this.comboEB.SelectedIndex = 0;
            this.radioGroup1.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Alış"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Satış") });
            this.radioGroup1.SelectedIndex = 0;
            this.radioGroup1.Visible = false;
            this.labelControl37.Visible = this.comboEB.Visible = false;
            this.labelControl29.Visible = this.panelControl2.Visible = this.labelControl30.Visible = this.KontenjancomboBoxEdit1.Visible = false;
            this.simpleButton5.Text = "Otel Grubu";
            this.simpleButton1.Text = "Operatör Grubu";
            this.simpleButton2.Text = "Bölge Grubu";
            this.simpleButton3.Text = "Transfer Bölge Grubu";
            this.labelControl1.Text = "Voucher";
            this.labelControl2.Text = "Otel";
            this.labelControl3.Text = "Operatör";
            this.labelControl4.Text = "Giriş Tarihi";
            this.labelControl5.Text = "Çıkış Tarihi";
            this.labelControl6.Text = "Kayıt Tarihi";
            this.labelControl13.Text = "Satış Tarihi";
            this.labelControl17.Text = "Konaklama Tarihi";
            this.labelControl7.Text = "Statü";
            this.labelControl8.Text = "Otel Konfirme";
            this.labelControl9.Text = "Market";
            this.labelControl10.Text = "Transfer Bölge";
            this.labelControl11.Text = "Bölge";
            this.labelControl12.Text = "İşyeri";
            this.labelControl14.Text = "Operatörler";
            this.labelControl15.Text = "Kolonlar";
            this.labelControl16.Text = "Rapor Notları";
            this.labelControl18.Text = "Operatör Grupları";
            this.labelControl19.Text = "Sayfa Sonu Notu";
            this.labelControl20.Text = "Rapor Sonu Notu";
            this.labelControl21.Text = "Sayfa Başlık Notu";
            this.labelControl22.Text = "Konfirme";
            this.labelControl23.Text = "Kontenjan";
            this.labelControl24.Text = "Oda Tipi";
            this.labelControl26.Text = "Kod 1:";
            this.labelControl28.Text = "Kod 2:";
            this.labelControl25.Text = "Kod 3:";
            this.labelControl27.Text = "Rez. Durumu";
            this.labelControl29.Text = "Grup Kodları";
            this.labelControl30.Text = "Kontenjan Türü";
            this.labelControl31.Text = "Grup Kodu 1";
            this.labelControl32.Text = "Grup Kodu 2";
            this.labelControl33.Text = "Grup Kodu 3";
            this.labelControl34.Text = "Grup Kodu 4";
            this.labelControl35.Text = "Grup Kodu 5";
            this.labelControl36.Text = "Grup Adı";
            this.labelControl37.Text = "Erken Rezervasyon";
            this.ShowCustomercheckEdit1.Text = "Müşterileri Göster";
            this.checkEdit1.Text = "Her Otel Ayrı Sayfa";
            this.marqueeProgressBarControl1.Visible = false;
            this.Text = "Otel Giriş Listesi";
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(760, 610);
            this.KeyPreview = true;
            this.Name = "_020_HotelIncomeFilter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        }
    }
}
