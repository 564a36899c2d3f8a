// The designer part of FlightEdit: it creates the controls the other
// parts declare, joins grids, views, columns, bars and bindings, and wires the handlers they hold.
namespace BelteTix
{
    partial class FlightEdit
    {
        protected override void Dispose(bool disposing)
        {
            // components exists only after InitializeComponent runs, and it owns the bar manager,
            // dock manager and binding sources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Setting FlightSource's DataSource also rebinds FlightDetailSource, and so the schedule
        /// grid, to that flight's FlightDetails.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.FlightSource = new System.Windows.Forms.BindingSource(this.components);
            this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.radioGroup2 = new DevExpress.XtraEditors.RadioGroup();
            this.radioGroup1 = new DevExpress.XtraEditors.RadioGroup();
            this.searchLookUpEdit3 = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.searchLookUpEdit2 = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.searchLookUpEdit1 = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.code1TextEdit = new DevExpress.XtraEditors.TextEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.code2TextEdit = new DevExpress.XtraEditors.TextEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.code3TextEdit = new DevExpress.XtraEditors.TextEdit();
            this.code1LookUpEdit = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colRemark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.code2LookUpEdit = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colRemark1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCode1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.yetkiKoduLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.code3LookUpEdit = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colRemark2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCode2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.memoEdit1 = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.codeCaptionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.codeDefaultsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.codeCaptionBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.codeDefaultsBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.codeCaptionBindingSource2 = new System.Windows.Forms.BindingSource(this.components);
            this.codeDefaultsBindingSource2 = new System.Windows.Forms.BindingSource(this.components);
            this.authorityBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.SubRegionSource = new System.Windows.Forms.BindingSource(this.components);
            this.subRegionsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.colCode4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRemark4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCode3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRemark3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.companySource = new System.Windows.Forms.BindingSource(this.components);
            this.colCode6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRemark6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControl2 = new DevExpress.XtraGrid.GridControl();
            this.FlightDetailSource = new System.Windows.Forms.BindingSource(this.components);
            this.bandedGridView1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colBeginDate = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemDateEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.colEndDate = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colFlightDay = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand3 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colArrTime = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colDepTime = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemDateEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemCalcEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.repositoryItemLookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemLookUpEdit7 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemLookUpEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemTimeEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.repositoryItemTimeEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.weekDaysSource = new System.Windows.Forms.BindingSource(this.components);
            this.textEdit2 = new DevExpress.XtraEditors.TextEdit();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.AllcheckEdit8 = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.BitdateEdit2 = new DevExpress.XtraEditors.DateEdit();
            this.BasdateEdit1 = new DevExpress.XtraEditors.DateEdit();
            this.chSunday = new DevExpress.XtraEditors.CheckEdit();
            this.chSaturday = new DevExpress.XtraEditors.CheckEdit();
            this.chFriday = new DevExpress.XtraEditors.CheckEdit();
            this.chThursday = new DevExpress.XtraEditors.CheckEdit();
            this.chWednesday = new DevExpress.XtraEditors.CheckEdit();
            this.chTuesday = new DevExpress.XtraEditors.CheckEdit();
            this.chMonday = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.FdateEdit1 = new DevExpress.XtraEditors.DateEdit();
            this.FdateEdit2 = new DevExpress.XtraEditors.DateEdit();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
            this.dateEdit2 = new DevExpress.XtraEditors.DateEdit();
            this.dateEdit1 = new DevExpress.XtraEditors.DateEdit();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.lookUpEdit1 = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.MeetingPlacebindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.flightCapacitiesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView5 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMainClassId1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit10 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colSubClassId1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit11 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.calcSeatnumber = new DevExpress.XtraEditors.CalcEdit();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.SubClassSource = new System.Windows.Forms.BindingSource(this.components);
            this.mainClassBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
            this.supplierBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.searchLookUpEdit9 = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.searchLookUpEdit9View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSuplierCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTitle1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTitle2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAuthorizedPerson = new DevExpress.XtraGrid.Columns.GridColumn();
            this.textEdit3 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit2 = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FlightSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeCaptionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeDefaultsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeCaptionBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeDefaultsBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeCaptionBindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeDefaultsBindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.authorityBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SubRegionSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.subRegionsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.companySource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FlightDetailSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.weekDaysSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MeetingPlacebindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flightCapacitiesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SubClassSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainClassBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.supplierBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit9View)).BeginInit();
            // the lists the screen's code fills (its constructor, Load or buttons), joined to the lookups that pick from them
            this.code1LookUpEdit.Properties.DataSource = this.codeDefaultsBindingSource;
            this.code1LookUpEdit.Properties.ValueMember = "Code";
            this.code1LookUpEdit.Properties.DisplayMember = "Remark";
            this.code2LookUpEdit.Properties.DataSource = this.codeDefaultsBindingSource1;
            this.code2LookUpEdit.Properties.ValueMember = "Code";
            this.code2LookUpEdit.Properties.DisplayMember = "Remark";
            this.code3LookUpEdit.Properties.DataSource = this.codeDefaultsBindingSource2;
            this.code3LookUpEdit.Properties.ValueMember = "Code";
            this.code3LookUpEdit.Properties.DisplayMember = "Remark";
            // barManager1
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] { this.bar3 });
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { this.barButtonItem1, this.barButtonItem2, this.barButtonItem3, this.barButtonItem4, this.barButtonItem5, this.barButtonItem6 });
            this.bar3.BarName = "Tools";
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1), new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem2), new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem3), new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem4), new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem5), new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem6) });
            this.bar3.Text = "Tools";
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Manager = this.barManager1;
            this.barButtonItem1.Id = 0;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem2.Id = 1;
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem3.Id = 2;
            this.barButtonItem3.Name = "barButtonItem3";
            this.barButtonItem4.Id = 3;
            this.barButtonItem4.Name = "barButtonItem4";
            this.barButtonItem5.Id = 4;
            this.barButtonItem5.Name = "barButtonItem5";
            this.barButtonItem6.Id = 5;
            this.barButtonItem6.Name = "barButtonItem6";
            this.barManager1.MaxItemId = 6;
            // gridControl2
            this.gridControl2.DataSource = this.FlightDetailSource;
            this.gridControl2.MainView = this.bandedGridView1;
            this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.bandedGridView1 });
            this.gridControl2.Name = "gridControl2";
            // gridControl1
            this.gridControl1.DataSource = this.bindingSource1;
            this.gridControl1.MainView = this.gridView5;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView5 });
            this.gridControl1.Name = "gridControl1";
            // gridView2
            this.gridView2.Name = "gridView2";
            this.searchLookUpEdit3.Properties.PopupView = this.gridView2;
            // gridView1
            this.gridView1.Name = "gridView1";
            this.searchLookUpEdit2.Properties.PopupView = this.gridView1;
            // searchLookUpEdit1View
            this.searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            this.searchLookUpEdit1.Properties.PopupView = this.searchLookUpEdit1View;
            // gridLookUpEdit1View
            this.gridLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colRemark, this.colCode });
            this.code1LookUpEdit.Properties.PopupView = this.gridLookUpEdit1View;
            this.gridLookUpEdit1View.Name = "gridLookUpEdit1View";
            // gridView3
            this.gridView3.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colRemark1, this.colCode1 });
            this.code2LookUpEdit.Properties.PopupView = this.gridView3;
            this.gridView3.Name = "gridView3";
            // gridView4
            this.gridView4.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colRemark2, this.colCode2, this.colCode4, this.colRemark4, this.colCode3, this.colRemark3, this.colCode6, this.colRemark6 });
            this.code3LookUpEdit.Properties.PopupView = this.gridView4;
            this.gridView4.Name = "gridView4";
            // bandedGridView1
            this.bandedGridView1.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] { this.colBeginDate, this.colEndDate, this.colFlightDay, this.colArrTime, this.colDepTime });
            this.bandedGridView1.GridControl = this.gridControl2;
            this.bandedGridView1.Name = "bandedGridView1";
            // gridView5
            this.gridView5.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.gridColumn2, this.gridColumn3, this.gridColumn5, this.colMainClassId1, this.colSubClassId1 });
            this.gridView5.GridControl = this.gridControl1;
            this.gridView5.Name = "gridView5";
            // searchLookUpEdit9View
            this.searchLookUpEdit9View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colSuplierCode, this.colTitle1, this.colTitle2, this.colAuthorizedPerson });
            this.searchLookUpEdit9View.Name = "searchLookUpEdit9View";
            this.searchLookUpEdit9.Properties.PopupView = this.searchLookUpEdit9View;
            this.bandedGridView1.Bands.Add(this.gridBand1);
            this.bandedGridView1.Bands.Add(this.gridBand2);
            this.bandedGridView1.Bands.Add(this.gridBand3);
            this.colRemark.Caption = "Remark";
            this.colRemark.FieldName = "Remark";
            this.colRemark.Name = "colRemark";
            this.colRemark.Visible = true;
            this.colRemark.VisibleIndex = 0;
            this.colCode.Caption = "Code";
            this.colCode.FieldName = "Code";
            this.colCode.Name = "colCode";
            this.colCode.Visible = true;
            this.colCode.VisibleIndex = 1;
            this.colRemark1.Caption = "Remark";
            this.colRemark1.FieldName = "Remark";
            this.colRemark1.Name = "colRemark1";
            this.colRemark1.Visible = true;
            this.colRemark1.VisibleIndex = 0;
            this.colCode1.Caption = "Code1";
            this.colCode1.FieldName = "Code1";
            this.colCode1.Name = "colCode1";
            this.colCode1.Visible = true;
            this.colCode1.VisibleIndex = 1;
            this.colRemark2.Caption = "Remark2";
            this.colRemark2.FieldName = "Remark2";
            this.colRemark2.Name = "colRemark2";
            this.colRemark2.Visible = true;
            this.colRemark2.VisibleIndex = 0;
            this.colCode2.Caption = "Code2";
            this.colCode2.FieldName = "Code2";
            this.colCode2.Name = "colCode2";
            this.colCode2.Visible = true;
            this.colCode2.VisibleIndex = 1;
            this.colCode4.Caption = "Code";
            this.colCode4.FieldName = "Code";
            this.colCode4.Name = "colCode4";
            this.colCode4.Visible = true;
            this.colCode4.VisibleIndex = 2;
            this.colRemark4.Caption = "Remark";
            this.colRemark4.FieldName = "Remark";
            this.colRemark4.Name = "colRemark4";
            this.colRemark4.Visible = true;
            this.colRemark4.VisibleIndex = 3;
            this.colCode3.Caption = "Code3";
            this.colCode3.FieldName = "Code3";
            this.colCode3.Name = "colCode3";
            this.colCode3.Visible = true;
            this.colCode3.VisibleIndex = 4;
            this.colRemark3.Caption = "Remark3";
            this.colRemark3.FieldName = "Remark3";
            this.colRemark3.Name = "colRemark3";
            this.colRemark3.Visible = true;
            this.colRemark3.VisibleIndex = 5;
            this.colCode6.Caption = "Code";
            this.colCode6.FieldName = "Code";
            this.colCode6.Name = "colCode6";
            this.colCode6.Visible = true;
            this.colCode6.VisibleIndex = 6;
            this.colRemark6.Caption = "Remark";
            this.colRemark6.FieldName = "Remark";
            this.colRemark6.Name = "colRemark6";
            this.colRemark6.Visible = true;
            this.colRemark6.VisibleIndex = 7;
            this.colBeginDate.Caption = "BeginDate";
            this.colBeginDate.FieldName = "BeginDate";
            this.colBeginDate.Name = "colBeginDate";
            this.colBeginDate.Visible = true;
            this.colBeginDate.VisibleIndex = 0;
            this.colEndDate.Caption = "EndDate";
            this.colEndDate.FieldName = "EndDate";
            this.colEndDate.Name = "colEndDate";
            this.colEndDate.Visible = true;
            this.colEndDate.VisibleIndex = 1;
            this.colFlightDay.Caption = "FlightDay";
            this.colFlightDay.FieldName = "FlightDay";
            this.colFlightDay.Name = "colFlightDay";
            this.colFlightDay.Visible = true;
            this.colFlightDay.VisibleIndex = 2;
            this.colArrTime.Caption = "ArrTime";
            this.colArrTime.FieldName = "ArrTime";
            this.colArrTime.Name = "colArrTime";
            this.colArrTime.Visible = true;
            this.colArrTime.VisibleIndex = 3;
            this.colDepTime.Caption = "DepTime";
            this.colDepTime.FieldName = "DepTime";
            this.colDepTime.Name = "colDepTime";
            this.colDepTime.Visible = true;
            this.colDepTime.VisibleIndex = 4;
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 0;
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 1;
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 2;
            this.colMainClassId1.Caption = "MainClassId";
            this.colMainClassId1.FieldName = "MainClassId";
            this.colMainClassId1.Name = "colMainClassId1";
            this.colMainClassId1.Visible = true;
            this.colMainClassId1.VisibleIndex = 3;
            this.colSubClassId1.Caption = "SubClassId";
            this.colSubClassId1.FieldName = "SubClassId";
            this.colSubClassId1.Name = "colSubClassId1";
            this.colSubClassId1.Visible = true;
            this.colSubClassId1.VisibleIndex = 4;
            this.colSuplierCode.Caption = "SuplierCode";
            this.colSuplierCode.FieldName = "SuplierCode";
            this.colSuplierCode.Name = "colSuplierCode";
            this.colSuplierCode.Visible = true;
            this.colSuplierCode.VisibleIndex = 0;
            this.colTitle1.Caption = "Title1";
            this.colTitle1.FieldName = "Title1";
            this.colTitle1.Name = "colTitle1";
            this.colTitle1.Visible = true;
            this.colTitle1.VisibleIndex = 1;
            this.colTitle2.Caption = "Title";
            this.colTitle2.FieldName = "Title";
            this.colTitle2.Name = "colTitle2";
            this.colTitle2.Visible = true;
            this.colTitle2.VisibleIndex = 2;
            this.colAuthorizedPerson.Caption = "AuthorizedPerson";
            this.colAuthorizedPerson.FieldName = "AuthorizedPerson";
            this.colAuthorizedPerson.Name = "colAuthorizedPerson";
            this.colAuthorizedPerson.Visible = true;
            this.colAuthorizedPerson.VisibleIndex = 3;
            this.colBeginDate.ColumnEdit = this.repositoryItemDateEdit2;
            this.gridControl2.RepositoryItems.Add(this.repositoryItemDateEdit2);
            this.colDepTime.ColumnEdit = this.repositoryItemTimeEdit2;
            this.gridControl2.RepositoryItems.Add(this.repositoryItemTimeEdit2);
            this.colMainClassId1.ColumnEdit = this.repositoryItemLookUpEdit10;
            this.gridControl1.RepositoryItems.Add(this.repositoryItemLookUpEdit10);
            this.colSubClassId1.ColumnEdit = this.repositoryItemLookUpEdit11;
            this.gridControl1.RepositoryItems.Add(this.repositoryItemLookUpEdit11);
            // the flight's fields on its editors and the lookups' sources, as the save reads them
            this.FlightSource.DataSourceChanged += (s, e) => this.FlightDetailSource.DataSource = (this.FlightSource.DataSource as BelteTix.Data.Flight)?.FlightDetails;
            foreach (var (edit, source, value, display) in new (DevExpress.XtraEditors.LookUpEditBase, System.Windows.Forms.BindingSource, string, string)[] {
                (this.searchLookUpEdit1, this.companySource, "RecId", "Name"), (this.searchLookUpEdit2, this.SubRegionSource, "RecId", "RegionName"),
                (this.searchLookUpEdit3, this.SubRegionSource, "RecId", "RegionName"), (this.yetkiKoduLookUpEdit, this.authorityBindingSource, "RecId", "Remark"),
                (this.code1LookUpEdit, this.codeDefaultsBindingSource, "Code", "Remark"), (this.code2LookUpEdit, this.codeDefaultsBindingSource1, "Code", "Remark"),
                (this.code3LookUpEdit, this.codeDefaultsBindingSource2, "Code", "Remark") })
            {
                edit.Properties.DataSource = source;
                edit.Properties.ValueMember = value;
                edit.Properties.DisplayMember = display;
            }
            foreach (var (edit, field) in new (DevExpress.XtraEditors.BaseEdit, string)[] {
                (this.textEdit1, "FlightCode"), (this.dateEdit1, "BeginDate"), (this.dateEdit2, "EndDate"), (this.searchLookUpEdit1, "FlightCompanyId"),
                (this.searchLookUpEdit2, "FromId"), (this.searchLookUpEdit3, "ToId"), (this.yetkiKoduLookUpEdit, "Authority"), (this.memoEdit1, "Remark"),
                (this.lookUpEdit1, "MeetingPlaceId") })
                edit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.FlightSource, field, true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.code1TextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.FlightSource, "Code1", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.code2TextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.FlightSource, "Code2", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.code3TextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.FlightSource, "Code3", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.code1LookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.FlightSource, "Code1", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.code2LookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.FlightSource, "Code2", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.code3LookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.FlightSource, "Code3", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            // labelControl6
            this.labelControl6.Name = "labelControl6";
            // radioGroup2
            this.radioGroup2.Name = "radioGroup2";
            // radioGroup1: the flight's direction (RoundTrip 0 outbound, 1 return; Load names 0 "Geliş" where the program is not the outgoing one)
            this.radioGroup1.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Gidiş"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Dönüş") });
            this.radioGroup1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.FlightSource, "RoundTrip", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.radioGroup1.Name = "radioGroup1";
            // searchLookUpEdit3
            this.searchLookUpEdit3.Name = "searchLookUpEdit3";
            // labelControl4
            this.labelControl4.Name = "labelControl4";
            // searchLookUpEdit2
            this.searchLookUpEdit2.Name = "searchLookUpEdit2";
            // labelControl3
            this.labelControl3.Name = "labelControl3";
            // searchLookUpEdit1
            this.searchLookUpEdit1.Name = "searchLookUpEdit1";
            // labelControl2
            this.labelControl2.Name = "labelControl2";
            // textEdit1
            this.textEdit1.Name = "textEdit1";
            // labelControl1
            this.labelControl1.Name = "labelControl1";
            // labelControl8
            this.labelControl8.Name = "labelControl8";
            // code1TextEdit
            this.code1TextEdit.Name = "code1TextEdit";
            // labelControl9
            this.labelControl9.Name = "labelControl9";
            // code2TextEdit
            this.code2TextEdit.Name = "code2TextEdit";
            // labelControl10
            this.labelControl10.Name = "labelControl10";
            // code3TextEdit
            this.code3TextEdit.Name = "code3TextEdit";
            // code1LookUpEdit
            this.code1LookUpEdit.Name = "code1LookUpEdit";
            // code2LookUpEdit
            this.code2LookUpEdit.Name = "code2LookUpEdit";
            // yetkiKoduLookUpEdit
            this.yetkiKoduLookUpEdit.Name = "yetkiKoduLookUpEdit";
            // code3LookUpEdit
            this.code3LookUpEdit.Name = "code3LookUpEdit";
            // labelControl11
            this.labelControl11.Name = "labelControl11";
            // labelControl7
            this.labelControl7.Name = "labelControl7";
            // memoEdit1
            this.memoEdit1.Name = "memoEdit1";
            // labelControl12
            this.labelControl12.Name = "labelControl12";
            // gridControl2
            this.gridControl2.Name = "gridControl2";
            // textEdit2
            this.textEdit2.Name = "textEdit2";
            // popupContainerControl1
            this.popupContainerControl1.Name = "popupContainerControl1";
            // simpleButton1
            this.simpleButton1.Name = "simpleButton1";
            // AllcheckEdit8
            this.AllcheckEdit8.Name = "AllcheckEdit8";
            this.AllcheckEdit8.Text = "Tümü";
            // labelControl14
            this.labelControl14.Name = "labelControl14";
            // labelControl13
            this.labelControl13.Name = "labelControl13";
            // BitdateEdit2
            this.BitdateEdit2.Name = "BitdateEdit2";
            // BasdateEdit1
            this.BasdateEdit1.Name = "BasdateEdit1";
            // chSunday
            this.chSunday.Name = "chSunday";
            this.chSunday.Text = "7";
            // chSaturday
            this.chSaturday.Name = "chSaturday";
            this.chSaturday.Text = "6";
            // chFriday
            this.chFriday.Name = "chFriday";
            this.chFriday.Text = "5";
            // chThursday
            this.chThursday.Name = "chThursday";
            this.chThursday.Text = "4";
            // chWednesday
            this.chWednesday.Name = "chWednesday";
            this.chWednesday.Text = "3";
            // chTuesday
            this.chTuesday.Name = "chTuesday";
            this.chTuesday.Text = "2";
            // chMonday
            this.chMonday.Name = "chMonday";
            this.chMonday.Text = "1";
            // labelControl15
            this.labelControl15.Name = "labelControl15";
            // labelControl16
            this.labelControl16.Name = "labelControl16";
            // FdateEdit1
            this.FdateEdit1.Name = "FdateEdit1";
            // FdateEdit2
            this.FdateEdit2.Name = "FdateEdit2";
            // simpleButton2
            this.simpleButton2.Name = "simpleButton2";
            // dateEdit2
            this.dateEdit2.Name = "dateEdit2";
            // dateEdit1
            this.dateEdit1.Name = "dateEdit1";
            // labelControl18
            this.labelControl18.Name = "labelControl18";
            // labelControl17
            this.labelControl17.Name = "labelControl17";
            // lookUpEdit1
            this.lookUpEdit1.Name = "lookUpEdit1";
            // labelControl19
            this.labelControl19.Name = "labelControl19";
            // panelControl2
            this.panelControl2.Name = "panelControl2";
            // panelControl1
            this.panelControl1.Name = "panelControl1";
            // gridControl1
            this.gridControl1.Name = "gridControl1";
            // labelControl20
            this.labelControl20.Name = "labelControl20";
            // calcSeatnumber
            this.calcSeatnumber.Name = "calcSeatnumber";
            // labelControl21
            this.labelControl21.Name = "labelControl21";
            // searchLookUpEdit9
            this.searchLookUpEdit9.Name = "searchLookUpEdit9";
            // textEdit3
            this.textEdit3.Name = "textEdit3";
            // labelControl22
            this.labelControl22.Name = "labelControl22";
            // checkEdit1
            this.checkEdit1.Name = "checkEdit1";
            // checkEdit2
            this.checkEdit2.Name = "checkEdit2";
            // labelControl5
            this.labelControl5.Name = "labelControl5";
            // placing: the flight's code, company, airports, validity, meeting place, direction, authority, codes and
            // remark on top and its weekly schedule (the panel a charter flight hides) under them, on one panel under the
            // bar; the schedule wizard the bar's item opens lies over that panel's top left corner: its period, times and
            // seat number, the weekdays it adds (ticks captioned with the day numbers the wizard reads back as each tick's
            // day) and, for a charter flight, the seat classes of each day. radioGroup2, textEdit2, labelControl1 and the
            // supplier, text and check editors of the schedule panel are read or bound by no code: not shown.
            this.barButtonItem1.Caption = "Kaydet";
            this.barButtonItem2.Caption = "Kapat";
            this.barButtonItem3.Caption = "Uçuş Programı";
            this.barButtonItem4.Caption = "Satır Sil";
            this.barButtonItem5.Caption = "Uçuş Saatlerini Güncelle";
            this.barButtonItem6.Caption = "Kaydet ve Yeni";
            this.gridBand1.Caption = "Geçerlilik";
            this.gridBand2.Caption = "Gün";
            this.gridBand3.Caption = "Saatler";
            this.colBeginDate.Caption = "Başlangıç";
            this.colEndDate.Caption = "Bitiş";
            this.colEndDate.ColumnEdit = this.repositoryItemDateEdit1;
            this.colFlightDay.Caption = "Gün";
            this.colFlightDay.ColumnEdit = this.repositoryItemLookUpEdit1;
            this.repositoryItemLookUpEdit1.DataSource = this.weekDaysSource;
            this.repositoryItemLookUpEdit1.ValueMember = "RecId";
            this.repositoryItemLookUpEdit1.DisplayMember = "Remark";
            this.colArrTime.Caption = "Varış Saati";
            this.colArrTime.ColumnEdit = this.repositoryItemTimeEdit1;
            this.colDepTime.Caption = "Kalkış Saati";
            this.gridControl2.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.repositoryItemDateEdit1, this.repositoryItemLookUpEdit1, this.repositoryItemTimeEdit1 });
            this.gridColumn2.FieldName = "FlightClass";
            this.gridColumn2.Caption = "Sınıf";
            this.gridColumn3.FieldName = "SeatCapacity";
            this.gridColumn3.Caption = "Kapasite";
            this.gridColumn5.FieldName = "SeatFilledNumber";
            this.gridColumn5.Caption = "Dolu Koltuk";
            this.colMainClassId1.Caption = "Ana Sınıf";
            this.colSubClassId1.Caption = "Alt Sınıf";
            foreach (var (classes, source) in new[] { (this.repositoryItemLookUpEdit10, this.mainClassBindingSource), (this.repositoryItemLookUpEdit11, this.SubClassSource) })
            {
                classes.DataSource = source;
                classes.ValueMember = "RecId";
                classes.DisplayMember = "Name";
            }
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 620);
            this.KeyPreview = true;
            this.Name = "FlightEdit";
            this.Text = "Uçuş";
            this.Controls.Add(this.panelControl2);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            foreach (var (label, text, x, y) in new (DevExpress.XtraEditors.LabelControl, string, int, int)[] {
                (this.labelControl2, "Uçuş Kodu", 10, 13), (this.labelControl3, "Uçuş Firması", 300, 13), (this.labelControl11, "Yetki", 610, 13),
                (this.labelControl4, "Nereden", 10, 39), (this.labelControl6, "Nereye", 300, 39), (this.labelControl8, "Kod 1:", 610, 39),
                (this.labelControl17, "Başlangıç Tarihi", 10, 65), (this.labelControl18, "Bitiş Tarihi", 300, 65), (this.labelControl9, "Kod 2:", 610, 65),
                (this.labelControl19, "Karşılama Yeri", 10, 91), (this.labelControl5, "Gidiş/Dönüş:", 300, 91), (this.labelControl10, "Kod 3:", 610, 91),
                (this.labelControl7, "Açıklama", 10, 121) })
            {
                this.panelControl2.Controls.Add(label);
                label.Text = text;
                label.Location = new System.Drawing.Point(x, y);
            }
            // a code shows its text box or, when it has preset values, its lookup on the same spot (the code hides the other)
            foreach (var (edit, x, y, width) in new (DevExpress.XtraEditors.BaseEdit, int, int, int)[] {
                (this.textEdit1, 110, 10, 170), (this.searchLookUpEdit1, 400, 10, 190), (this.yetkiKoduLookUpEdit, 680, 10, 200),
                (this.searchLookUpEdit2, 110, 36, 170), (this.searchLookUpEdit3, 400, 36, 190), (this.code1TextEdit, 680, 36, 200), (this.code1LookUpEdit, 680, 36, 200),
                (this.dateEdit1, 110, 62, 170), (this.dateEdit2, 400, 62, 190), (this.code2TextEdit, 680, 62, 200), (this.code2LookUpEdit, 680, 62, 200),
                (this.lookUpEdit1, 110, 88, 170), (this.code3TextEdit, 680, 88, 200), (this.code3LookUpEdit, 680, 88, 200) })
            {
                this.panelControl2.Controls.Add(edit);
                edit.Location = new System.Drawing.Point(x, y);
                edit.Size = new System.Drawing.Size(width, 20);
            }
            this.panelControl2.Controls.Add(this.radioGroup1);
            this.radioGroup1.Location = new System.Drawing.Point(400, 86);
            this.radioGroup1.Size = new System.Drawing.Size(190, 24);
            this.panelControl2.Controls.Add(this.memoEdit1);
            this.memoEdit1.Location = new System.Drawing.Point(110, 118);
            this.memoEdit1.Size = new System.Drawing.Size(770, 50);
            CardLayout.HideIn(this.panelControl2, this.radioGroup2, this.textEdit2, this.labelControl1);
            // the weekly schedule
            this.panelControl2.Controls.Add(this.panelControl1);
            this.panelControl1.Location = new System.Drawing.Point(10, 178);
            this.panelControl1.Size = new System.Drawing.Size(870, 400);
            this.panelControl1.Controls.Add(this.gridControl2);
            this.gridControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            CardLayout.HideIn(this.panelControl1, this.labelControl21, this.searchLookUpEdit9, this.textEdit3, this.labelControl22, this.checkEdit1, this.checkEdit2);
            // the schedule wizard
            this.panelControl2.Controls.Add(this.popupContainerControl1);
            this.popupContainerControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.popupContainerControl1.Size = new System.Drawing.Size(560, 320);
            this.popupContainerControl1.Visible = false;
            foreach (var (label, text, x, y) in new (DevExpress.XtraEditors.LabelControl, string, int, int)[] {
                (this.labelControl13, "Başlangıç", 10, 13), (this.labelControl14, "Bitiş", 200, 13), (this.labelControl20, "Koltuk Sayısı", 390, 13),
                (this.labelControl16, "Kalkış Saati", 10, 43), (this.labelControl15, "Varış Saati", 200, 43),
                (this.labelControl12, "Günler (1 Pazartesi ... 7 Pazar)", 10, 73) })
            {
                this.popupContainerControl1.Controls.Add(label);
                label.Text = text;
                label.Location = new System.Drawing.Point(x, y);
            }
            foreach (var (edit, x, y, width) in new (DevExpress.XtraEditors.BaseEdit, int, int, int)[] {
                (this.BasdateEdit1, 80, 10, 110), (this.BitdateEdit2, 275, 10, 100), (this.calcSeatnumber, 480, 10, 70),
                (this.FdateEdit1, 80, 40, 110), (this.FdateEdit2, 275, 40, 100) })
            {
                this.popupContainerControl1.Controls.Add(edit);
                edit.Location = new System.Drawing.Point(x, y);
                edit.Size = new System.Drawing.Size(width, 20);
            }
            this.FdateEdit1.Properties.Mask.EditMask = "HH:mm";
            this.FdateEdit2.Properties.Mask.EditMask = "HH:mm";
            this.popupContainerControl1.Controls.Add(this.AllcheckEdit8);
            this.AllcheckEdit8.Location = new System.Drawing.Point(10, 95);
            this.AllcheckEdit8.Size = new System.Drawing.Size(60, 20);
            var days = new[] { this.chMonday, this.chTuesday, this.chWednesday, this.chThursday, this.chFriday, this.chSaturday, this.chSunday };
            for (int day = 0; day < days.Length; day++)
            {
                this.popupContainerControl1.Controls.Add(days[day]);
                days[day].Location = new System.Drawing.Point(80 + day * 45, 95);
                days[day].Size = new System.Drawing.Size(40, 20);
            }
            this.popupContainerControl1.Controls.Add(this.simpleButton1);
            this.simpleButton1.Text = "Programa Ekle";
            this.simpleButton1.Location = new System.Drawing.Point(10, 125);
            this.simpleButton1.Size = new System.Drawing.Size(110, 24);
            this.popupContainerControl1.Controls.Add(this.simpleButton2);
            this.simpleButton2.Text = "Kapat";
            this.simpleButton2.Location = new System.Drawing.Point(130, 125);
            this.simpleButton2.Size = new System.Drawing.Size(80, 24);
            this.popupContainerControl1.Controls.Add(this.gridControl1);
            this.gridControl1.Location = new System.Drawing.Point(10, 160);
            this.gridControl1.Size = new System.Drawing.Size(540, 150);
            this.Controls.Add(this.barDockControlTop);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick);
            this.bandedGridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.bandedGridView1_CellValueChanged);
            this.bandedGridView1.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.bandedGridView1_InitNewRow);
            this.barButtonItem3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem3_ItemClick);
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            this.AllcheckEdit8.CheckedChanged += new System.EventHandler(this.AllcheckEdit8_CheckedChanged);
            this.barButtonItem4.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem4_ItemClick);
            this.barButtonItem5.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem5_ItemClick);
            this.Load += new System.EventHandler(this.FlightEdit_Load);
            this.gridView5.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.gridView5_InitNewRow);
            this.barButtonItem6.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem6_ItemClick);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FlightEdit_KeyDown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FlightEdit_FormClosing);
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit9View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.supplierBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainClassBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SubClassSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flightCapacitiesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MeetingPlacebindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.weekDaysSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FlightDetailSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.companySource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.subRegionsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SubRegionSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.authorityBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeDefaultsBindingSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeCaptionBindingSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeDefaultsBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeCaptionBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeDefaultsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeCaptionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FlightSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
