using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BelteTix.Properties;

namespace BelteTix
{
public partial class TourManagement : XtraForm
{
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(TourManagement));
        EditorButtonImageOptions editorButtonImageOptions5 = new EditorButtonImageOptions();
        SerializableAppearanceObject serializableAppearanceObject1 = new SerializableAppearanceObject();
        SerializableAppearanceObject serializableAppearanceObject2 = new SerializableAppearanceObject();
        SerializableAppearanceObject serializableAppearanceObject3 = new SerializableAppearanceObject();
        SerializableAppearanceObject serializableAppearanceObject4 = new SerializableAppearanceObject();
        EditorButtonImageOptions editorButtonImageOptions10 = new EditorButtonImageOptions();
        SerializableAppearanceObject serializableAppearanceObject41 = new SerializableAppearanceObject();
        SerializableAppearanceObject serializableAppearanceObject42 = new SerializableAppearanceObject();
        SerializableAppearanceObject serializableAppearanceObject43 = new SerializableAppearanceObject();
        SerializableAppearanceObject serializableAppearanceObject44 = new SerializableAppearanceObject();
        EditorButtonImageOptions editorButtonImageOptions11 = new EditorButtonImageOptions();
        SerializableAppearanceObject serializableAppearanceObject57 = new SerializableAppearanceObject();
        SerializableAppearanceObject serializableAppearanceObject58 = new SerializableAppearanceObject();
        SerializableAppearanceObject serializableAppearanceObject59 = new SerializableAppearanceObject();
        SerializableAppearanceObject serializableAppearanceObject60 = new SerializableAppearanceObject();
        EditorButtonImageOptions editorButtonImageOptions12 = new EditorButtonImageOptions();
        SerializableAppearanceObject serializableAppearanceObject61 = new SerializableAppearanceObject();
        SerializableAppearanceObject serializableAppearanceObject62 = new SerializableAppearanceObject();
        SerializableAppearanceObject serializableAppearanceObject63 = new SerializableAppearanceObject();
        SerializableAppearanceObject serializableAppearanceObject64 = new SerializableAppearanceObject();
        EditorButtonImageOptions editorButtonImageOptions13 = new EditorButtonImageOptions();
        SerializableAppearanceObject serializableAppearanceObject65 = new SerializableAppearanceObject();
        SerializableAppearanceObject serializableAppearanceObject66 = new SerializableAppearanceObject();
        SerializableAppearanceObject serializableAppearanceObject67 = new SerializableAppearanceObject();
        SerializableAppearanceObject serializableAppearanceObject68 = new SerializableAppearanceObject();
        EditorButtonImageOptions editorButtonImageOptions7 = new EditorButtonImageOptions();
        SerializableAppearanceObject serializableAppearanceObject21 = new SerializableAppearanceObject();
        SerializableAppearanceObject serializableAppearanceObject22 = new SerializableAppearanceObject();
        SerializableAppearanceObject serializableAppearanceObject23 = new SerializableAppearanceObject();
        SerializableAppearanceObject serializableAppearanceObject24 = new SerializableAppearanceObject();
        EditorButtonImageOptions editorButtonImageOptions1 = new EditorButtonImageOptions();
        SerializableAppearanceObject serializableAppearanceObject5 = new SerializableAppearanceObject();
        SerializableAppearanceObject serializableAppearanceObject6 = new SerializableAppearanceObject();
        SerializableAppearanceObject serializableAppearanceObject7 = new SerializableAppearanceObject();
        SerializableAppearanceObject serializableAppearanceObject8 = new SerializableAppearanceObject();
        EditorButtonImageOptions editorButtonImageOptions3 = new EditorButtonImageOptions();
        SerializableAppearanceObject serializableAppearanceObject9 = new SerializableAppearanceObject();
        SerializableAppearanceObject serializableAppearanceObject10 = new SerializableAppearanceObject();
        SerializableAppearanceObject serializableAppearanceObject11 = new SerializableAppearanceObject();
        SerializableAppearanceObject serializableAppearanceObject12 = new SerializableAppearanceObject();
        EditorButtonImageOptions editorButtonImageOptions4 = new EditorButtonImageOptions();
        SerializableAppearanceObject serializableAppearanceObject13 = new SerializableAppearanceObject();
        SerializableAppearanceObject serializableAppearanceObject14 = new SerializableAppearanceObject();
        SerializableAppearanceObject serializableAppearanceObject15 = new SerializableAppearanceObject();
        SerializableAppearanceObject serializableAppearanceObject16 = new SerializableAppearanceObject();
        EditorButtonImageOptions editorButtonImageOptions2 = new EditorButtonImageOptions();
        SerializableAppearanceObject serializableAppearanceObject17 = new SerializableAppearanceObject();
        SerializableAppearanceObject serializableAppearanceObject18 = new SerializableAppearanceObject();
        SerializableAppearanceObject serializableAppearanceObject19 = new SerializableAppearanceObject();
        SerializableAppearanceObject serializableAppearanceObject20 = new SerializableAppearanceObject();
        EditorButtonImageOptions editorButtonImageOptions9 = new EditorButtonImageOptions();
        SerializableAppearanceObject serializableAppearanceObject33 = new SerializableAppearanceObject();
        SerializableAppearanceObject serializableAppearanceObject34 = new SerializableAppearanceObject();
        SerializableAppearanceObject serializableAppearanceObject35 = new SerializableAppearanceObject();
        SerializableAppearanceObject serializableAppearanceObject36 = new SerializableAppearanceObject();
        EditorButtonImageOptions editorButtonImageOptions6 = new EditorButtonImageOptions();
        SerializableAppearanceObject serializableAppearanceObject25 = new SerializableAppearanceObject();
        SerializableAppearanceObject serializableAppearanceObject26 = new SerializableAppearanceObject();
        SerializableAppearanceObject serializableAppearanceObject27 = new SerializableAppearanceObject();
        SerializableAppearanceObject serializableAppearanceObject28 = new SerializableAppearanceObject();
        EditorButtonImageOptions editorButtonImageOptions8 = new EditorButtonImageOptions();
        SerializableAppearanceObject serializableAppearanceObject29 = new SerializableAppearanceObject();
        SerializableAppearanceObject serializableAppearanceObject30 = new SerializableAppearanceObject();
        SerializableAppearanceObject serializableAppearanceObject31 = new SerializableAppearanceObject();
        SerializableAppearanceObject serializableAppearanceObject32 = new SerializableAppearanceObject();
        searchLookUpEdit4 = new SearchLookUpEdit();
        formGroupBindingSource = new BindingSource(components);
        gridView14 = new GridView();
        gridColumn9 = new GridColumn();
        gridColumn11 = new GridColumn();
        simpleButton6 = new SimpleButton();
        searchLookUpEdit1 = new SearchLookUpEdit();
        gridView11 = new GridView();
        colGroupCode = new GridColumn();
        colGroupName = new GridColumn();
        labelControl8 = new LabelControl();
        simpleButton5 = new SimpleButton();
        subRegionLookUpEdit = new SearchLookUpEdit();
        subRegionBindingSource = new BindingSource(components);
        gridView9 = new GridView();
        colCode = new GridColumn();
        gridColumn4 = new GridColumn();
        tourLookUpEdit = new SearchLookUpEdit();
        tourBindingSource = new BindingSource(components);
        searchLookUpEdit1View = new GridView();
        gridColumn5 = new GridColumn();
        gridColumn6 = new GridColumn();
        labelControl3 = new LabelControl();
        simpleButton4 = new SimpleButton();
        labelControl2 = new LabelControl();
        dateEdit2 = new DateEdit();
        labelControl1 = new LabelControl();
        dateEdit1 = new DateEdit();
        gridControl4 = new GridControl();
        TourDate2BindingSource = new BindingSource(components);
        gridView6 = new GridView();
        colTourId = new GridColumn();
        repositoryItemLookUpEdit12 = new RepositoryItemLookUpEdit();
        colSubRegionId1 = new GridColumn();
        repositoryItemLookUpEdit11 = new RepositoryItemLookUpEdit();
        colAdult = new GridColumn();
        colChild = new GridColumn();
        colBaby = new GridColumn();
        gridColumn1 = new GridColumn();
        colCancelAdult = new GridColumn();
        colCancelBaby = new GridColumn();
        colCancelChild = new GridColumn();
        gridColumn2 = new GridColumn();
        gridColumn3 = new GridColumn();
        colTourDate11 = new GridColumn();
        repositoryItemDateEdit1 = new RepositoryItemDateEdit();
        repositoryItemLookUpEdit7 = new RepositoryItemLookUpEdit();
        repositoryItemLookUpEdit8 = new RepositoryItemLookUpEdit();
        repositoryItemLookUpEdit9 = new RepositoryItemLookUpEdit();
        repositoryItemLookUpEdit10 = new RepositoryItemLookUpEdit();
        repositoryItemSpinEdit2 = new RepositoryItemSpinEdit();
        repositoryItemTimeEdit2 = new RepositoryItemTimeEdit();
        gridControl5 = new GridControl();
        gridView5 = new GridView();
        colAuthority = new GridColumn();
        repositoryItemLookUpEdit3 = new RepositoryItemLookUpEdit();
        colTourCode = new GridColumn();
        colTourName = new GridColumn();
        colTourType = new GridColumn();
        repositoryItemLookUpEdit4 = new RepositoryItemLookUpEdit();
        colTourType1 = new GridColumn();
        repositoryItemLookUpEdit5 = new RepositoryItemLookUpEdit();
        colRemark = new GridColumn();
        colRecId1 = new GridColumn();
        colCode1 = new GridColumn();
        colCode2 = new GridColumn();
        colCode3 = new GridColumn();
        colRecordDate = new GridColumn();
        colRecordUser = new GridColumn();
        colUpdateDate = new GridColumn();
        colUpdateUser = new GridColumn();
        colCurrency3 = new GridColumn();
        repositoryItemLookUpEdit6 = new RepositoryItemLookUpEdit();
        colShoppingAge = new GridColumn();
        colSaleDay = new GridColumn();
        repositoryItemSpinEdit1 = new RepositoryItemSpinEdit();
        colSaleTime = new GridColumn();
        repositoryItemTimeEdit1 = new RepositoryItemTimeEdit();
        colPersonBasedCalc = new GridColumn();
        repositoryItemCheckEdit2 = new RepositoryItemCheckEdit();
        gridControl1 = new GridControl();
        tourDatesBindingSource = new BindingSource(components);
        gridView3 = new BandedGridView();
        gridBand2 = new GridBand();
        colRecId = new BandedGridColumn();
        colSubRegionId = new BandedGridColumn();
        repositoryItemLookUpEdit1 = new RepositoryItemLookUpEdit();
        colTourDate1 = new BandedGridColumn();
        repositoryItemDateEdit2 = new RepositoryItemDateEdit();
        repositoryItemButtonEdit2 = new RepositoryItemButtonEdit();
        simpleButton8 = new SimpleButton();
        simpleButton3 = new SimpleButton();
        simpleButton2 = new SimpleButton();
        simpleButton1 = new SimpleButton();
        gridControl3 = new GridControl();
        tourRegionLockBindingSource = new BindingSource(components);
        gridView1 = new GridView();
        colLock = new GridColumn();
        repositoryItemCheckEdit1 = new RepositoryItemCheckEdit();
        colRecI = new GridColumn();
        colTransRegionId = new GridColumn();
        repositoryItemGridLookUpEdit2 = new RepositoryItemGridLookUpEdit();
        regionBindingSource = new BindingSource(components);
        gridView2 = new GridView();
        colRegionCode = new GridColumn();
        repositoryItemGridLookUpEdit1 = new RepositoryItemGridLookUpEdit();
        gridView4 = new GridView();
        gridControl2 = new GridControl();
        bindingSource1 = new BindingSource(components);
        bandedGridView1 = new BandedGridView();
        gridBand1 = new GridBand();
        bandedGridColumn1 = new BandedGridColumn();
        bandedGridColumn3 = new BandedGridColumn();
        colLimit = new BandedGridColumn();
        colLimit2 = new BandedGridColumn();
        repositoryItemLookUpEdit2 = new RepositoryItemLookUpEdit();
        repositoryItemButtonEdit1 = new RepositoryItemButtonEdit();
        repositoryItemLookUpEdit16 = new RepositoryItemLookUpEdit();
        gridControl6 = new GridControl();
        tourDatePacketLimitBindingSource = new BindingSource(components);
        bandedGridView2 = new BandedGridView();
        gridBand3 = new GridBand();
        colPacketLimitRecId = new BandedGridColumn();
        colTourDatePacket = new BandedGridColumn();
        repositoryItemDateEdit3 = new RepositoryItemDateEdit();
        colTourPacketId = new BandedGridColumn();
        repPacketgl = new RepositoryItemGridLookUpEdit();
        tourPacketBindingSource = new BindingSource(components);
        gridView7 = new GridView();
        colSupplier = new GridColumn();
        repSupplier = new RepositoryItemLookUpEdit();
        supplierBindingSource = new BindingSource(components);
        colPacket = new GridColumn();
        colLimitPacket = new BandedGridColumn();
        repositoryItemLookUpEdit13 = new RepositoryItemLookUpEdit();
        repositoryItemButtonEdit3 = new RepositoryItemButtonEdit();
        repositoryItemLookUpEdit14 = new RepositoryItemLookUpEdit();
        tourDateBindingSource = new BindingSource(components);
        repPacket = new RepositoryItemLookUpEdit();
        repPacketAll = new RepositoryItemLookUpEdit();
        tourPacketBindingSource1 = new BindingSource(components);
        repPacketAllgl = new RepositoryItemGridLookUpEdit();
        repositoryItemGridLookUpEdit3View = new GridView();
        colPacket1 = new GridColumn();
        colSupplierId = new GridColumn();
        repositoryItemLookUpEdit15 = new RepositoryItemLookUpEdit();
        repositoryItemGridLookUpEdit3 = new RepositoryItemGridLookUpEdit();
        gridView8 = new GridView();
        simpleButton7 = new SimpleButton();
        layoutControl1 = new LayoutControl();
        panelControl12 = new PanelControl();
        panelControl13 = new PanelControl();
        panelControl7 = new PanelControl();
        panelControl1 = new PanelControl();
        labelControl5 = new LabelControl();
        lmt2 = new TextEdit();
        barManager1 = new BarManager(components);
        bar1 = new Bar();
        barButtonItem2 = new BarButtonItem();
        barDockControlTop = new BarDockControl();
        barDockControlBottom = new BarDockControl();
        barDockControlLeft = new BarDockControl();
        barDockControlRight = new BarDockControl();
        barButtonItem1 = new BarButtonItem();
        simpleButton9 = new SimpleButton();
        simpleButton10 = new SimpleButton();
        labelControl4 = new LabelControl();
        lmt1 = new TextEdit();
        panelControl9 = new PanelControl();
        simpleButton11 = new SimpleButton();
        panelControl6 = new PanelControl();
        panelControl5 = new PanelControl();
        panelControl11 = new PanelControl();
        checkEdit10 = new CheckEdit();
        panelControl4 = new PanelControl();
        panelControl8 = new PanelControl();
        simpleButton12 = new SimpleButton();
        panelControl3 = new PanelControl();
        panelControl10 = new PanelControl();
        layoutControlGroup1 = new LayoutControlGroup();
        layoutControlItem5 = new LayoutControlItem();
        layoutControlItem3 = new LayoutControlItem();
        layoutControlItem2 = new LayoutControlItem();
        layoutControlItem4 = new LayoutControlItem();
        layoutControlItem6 = new LayoutControlItem();
        layoutControlItem1 = new LayoutControlItem();
        splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
        splitterItem2 = new DevExpress.XtraLayout.SplitterItem();
        splitterItem3 = new DevExpress.XtraLayout.SplitterItem();
        splitterItem4 = new DevExpress.XtraLayout.SplitterItem();
        splitterItem5 = new DevExpress.XtraLayout.SplitterItem();
        popupMenu1 = new PopupMenu(components);
        ((ISupportInitialize)searchLookUpEdit4.Properties).BeginInit();
        ((ISupportInitialize)formGroupBindingSource).BeginInit();
        ((ISupportInitialize)gridView14).BeginInit();
        ((ISupportInitialize)searchLookUpEdit1.Properties).BeginInit();
        ((ISupportInitialize)gridView11).BeginInit();
        ((ISupportInitialize)subRegionLookUpEdit.Properties).BeginInit();
        ((ISupportInitialize)subRegionBindingSource).BeginInit();
        ((ISupportInitialize)gridView9).BeginInit();
        ((ISupportInitialize)tourLookUpEdit.Properties).BeginInit();
        ((ISupportInitialize)tourBindingSource).BeginInit();
        ((ISupportInitialize)searchLookUpEdit1View).BeginInit();
        ((ISupportInitialize)dateEdit2.Properties.CalendarTimeProperties).BeginInit();
        ((ISupportInitialize)dateEdit2.Properties).BeginInit();
        ((ISupportInitialize)dateEdit1.Properties.CalendarTimeProperties).BeginInit();
        ((ISupportInitialize)dateEdit1.Properties).BeginInit();
        ((ISupportInitialize)gridControl4).BeginInit();
        ((ISupportInitialize)TourDate2BindingSource).BeginInit();
        ((ISupportInitialize)gridView6).BeginInit();
        ((ISupportInitialize)repositoryItemLookUpEdit12).BeginInit();
        ((ISupportInitialize)repositoryItemLookUpEdit11).BeginInit();
        ((ISupportInitialize)repositoryItemDateEdit1.CalendarTimeProperties).BeginInit();
        ((ISupportInitialize)repositoryItemDateEdit1).BeginInit();
        ((ISupportInitialize)repositoryItemLookUpEdit7).BeginInit();
        ((ISupportInitialize)repositoryItemLookUpEdit8).BeginInit();
        ((ISupportInitialize)repositoryItemLookUpEdit9).BeginInit();
        ((ISupportInitialize)repositoryItemLookUpEdit10).BeginInit();
        ((ISupportInitialize)repositoryItemSpinEdit2).BeginInit();
        ((ISupportInitialize)repositoryItemTimeEdit2).BeginInit();
        ((ISupportInitialize)gridControl5).BeginInit();
        ((ISupportInitialize)gridView5).BeginInit();
        ((ISupportInitialize)repositoryItemLookUpEdit3).BeginInit();
        ((ISupportInitialize)repositoryItemLookUpEdit4).BeginInit();
        ((ISupportInitialize)repositoryItemLookUpEdit5).BeginInit();
        ((ISupportInitialize)repositoryItemLookUpEdit6).BeginInit();
        ((ISupportInitialize)repositoryItemSpinEdit1).BeginInit();
        ((ISupportInitialize)repositoryItemTimeEdit1).BeginInit();
        ((ISupportInitialize)repositoryItemCheckEdit2).BeginInit();
        ((ISupportInitialize)gridControl1).BeginInit();
        ((ISupportInitialize)tourDatesBindingSource).BeginInit();
        ((ISupportInitialize)gridView3).BeginInit();
        ((ISupportInitialize)repositoryItemLookUpEdit1).BeginInit();
        ((ISupportInitialize)repositoryItemDateEdit2.CalendarTimeProperties).BeginInit();
        ((ISupportInitialize)repositoryItemDateEdit2).BeginInit();
        ((ISupportInitialize)repositoryItemButtonEdit2).BeginInit();
        ((ISupportInitialize)gridControl3).BeginInit();
        ((ISupportInitialize)tourRegionLockBindingSource).BeginInit();
        ((ISupportInitialize)gridView1).BeginInit();
        ((ISupportInitialize)repositoryItemCheckEdit1).BeginInit();
        ((ISupportInitialize)repositoryItemGridLookUpEdit2).BeginInit();
        ((ISupportInitialize)regionBindingSource).BeginInit();
        ((ISupportInitialize)gridView2).BeginInit();
        ((ISupportInitialize)repositoryItemGridLookUpEdit1).BeginInit();
        ((ISupportInitialize)gridView4).BeginInit();
        ((ISupportInitialize)gridControl2).BeginInit();
        ((ISupportInitialize)bindingSource1).BeginInit();
        ((ISupportInitialize)bandedGridView1).BeginInit();
        ((ISupportInitialize)repositoryItemLookUpEdit2).BeginInit();
        ((ISupportInitialize)repositoryItemButtonEdit1).BeginInit();
        ((ISupportInitialize)repositoryItemLookUpEdit16).BeginInit();
        ((ISupportInitialize)gridControl6).BeginInit();
        ((ISupportInitialize)tourDatePacketLimitBindingSource).BeginInit();
        ((ISupportInitialize)bandedGridView2).BeginInit();
        ((ISupportInitialize)repositoryItemDateEdit3.CalendarTimeProperties).BeginInit();
        ((ISupportInitialize)repositoryItemDateEdit3).BeginInit();
        ((ISupportInitialize)repPacketgl).BeginInit();
        ((ISupportInitialize)tourPacketBindingSource).BeginInit();
        ((ISupportInitialize)gridView7).BeginInit();
        ((ISupportInitialize)repSupplier).BeginInit();
        ((ISupportInitialize)supplierBindingSource).BeginInit();
        ((ISupportInitialize)repositoryItemLookUpEdit13).BeginInit();
        ((ISupportInitialize)repositoryItemButtonEdit3).BeginInit();
        ((ISupportInitialize)repositoryItemLookUpEdit14).BeginInit();
        ((ISupportInitialize)tourDateBindingSource).BeginInit();
        ((ISupportInitialize)repPacket).BeginInit();
        ((ISupportInitialize)repPacketAll).BeginInit();
        ((ISupportInitialize)tourPacketBindingSource1).BeginInit();
        ((ISupportInitialize)repPacketAllgl).BeginInit();
        ((ISupportInitialize)repositoryItemGridLookUpEdit3View).BeginInit();
        ((ISupportInitialize)repositoryItemLookUpEdit15).BeginInit();
        ((ISupportInitialize)repositoryItemGridLookUpEdit3).BeginInit();
        ((ISupportInitialize)gridView8).BeginInit();
        ((ISupportInitialize)layoutControl1).BeginInit();
        layoutControl1.SuspendLayout();
        ((ISupportInitialize)panelControl12).BeginInit();
        panelControl12.SuspendLayout();
        ((ISupportInitialize)panelControl13).BeginInit();
        ((ISupportInitialize)panelControl7).BeginInit();
        panelControl7.SuspendLayout();
        ((ISupportInitialize)panelControl1).BeginInit();
        panelControl1.SuspendLayout();
        ((ISupportInitialize)lmt2.Properties).BeginInit();
        ((ISupportInitialize)barManager1).BeginInit();
        ((ISupportInitialize)lmt1.Properties).BeginInit();
        ((ISupportInitialize)panelControl9).BeginInit();
        panelControl9.SuspendLayout();
        ((ISupportInitialize)panelControl6).BeginInit();
        panelControl6.SuspendLayout();
        ((ISupportInitialize)panelControl5).BeginInit();
        panelControl5.SuspendLayout();
        ((ISupportInitialize)panelControl11).BeginInit();
        panelControl11.SuspendLayout();
        ((ISupportInitialize)checkEdit10.Properties).BeginInit();
        ((ISupportInitialize)panelControl4).BeginInit();
        panelControl4.SuspendLayout();
        ((ISupportInitialize)panelControl8).BeginInit();
        panelControl8.SuspendLayout();
        ((ISupportInitialize)panelControl3).BeginInit();
        panelControl3.SuspendLayout();
        ((ISupportInitialize)panelControl10).BeginInit();
        panelControl10.SuspendLayout();
        ((ISupportInitialize)layoutControlGroup1).BeginInit();
        ((ISupportInitialize)layoutControlItem5).BeginInit();
        ((ISupportInitialize)layoutControlItem3).BeginInit();
        ((ISupportInitialize)layoutControlItem2).BeginInit();
        ((ISupportInitialize)layoutControlItem4).BeginInit();
        ((ISupportInitialize)layoutControlItem6).BeginInit();
        ((ISupportInitialize)layoutControlItem1).BeginInit();
        ((ISupportInitialize)splitterItem1).BeginInit();
        ((ISupportInitialize)splitterItem2).BeginInit();
        ((ISupportInitialize)splitterItem3).BeginInit();
        ((ISupportInitialize)splitterItem4).BeginInit();
        ((ISupportInitialize)splitterItem5).BeginInit();
        ((ISupportInitialize)popupMenu1).BeginInit();
        SuspendLayout();
        // 
        // searchLookUpEdit4
        // 
        searchLookUpEdit4.Location = new System.Drawing.Point(245, 45);
        searchLookUpEdit4.Margin = new Padding(4);
        searchLookUpEdit4.Name = "searchLookUpEdit4";
        searchLookUpEdit4.Properties.AutoHeight = false;
        searchLookUpEdit4.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo), new EditorButton(ButtonPredefines.Glyph) });
        searchLookUpEdit4.Properties.DataSource = formGroupBindingSource;
        searchLookUpEdit4.Properties.DisplayMember = "GroupCode";
        searchLookUpEdit4.Properties.NullText = "";
        searchLookUpEdit4.Properties.PopupView = gridView14;
        searchLookUpEdit4.Properties.ValueMember = "RecId";
        searchLookUpEdit4.Size = new System.Drawing.Size(101, 19);
        searchLookUpEdit4.TabIndex = 35;
        searchLookUpEdit4.Visible = false;
        searchLookUpEdit4.ButtonClick += searchLookUpEdit1_ButtonClick;
        // 
        // formGroupBindingSource
        // 
        formGroupBindingSource.DataSource = typeof(BelteTix.Data.FormGroup);
        // 
        // gridView14
        // 
        gridView14.Columns.AddRange(new GridColumn[] { gridColumn9, gridColumn11 });
        gridView14.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
        gridView14.Name = "gridView14";
        gridView14.OptionsSelection.EnableAppearanceFocusedCell = false;
        gridView14.OptionsView.ShowGroupPanel = false;
        // 
        // gridColumn9
        // 
        gridColumn9.Caption = "Kodu";
        gridColumn9.FieldName = "GroupCode";
        gridColumn9.Name = "gridColumn9";
        gridColumn9.Visible = true;
        gridColumn9.VisibleIndex = 0;
        // 
        // gridColumn11
        // 
        gridColumn11.Caption = "Adı";
        gridColumn11.FieldName = "GroupName";
        gridColumn11.Name = "gridColumn11";
        gridColumn11.Visible = true;
        gridColumn11.VisibleIndex = 1;
        // 
        // simpleButton6
        // 
        simpleButton6.ImageOptions.Image = Resources.report;
        simpleButton6.Location = new System.Drawing.Point(354, 44);
        simpleButton6.Margin = new Padding(4);
        simpleButton6.Name = "simpleButton6";
        simpleButton6.Size = new System.Drawing.Size(29, 23);
        simpleButton6.TabIndex = 34;
        simpleButton6.Click += simpleButton6_Click;
        // 
        // searchLookUpEdit1
        // 
        searchLookUpEdit1.Location = new System.Drawing.Point(245, 11);
        searchLookUpEdit1.Margin = new Padding(4);
        searchLookUpEdit1.Name = "searchLookUpEdit1";
        searchLookUpEdit1.Properties.AutoHeight = false;
        editorButtonImageOptions5.Image = (System.Drawing.Image)resources.GetObject("editorButtonImageOptions1.Image");
        searchLookUpEdit1.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo), new EditorButton(ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions5, new DevExpress.Utils.KeyShortcut(Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default) });
        searchLookUpEdit1.Properties.DataSource = formGroupBindingSource;
        searchLookUpEdit1.Properties.DisplayMember = "GroupCode";
        searchLookUpEdit1.Properties.NullText = "";
        searchLookUpEdit1.Properties.PopupFormSize = new System.Drawing.Size(200, 0);
        searchLookUpEdit1.Properties.PopupView = gridView11;
        searchLookUpEdit1.Properties.ValueMember = "RecId";
        searchLookUpEdit1.Size = new System.Drawing.Size(101, 19);
        searchLookUpEdit1.TabIndex = 31;
        searchLookUpEdit1.Visible = false;
        searchLookUpEdit1.ButtonClick += searchLookUpEdit1_ButtonClick;
        // 
        // gridView11
        // 
        gridView11.Columns.AddRange(new GridColumn[] { colGroupCode, colGroupName });
        gridView11.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
        gridView11.Name = "gridView11";
        gridView11.OptionsSelection.EnableAppearanceFocusedCell = false;
        gridView11.OptionsView.ShowGroupPanel = false;
        // 
        // colGroupCode
        // 
        colGroupCode.Caption = "Kodu";
        colGroupCode.FieldName = "GroupCode";
        colGroupCode.Name = "colGroupCode";
        colGroupCode.Visible = true;
        colGroupCode.VisibleIndex = 0;
        // 
        // colGroupName
        // 
        colGroupName.Caption = "Adı";
        colGroupName.FieldName = "GroupName";
        colGroupName.Name = "colGroupName";
        colGroupName.Visible = true;
        colGroupName.VisibleIndex = 1;
        // 
        // labelControl8
        // 
        labelControl8.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
        labelControl8.Appearance.Options.UseFont = true;
        labelControl8.Location = new System.Drawing.Point(202, 48);
        labelControl8.Margin = new Padding(4);
        labelControl8.Name = "labelControl8";
        labelControl8.Size = new System.Drawing.Size(30, 13);
        labelControl8.TabIndex = 33;
        labelControl8.Text = "Bölge:";
        // 
        // simpleButton5
        // 
        simpleButton5.ImageOptions.Image = Resources.report;
        simpleButton5.Location = new System.Drawing.Point(354, 10);
        simpleButton5.Margin = new Padding(4);
        simpleButton5.Name = "simpleButton5";
        simpleButton5.Size = new System.Drawing.Size(29, 23);
        simpleButton5.TabIndex = 30;
        simpleButton5.Click += simpleButton5_Click;
        // 
        // subRegionLookUpEdit
        // 
        subRegionLookUpEdit.Location = new System.Drawing.Point(245, 45);
        subRegionLookUpEdit.Margin = new Padding(4);
        subRegionLookUpEdit.Name = "subRegionLookUpEdit";
        subRegionLookUpEdit.Properties.AutoHeight = false;
        subRegionLookUpEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo), new EditorButton(ButtonPredefines.Glyph) });
        subRegionLookUpEdit.Properties.DataSource = subRegionBindingSource;
        subRegionLookUpEdit.Properties.DisplayMember = "Code";
        subRegionLookUpEdit.Properties.NullText = "";
        subRegionLookUpEdit.Properties.PopupView = gridView9;
        subRegionLookUpEdit.Properties.ValueMember = "RecId";
        subRegionLookUpEdit.Size = new System.Drawing.Size(101, 19);
        subRegionLookUpEdit.TabIndex = 32;
        // 
        // subRegionBindingSource
        // 
        subRegionBindingSource.DataSource = typeof(BelteTix.Data.SubRegion);
        // 
        // gridView9
        // 
        gridView9.Columns.AddRange(new GridColumn[] { colCode, gridColumn4 });
        gridView9.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
        gridView9.Name = "gridView9";
        gridView9.OptionsSelection.EnableAppearanceFocusedCell = false;
        gridView9.OptionsView.ShowGroupPanel = false;
        // 
        // colCode
        // 
        colCode.Caption = "Kodu";
        colCode.FieldName = "Code";
        colCode.Name = "colCode";
        colCode.Visible = true;
        colCode.VisibleIndex = 0;
        // 
        // gridColumn4
        // 
        gridColumn4.Caption = "Adı";
        gridColumn4.FieldName = "Remark";
        gridColumn4.Name = "gridColumn4";
        gridColumn4.Visible = true;
        gridColumn4.VisibleIndex = 1;
        // 
        // tourLookUpEdit
        // 
        tourLookUpEdit.Location = new System.Drawing.Point(245, 11);
        tourLookUpEdit.Margin = new Padding(4);
        tourLookUpEdit.Name = "tourLookUpEdit";
        tourLookUpEdit.Properties.AutoHeight = false;
        editorButtonImageOptions10.Image = (System.Drawing.Image)resources.GetObject("editorButtonImageOptions2.Image");
        tourLookUpEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo), new EditorButton(ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions10, new DevExpress.Utils.KeyShortcut(Keys.None), serializableAppearanceObject41, serializableAppearanceObject42, serializableAppearanceObject43, serializableAppearanceObject44, "", null, null, DevExpress.Utils.ToolTipAnchor.Default) });
        tourLookUpEdit.Properties.DataSource = tourBindingSource;
        tourLookUpEdit.Properties.DisplayMember = "TourCode";
        tourLookUpEdit.Properties.NullText = "";
        tourLookUpEdit.Properties.PopupFormSize = new System.Drawing.Size(200, 0);
        tourLookUpEdit.Properties.PopupView = searchLookUpEdit1View;
        tourLookUpEdit.Properties.ValueMember = "RecId";
        tourLookUpEdit.Size = new System.Drawing.Size(101, 19);
        tourLookUpEdit.TabIndex = 29;
        // 
        // tourBindingSource
        // 
        tourBindingSource.DataSource = typeof(BelteTix.Data.Tour);
        // 
        // searchLookUpEdit1View
        // 
        searchLookUpEdit1View.Columns.AddRange(new GridColumn[] { gridColumn5, gridColumn6 });
        searchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
        searchLookUpEdit1View.Name = "searchLookUpEdit1View";
        searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
        searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
        // 
        // gridColumn5
        // 
        gridColumn5.Caption = "Kodu";
        gridColumn5.FieldName = "TourCode";
        gridColumn5.Name = "gridColumn5";
        gridColumn5.Visible = true;
        gridColumn5.VisibleIndex = 0;
        // 
        // gridColumn6
        // 
        gridColumn6.Caption = "Adı";
        gridColumn6.FieldName = "TourName";
        gridColumn6.Name = "gridColumn6";
        gridColumn6.Visible = true;
        gridColumn6.VisibleIndex = 1;
        // 
        // labelControl3
        // 
        labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
        labelControl3.Appearance.Options.UseFont = true;
        labelControl3.Location = new System.Drawing.Point(214, 15);
        labelControl3.Margin = new Padding(4);
        labelControl3.Name = "labelControl3";
        labelControl3.Size = new System.Drawing.Size(20, 13);
        labelControl3.TabIndex = 28;
        labelControl3.Text = "Tur:";
        // 
        // simpleButton4
        // 
        simpleButton4.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("simpleButton4.ImageOptions.Image");
        simpleButton4.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
        simpleButton4.Location = new System.Drawing.Point(391, 10);
        simpleButton4.Margin = new Padding(4);
        simpleButton4.Name = "simpleButton4";
        simpleButton4.Size = new System.Drawing.Size(53, 52);
        simpleButton4.TabIndex = 7;
        simpleButton4.ToolTip = "Güncelle";
        simpleButton4.Click += simpleButton4_Click;
        // 
        // labelControl2
        // 
        labelControl2.Location = new System.Drawing.Point(45, 47);
        labelControl2.Margin = new Padding(4);
        labelControl2.Name = "labelControl2";
        labelControl2.Size = new System.Drawing.Size(23, 13);
        labelControl2.TabIndex = 3;
        labelControl2.Text = "Bitiş:";
        // 
        // dateEdit2
        // 
        dateEdit2.EditValue = null;
        dateEdit2.Location = new System.Drawing.Point(79, 43);
        dateEdit2.Margin = new Padding(4);
        dateEdit2.Name = "dateEdit2";
        dateEdit2.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        dateEdit2.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        dateEdit2.Properties.Mask.MaskType = MaskType.DateTimeAdvancingCaret;
        dateEdit2.Size = new System.Drawing.Size(111, 20);
        dateEdit2.TabIndex = 2;
        dateEdit2.Spin += dateEdit1_Spin;
        // 
        // labelControl1
        // 
        labelControl1.Location = new System.Drawing.Point(12, 15);
        labelControl1.Margin = new Padding(4);
        labelControl1.Name = "labelControl1";
        labelControl1.Size = new System.Drawing.Size(48, 13);
        labelControl1.TabIndex = 1;
        labelControl1.Text = "Başlangıç:";
        // 
        // dateEdit1
        // 
        dateEdit1.EditValue = null;
        dateEdit1.Location = new System.Drawing.Point(79, 11);
        dateEdit1.Margin = new Padding(4);
        dateEdit1.Name = "dateEdit1";
        dateEdit1.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        dateEdit1.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        dateEdit1.Properties.Mask.MaskType = MaskType.DateTimeAdvancingCaret;
        dateEdit1.Size = new System.Drawing.Size(111, 20);
        dateEdit1.TabIndex = 0;
        dateEdit1.Spin += dateEdit1_Spin;
        // 
        // gridControl4
        // 
        gridControl4.DataSource = TourDate2BindingSource;
        gridControl4.Dock = DockStyle.Fill;
        gridControl4.Location = new System.Drawing.Point(2, 102);
        gridControl4.MainView = gridView6;
        gridControl4.Margin = new Padding(4);
        gridControl4.Name = "gridControl4";
        gridControl4.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemLookUpEdit7, repositoryItemLookUpEdit8, repositoryItemLookUpEdit9, repositoryItemLookUpEdit10, repositoryItemSpinEdit2, repositoryItemTimeEdit2, repositoryItemLookUpEdit11, repositoryItemLookUpEdit12, repositoryItemDateEdit1 });
        gridControl4.Size = new System.Drawing.Size(431, 416);
        gridControl4.TabIndex = 5;
        gridControl4.ViewCollection.AddRange(new BaseView[] { gridView6 });
        // 
        // TourDate2BindingSource
        // 
        TourDate2BindingSource.DataSource = typeof(BelteTix.Data.TourDate);
        // 
        // gridView6
        // 
        gridView6.Columns.AddRange(new GridColumn[] { colTourId, colSubRegionId1, colAdult, colChild, colBaby, gridColumn1, colCancelAdult, colCancelBaby, colCancelChild, gridColumn2, gridColumn3, colTourDate11 });
        gridView6.GridControl = gridControl4;
        gridView6.Name = "gridView6";
        gridView6.OptionsBehavior.Editable = false;
        gridView6.OptionsView.ColumnAutoWidth = false;
        gridView6.OptionsView.ShowAutoFilterRow = true;
        gridView6.OptionsView.ShowDetailButtons = false;
        gridView6.OptionsView.ShowFooter = true;
        gridView6.OptionsView.ShowGroupPanel = false;
        // 
        // colTourId
        // 
        colTourId.Caption = "Tur";
        colTourId.ColumnEdit = repositoryItemLookUpEdit12;
        colTourId.FieldName = "TourId";
        colTourId.Name = "colTourId";
        colTourId.Visible = true;
        colTourId.VisibleIndex = 0;
        // 
        // repositoryItemLookUpEdit12
        // 
        repositoryItemLookUpEdit12.AutoHeight = false;
        repositoryItemLookUpEdit12.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        repositoryItemLookUpEdit12.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo("TourCode", "Kod"), new LookUpColumnInfo("TourName", "Tur") });
        repositoryItemLookUpEdit12.DataSource = tourBindingSource;
        repositoryItemLookUpEdit12.DisplayMember = "TourCode";
        repositoryItemLookUpEdit12.Name = "repositoryItemLookUpEdit12";
        repositoryItemLookUpEdit12.NullText = "";
        repositoryItemLookUpEdit12.ValueMember = "RecId";
        // 
        // colSubRegionId1
        // 
        colSubRegionId1.Caption = "Bölge";
        colSubRegionId1.ColumnEdit = repositoryItemLookUpEdit11;
        colSubRegionId1.FieldName = "SubRegionId";
        colSubRegionId1.Name = "colSubRegionId1";
        colSubRegionId1.Visible = true;
        colSubRegionId1.VisibleIndex = 1;
        // 
        // repositoryItemLookUpEdit11
        // 
        repositoryItemLookUpEdit11.AutoHeight = false;
        repositoryItemLookUpEdit11.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        repositoryItemLookUpEdit11.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo("Code", "Kod"), new LookUpColumnInfo("Remark", "Bölge") });
        repositoryItemLookUpEdit11.DataSource = subRegionBindingSource;
        repositoryItemLookUpEdit11.DisplayMember = "Remark";
        repositoryItemLookUpEdit11.Name = "repositoryItemLookUpEdit11";
        repositoryItemLookUpEdit11.NullText = "";
        repositoryItemLookUpEdit11.ValueMember = "RecId";
        // 
        // colAdult
        // 
        colAdult.Caption = "Yetişkin";
        colAdult.FieldName = "Adult";
        colAdult.Name = "colAdult";
        colAdult.Summary.AddRange(new GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum) });
        colAdult.Visible = true;
        colAdult.VisibleIndex = 2;
        // 
        // colChild
        // 
        colChild.Caption = "Çocuk";
        colChild.FieldName = "Child";
        colChild.Name = "colChild";
        colChild.Summary.AddRange(new GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum) });
        colChild.Visible = true;
        colChild.VisibleIndex = 3;
        // 
        // colBaby
        // 
        colBaby.Caption = "Bebek";
        colBaby.FieldName = "Baby";
        colBaby.Name = "colBaby";
        colBaby.Summary.AddRange(new GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum) });
        colBaby.Visible = true;
        colBaby.VisibleIndex = 4;
        // 
        // gridColumn1
        // 
        gridColumn1.Caption = "YetişkinKalan";
        gridColumn1.FieldName = "gridColumn1";
        gridColumn1.Name = "gridColumn1";
        gridColumn1.UnboundExpression = "[Adult] - [CancelAdult]";
        gridColumn1.UnboundType = DevExpress.Data.UnboundColumnType.Integer;
        // 
        // colCancelAdult
        // 
        colCancelAdult.Caption = "iptalY";
        colCancelAdult.FieldName = "CancelAdult";
        colCancelAdult.Name = "colCancelAdult";
        // 
        // colCancelBaby
        // 
        colCancelBaby.Caption = "iptalB";
        colCancelBaby.FieldName = "CancelBaby";
        colCancelBaby.Name = "colCancelBaby";
        // 
        // colCancelChild
        // 
        colCancelChild.Caption = "iptalC";
        colCancelChild.FieldName = "CancelChild";
        colCancelChild.Name = "colCancelChild";
        // 
        // gridColumn2
        // 
        gridColumn2.Caption = "ÇocukKalan";
        gridColumn2.FieldName = "gridColumn2";
        gridColumn2.Name = "gridColumn2";
        gridColumn2.UnboundExpression = "[Child] - [CancelChild]";
        gridColumn2.UnboundType = DevExpress.Data.UnboundColumnType.Integer;
        // 
        // gridColumn3
        // 
        gridColumn3.Caption = "BebekKalan";
        gridColumn3.FieldName = "gridColumn3";
        gridColumn3.Name = "gridColumn3";
        gridColumn3.UnboundExpression = "[Baby] - [CancelBaby]";
        gridColumn3.UnboundType = DevExpress.Data.UnboundColumnType.Integer;
        // 
        // colTourDate11
        // 
        colTourDate11.Caption = "Tur Tarihi";
        colTourDate11.ColumnEdit = repositoryItemDateEdit1;
        colTourDate11.FieldName = "TourDate1";
        colTourDate11.Name = "colTourDate11";
        colTourDate11.Visible = true;
        colTourDate11.VisibleIndex = 5;
        // 
        // repositoryItemDateEdit1
        // 
        repositoryItemDateEdit1.AutoHeight = false;
        repositoryItemDateEdit1.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        repositoryItemDateEdit1.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
        // 
        // repositoryItemLookUpEdit7
        // 
        repositoryItemLookUpEdit7.AutoHeight = false;
        repositoryItemLookUpEdit7.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo, "", -1, true, false, false, editorButtonImageOptions11, new DevExpress.Utils.KeyShortcut(Keys.None), serializableAppearanceObject57, serializableAppearanceObject58, serializableAppearanceObject59, serializableAppearanceObject60, "", null, null, DevExpress.Utils.ToolTipAnchor.Default) });
        repositoryItemLookUpEdit7.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo("Remark", "Yetki", 46, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default) });
        repositoryItemLookUpEdit7.DisplayMember = "Remark";
        repositoryItemLookUpEdit7.Name = "repositoryItemLookUpEdit7";
        repositoryItemLookUpEdit7.NullText = "";
        repositoryItemLookUpEdit7.ValueMember = "RecId";
        // 
        // repositoryItemLookUpEdit8
        // 
        repositoryItemLookUpEdit8.AutoHeight = false;
        repositoryItemLookUpEdit8.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo, "", -1, true, false, false, editorButtonImageOptions12, new DevExpress.Utils.KeyShortcut(Keys.None), serializableAppearanceObject61, serializableAppearanceObject62, serializableAppearanceObject63, serializableAppearanceObject64, "", null, null, DevExpress.Utils.ToolTipAnchor.Default) });
        repositoryItemLookUpEdit8.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo("TourTypeCde", "Kodu", 81, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default), new LookUpColumnInfo("TourTypeName", "Adı", 89, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default) });
        repositoryItemLookUpEdit8.DisplayMember = "TourTypeCde";
        repositoryItemLookUpEdit8.Name = "repositoryItemLookUpEdit8";
        repositoryItemLookUpEdit8.ValueMember = "RecId";
        // 
        // repositoryItemLookUpEdit9
        // 
        repositoryItemLookUpEdit9.AutoHeight = false;
        repositoryItemLookUpEdit9.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo, "", -1, true, false, false, editorButtonImageOptions13, new DevExpress.Utils.KeyShortcut(Keys.None), serializableAppearanceObject65, serializableAppearanceObject66, serializableAppearanceObject67, serializableAppearanceObject68, "", null, null, DevExpress.Utils.ToolTipAnchor.Default) });
        repositoryItemLookUpEdit9.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo("TourTypeName", "Adı", 89, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default), new LookUpColumnInfo("TourTypeCde", "Kodu", 81, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default) });
        repositoryItemLookUpEdit9.DisplayMember = "TourTypeName";
        repositoryItemLookUpEdit9.Name = "repositoryItemLookUpEdit9";
        repositoryItemLookUpEdit9.NullText = "";
        repositoryItemLookUpEdit9.ValueMember = "RecId";
        // 
        // repositoryItemLookUpEdit10
        // 
        repositoryItemLookUpEdit10.AutoHeight = false;
        repositoryItemLookUpEdit10.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo, "", -1, true, false, false, editorButtonImageOptions7, new DevExpress.Utils.KeyShortcut(Keys.None), serializableAppearanceObject21, serializableAppearanceObject22, serializableAppearanceObject23, serializableAppearanceObject24, "", null, null, DevExpress.Utils.ToolTipAnchor.Default) });
        repositoryItemLookUpEdit10.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo("CurencyCode", "Kodu", 78, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default), new LookUpColumnInfo("CurrencyName", "Adı", 84, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default) });
        repositoryItemLookUpEdit10.DisplayMember = "CurencyCode";
        repositoryItemLookUpEdit10.Name = "repositoryItemLookUpEdit10";
        repositoryItemLookUpEdit10.ValueMember = "RecId";
        // 
        // repositoryItemSpinEdit2
        // 
        repositoryItemSpinEdit2.AutoHeight = false;
        repositoryItemSpinEdit2.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        repositoryItemSpinEdit2.Mask.EditMask = "n0";
        repositoryItemSpinEdit2.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
        repositoryItemSpinEdit2.Name = "repositoryItemSpinEdit2";
        // 
        // repositoryItemTimeEdit2
        // 
        repositoryItemTimeEdit2.AutoHeight = false;
        repositoryItemTimeEdit2.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        repositoryItemTimeEdit2.Name = "repositoryItemTimeEdit2";
        // 
        // gridControl5
        // 
        gridControl5.DataSource = tourBindingSource;
        gridControl5.Dock = DockStyle.Fill;
        gridControl5.Location = new System.Drawing.Point(2, 2);
        gridControl5.MainView = gridView5;
        gridControl5.Margin = new Padding(4);
        gridControl5.Name = "gridControl5";
        gridControl5.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemLookUpEdit3, repositoryItemLookUpEdit4, repositoryItemLookUpEdit5, repositoryItemLookUpEdit6, repositoryItemSpinEdit1, repositoryItemTimeEdit1, repositoryItemCheckEdit2 });
        gridControl5.Size = new System.Drawing.Size(132, 516);
        gridControl5.TabIndex = 4;
        gridControl5.ViewCollection.AddRange(new BaseView[] { gridView5 });
        // 
        // gridView5
        // 
        gridView5.Columns.AddRange(new GridColumn[] { colAuthority, colTourCode, colTourName, colTourType, colTourType1, colRemark, colRecId1, colCode1, colCode2, colCode3, colRecordDate, colRecordUser, colUpdateDate, colUpdateUser, colCurrency3, colShoppingAge, colSaleDay, colSaleTime, colPersonBasedCalc });
        gridView5.GridControl = gridControl5;
        gridView5.Name = "gridView5";
        gridView5.OptionsView.ColumnAutoWidth = false;
        gridView5.OptionsView.ShowAutoFilterRow = true;
        gridView5.OptionsView.ShowDetailButtons = false;
        gridView5.OptionsView.ShowGroupPanel = false;
        gridView5.FocusedRowChanged += gridView5_FocusedRowChanged;
        gridView5.CellValueChanged += gridView5_CellValueChanged;
        // 
        // colAuthority
        // 
        colAuthority.Caption = "Yetki Kodu";
        colAuthority.ColumnEdit = repositoryItemLookUpEdit3;
        colAuthority.FieldName = "Authority";
        colAuthority.Name = "colAuthority";
        colAuthority.OptionsColumn.AllowEdit = false;
        // 
        // repositoryItemLookUpEdit3
        // 
        repositoryItemLookUpEdit3.AutoHeight = false;
        repositoryItemLookUpEdit3.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo, "", -1, true, false, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, DevExpress.Utils.ToolTipAnchor.Default) });
        repositoryItemLookUpEdit3.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo("Remark", "Yetki", 46, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default) });
        repositoryItemLookUpEdit3.DisplayMember = "Remark";
        repositoryItemLookUpEdit3.Name = "repositoryItemLookUpEdit3";
        repositoryItemLookUpEdit3.NullText = "";
        repositoryItemLookUpEdit3.ValueMember = "RecId";
        // 
        // colTourCode
        // 
        colTourCode.Caption = "Kodu";
        colTourCode.FieldName = "TourCode";
        colTourCode.Name = "colTourCode";
        colTourCode.OptionsColumn.AllowEdit = false;
        colTourCode.Visible = true;
        colTourCode.VisibleIndex = 0;
        colTourCode.Width = 74;
        // 
        // colTourName
        // 
        colTourName.Caption = "Adı";
        colTourName.FieldName = "TourName";
        colTourName.Name = "colTourName";
        colTourName.OptionsColumn.AllowEdit = false;
        colTourName.Visible = true;
        colTourName.VisibleIndex = 1;
        colTourName.Width = 71;
        // 
        // colTourType
        // 
        colTourType.Caption = "Tur Türü";
        colTourType.ColumnEdit = repositoryItemLookUpEdit4;
        colTourType.FieldName = "TourType";
        colTourType.Name = "colTourType";
        colTourType.OptionsColumn.AllowEdit = false;
        colTourType.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
        // 
        // repositoryItemLookUpEdit4
        // 
        repositoryItemLookUpEdit4.AutoHeight = false;
        repositoryItemLookUpEdit4.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo, "", -1, true, false, false, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "", null, null, DevExpress.Utils.ToolTipAnchor.Default) });
        repositoryItemLookUpEdit4.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo("TourTypeCde", "Kodu", 81, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default), new LookUpColumnInfo("TourTypeName", "Adı", 89, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default) });
        repositoryItemLookUpEdit4.DisplayMember = "TourTypeCde";
        repositoryItemLookUpEdit4.Name = "repositoryItemLookUpEdit4";
        repositoryItemLookUpEdit4.ValueMember = "RecId";
        // 
        // colTourType1
        // 
        colTourType1.Caption = "Tur Tür Adı";
        colTourType1.ColumnEdit = repositoryItemLookUpEdit5;
        colTourType1.FieldName = "TourType";
        colTourType1.Name = "colTourType1";
        colTourType1.OptionsColumn.AllowEdit = false;
        // 
        // repositoryItemLookUpEdit5
        // 
        repositoryItemLookUpEdit5.AutoHeight = false;
        repositoryItemLookUpEdit5.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo, "", -1, true, false, false, editorButtonImageOptions4, new DevExpress.Utils.KeyShortcut(Keys.None), serializableAppearanceObject13, serializableAppearanceObject14, serializableAppearanceObject15, serializableAppearanceObject16, "", null, null, DevExpress.Utils.ToolTipAnchor.Default) });
        repositoryItemLookUpEdit5.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo("TourTypeName", "Adı", 89, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default), new LookUpColumnInfo("TourTypeCde", "Kodu", 81, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default) });
        repositoryItemLookUpEdit5.DisplayMember = "TourTypeName";
        repositoryItemLookUpEdit5.Name = "repositoryItemLookUpEdit5";
        repositoryItemLookUpEdit5.NullText = "";
        repositoryItemLookUpEdit5.ValueMember = "RecId";
        // 
        // colRemark
        //
        colRemark.Caption = "Açıklama";
        colRemark.FieldName = "Remark";
        colRemark.Name = "colRemark";
        colRemark.OptionsColumn.AllowEdit = false;
        // 
        // colRecId1
        // 
        colRecId1.Caption = "Kayıt No";
        colRecId1.FieldName = "RecId";
        colRecId1.Name = "colRecId1";
        colRecId1.OptionsColumn.AllowEdit = false;
        // 
        // colCode1
        //
        colCode1.Caption = "Kod 1";
        colCode1.FieldName = "Code1";
        colCode1.Name = "colCode1";
        colCode1.OptionsColumn.AllowEdit = false;
        // 
        // colCode2
        // 
        colCode2.Caption = "Kod 2";
        colCode2.FieldName = "Code2";
        colCode2.Name = "colCode2";
        colCode2.OptionsColumn.AllowEdit = false;
        // 
        // colCode3
        //
        colCode3.Caption = "Kod 3";
        colCode3.FieldName = "Code3";
        colCode3.Name = "colCode3";
        colCode3.OptionsColumn.AllowEdit = false;
        // 
        // colRecordDate
        // 
        colRecordDate.Caption = "Kayıt Tarihi";
        colRecordDate.DisplayFormat.FormatString = "G";
        colRecordDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
        colRecordDate.FieldName = "RecordDate";
        colRecordDate.Name = "colRecordDate";
        colRecordDate.OptionsColumn.AllowEdit = false;
        // 
        // colRecordUser
        // 
        colRecordUser.Caption = "Kaydeden";
        colRecordUser.FieldName = "RecordUser";
        colRecordUser.Name = "colRecordUser";
        colRecordUser.OptionsColumn.AllowEdit = false;
        // 
        // colUpdateDate
        // 
        colUpdateDate.Caption = "Güncelleme Tarihi";
        colUpdateDate.DisplayFormat.FormatString = "G";
        colUpdateDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
        colUpdateDate.FieldName = "UpdateDate";
        colUpdateDate.Name = "colUpdateDate";
        colUpdateDate.OptionsColumn.AllowEdit = false;
        // 
        // colUpdateUser
        // 
        colUpdateUser.Caption = "Güncelleyen";
        colUpdateUser.FieldName = "UpdateUser";
        colUpdateUser.Name = "colUpdateUser";
        colUpdateUser.OptionsColumn.AllowEdit = false;
        // 
        // colCurrency3
        // 
        colCurrency3.Caption = "Döviz Cinsi";
        colCurrency3.ColumnEdit = repositoryItemLookUpEdit6;
        colCurrency3.FieldName = "Currency";
        colCurrency3.Name = "colCurrency3";
        colCurrency3.OptionsColumn.AllowEdit = false;
        // 
        // repositoryItemLookUpEdit6
        // 
        repositoryItemLookUpEdit6.AutoHeight = false;
        repositoryItemLookUpEdit6.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo, "", -1, true, false, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(Keys.None), serializableAppearanceObject17, serializableAppearanceObject18, serializableAppearanceObject19, serializableAppearanceObject20, "", null, null, DevExpress.Utils.ToolTipAnchor.Default) });
        repositoryItemLookUpEdit6.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo("CurencyCode", "Kodu", 78, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default), new LookUpColumnInfo("CurrencyName", "Adı", 84, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default) });
        repositoryItemLookUpEdit6.DisplayMember = "CurencyCode";
        repositoryItemLookUpEdit6.Name = "repositoryItemLookUpEdit6";
        repositoryItemLookUpEdit6.ValueMember = "RecId";
        // 
        // colShoppingAge
        // 
        colShoppingAge.Caption = "Ayak Bastı Yaş Sınırı";
        colShoppingAge.FieldName = "ShoppingAge";
        colShoppingAge.Name = "colShoppingAge";
        colShoppingAge.OptionsColumn.AllowEdit = false;
        colShoppingAge.Width = 116;
        // 
        // colSaleDay
        // 
        colSaleDay.Caption = "Satış Gün";
        colSaleDay.ColumnEdit = repositoryItemSpinEdit1;
        colSaleDay.FieldName = "SaleDay";
        colSaleDay.Name = "colSaleDay";
        colSaleDay.Visible = true;
        colSaleDay.VisibleIndex = 2;
        // 
        // repositoryItemSpinEdit1
        // 
        repositoryItemSpinEdit1.AutoHeight = false;
        repositoryItemSpinEdit1.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        repositoryItemSpinEdit1.Mask.EditMask = "n0";
        repositoryItemSpinEdit1.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
        repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
        // 
        // colSaleTime
        // 
        colSaleTime.Caption = "Satış Saat";
        colSaleTime.ColumnEdit = repositoryItemTimeEdit1;
        colSaleTime.FieldName = "SaleTime";
        colSaleTime.Name = "colSaleTime";
        colSaleTime.Visible = true;
        colSaleTime.VisibleIndex = 3;
        // 
        // repositoryItemTimeEdit1
        // 
        repositoryItemTimeEdit1.AutoHeight = false;
        repositoryItemTimeEdit1.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        repositoryItemTimeEdit1.Name = "repositoryItemTimeEdit1";
        // 
        // colPersonBasedCalc
        //
        colPersonBasedCalc.Caption = "Kişi Bazlı Fiyat";
        colPersonBasedCalc.ColumnEdit = repositoryItemCheckEdit2;
        colPersonBasedCalc.FieldName = "PersonBasedCalc";
        colPersonBasedCalc.Name = "colPersonBasedCalc";
        // 
        // repositoryItemCheckEdit2
        //
        repositoryItemCheckEdit2.AutoHeight = false;
        repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
        repositoryItemCheckEdit2.ValueChecked = (byte)1;
        repositoryItemCheckEdit2.ValueGrayed = (byte)0;
        repositoryItemCheckEdit2.ValueUnchecked = (byte)0;
        // 
        // gridControl1
        // 
        gridControl1.DataSource = tourDatesBindingSource;
        gridControl1.Dock = DockStyle.Fill;
        gridControl1.Location = new System.Drawing.Point(2, 2);
        gridControl1.MainView = gridView3;
        gridControl1.Margin = new Padding(4);
        gridControl1.Name = "gridControl1";
        gridControl1.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemLookUpEdit1, repositoryItemButtonEdit2, repositoryItemDateEdit2 });
        gridControl1.Size = new System.Drawing.Size(193, 193);
        gridControl1.TabIndex = 149;
        gridControl1.ViewCollection.AddRange(new BaseView[] { gridView3 });
        // 
        // tourDatesBindingSource
        // 
        tourDatesBindingSource.DataMember = "TourDates";
        tourDatesBindingSource.DataSource = tourBindingSource;
        // 
        // gridView3
        // 
        gridView3.Bands.AddRange(new GridBand[] { gridBand2 });
        gridView3.Columns.AddRange(new BandedGridColumn[] { colRecId, colSubRegionId, colTourDate1 });
        gridView3.GridControl = gridControl1;
        gridView3.Name = "gridView3";
        gridView3.OptionsDetail.EnableMasterViewMode = false;
        gridView3.OptionsView.ColumnAutoWidth = false;
        gridView3.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
        gridView3.OptionsView.ShowAutoFilterRow = true;
        gridView3.OptionsView.ShowGroupPanel = false;
        gridView3.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] { new DevExpress.XtraGrid.Columns.GridColumnSortInfo(colTourDate1, DevExpress.Data.ColumnSortOrder.Ascending) });
        gridView3.InitNewRow += gridView3_InitNewRow;
        gridView3.FocusedRowChanged += gridView3_FocusedRowChanged;
        gridView3.CellValueChanged += gridView3_CellValueChanged;
        gridView3.InvalidRowException += gridView3_InvalidRowException;
        gridView3.ValidateRow += gridView3_ValidateRow;
        gridView3.KeyDown += gridView3_KeyDown;
        // 
        // gridBand2
        // 
        gridBand2.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
        gridBand2.AppearanceHeader.Options.UseFont = true;
        gridBand2.AppearanceHeader.Options.UseTextOptions = true;
        gridBand2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        gridBand2.Caption = "Tur Tarihleri";
        gridBand2.Columns.Add(colRecId);
        gridBand2.Columns.Add(colSubRegionId);
        gridBand2.Columns.Add(colTourDate1);
        gridBand2.MinWidth = 20;
        gridBand2.Name = "gridBand2";
        gridBand2.VisibleIndex = 0;
        gridBand2.Width = 232;
        // 
        // colRecId
        //
        colRecId.Caption = "Kayıt No";
        colRecId.FieldName = "RecId";
        colRecId.Name = "colRecId";
        colRecId.OptionsColumn.AllowEdit = false;
        colRecId.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        // 
        // colSubRegionId
        // 
        colSubRegionId.Caption = "Bölge";
        colSubRegionId.ColumnEdit = repositoryItemLookUpEdit1;
        colSubRegionId.FieldName = "SubRegionId";
        colSubRegionId.Name = "colSubRegionId";
        colSubRegionId.Visible = true;
        colSubRegionId.Width = 136;
        // 
        // repositoryItemLookUpEdit1
        // 
        repositoryItemLookUpEdit1.AutoHeight = false;
        repositoryItemLookUpEdit1.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        repositoryItemLookUpEdit1.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo("Code", "Code", 35, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default), new LookUpColumnInfo("Remark", "Remark", 46, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default) });
        repositoryItemLookUpEdit1.DataSource = subRegionBindingSource;
        repositoryItemLookUpEdit1.DisplayMember = "Remark";
        repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
        repositoryItemLookUpEdit1.NullText = "";
        repositoryItemLookUpEdit1.ValueMember = "RecId";
        // 
        // colTourDate1
        // 
        colTourDate1.Caption = "Tarih";
        colTourDate1.ColumnEdit = repositoryItemDateEdit2;
        colTourDate1.FieldName = "TourDate1";
        colTourDate1.FieldNameSortGroup = "TourDate1";
        colTourDate1.Name = "colTourDate1";
        colTourDate1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
        colTourDate1.Visible = true;
        colTourDate1.Width = 96;
        // 
        // repositoryItemDateEdit2
        // 
        repositoryItemDateEdit2.AutoHeight = false;
        repositoryItemDateEdit2.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        repositoryItemDateEdit2.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        repositoryItemDateEdit2.Mask.MaskType = MaskType.DateTimeAdvancingCaret;
        repositoryItemDateEdit2.Name = "repositoryItemDateEdit2";
        repositoryItemDateEdit2.Spin += repositoryItemDateEdit2_Spin;
        // 
        // repositoryItemButtonEdit2
        // 
        repositoryItemButtonEdit2.AutoHeight = false;
        editorButtonImageOptions9.Image = (System.Drawing.Image)resources.GetObject("editorButtonImageOptions11.Image");
        repositoryItemButtonEdit2.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions9, new DevExpress.Utils.KeyShortcut(Keys.None), serializableAppearanceObject33, serializableAppearanceObject34, serializableAppearanceObject35, serializableAppearanceObject36, "", null, null, DevExpress.Utils.ToolTipAnchor.Default) });
        repositoryItemButtonEdit2.Name = "repositoryItemButtonEdit2";
        // 
        // simpleButton8
        // 
        simpleButton8.Dock = DockStyle.Left;
        simpleButton8.ImageOptions.Image = Resources.LockBlue;
        simpleButton8.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
        simpleButton8.Location = new System.Drawing.Point(113, 2);
        simpleButton8.Margin = new Padding(4);
        simpleButton8.Name = "simpleButton8";
        simpleButton8.Size = new System.Drawing.Size(37, 26);
        simpleButton8.TabIndex = 3;
        simpleButton8.Text = "Tur kitleme";
        simpleButton8.ToolTip = "Tur kitleme";
        simpleButton8.Click += simpleButton8_Click;
        // 
        // simpleButton3
        // 
        simpleButton3.Dock = DockStyle.Left;
        simpleButton3.ImageOptions.Image = Resources.delete;
        simpleButton3.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
        simpleButton3.Location = new System.Drawing.Point(76, 2);
        simpleButton3.Margin = new Padding(4);
        simpleButton3.Name = "simpleButton3";
        simpleButton3.Size = new System.Drawing.Size(37, 26);
        simpleButton3.TabIndex = 2;
        simpleButton3.Text = "Tur tarihi sil";
        simpleButton3.ToolTip = "Tur tarihi sil";
        simpleButton3.Click += simpleButton3_Click;
        // 
        // simpleButton2
        // 
        simpleButton2.Dock = DockStyle.Left;
        simpleButton2.ImageOptions.Image = Resources.edit1;
        simpleButton2.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
        simpleButton2.Location = new System.Drawing.Point(39, 2);
        simpleButton2.Margin = new Padding(4);
        simpleButton2.Name = "simpleButton2";
        simpleButton2.Size = new System.Drawing.Size(37, 26);
        simpleButton2.TabIndex = 1;
        simpleButton2.Text = "Tur kitleme";
        simpleButton2.ToolTip = "Tur kitleme";
        simpleButton2.Visible = false;
        simpleButton2.Click += simpleButton2_Click;
        // 
        // simpleButton1
        // 
        simpleButton1.Dock = DockStyle.Left;
        simpleButton1.ImageOptions.Image = Resources.wand;
        simpleButton1.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
        simpleButton1.Location = new System.Drawing.Point(2, 2);
        simpleButton1.Margin = new Padding(4);
        simpleButton1.Name = "simpleButton1";
        simpleButton1.Size = new System.Drawing.Size(37, 26);
        simpleButton1.TabIndex = 0;
        simpleButton1.Text = "Tur Tarihi wizard";
        simpleButton1.ToolTip = "Tur Tarihi wizard";
        simpleButton1.Click += simpleButton1_Click;
        // 
        // gridControl3
        // 
        gridControl3.DataSource = tourRegionLockBindingSource;
        gridControl3.Dock = DockStyle.Fill;
        gridControl3.Location = new System.Drawing.Point(2, 2);
        gridControl3.MainView = gridView1;
        gridControl3.Margin = new Padding(4);
        gridControl3.Name = "gridControl3";
        gridControl3.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemGridLookUpEdit1, repositoryItemGridLookUpEdit2, repositoryItemCheckEdit1 });
        gridControl3.Size = new System.Drawing.Size(129, 193);
        gridControl3.TabIndex = 5;
        gridControl3.ViewCollection.AddRange(new BaseView[] { gridView1 });
        // 
        // tourRegionLockBindingSource
        // 
        tourRegionLockBindingSource.DataSource = typeof(BelteTix.Data.TourRegionLock);
        // 
        // gridView1
        // 
        gridView1.Columns.AddRange(new GridColumn[] { colLock, colRecI, colTransRegionId });
        gridView1.CustomizationFormBounds = new System.Drawing.Rectangle(477, 337, 208, 175);
        gridView1.GridControl = gridControl3;
        gridView1.Name = "gridView1";
        gridView1.OptionsBehavior.Editable = false;
        gridView1.OptionsView.ShowGroupPanel = false;
        // 
        // colLock
        // 
        colLock.Caption = "Kilit";
        colLock.ColumnEdit = repositoryItemCheckEdit1;
        colLock.FieldName = "Lock";
        colLock.Name = "colLock";
        colLock.Visible = true;
        colLock.VisibleIndex = 1;
        // 
        // repositoryItemCheckEdit1
        // 
        repositoryItemCheckEdit1.AutoHeight = false;
        repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
        repositoryItemCheckEdit1.ValueChecked = 1;
        repositoryItemCheckEdit1.ValueGrayed = 0;
        repositoryItemCheckEdit1.ValueUnchecked = 0;
        // 
        // colRecI
        // 
        colRecI.Caption = "Kayıt No";
        colRecI.FieldName = "RecI";
        colRecI.Name = "colRecI";
        // 
        // colTransRegionId
        // 
        colTransRegionId.Caption = "Trans Bölge";
        colTransRegionId.ColumnEdit = repositoryItemGridLookUpEdit2;
        colTransRegionId.FieldName = "TransRegionId";
        colTransRegionId.Name = "colTransRegionId";
        colTransRegionId.OptionsColumn.AllowEdit = false;
        colTransRegionId.Visible = true;
        colTransRegionId.VisibleIndex = 0;
        // 
        // repositoryItemGridLookUpEdit2
        //
        repositoryItemGridLookUpEdit2.AutoHeight = false;
        repositoryItemGridLookUpEdit2.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        repositoryItemGridLookUpEdit2.DataSource = regionBindingSource;
        repositoryItemGridLookUpEdit2.DisplayMember = "RegionCode";
        repositoryItemGridLookUpEdit2.Name = "repositoryItemGridLookUpEdit2";
        repositoryItemGridLookUpEdit2.NullText = "";
        repositoryItemGridLookUpEdit2.PopupView = gridView2;
        repositoryItemGridLookUpEdit2.ValueMember = "RecId";
        // 
        // regionBindingSource
        // 
        regionBindingSource.DataSource = typeof(BelteTix.Data.Region);
        // 
        // gridView2
        // 
        gridView2.Columns.AddRange(new GridColumn[] { colRegionCode });
        gridView2.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
        gridView2.Name = "gridView2";
        gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
        gridView2.OptionsView.ShowGroupPanel = false;
        // 
        // colRegionCode
        //
        colRegionCode.FieldName = "RegionCode";
        colRegionCode.Name = "colRegionCode";
        colRegionCode.Visible = true;
        colRegionCode.VisibleIndex = 0;
        // 
        // repositoryItemGridLookUpEdit1
        // 
        repositoryItemGridLookUpEdit1.AutoHeight = false;
        repositoryItemGridLookUpEdit1.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        repositoryItemGridLookUpEdit1.Name = "repositoryItemGridLookUpEdit1";
        repositoryItemGridLookUpEdit1.PopupView = gridView4;
        // 
        // gridView4
        // 
        gridView4.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
        gridView4.Name = "gridView4";
        gridView4.OptionsSelection.EnableAppearanceFocusedCell = false;
        gridView4.OptionsView.ShowGroupPanel = false;
        // 
        // gridControl2
        // 
        gridControl2.DataSource = bindingSource1;
        gridControl2.Dock = DockStyle.Fill;
        gridControl2.Location = new System.Drawing.Point(2, 2);
        gridControl2.MainView = bandedGridView1;
        gridControl2.Margin = new Padding(4);
        gridControl2.Name = "gridControl2";
        gridControl2.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemLookUpEdit2, repositoryItemButtonEdit1, repositoryItemLookUpEdit16 });
        gridControl2.Size = new System.Drawing.Size(162, 229);
        gridControl2.TabIndex = 150;
        gridControl2.ViewCollection.AddRange(new BaseView[] { bandedGridView1 });
        // 
        // bindingSource1
        // 
        bindingSource1.DataSource = typeof(BelteTix.Data.TourDateLimit);
        // 
        // bandedGridView1
        // 
        bandedGridView1.Bands.AddRange(new GridBand[] { gridBand1 });
        bandedGridView1.Columns.AddRange(new BandedGridColumn[] { bandedGridColumn1, bandedGridColumn3, colLimit, colLimit2 });
        bandedGridView1.GridControl = gridControl2;
        bandedGridView1.Name = "bandedGridView1";
        bandedGridView1.OptionsDetail.EnableMasterViewMode = false;
        bandedGridView1.OptionsSelection.MultiSelect = true;
        bandedGridView1.OptionsView.ColumnAutoWidth = false;
        bandedGridView1.OptionsView.ShowAutoFilterRow = true;
        bandedGridView1.OptionsView.ShowGroupPanel = false;
        bandedGridView1.InitNewRow += bandedGridView1_InitNewRow;
        bandedGridView1.FocusedRowChanged += bandedGridView1_FocusedRowChanged;
        bandedGridView1.CellValueChanged += bandedGridView1_CellValueChanged;
        bandedGridView1.MouseDown += bandedGridView1_MouseDown;
        // 
        // gridBand1
        // 
        gridBand1.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
        gridBand1.AppearanceHeader.Options.UseFont = true;
        gridBand1.AppearanceHeader.Options.UseTextOptions = true;
        gridBand1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        gridBand1.Caption = "Tur Limitleri";
        gridBand1.Columns.Add(bandedGridColumn1);
        gridBand1.Columns.Add(bandedGridColumn3);
        gridBand1.Columns.Add(colLimit);
        gridBand1.Columns.Add(colLimit2);
        gridBand1.MinWidth = 20;
        gridBand1.Name = "gridBand1";
        gridBand1.VisibleIndex = 0;
        gridBand1.Width = 246;
        // 
        // bandedGridColumn1
        // 
        bandedGridColumn1.Caption = "Kayıt No";
        bandedGridColumn1.FieldName = "RecId";
        bandedGridColumn1.Name = "bandedGridColumn1";
        bandedGridColumn1.OptionsColumn.AllowEdit = false;
        // 
        // bandedGridColumn3
        // 
        bandedGridColumn3.Caption = "Tarih";
        bandedGridColumn3.FieldName = "TourDate";
        bandedGridColumn3.Name = "bandedGridColumn3";
        bandedGridColumn3.OptionsColumn.AllowEdit = false;
        bandedGridColumn3.Visible = true;
        bandedGridColumn3.Width = 96;
        // 
        // colLimit
        // 
        colLimit.FieldName = "Limit";
        colLimit.Name = "colLimit";
        colLimit.Visible = true;
        // 
        // colLimit2
        // 
        colLimit2.FieldName = "Limit2";
        colLimit2.Name = "colLimit2";
        colLimit2.Visible = true;
        // 
        // repositoryItemLookUpEdit2
        //
        repositoryItemLookUpEdit2.AutoHeight = false;
        repositoryItemLookUpEdit2.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        repositoryItemLookUpEdit2.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo("Code", "Code", 35, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default), new LookUpColumnInfo("Remark", "Remark", 46, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default) });
        repositoryItemLookUpEdit2.DataSource = subRegionBindingSource;
        repositoryItemLookUpEdit2.DisplayMember = "Remark";
        repositoryItemLookUpEdit2.Name = "repositoryItemLookUpEdit2";
        repositoryItemLookUpEdit2.NullText = "";
        repositoryItemLookUpEdit2.ValueMember = "RecId";
        // 
        // repositoryItemButtonEdit1
        // 
        repositoryItemButtonEdit1.AutoHeight = false;
        editorButtonImageOptions6.Image = (System.Drawing.Image)resources.GetObject("editorButtonImageOptions12.Image");
        repositoryItemButtonEdit1.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions6, new DevExpress.Utils.KeyShortcut(Keys.None), serializableAppearanceObject25, serializableAppearanceObject26, serializableAppearanceObject27, serializableAppearanceObject28, "", null, null, DevExpress.Utils.ToolTipAnchor.Default) });
        repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
        // 
        // repositoryItemLookUpEdit16
        //
        repositoryItemLookUpEdit16.AutoHeight = false;
        repositoryItemLookUpEdit16.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        repositoryItemLookUpEdit16.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo("Code", "Code"), new LookUpColumnInfo("Remark", "Remark") });
        repositoryItemLookUpEdit16.DataSource = subRegionBindingSource;
        repositoryItemLookUpEdit16.DisplayMember = "Remark";
        repositoryItemLookUpEdit16.Name = "repositoryItemLookUpEdit16";
        repositoryItemLookUpEdit16.NullText = "";
        repositoryItemLookUpEdit16.ValueMember = "RecId";
        // 
        // gridControl6
        // 
        gridControl6.DataSource = tourDatePacketLimitBindingSource;
        gridControl6.Dock = DockStyle.Fill;
        gridControl6.Location = new System.Drawing.Point(2, 2);
        gridControl6.MainView = bandedGridView2;
        gridControl6.Margin = new Padding(4);
        gridControl6.Name = "gridControl6";
        gridControl6.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemLookUpEdit13, repositoryItemButtonEdit3, repositoryItemLookUpEdit14, repPacket, repPacketAll, repPacketAllgl, repPacketgl, repositoryItemDateEdit3 });
        gridControl6.Size = new System.Drawing.Size(160, 229);
        gridControl6.TabIndex = 151;
        gridControl6.ViewCollection.AddRange(new BaseView[] { bandedGridView2 });
        // 
        // tourDatePacketLimitBindingSource
        // 
        tourDatePacketLimitBindingSource.DataSource = typeof(BelteTix.Data.TourDatePacketLimit);
        // 
        // bandedGridView2
        // 
        bandedGridView2.Bands.AddRange(new GridBand[] { gridBand3 });
        bandedGridView2.Columns.AddRange(new BandedGridColumn[] { colPacketLimitRecId, colTourDatePacket, colLimitPacket, colTourPacketId });
        bandedGridView2.GridControl = gridControl6;
        bandedGridView2.Name = "bandedGridView2";
        bandedGridView2.OptionsDetail.EnableMasterViewMode = false;
        bandedGridView2.OptionsView.ColumnAutoWidth = false;
        bandedGridView2.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
        bandedGridView2.OptionsView.ShowAutoFilterRow = true;
        bandedGridView2.OptionsView.ShowGroupPanel = false;
        bandedGridView2.CustomRowCellEditForEditing += bandedGridView2_CustomRowCellEditForEditing;
        bandedGridView2.InitNewRow += bandedGridView2_InitNewRow;
        bandedGridView2.FocusedRowChanged += bandedGridView2_FocusedRowChanged;
        bandedGridView2.CellValueChanged += bandedGridView2_CellValueChanged;
        bandedGridView2.InvalidRowException += bandedGridView2_InvalidRowException;
        bandedGridView2.ValidateRow += bandedGridView2_ValidateRow;
        bandedGridView2.KeyDown += bandedGridView2_KeyDown;
        // 
        // gridBand3
        // 
        gridBand3.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
        gridBand3.AppearanceHeader.Options.UseFont = true;
        gridBand3.AppearanceHeader.Options.UseTextOptions = true;
        gridBand3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        gridBand3.Caption = "Paket Limitleri";
        gridBand3.Columns.Add(colPacketLimitRecId);
        gridBand3.Columns.Add(colTourDatePacket);
        gridBand3.Columns.Add(colTourPacketId);
        gridBand3.Columns.Add(colLimitPacket);
        gridBand3.MinWidth = 20;
        gridBand3.Name = "gridBand3";
        gridBand3.VisibleIndex = 0;
        gridBand3.Width = 246;
        // 
        // colPacketLimitRecId
        //
        colPacketLimitRecId.Caption = "Kayıt No";
        colPacketLimitRecId.FieldName = "RecId";
        colPacketLimitRecId.Name = "colPacketLimitRecId";
        colPacketLimitRecId.OptionsColumn.AllowEdit = false;
        // 
        // colTourDatePacket
        // 
        colTourDatePacket.Caption = "Tarih";
        colTourDatePacket.ColumnEdit = repositoryItemDateEdit3;
        colTourDatePacket.FieldName = "TourDate";
        colTourDatePacket.Name = "colTourDatePacket";
        colTourDatePacket.Visible = true;
        colTourDatePacket.Width = 96;
        // 
        // repositoryItemDateEdit3
        // 
        repositoryItemDateEdit3.AutoHeight = false;
        repositoryItemDateEdit3.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        repositoryItemDateEdit3.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        repositoryItemDateEdit3.Name = "repositoryItemDateEdit3";
        // 
        // colTourPacketId
        // 
        colTourPacketId.Caption = "Paket";
        colTourPacketId.ColumnEdit = repPacketgl;
        colTourPacketId.FieldName = "TourPacketId";
        colTourPacketId.Name = "colTourPacketId";
        colTourPacketId.Visible = true;
        // 
        // repPacketgl
        // 
        repPacketgl.AutoHeight = false;
        repPacketgl.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        repPacketgl.DataSource = tourPacketBindingSource;
        repPacketgl.DisplayMember = "Packet";
        repPacketgl.Name = "repPacketgl";
        repPacketgl.NullText = "";
        repPacketgl.PopupView = gridView7;
        repPacketgl.RepositoryItems.AddRange(new RepositoryItem[] { repSupplier });
        repPacketgl.ValueMember = "RecId";
        // 
        // tourPacketBindingSource
        // 
        tourPacketBindingSource.DataSource = typeof(BelteTix.Data.TourPacket);
        // 
        // gridView7
        // 
        gridView7.Columns.AddRange(new GridColumn[] { colSupplier, colPacket });
        gridView7.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
        gridView7.Name = "gridView7";
        gridView7.OptionsSelection.EnableAppearanceFocusedCell = false;
        gridView7.OptionsView.ShowGroupPanel = false;
        // 
        // colSupplier
        // 
        colSupplier.Caption = "Esnaf";
        colSupplier.ColumnEdit = repSupplier;
        colSupplier.FieldName = "SupplierId";
        colSupplier.Name = "colSupplier";
        colSupplier.Visible = true;
        colSupplier.VisibleIndex = 1;
        // 
        // repSupplier
        // 
        repSupplier.AutoHeight = false;
        repSupplier.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        repSupplier.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo("Title1", "Title1") });
        repSupplier.DataSource = supplierBindingSource;
        repSupplier.DisplayMember = "Title1";
        repSupplier.Name = "repSupplier";
        repSupplier.NullText = "";
        repSupplier.ValueMember = "RecId";
        // 
        // supplierBindingSource
        // 
        supplierBindingSource.DataSource = typeof(BelteTix.Data.Supplier);
        // 
        // colPacket
        // 
        colPacket.Caption = "Paket";
        colPacket.FieldName = "Packet";
        colPacket.Name = "colPacket";
        colPacket.Visible = true;
        colPacket.VisibleIndex = 0;
        // 
        // colLimitPacket
        // 
        colLimitPacket.FieldName = "Limit";
        colLimitPacket.Name = "colLimitPacket";
        colLimitPacket.Visible = true;
        // 
        // repositoryItemLookUpEdit13
        //
        repositoryItemLookUpEdit13.AutoHeight = false;
        repositoryItemLookUpEdit13.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        repositoryItemLookUpEdit13.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo("Code", "Code", 35, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default), new LookUpColumnInfo("Remark", "Remark", 46, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default) });
        repositoryItemLookUpEdit13.DataSource = subRegionBindingSource;
        repositoryItemLookUpEdit13.DisplayMember = "Remark";
        repositoryItemLookUpEdit13.Name = "repositoryItemLookUpEdit13";
        repositoryItemLookUpEdit13.NullText = "";
        repositoryItemLookUpEdit13.ValueMember = "RecId";
        // 
        // repositoryItemButtonEdit3
        // 
        repositoryItemButtonEdit3.AutoHeight = false;
        editorButtonImageOptions8.Image = (System.Drawing.Image)resources.GetObject("editorButtonImageOptions13.Image");
        repositoryItemButtonEdit3.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions8, new DevExpress.Utils.KeyShortcut(Keys.None), serializableAppearanceObject29, serializableAppearanceObject30, serializableAppearanceObject31, serializableAppearanceObject32, "", null, null, DevExpress.Utils.ToolTipAnchor.Default) });
        repositoryItemButtonEdit3.Name = "repositoryItemButtonEdit3";
        // 
        // repositoryItemLookUpEdit14
        //
        repositoryItemLookUpEdit14.AutoHeight = false;
        repositoryItemLookUpEdit14.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        repositoryItemLookUpEdit14.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo("TourDate1", "Tarih", 64, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default) });
        repositoryItemLookUpEdit14.DataSource = tourDateBindingSource;
        repositoryItemLookUpEdit14.DisplayMember = "TourDate1";
        repositoryItemLookUpEdit14.Name = "repositoryItemLookUpEdit14";
        repositoryItemLookUpEdit14.NullText = "";
        repositoryItemLookUpEdit14.ValueMember = "TourDate1";
        // 
        // tourDateBindingSource
        // 
        tourDateBindingSource.DataSource = typeof(BelteTix.Data.TourDate);
        // 
        // repPacket
        // 
        repPacket.AutoHeight = false;
        repPacket.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        repPacket.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo("Packet", "Packet", 55, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default) });
        repPacket.DataSource = tourPacketBindingSource;
        repPacket.DisplayMember = "Packet";
        repPacket.Name = "repPacket";
        repPacket.NullText = "";
        repPacket.ValueMember = "RecId";
        // 
        // repPacketAll
        //
        repPacketAll.AutoHeight = false;
        repPacketAll.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        repPacketAll.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo("Packet", "Paket", 55, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default) });
        repPacketAll.DataSource = tourPacketBindingSource1;
        repPacketAll.DisplayMember = "Packet";
        repPacketAll.Name = "repPacketAll";
        repPacketAll.NullText = "";
        repPacketAll.ValueMember = "RecId";
        // 
        // tourPacketBindingSource1
        // 
        tourPacketBindingSource1.DataSource = typeof(BelteTix.Data.TourPacket);
        // 
        // repPacketAllgl
        //
        repPacketAllgl.AutoHeight = false;
        repPacketAllgl.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        repPacketAllgl.DataSource = tourPacketBindingSource1;
        repPacketAllgl.DisplayMember = "Packet";
        repPacketAllgl.Name = "repPacketAllgl";
        repPacketAllgl.NullText = "";
        repPacketAllgl.PopupView = repositoryItemGridLookUpEdit3View;
        repPacketAllgl.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemGridLookUpEdit3, repositoryItemLookUpEdit15 });
        repPacketAllgl.ValueMember = "RecId";
        // 
        // repositoryItemGridLookUpEdit3View
        // 
        repositoryItemGridLookUpEdit3View.Columns.AddRange(new GridColumn[] { colPacket1, colSupplierId });
        repositoryItemGridLookUpEdit3View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
        repositoryItemGridLookUpEdit3View.Name = "repositoryItemGridLookUpEdit3View";
        repositoryItemGridLookUpEdit3View.OptionsSelection.EnableAppearanceFocusedCell = false;
        repositoryItemGridLookUpEdit3View.OptionsView.ShowGroupPanel = false;
        // 
        // colPacket1
        // 
        colPacket1.Caption = "Paket";
        colPacket1.FieldName = "Packet";
        colPacket1.Name = "colPacket1";
        colPacket1.Visible = true;
        colPacket1.VisibleIndex = 1;
        // 
        // colSupplierId
        // 
        colSupplierId.Caption = "Esnaf";
        colSupplierId.ColumnEdit = repositoryItemLookUpEdit15;
        colSupplierId.FieldName = "SupplierId";
        colSupplierId.Name = "colSupplierId";
        colSupplierId.Visible = true;
        colSupplierId.VisibleIndex = 0;
        // 
        // repositoryItemLookUpEdit15
        // 
        repositoryItemLookUpEdit15.AutoHeight = false;
        repositoryItemLookUpEdit15.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        repositoryItemLookUpEdit15.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo("Title1", "Title1") });
        repositoryItemLookUpEdit15.DataSource = supplierBindingSource;
        repositoryItemLookUpEdit15.DisplayMember = "Title1";
        repositoryItemLookUpEdit15.Name = "repositoryItemLookUpEdit15";
        repositoryItemLookUpEdit15.NullText = "";
        repositoryItemLookUpEdit15.ValueMember = "RecId";
        // 
        // repositoryItemGridLookUpEdit3
        //
        repositoryItemGridLookUpEdit3.AutoHeight = false;
        repositoryItemGridLookUpEdit3.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        repositoryItemGridLookUpEdit3.Name = "repositoryItemGridLookUpEdit3";
        repositoryItemGridLookUpEdit3.PopupView = gridView8;
        // 
        // gridView8
        // 
        gridView8.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
        gridView8.Name = "gridView8";
        gridView8.OptionsSelection.EnableAppearanceFocusedCell = false;
        gridView8.OptionsView.ShowGroupPanel = false;
        // 
        // simpleButton7
        // 
        simpleButton7.Dock = DockStyle.Left;
        simpleButton7.ImageOptions.Image = Resources.delete;
        simpleButton7.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
        simpleButton7.Location = new System.Drawing.Point(2, 2);
        simpleButton7.Margin = new Padding(4);
        simpleButton7.Name = "simpleButton7";
        simpleButton7.Size = new System.Drawing.Size(37, 26);
        simpleButton7.TabIndex = 3;
        simpleButton7.Text = "Tur tarihi sil";
        simpleButton7.ToolTip = "Tur tarihi sil";
        simpleButton7.Click += simpleButton7_Click;
        // 
        // layoutControl1
        // 
        layoutControl1.Controls.Add(panelControl12);
        layoutControl1.Controls.Add(panelControl7);
        layoutControl1.Controls.Add(panelControl6);
        layoutControl1.Controls.Add(panelControl5);
        layoutControl1.Controls.Add(panelControl4);
        layoutControl1.Controls.Add(panelControl3);
        layoutControl1.Dock = DockStyle.Fill;
        layoutControl1.Location = new System.Drawing.Point(0, 0);
        layoutControl1.Margin = new Padding(3, 2, 3, 2);
        layoutControl1.Name = "layoutControl1";
        layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(36, 222, 250, 350);
        layoutControl1.Root = layoutControlGroup1;
        layoutControl1.Size = new System.Drawing.Size(967, 560);
        layoutControl1.TabIndex = 2;
        layoutControl1.Text = "layoutControl1";
        // 
        // panelControl12
        // 
        panelControl12.Controls.Add(gridControl3);
        panelControl12.Controls.Add(panelControl13);
        panelControl12.Location = new System.Drawing.Point(822, 28);
        panelControl12.Name = "panelControl12";
        panelControl12.Size = new System.Drawing.Size(133, 227);
        panelControl12.TabIndex = 9;
        // 
        // panelControl13
        // 
        panelControl13.Dock = DockStyle.Bottom;
        panelControl13.Location = new System.Drawing.Point(2, 195);
        panelControl13.Name = "panelControl13";
        panelControl13.Size = new System.Drawing.Size(129, 30);
        panelControl13.TabIndex = 0;
        // 
        // panelControl7
        // 
        panelControl7.Controls.Add(panelControl1);
        panelControl7.Controls.Add(gridControl2);
        panelControl7.Controls.Add(panelControl9);
        panelControl7.Location = new System.Drawing.Point(611, 285);
        panelControl7.Name = "panelControl7";
        panelControl7.Size = new System.Drawing.Size(166, 263);
        panelControl7.TabIndex = 8;
        // 
        // panelControl1
        // 
        panelControl1.Controls.Add(labelControl5);
        panelControl1.Controls.Add(lmt2);
        panelControl1.Controls.Add(simpleButton9);
        panelControl1.Controls.Add(simpleButton10);
        panelControl1.Controls.Add(labelControl4);
        panelControl1.Controls.Add(lmt1);
        panelControl1.Location = new System.Drawing.Point(27, 95);
        panelControl1.Margin = new Padding(3, 4, 3, 4);
        panelControl1.Name = "panelControl1";
        panelControl1.Size = new System.Drawing.Size(137, 104);
        panelControl1.TabIndex = 151;
        panelControl1.Visible = false;
        // 
        // labelControl5
        // 
        labelControl5.Location = new System.Drawing.Point(87, 12);
        labelControl5.Margin = new Padding(3, 4, 3, 4);
        labelControl5.Name = "labelControl5";
        labelControl5.Size = new System.Drawing.Size(27, 13);
        labelControl5.TabIndex = 5;
        labelControl5.Text = "Limit2";
        // 
        // lmt2
        // 
        lmt2.Location = new System.Drawing.Point(71, 36);
        lmt2.Margin = new Padding(3, 4, 3, 4);
        lmt2.MenuManager = barManager1;
        lmt2.Name = "lmt2";
        lmt2.Properties.Mask.EditMask = "d";
        lmt2.Properties.Mask.MaskType = MaskType.Numeric;
        lmt2.Size = new System.Drawing.Size(61, 20);
        lmt2.TabIndex = 4;
        // 
        // barManager1
        // 
        barManager1.Bars.AddRange(new Bar[] { bar1 });
        barManager1.DockControls.Add(barDockControlTop);
        barManager1.DockControls.Add(barDockControlBottom);
        barManager1.DockControls.Add(barDockControlLeft);
        barManager1.DockControls.Add(barDockControlRight);
        barManager1.Form = this;
        barManager1.Items.AddRange(new BarItem[] { barButtonItem1, barButtonItem2 });
        barManager1.MaxItemId = 2;
        barManager1.StatusBar = bar1;
        // 
        // bar1
        // 
        bar1.BarName = "Custom 2";
        bar1.CanDockStyle = BarCanDockStyle.Bottom;
        bar1.DockCol = 0;
        bar1.DockRow = 0;
        bar1.DockStyle = BarDockStyle.Bottom;
        bar1.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(barButtonItem2) });
        bar1.OptionsBar.AllowQuickCustomization = false;
        bar1.OptionsBar.DrawDragBorder = false;
        bar1.OptionsBar.UseWholeRow = true;
        bar1.Text = "Custom 2";
        // 
        // barButtonItem2
        //
        barButtonItem2.Alignment = BarItemLinkAlignment.Right;
        barButtonItem2.Caption = "Reset Layout";
        barButtonItem2.Id = 1;
        barButtonItem2.ImageOptions.Image = Resources.arrow_undo;
        barButtonItem2.Name = "barButtonItem2";
        barButtonItem2.ItemClick += barButtonItem2_ItemClick_1;
        // 
        // barDockControlTop
        //
        barDockControlTop.CausesValidation = false;
        barDockControlTop.Dock = DockStyle.Top;
        barDockControlTop.Location = new System.Drawing.Point(0, 0);
        barDockControlTop.Manager = barManager1;
        barDockControlTop.Margin = new Padding(3, 2, 3, 2);
        barDockControlTop.Size = new System.Drawing.Size(967, 0);
        // 
        // barDockControlBottom
        //
        barDockControlBottom.CausesValidation = false;
        barDockControlBottom.Dock = DockStyle.Bottom;
        barDockControlBottom.Location = new System.Drawing.Point(0, 560);
        barDockControlBottom.Manager = barManager1;
        barDockControlBottom.Margin = new Padding(3, 2, 3, 2);
        barDockControlBottom.Size = new System.Drawing.Size(967, 26);
        // 
        // barDockControlLeft
        //
        barDockControlLeft.CausesValidation = false;
        barDockControlLeft.Dock = DockStyle.Left;
        barDockControlLeft.Location = new System.Drawing.Point(0, 0);
        barDockControlLeft.Manager = barManager1;
        barDockControlLeft.Margin = new Padding(3, 2, 3, 2);
        barDockControlLeft.Size = new System.Drawing.Size(0, 560);
        // 
        // barDockControlRight
        //
        barDockControlRight.CausesValidation = false;
        barDockControlRight.Dock = DockStyle.Right;
        barDockControlRight.Location = new System.Drawing.Point(967, 0);
        barDockControlRight.Manager = barManager1;
        barDockControlRight.Margin = new Padding(3, 2, 3, 2);
        barDockControlRight.Size = new System.Drawing.Size(0, 560);
        // 
        // barButtonItem1
        //
        barButtonItem1.Caption = "Limit Ver";
        barButtonItem1.Id = 0;
        barButtonItem1.Name = "barButtonItem1";
        barButtonItem1.ItemClick += barButtonItem1_ItemClick_1;
        // 
        // simpleButton9
        //
        simpleButton9.ImageOptions.Image = Resources.cancel;
        simpleButton9.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
        simpleButton9.Location = new System.Drawing.Point(71, 66);
        simpleButton9.Margin = new Padding(3, 4, 3, 4);
        simpleButton9.Name = "simpleButton9";
        simpleButton9.Size = new System.Drawing.Size(26, 28);
        simpleButton9.TabIndex = 3;
        simpleButton9.Click += simpleButton9_Click;
        // 
        // simpleButton10
        // 
        simpleButton10.ImageOptions.Image = Resources.accept;
        simpleButton10.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
        simpleButton10.Location = new System.Drawing.Point(40, 66);
        simpleButton10.Margin = new Padding(3, 4, 3, 4);
        simpleButton10.Name = "simpleButton10";
        simpleButton10.Size = new System.Drawing.Size(26, 28);
        simpleButton10.TabIndex = 2;
        simpleButton10.Click += simpleButton10_Click;
        // 
        // labelControl4
        // 
        labelControl4.Location = new System.Drawing.Point(19, 12);
        labelControl4.Margin = new Padding(3, 4, 3, 4);
        labelControl4.Name = "labelControl4";
        labelControl4.Size = new System.Drawing.Size(27, 13);
        labelControl4.TabIndex = 1;
        labelControl4.Text = "Limit1";
        // 
        // lmt1
        // 
        lmt1.Location = new System.Drawing.Point(5, 36);
        lmt1.Margin = new Padding(3, 4, 3, 4);
        lmt1.MenuManager = barManager1;
        lmt1.Name = "lmt1";
        lmt1.Properties.Mask.EditMask = "d";
        lmt1.Properties.Mask.MaskType = MaskType.Numeric;
        lmt1.Size = new System.Drawing.Size(61, 20);
        lmt1.TabIndex = 0;
        // 
        // panelControl9
        // 
        panelControl9.Controls.Add(simpleButton11);
        panelControl9.Dock = DockStyle.Bottom;
        panelControl9.Location = new System.Drawing.Point(2, 231);
        panelControl9.Name = "panelControl9";
        panelControl9.Size = new System.Drawing.Size(162, 30);
        panelControl9.TabIndex = 0;
        // 
        // simpleButton11
        // 
        simpleButton11.Dock = DockStyle.Left;
        simpleButton11.ImageOptions.Image = Resources.wand;
        simpleButton11.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
        simpleButton11.Location = new System.Drawing.Point(2, 2);
        simpleButton11.Margin = new Padding(4);
        simpleButton11.Name = "simpleButton11";
        simpleButton11.Size = new System.Drawing.Size(37, 26);
        simpleButton11.TabIndex = 1;
        simpleButton11.Text = "Tur Tarihi wizard";
        simpleButton11.ToolTip = "Tur Tarihi wizard";
        simpleButton11.Click += simpleButton11_Click;
        // 
        // panelControl6
        // 
        panelControl6.Controls.Add(gridControl5);
        panelControl6.Location = new System.Drawing.Point(461, 28);
        panelControl6.Name = "panelControl6";
        panelControl6.Size = new System.Drawing.Size(136, 520);
        panelControl6.TabIndex = 7;
        // 
        // panelControl5
        // 
        panelControl5.Controls.Add(gridControl4);
        panelControl5.Controls.Add(panelControl11);
        panelControl5.Location = new System.Drawing.Point(12, 28);
        panelControl5.Name = "panelControl5";
        panelControl5.Size = new System.Drawing.Size(435, 520);
        panelControl5.TabIndex = 6;
        // 
        // panelControl11
        // 
        panelControl11.Controls.Add(checkEdit10);
        panelControl11.Controls.Add(searchLookUpEdit4);
        panelControl11.Controls.Add(labelControl2);
        panelControl11.Controls.Add(simpleButton6);
        panelControl11.Controls.Add(dateEdit1);
        panelControl11.Controls.Add(searchLookUpEdit1);
        panelControl11.Controls.Add(labelControl1);
        panelControl11.Controls.Add(labelControl8);
        panelControl11.Controls.Add(dateEdit2);
        panelControl11.Controls.Add(simpleButton5);
        panelControl11.Controls.Add(simpleButton4);
        panelControl11.Controls.Add(subRegionLookUpEdit);
        panelControl11.Controls.Add(labelControl3);
        panelControl11.Controls.Add(tourLookUpEdit);
        panelControl11.Dock = DockStyle.Top;
        panelControl11.Location = new System.Drawing.Point(2, 2);
        panelControl11.Name = "panelControl11";
        panelControl11.Size = new System.Drawing.Size(431, 100);
        panelControl11.TabIndex = 0;
        // 
        // checkEdit10
        // 
        checkEdit10.Location = new System.Drawing.Point(74, 70);
        checkEdit10.MenuManager = barManager1;
        checkEdit10.Name = "checkEdit10";
        checkEdit10.Properties.Caption = "Eski Tarihleri Göster";
        checkEdit10.Properties.DisplayValueChecked = "1";
        checkEdit10.Properties.DisplayValueGrayed = "0";
        checkEdit10.Properties.DisplayValueUnchecked = "0";
        checkEdit10.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
        checkEdit10.Properties.ValueGrayed = false;
        checkEdit10.Size = new System.Drawing.Size(136, 20);
        checkEdit10.TabIndex = 177;
        checkEdit10.CheckedChanged += checkEdit10_CheckedChanged;
        // 
        // panelControl4
        // 
        panelControl4.Controls.Add(gridControl1);
        panelControl4.Controls.Add(panelControl8);
        panelControl4.Location = new System.Drawing.Point(611, 28);
        panelControl4.Name = "panelControl4";
        panelControl4.Size = new System.Drawing.Size(197, 227);
        panelControl4.TabIndex = 5;
        // 
        // panelControl8
        // 
        panelControl8.Controls.Add(simpleButton12);
        panelControl8.Controls.Add(simpleButton8);
        panelControl8.Controls.Add(simpleButton3);
        panelControl8.Controls.Add(simpleButton2);
        panelControl8.Controls.Add(simpleButton1);
        panelControl8.Dock = DockStyle.Bottom;
        panelControl8.Location = new System.Drawing.Point(2, 195);
        panelControl8.Name = "panelControl8";
        panelControl8.Size = new System.Drawing.Size(193, 30);
        panelControl8.TabIndex = 0;
        // 
        // simpleButton12
        // 
        simpleButton12.Dock = DockStyle.Left;
        simpleButton12.ImageOptions.Image = Resources.report_edit;
        simpleButton12.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
        simpleButton12.Location = new System.Drawing.Point(150, 2);
        simpleButton12.Margin = new Padding(4);
        simpleButton12.Name = "simpleButton12";
        simpleButton12.Size = new System.Drawing.Size(37, 26);
        simpleButton12.TabIndex = 4;
        simpleButton12.Text = "Limit Sıfırla";
        simpleButton12.ToolTip = "Limit Sıfırla";
        simpleButton12.Visible = false;
        simpleButton12.Click += simpleButton12_Click;
        // 
        // panelControl3
        // 
        panelControl3.Controls.Add(gridControl6);
        panelControl3.Controls.Add(panelControl10);
        panelControl3.Location = new System.Drawing.Point(791, 285);
        panelControl3.Name = "panelControl3";
        panelControl3.Size = new System.Drawing.Size(164, 263);
        panelControl3.TabIndex = 4;
        // 
        // panelControl10
        // 
        panelControl10.Controls.Add(simpleButton7);
        panelControl10.Dock = DockStyle.Bottom;
        panelControl10.Location = new System.Drawing.Point(2, 231);
        panelControl10.Name = "panelControl10";
        panelControl10.Size = new System.Drawing.Size(160, 30);
        panelControl10.TabIndex = 0;
        // 
        // layoutControlGroup1
        // 
        layoutControlGroup1.CustomizationFormText = "Root";
        layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
        layoutControlGroup1.GroupBordersVisible = false;
        layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem5, layoutControlItem3, layoutControlItem2, layoutControlItem4, layoutControlItem6, layoutControlItem1, splitterItem1, splitterItem2, splitterItem3, splitterItem4, splitterItem5 });
        layoutControlGroup1.Name = "Root";
        layoutControlGroup1.Size = new System.Drawing.Size(967, 560);
        layoutControlGroup1.TextVisible = false;
        // 
        // layoutControlItem5
        // 
        layoutControlItem5.Control = panelControl7;
        layoutControlItem5.CustomizationFormText = "Tur Limitleri";
        layoutControlItem5.Location = new System.Drawing.Point(599, 257);
        layoutControlItem5.Name = "layoutControlItem5";
        layoutControlItem5.Size = new System.Drawing.Size(170, 283);
        layoutControlItem5.Text = "Tur Limitleri";
        layoutControlItem5.TextLocation = DevExpress.Utils.Locations.Top;
        layoutControlItem5.TextSize = new System.Drawing.Size(86, 13);
        // 
        // layoutControlItem3
        // 
        layoutControlItem3.Control = panelControl5;
        layoutControlItem3.CustomizationFormText = "Tur Satış Listesi";
        layoutControlItem3.Location = new System.Drawing.Point(0, 0);
        layoutControlItem3.Name = "layoutControlItem3";
        layoutControlItem3.Size = new System.Drawing.Size(439, 540);
        layoutControlItem3.Text = "Tur Satış Listesi";
        layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Top;
        layoutControlItem3.TextSize = new System.Drawing.Size(86, 13);
        // 
        // layoutControlItem2
        // 
        layoutControlItem2.Control = panelControl4;
        layoutControlItem2.CustomizationFormText = "Tur Tarihleri";
        layoutControlItem2.Location = new System.Drawing.Point(599, 0);
        layoutControlItem2.Name = "layoutControlItem2";
        layoutControlItem2.Size = new System.Drawing.Size(201, 247);
        layoutControlItem2.Text = "Tur Tarihleri";
        layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Top;
        layoutControlItem2.TextSize = new System.Drawing.Size(86, 13);
        // 
        // layoutControlItem4
        // 
        layoutControlItem4.Control = panelControl6;
        layoutControlItem4.CustomizationFormText = "Turlar";
        layoutControlItem4.Location = new System.Drawing.Point(449, 0);
        layoutControlItem4.Name = "layoutControlItem4";
        layoutControlItem4.Size = new System.Drawing.Size(140, 540);
        layoutControlItem4.Text = "Turlar";
        layoutControlItem4.TextLocation = DevExpress.Utils.Locations.Top;
        layoutControlItem4.TextSize = new System.Drawing.Size(86, 13);
        // 
        // layoutControlItem6
        // 
        layoutControlItem6.Control = panelControl12;
        layoutControlItem6.CustomizationFormText = "Tur Bölge Kilitleme";
        layoutControlItem6.Location = new System.Drawing.Point(810, 0);
        layoutControlItem6.Name = "layoutControlItem6";
        layoutControlItem6.Size = new System.Drawing.Size(137, 247);
        layoutControlItem6.Text = "Tur Bölge Kilitleme";
        layoutControlItem6.TextLocation = DevExpress.Utils.Locations.Top;
        layoutControlItem6.TextSize = new System.Drawing.Size(86, 13);
        // 
        // layoutControlItem1
        // 
        layoutControlItem1.Control = panelControl3;
        layoutControlItem1.CustomizationFormText = "Paket Limitleri";
        layoutControlItem1.Location = new System.Drawing.Point(779, 257);
        layoutControlItem1.Name = "layoutControlItem1";
        layoutControlItem1.Size = new System.Drawing.Size(168, 283);
        layoutControlItem1.Text = "Paket Limitleri";
        layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
        layoutControlItem1.TextSize = new System.Drawing.Size(86, 13);
        // 
        // splitterItem1
        // 
        splitterItem1.AllowHotTrack = true;
        splitterItem1.CustomizationFormText = "splitterItem1";
        splitterItem1.Location = new System.Drawing.Point(439, 0);
        splitterItem1.Name = "splitterItem1";
        splitterItem1.Size = new System.Drawing.Size(10, 540);
        // 
        // splitterItem2
        // 
        splitterItem2.AllowHotTrack = true;
        splitterItem2.CustomizationFormText = "splitterItem2";
        splitterItem2.Location = new System.Drawing.Point(589, 0);
        splitterItem2.Name = "splitterItem2";
        splitterItem2.Size = new System.Drawing.Size(10, 540);
        // 
        // splitterItem3
        // 
        splitterItem3.AllowHotTrack = true;
        splitterItem3.CustomizationFormText = "splitterItem3";
        splitterItem3.Location = new System.Drawing.Point(599, 247);
        splitterItem3.Name = "splitterItem3";
        splitterItem3.Size = new System.Drawing.Size(348, 10);
        // 
        // splitterItem4
        // 
        splitterItem4.AllowHotTrack = true;
        splitterItem4.CustomizationFormText = "splitterItem4";
        splitterItem4.Location = new System.Drawing.Point(800, 0);
        splitterItem4.Name = "splitterItem4";
        splitterItem4.Size = new System.Drawing.Size(10, 247);
        // 
        // splitterItem5
        // 
        splitterItem5.AllowHotTrack = true;
        splitterItem5.CustomizationFormText = "splitterItem5";
        splitterItem5.Location = new System.Drawing.Point(769, 257);
        splitterItem5.Name = "splitterItem5";
        splitterItem5.Size = new System.Drawing.Size(10, 283);
        // 
        // popupMenu1
        // 
        popupMenu1.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(barButtonItem1) });
        popupMenu1.Manager = barManager1;
        popupMenu1.Name = "popupMenu1";
        // 
        // TourManagement
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(967, 586);
        Controls.Add(layoutControl1);
        Controls.Add(barDockControlLeft);
        Controls.Add(barDockControlRight);
        Controls.Add(barDockControlBottom);
        Controls.Add(barDockControlTop);
        IconOptions.ShowIcon = false;
        KeyPreview = true;
        Name = "TourManagement";
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterScreen;
        Text = "Tur Yönetim";
        FormClosing += TourManagement_FormClosing;
        Load += TourManagement_Load;
        KeyDown += TourManagement_KeyDown;
        ((ISupportInitialize)searchLookUpEdit4.Properties).EndInit();
        ((ISupportInitialize)formGroupBindingSource).EndInit();
        ((ISupportInitialize)gridView14).EndInit();
        ((ISupportInitialize)searchLookUpEdit1.Properties).EndInit();
        ((ISupportInitialize)gridView11).EndInit();
        ((ISupportInitialize)subRegionLookUpEdit.Properties).EndInit();
        ((ISupportInitialize)subRegionBindingSource).EndInit();
        ((ISupportInitialize)gridView9).EndInit();
        ((ISupportInitialize)tourLookUpEdit.Properties).EndInit();
        ((ISupportInitialize)tourBindingSource).EndInit();
        ((ISupportInitialize)searchLookUpEdit1View).EndInit();
        ((ISupportInitialize)dateEdit2.Properties.CalendarTimeProperties).EndInit();
        ((ISupportInitialize)dateEdit2.Properties).EndInit();
        ((ISupportInitialize)dateEdit1.Properties.CalendarTimeProperties).EndInit();
        ((ISupportInitialize)dateEdit1.Properties).EndInit();
        ((ISupportInitialize)gridControl4).EndInit();
        ((ISupportInitialize)TourDate2BindingSource).EndInit();
        ((ISupportInitialize)gridView6).EndInit();
        ((ISupportInitialize)repositoryItemLookUpEdit12).EndInit();
        ((ISupportInitialize)repositoryItemLookUpEdit11).EndInit();
        ((ISupportInitialize)repositoryItemDateEdit1.CalendarTimeProperties).EndInit();
        ((ISupportInitialize)repositoryItemDateEdit1).EndInit();
        ((ISupportInitialize)repositoryItemLookUpEdit7).EndInit();
        ((ISupportInitialize)repositoryItemLookUpEdit8).EndInit();
        ((ISupportInitialize)repositoryItemLookUpEdit9).EndInit();
        ((ISupportInitialize)repositoryItemLookUpEdit10).EndInit();
        ((ISupportInitialize)repositoryItemSpinEdit2).EndInit();
        ((ISupportInitialize)repositoryItemTimeEdit2).EndInit();
        ((ISupportInitialize)gridControl5).EndInit();
        ((ISupportInitialize)gridView5).EndInit();
        ((ISupportInitialize)repositoryItemLookUpEdit3).EndInit();
        ((ISupportInitialize)repositoryItemLookUpEdit4).EndInit();
        ((ISupportInitialize)repositoryItemLookUpEdit5).EndInit();
        ((ISupportInitialize)repositoryItemLookUpEdit6).EndInit();
        ((ISupportInitialize)repositoryItemSpinEdit1).EndInit();
        ((ISupportInitialize)repositoryItemTimeEdit1).EndInit();
        ((ISupportInitialize)repositoryItemCheckEdit2).EndInit();
        ((ISupportInitialize)gridControl1).EndInit();
        ((ISupportInitialize)tourDatesBindingSource).EndInit();
        ((ISupportInitialize)gridView3).EndInit();
        ((ISupportInitialize)repositoryItemLookUpEdit1).EndInit();
        ((ISupportInitialize)repositoryItemDateEdit2.CalendarTimeProperties).EndInit();
        ((ISupportInitialize)repositoryItemDateEdit2).EndInit();
        ((ISupportInitialize)repositoryItemButtonEdit2).EndInit();
        ((ISupportInitialize)gridControl3).EndInit();
        ((ISupportInitialize)tourRegionLockBindingSource).EndInit();
        ((ISupportInitialize)gridView1).EndInit();
        ((ISupportInitialize)repositoryItemCheckEdit1).EndInit();
        ((ISupportInitialize)repositoryItemGridLookUpEdit2).EndInit();
        ((ISupportInitialize)regionBindingSource).EndInit();
        ((ISupportInitialize)gridView2).EndInit();
        ((ISupportInitialize)repositoryItemGridLookUpEdit1).EndInit();
        ((ISupportInitialize)gridView4).EndInit();
        ((ISupportInitialize)gridControl2).EndInit();
        ((ISupportInitialize)bindingSource1).EndInit();
        ((ISupportInitialize)bandedGridView1).EndInit();
        ((ISupportInitialize)repositoryItemLookUpEdit2).EndInit();
        ((ISupportInitialize)repositoryItemButtonEdit1).EndInit();
        ((ISupportInitialize)repositoryItemLookUpEdit16).EndInit();
        ((ISupportInitialize)gridControl6).EndInit();
        ((ISupportInitialize)tourDatePacketLimitBindingSource).EndInit();
        ((ISupportInitialize)bandedGridView2).EndInit();
        ((ISupportInitialize)repositoryItemDateEdit3.CalendarTimeProperties).EndInit();
        ((ISupportInitialize)repositoryItemDateEdit3).EndInit();
        ((ISupportInitialize)repPacketgl).EndInit();
        ((ISupportInitialize)tourPacketBindingSource).EndInit();
        ((ISupportInitialize)gridView7).EndInit();
        ((ISupportInitialize)repSupplier).EndInit();
        ((ISupportInitialize)supplierBindingSource).EndInit();
        ((ISupportInitialize)repositoryItemLookUpEdit13).EndInit();
        ((ISupportInitialize)repositoryItemButtonEdit3).EndInit();
        ((ISupportInitialize)repositoryItemLookUpEdit14).EndInit();
        ((ISupportInitialize)tourDateBindingSource).EndInit();
        ((ISupportInitialize)repPacket).EndInit();
        ((ISupportInitialize)repPacketAll).EndInit();
        ((ISupportInitialize)tourPacketBindingSource1).EndInit();
        ((ISupportInitialize)repPacketAllgl).EndInit();
        ((ISupportInitialize)repositoryItemGridLookUpEdit3View).EndInit();
        ((ISupportInitialize)repositoryItemLookUpEdit15).EndInit();
        ((ISupportInitialize)repositoryItemGridLookUpEdit3).EndInit();
        ((ISupportInitialize)gridView8).EndInit();
        ((ISupportInitialize)layoutControl1).EndInit();
        layoutControl1.ResumeLayout(false);
        ((ISupportInitialize)panelControl12).EndInit();
        panelControl12.ResumeLayout(false);
        ((ISupportInitialize)panelControl13).EndInit();
        ((ISupportInitialize)panelControl7).EndInit();
        panelControl7.ResumeLayout(false);
        ((ISupportInitialize)panelControl1).EndInit();
        panelControl1.ResumeLayout(false);
        panelControl1.PerformLayout();
        ((ISupportInitialize)lmt2.Properties).EndInit();
        ((ISupportInitialize)barManager1).EndInit();
        ((ISupportInitialize)lmt1.Properties).EndInit();
        ((ISupportInitialize)panelControl9).EndInit();
        panelControl9.ResumeLayout(false);
        ((ISupportInitialize)panelControl6).EndInit();
        panelControl6.ResumeLayout(false);
        ((ISupportInitialize)panelControl5).EndInit();
        panelControl5.ResumeLayout(false);
        ((ISupportInitialize)panelControl11).EndInit();
        panelControl11.ResumeLayout(false);
        panelControl11.PerformLayout();
        ((ISupportInitialize)checkEdit10.Properties).EndInit();
        ((ISupportInitialize)panelControl4).EndInit();
        panelControl4.ResumeLayout(false);
        ((ISupportInitialize)panelControl8).EndInit();
        panelControl8.ResumeLayout(false);
        ((ISupportInitialize)panelControl3).EndInit();
        panelControl3.ResumeLayout(false);
        ((ISupportInitialize)panelControl10).EndInit();
        panelControl10.ResumeLayout(false);
        ((ISupportInitialize)layoutControlGroup1).EndInit();
        ((ISupportInitialize)layoutControlItem5).EndInit();
        ((ISupportInitialize)layoutControlItem3).EndInit();
        ((ISupportInitialize)layoutControlItem2).EndInit();
        ((ISupportInitialize)layoutControlItem4).EndInit();
        ((ISupportInitialize)layoutControlItem6).EndInit();
        ((ISupportInitialize)layoutControlItem1).EndInit();
        ((ISupportInitialize)splitterItem1).EndInit();
        ((ISupportInitialize)splitterItem2).EndInit();
        ((ISupportInitialize)splitterItem3).EndInit();
        ((ISupportInitialize)splitterItem4).EndInit();
        ((ISupportInitialize)splitterItem5).EndInit();
        ((ISupportInitialize)popupMenu1).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
}
