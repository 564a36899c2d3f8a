/*
 * Builds the invoice-matching dialog: a bottom button bar, a grid of InvoiceMatch rows, and a
 * second page of entry fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevExpress.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

using BelteTix.Data;
using BelteTix.Framework;
using Renlator.Library;

namespace BelteTix
{
    public partial class InvoiceMatchEdit : XtraForm
    {
        /// <summary>
        /// Tab headers are hidden, so only code can switch between the grid page and the entry
        /// page.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InvoiceMatchEdit));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions4 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject13 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject14 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject15 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject16 = new DevExpress.Utils.SerializableAppearanceObject();
            barManager1 = new DevExpress.XtraBars.BarManager(components);
            bar3 = new DevExpress.XtraBars.Bar();
            KaydetButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            SilButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            iptalButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            barEditItem1 = new DevExpress.XtraBars.BarEditItem();
            repositoryItemDateEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            gridControl1 = new DevExpress.XtraGrid.GridControl();
            invoiceMatchBindingSource = new System.Windows.Forms.BindingSource(components);
            gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            colCurrAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemCalcEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit();
            colCurrencyId = new DevExpress.XtraGrid.Columns.GridColumn();
            dvzItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            currencyBindingSource = new System.Windows.Forms.BindingSource(components);
            colInvoiceControlId = new DevExpress.XtraGrid.Columns.GridColumn();
            colInvoiceDate = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            colInvoiceNo = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            colLocalAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            colRate = new DevExpress.XtraGrid.Columns.GridColumn();
            dvzItemCalcEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit();
            colRecId = new DevExpress.XtraGrid.Columns.GridColumn();
            colRemark = new DevExpress.XtraGrid.Columns.GridColumn();
            colType = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            invTypeBindingSource = new System.Windows.Forms.BindingSource(components);
            colBuySale = new DevExpress.XtraGrid.Columns.GridColumn();
            colControl = new DevExpress.XtraGrid.Columns.GridColumn();
            colControlDate = new DevExpress.XtraGrid.Columns.GridColumn();
            colControlUser = new DevExpress.XtraGrid.Columns.GridColumn();
            colLock = new DevExpress.XtraGrid.Columns.GridColumn();
            colLockDate = new DevExpress.XtraGrid.Columns.GridColumn();
            colLockUser = new DevExpress.XtraGrid.Columns.GridColumn();
            colAccInt = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            colAccIntNo = new DevExpress.XtraGrid.Columns.GridColumn();
            colDepartmentType = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemLookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            colReturnType = new DevExpress.XtraGrid.Columns.GridColumn();
            colCode1 = new DevExpress.XtraGrid.Columns.GridColumn();
            colCode2 = new DevExpress.XtraGrid.Columns.GridColumn();
            colCode3 = new DevExpress.XtraGrid.Columns.GridColumn();
            colRecordDate = new DevExpress.XtraGrid.Columns.GridColumn();
            colRecordUser = new DevExpress.XtraGrid.Columns.GridColumn();
            colUpdateDate = new DevExpress.XtraGrid.Columns.GridColumn();
            colUpdateUser = new DevExpress.XtraGrid.Columns.GridColumn();
            colAccomTaxIncluded = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemCheckEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            colAccomTaxRatio = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            ce_AccomTaxIncluded = new DevExpress.XtraEditors.CheckEdit();
            labelControl10 = new DevExpress.XtraEditors.LabelControl();
            se_AccomTaxRatio = new DevExpress.XtraEditors.SpinEdit();
            ce_Code3 = new DevExpress.XtraEditors.CheckEdit();
            labelControl9 = new DevExpress.XtraEditors.LabelControl();
            textEditKod3 = new DevExpress.XtraEditors.TextEdit();
            labelControl8 = new DevExpress.XtraEditors.LabelControl();
            textEditKod2 = new DevExpress.XtraEditors.TextEdit();
            labelControl7 = new DevExpress.XtraEditors.LabelControl();
            textEditKod1 = new DevExpress.XtraEditors.TextEdit();
            Iadecheckedit = new DevExpress.XtraEditors.CheckEdit();
            ebcheckEdit2 = new DevExpress.XtraEditors.CheckEdit();
            KalancheckEdit2 = new DevExpress.XtraEditors.CheckEdit();
            HandlingFeecheckEdit = new DevExpress.XtraEditors.CheckEdit();
            TransfercheckEdit = new DevExpress.XtraEditors.CheckEdit();
            EkstracheckEdit = new DevExpress.XtraEditors.CheckEdit();
            KonaklamacheckEdit = new DevExpress.XtraEditors.CheckEdit();
            checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            labelControl6 = new DevExpress.XtraEditors.LabelControl();
            kurspinEdit = new DevExpress.XtraEditors.SpinEdit();
            labelControl5 = new DevExpress.XtraEditors.LabelControl();
            RemarktextEdit1 = new DevExpress.XtraEditors.TextEdit();
            labelControl4 = new DevExpress.XtraEditors.LabelControl();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            DovizspinEdit1 = new DevExpress.XtraEditors.SpinEdit();
            YerelspinEdit = new DevExpress.XtraEditors.SpinEdit();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            FatNotextEdit1 = new DevExpress.XtraEditors.TextEdit();
            FatdateEdit1 = new DevExpress.XtraEditors.DateEdit();
            ((System.ComponentModel.ISupportInitialize)barManager1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemDateEdit2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemDateEdit2.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridControl1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)invoiceMatchBindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemCalcEdit1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dvzItemLookUpEdit1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)currencyBindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemDateEdit1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemDateEdit1.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dvzItemCalcEdit2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemLookUpEdit1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)invTypeBindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemCheckEdit2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemLookUpEdit2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemCheckEdit3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemSpinEdit1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemCheckEdit1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xtraTabControl1).BeginInit();
            xtraTabControl1.SuspendLayout();
            xtraTabPage1.SuspendLayout();
            xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)ce_AccomTaxIncluded.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)se_AccomTaxRatio.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ce_Code3.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditKod3.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditKod2.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditKod1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Iadecheckedit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ebcheckEdit2.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)KalancheckEdit2.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)HandlingFeecheckEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)TransfercheckEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)EkstracheckEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)KonaklamacheckEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)kurspinEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)RemarktextEdit1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)DovizspinEdit1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)YerelspinEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)FatNotextEdit1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)FatdateEdit1.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)FatdateEdit1.Properties).BeginInit();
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
            barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { KaydetButtonItem1, iptalButtonItem2, SilButtonItem3, barEditItem1, barButtonItem1 });
            barManager1.MaxItemId = 5;
            barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemDateEdit2 });
            barManager1.StatusBar = bar3;
            // 
            // bar3
            // 
            bar3.BarName = "Status bar";
            bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            bar3.DockCol = 0;
            bar3.DockRow = 0;
            bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(KaydetButtonItem1, true), new DevExpress.XtraBars.LinkPersistInfo(SilButtonItem3, true), new DevExpress.XtraBars.LinkPersistInfo(iptalButtonItem2, true), new DevExpress.XtraBars.LinkPersistInfo(barEditItem1), new DevExpress.XtraBars.LinkPersistInfo(barButtonItem1) });
            bar3.OptionsBar.AllowQuickCustomization = false;
            bar3.OptionsBar.DrawDragBorder = false;
            bar3.OptionsBar.UseWholeRow = true;
            bar3.Text = "Status bar";
            // 
            // KaydetButtonItem1
            // 
            KaydetButtonItem1.Caption = "Kaydet";
            KaydetButtonItem1.Id = 0;
            KaydetButtonItem1.ImageOptions.Image = (Image)resources.GetObject("KaydetButtonItem1.ImageOptions.Image");
            KaydetButtonItem1.ItemShortcut = new DevExpress.XtraBars.BarShortcut((Keys)(Keys.F3));
            KaydetButtonItem1.Name = "KaydetButtonItem1";
            KaydetButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(KaydetButtonItem1_ItemClick);
            // 
            // SilButtonItem3
            // 
            SilButtonItem3.Caption = "Sil";
            SilButtonItem3.Id = 2;
            SilButtonItem3.ImageOptions.Image = (Image)resources.GetObject("SilButtonItem3.ImageOptions.Image");
            SilButtonItem3.Name = "SilButtonItem3";
            SilButtonItem3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(SilButtonItem3_ItemClick);
            // 
            // iptalButtonItem2
            // 
            iptalButtonItem2.Caption = "Vageç";
            iptalButtonItem2.Id = 1;
            iptalButtonItem2.ImageOptions.Image = (Image)resources.GetObject("iptalButtonItem2.ImageOptions.Image");
            iptalButtonItem2.Name = "iptalButtonItem2";
            iptalButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(iptalButtonItem2_ItemClick);
            // 
            // barEditItem1
            // 
            barEditItem1.Caption = "Ön Ödeme Tarihi";
            barEditItem1.Edit = repositoryItemDateEdit2;
            barEditItem1.EditWidth = 120;
            barEditItem1.Id = 3;
            barEditItem1.Name = "barEditItem1";
            barEditItem1.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Caption;
            // 
            // repositoryItemDateEdit2
            // 
            repositoryItemDateEdit2.AutoHeight = false;
            repositoryItemDateEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo), new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete) });
            repositoryItemDateEdit2.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemDateEdit2.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            repositoryItemDateEdit2.Name = "repositoryItemDateEdit2";
            repositoryItemDateEdit2.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(repositoryItemDateEdit2_ButtonClick);
            // 
            // barButtonItem1
            // 
            barButtonItem1.Caption = "Excel";
            barButtonItem1.Id = 4;
            barButtonItem1.Name = "barButtonItem1";
            barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barButtonItem1_ItemClick);
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            barDockControlTop.Location = new System.Drawing.Point(0, 0);
            barDockControlTop.Manager = barManager1;
            barDockControlTop.Size = new System.Drawing.Size(1215, 0);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            barDockControlBottom.Location = new System.Drawing.Point(0, 363);
            barDockControlBottom.Manager = barManager1;
            barDockControlBottom.Size = new System.Drawing.Size(1215, 26);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            barDockControlLeft.Manager = barManager1;
            barDockControlLeft.Size = new System.Drawing.Size(0, 363);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            barDockControlRight.Location = new System.Drawing.Point(1215, 0);
            barDockControlRight.Manager = barManager1;
            barDockControlRight.Size = new System.Drawing.Size(0, 363);
            // 
            // gridControl1
            // 
            gridControl1.DataSource = invoiceMatchBindingSource;
            gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl1.Location = new System.Drawing.Point(0, 0);
            gridControl1.MainView = gridView1;
            gridControl1.MenuManager = barManager1;
            gridControl1.Name = "gridControl1";
            gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemCalcEdit1, dvzItemLookUpEdit1, repositoryItemDateEdit1, repositoryItemTextEdit1, dvzItemCalcEdit2, repositoryItemTextEdit2, repositoryItemLookUpEdit1, repositoryItemCheckEdit1, repositoryItemCheckEdit2, repositoryItemLookUpEdit2, repositoryItemCheckEdit3, repositoryItemSpinEdit1 });
            gridControl1.Size = new System.Drawing.Size(1213, 361);
            gridControl1.TabIndex = 4;
            gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView1 });
            // 
            // invoiceMatchBindingSource
            // 
            invoiceMatchBindingSource.DataSource = typeof(BelteTix.Data.InvoiceMatch);
            // 
            // gridView1
            // 
            gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colCurrAmount, colCurrencyId, colInvoiceControlId, colInvoiceDate, colInvoiceNo, colLocalAmount, colRate, colRecId, colRemark, colType, colBuySale, colControl, colControlDate, colControlUser, colLock, colLockDate, colLockUser, colAccInt, colAccIntNo, colDepartmentType, colReturnType, colCode1, colCode2, colCode3, colRecordDate, colRecordUser, colUpdateDate, colUpdateUser, colAccomTaxIncluded, colAccomTaxRatio });
            gridView1.GridControl = gridControl1;
            gridView1.Name = "gridView1";
            gridView1.OptionsView.ColumnAutoWidth = false;
            gridView1.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            gridView1.OptionsView.ShowFooter = true;
            gridView1.OptionsView.ShowGroupPanel = false;
            gridView1.CustomDrawCell += gridView1_CustomDrawCell;
            gridView1.InitNewRow += gridView1_InitNewRow;
            gridView1.FocusedRowChanged += gridView1_FocusedRowChanged;
            gridView1.FocusedColumnChanged += gridView1_FocusedColumnChanged;
            gridView1.CellValueChanged += gridView1_CellValueChanged;
            gridView1.InvalidRowException += gridView1_InvalidRowException;
            gridView1.ValidateRow += gridView1_ValidateRow;
            // 
            // colCurrAmount
            // 
            colCurrAmount.Caption = "Döviz Tutar";
            colCurrAmount.ColumnEdit = repositoryItemCalcEdit1;
            colCurrAmount.FieldName = "CurrAmount";
            colCurrAmount.Name = "colCurrAmount";
            colCurrAmount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum) });
            colCurrAmount.Visible = true;
            colCurrAmount.VisibleIndex = 4;
            colCurrAmount.Width = 102;
            // 
            // repositoryItemCalcEdit1
            // 
            repositoryItemCalcEdit1.AutoHeight = false;
            repositoryItemCalcEdit1.DisplayFormat.FormatString = "n2";
            repositoryItemCalcEdit1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            repositoryItemCalcEdit1.EditFormat.FormatString = "n2";
            repositoryItemCalcEdit1.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            repositoryItemCalcEdit1.Mask.EditMask = "n2";
            repositoryItemCalcEdit1.Name = "repositoryItemCalcEdit1";
            // 
            // colCurrencyId
            // 
            colCurrencyId.Caption = "Döviz";
            colCurrencyId.ColumnEdit = dvzItemLookUpEdit1;
            colCurrencyId.FieldName = "CurrencyId";
            colCurrencyId.Name = "colCurrencyId";
            colCurrencyId.OptionsColumn.AllowEdit = false;
            colCurrencyId.Visible = true;
            colCurrencyId.VisibleIndex = 3;
            colCurrencyId.Width = 48;
            // 
            // dvzItemLookUpEdit1
            // 
            dvzItemLookUpEdit1.AutoHeight = false;
            dvzItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dvzItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CurencyCode", "Kodu", 78, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default), new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CurrencyName", "Adı", 84, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default) });
            dvzItemLookUpEdit1.DataSource = currencyBindingSource;
            dvzItemLookUpEdit1.DisplayMember = "CurencyCode";
            dvzItemLookUpEdit1.Name = "dvzItemLookUpEdit1";
            dvzItemLookUpEdit1.NullText = "";
            dvzItemLookUpEdit1.ValueMember = "RecId";
            // 
            // currencyBindingSource
            // 
            currencyBindingSource.DataSource = typeof(BelteTix.Data.Currency);
            // 
            // colInvoiceControlId
            // 
            colInvoiceControlId.FieldName = "InvoiceControlId";
            colInvoiceControlId.Name = "colInvoiceControlId";
            colInvoiceControlId.OptionsColumn.AllowEdit = false;
            // 
            // colInvoiceDate
            // 
            colInvoiceDate.Caption = "Tarih";
            colInvoiceDate.ColumnEdit = repositoryItemDateEdit1;
            colInvoiceDate.FieldName = "InvoiceDate";
            colInvoiceDate.Name = "colInvoiceDate";
            colInvoiceDate.Visible = true;
            colInvoiceDate.VisibleIndex = 1;
            colInvoiceDate.Width = 76;
            // 
            // repositoryItemDateEdit1
            // 
            repositoryItemDateEdit1.AutoHeight = false;
            repositoryItemDateEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemDateEdit1.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            repositoryItemDateEdit1.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            repositoryItemDateEdit1.MaxValue = new System.DateTime(2099, 1, 1, 0, 0, 0, 0);
            repositoryItemDateEdit1.MinValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
            repositoryItemDateEdit1.DateTimeChanged += repositoryItemDateEdit1_DateTimeChanged;
            // 
            // colInvoiceNo
            // 
            colInvoiceNo.Caption = "Fatura No";
            colInvoiceNo.ColumnEdit = repositoryItemTextEdit1;
            colInvoiceNo.FieldName = "InvoiceNo";
            colInvoiceNo.Name = "colInvoiceNo";
            colInvoiceNo.Visible = true;
            colInvoiceNo.VisibleIndex = 2;
            colInvoiceNo.Width = 89;
            // 
            // repositoryItemTextEdit1
            // 
            repositoryItemTextEdit1.AutoHeight = false;
            repositoryItemTextEdit1.MaxLength = 20;
            repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // colLocalAmount
            // 
            colLocalAmount.Caption = "Tutar";
            colLocalAmount.ColumnEdit = repositoryItemCalcEdit1;
            colLocalAmount.FieldName = "LocalAmount";
            colLocalAmount.Name = "colLocalAmount";
            colLocalAmount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum) });
            colLocalAmount.Visible = true;
            colLocalAmount.VisibleIndex = 6;
            // 
            // colRate
            // 
            colRate.Caption = "Kur";
            colRate.ColumnEdit = dvzItemCalcEdit2;
            colRate.FieldName = "Rate";
            colRate.Name = "colRate";
            colRate.Visible = true;
            colRate.VisibleIndex = 5;
            colRate.Width = 85;
            // 
            // dvzItemCalcEdit2
            // 
            dvzItemCalcEdit2.AutoHeight = false;
            dvzItemCalcEdit2.DisplayFormat.FormatString = "n6";
            dvzItemCalcEdit2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            dvzItemCalcEdit2.EditFormat.FormatString = "n6";
            dvzItemCalcEdit2.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            dvzItemCalcEdit2.Mask.EditMask = "n6";
            dvzItemCalcEdit2.Name = "dvzItemCalcEdit2";
            // 
            // colRecId
            // 
            colRecId.Caption = "Kayıt No";
            colRecId.FieldName = "RecId";
            colRecId.Name = "colRecId";
            colRecId.OptionsColumn.AllowEdit = false;
            colRecId.Width = 63;
            // 
            // colRemark
            // 
            colRemark.Caption = "Açıklama";
            colRemark.FieldName = "Remark";
            colRemark.Name = "colRemark";
            colRemark.Visible = true;
            colRemark.VisibleIndex = 7;
            colRemark.Width = 136;
            // 
            // colType
            // 
            colType.Caption = "Tipi";
            colType.ColumnEdit = repositoryItemLookUpEdit1;
            colType.FieldName = "Type";
            colType.Name = "colType";
            colType.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Type", "{0}") });
            colType.Visible = true;
            colType.VisibleIndex = 0;
            // 
            // repositoryItemLookUpEdit1
            // 
            repositoryItemLookUpEdit1.AutoHeight = false;
            repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Tip", 50, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default) });
            repositoryItemLookUpEdit1.DataSource = invTypeBindingSource;
            repositoryItemLookUpEdit1.DisplayMember = "Name";
            repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            repositoryItemLookUpEdit1.NullText = "";
            repositoryItemLookUpEdit1.ValueMember = "Value";
            repositoryItemLookUpEdit1.EditValueChanged += repositoryItemLookUpEdit1_EditValueChanged;
            // 
            // invTypeBindingSource
            // 
            invTypeBindingSource.DataSource = typeof(InvType);
            // 
            // colBuySale
            // 
            colBuySale.FieldName = "BuySale";
            colBuySale.Name = "colBuySale";
            colBuySale.OptionsColumn.AllowEdit = false;
            // 
            // colControl
            // 
            colControl.Caption = "Kontrol";
            colControl.FieldName = "Control";
            colControl.Name = "colControl";
            colControl.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colControlDate
            // 
            colControlDate.Caption = "Kontrol Tarih";
            colControlDate.FieldName = "ControlDate";
            colControlDate.Name = "colControlDate";
            colControlDate.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colControlUser
            // 
            colControlUser.Caption = "Kontrol Eden";
            colControlUser.FieldName = "ControlUser";
            colControlUser.Name = "colControlUser";
            colControlUser.OptionsColumn.AllowEdit = false;
            colControlUser.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colLock
            // 
            colLock.Caption = "Kilit";
            colLock.FieldName = "Lock";
            colLock.Name = "colLock";
            colLock.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colLockDate
            // 
            colLockDate.Caption = "Kilit Tarih";
            colLockDate.FieldName = "LockDate";
            colLockDate.Name = "colLockDate";
            colLockDate.OptionsColumn.AllowEdit = false;
            colLockDate.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colLockUser
            // 
            colLockUser.Caption = "Kilitleyen";
            colLockUser.FieldName = "LockUser";
            colLockUser.Name = "colLockUser";
            colLockUser.OptionsColumn.AllowEdit = false;
            colLockUser.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colAccInt
            // 
            colAccInt.Caption = "MuhEnt";
            colAccInt.ColumnEdit = repositoryItemCheckEdit2;
            colAccInt.FieldName = "AccInt";
            colAccInt.Name = "colAccInt";
            colAccInt.OptionsColumn.AllowEdit = false;
            colAccInt.Visible = true;
            colAccInt.VisibleIndex = 8;
            // 
            // repositoryItemCheckEdit2
            // 
            repositoryItemCheckEdit2.AutoHeight = false;
            repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            repositoryItemCheckEdit2.ValueChecked = 1;
            repositoryItemCheckEdit2.ValueGrayed = 0;
            repositoryItemCheckEdit2.ValueUnchecked = 0;
            // 
            // colAccIntNo
            // 
            colAccIntNo.Caption = "Muh Fis No";
            colAccIntNo.FieldName = "AccIntNo";
            colAccIntNo.Name = "colAccIntNo";
            colAccIntNo.OptionsColumn.AllowEdit = false;
            colAccIntNo.Visible = true;
            colAccIntNo.VisibleIndex = 9;
            colAccIntNo.Width = 100;
            // 
            // colDepartmentType
            // 
            colDepartmentType.Caption = "Departman";
            colDepartmentType.ColumnEdit = repositoryItemLookUpEdit2;
            colDepartmentType.FieldName = "DepartmentType";
            colDepartmentType.Name = "colDepartmentType";
            colDepartmentType.Visible = true;
            colDepartmentType.VisibleIndex = 10;
            // 
            // repositoryItemLookUpEdit2
            // 
            repositoryItemLookUpEdit2.AutoHeight = false;
            repositoryItemLookUpEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemLookUpEdit2.Name = "repositoryItemLookUpEdit2";
            repositoryItemLookUpEdit2.NullText = "";
            // 
            // colReturnType
            // 
            colReturnType.Caption = "İade Tipi";
            colReturnType.ColumnEdit = repositoryItemLookUpEdit1;
            colReturnType.FieldName = "ReturnType";
            colReturnType.Name = "colReturnType";
            colReturnType.Visible = true;
            colReturnType.VisibleIndex = 11;
            // 
            // colCode1
            // 
            colCode1.Caption = "Kod 1";
            colCode1.FieldName = "Code1";
            colCode1.Name = "colCode1";
            colCode1.Visible = true;
            colCode1.VisibleIndex = 12;
            // 
            // colCode2
            // 
            colCode2.Caption = "Kod 2";
            colCode2.FieldName = "Code2";
            colCode2.Name = "colCode2";
            colCode2.Visible = true;
            colCode2.VisibleIndex = 13;
            // 
            // colCode3
            // 
            colCode3.Caption = "Kod 3";
            colCode3.FieldName = "Code3";
            colCode3.Name = "colCode3";
            colCode3.Visible = true;
            colCode3.VisibleIndex = 14;
            // 
            // colRecordDate
            // 
            colRecordDate.Caption = "Kayıt Tarih";
            colRecordDate.DisplayFormat.FormatString = "G";
            colRecordDate.FieldName = "RecordDate";
            colRecordDate.Name = "colRecordDate";
            colRecordDate.OptionsColumn.AllowEdit = false;
            colRecordDate.Visible = true;
            colRecordDate.VisibleIndex = 15;
            // 
            // colRecordUser
            // 
            colRecordUser.Caption = "Kayıt Eden";
            colRecordUser.FieldName = "RecordUser";
            colRecordUser.Name = "colRecordUser";
            colRecordUser.OptionsColumn.AllowEdit = false;
            colRecordUser.Visible = true;
            colRecordUser.VisibleIndex = 16;
            // 
            // colUpdateDate
            // 
            colUpdateDate.Caption = "Güncelleme Tarihi";
            colUpdateDate.DisplayFormat.FormatString = "G";
            colUpdateDate.FieldName = "UpdateDate";
            colUpdateDate.Name = "colUpdateDate";
            colUpdateDate.OptionsColumn.AllowEdit = false;
            colUpdateDate.Visible = true;
            colUpdateDate.VisibleIndex = 17;
            // 
            // colUpdateUser
            // 
            colUpdateUser.Caption = "Güncelleyen";
            colUpdateUser.FieldName = "UpdateUser";
            colUpdateUser.Name = "colUpdateUser";
            colUpdateUser.OptionsColumn.AllowEdit = false;
            colUpdateUser.Visible = true;
            colUpdateUser.VisibleIndex = 18;
            // 
            // colAccomTaxIncluded
            // 
            colAccomTaxIncluded.Caption = "Kon.Verg.Dahil";
            colAccomTaxIncluded.ColumnEdit = repositoryItemCheckEdit3;
            colAccomTaxIncluded.FieldName = "AccomTaxIncluded";
            colAccomTaxIncluded.Name = "colAccomTaxIncluded";
            colAccomTaxIncluded.Visible = true;
            colAccomTaxIncluded.VisibleIndex = 19;
            // 
            // repositoryItemCheckEdit3
            // 
            repositoryItemCheckEdit3.AutoHeight = false;
            repositoryItemCheckEdit3.Name = "repositoryItemCheckEdit3";
            // 
            // colAccomTaxRatio
            // 
            colAccomTaxRatio.Caption = "Kon.Verg.Oranı";
            colAccomTaxRatio.ColumnEdit = repositoryItemSpinEdit1;
            colAccomTaxRatio.FieldName = "AccomTaxRatio";
            colAccomTaxRatio.Name = "colAccomTaxRatio";
            colAccomTaxRatio.Visible = true;
            colAccomTaxRatio.VisibleIndex = 20;
            // 
            // repositoryItemSpinEdit1
            // 
            repositoryItemSpinEdit1.AutoHeight = false;
            repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemSpinEdit1.MaskSettings.Set("mask", "n2");
            repositoryItemSpinEdit1.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
            repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
            // 
            // repositoryItemTextEdit2
            // 
            repositoryItemTextEdit2.AutoHeight = false;
            repositoryItemTextEdit2.MaxLength = 100;
            repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            // 
            // repositoryItemCheckEdit1
            // 
            repositoryItemCheckEdit1.AutoHeight = false;
            repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // xtraTabControl1
            // 
            xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            xtraTabControl1.Name = "xtraTabControl1";
            xtraTabControl1.SelectedTabPage = xtraTabPage1;
            xtraTabControl1.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            xtraTabControl1.Size = new System.Drawing.Size(1215, 363);
            xtraTabControl1.TabIndex = 5;
            xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { xtraTabPage1, xtraTabPage2 });
            // 
            // xtraTabPage1
            // 
            xtraTabPage1.Controls.Add(gridControl1);
            xtraTabPage1.Name = "xtraTabPage1";
            xtraTabPage1.Size = new System.Drawing.Size(1213, 361);
            xtraTabPage1.Text = "xtraTabPage1";
            // 
            // xtraTabPage2
            // 
            xtraTabPage2.Controls.Add(ce_AccomTaxIncluded);
            xtraTabPage2.Controls.Add(labelControl10);
            xtraTabPage2.Controls.Add(se_AccomTaxRatio);
            xtraTabPage2.Controls.Add(ce_Code3);
            xtraTabPage2.Controls.Add(labelControl9);
            xtraTabPage2.Controls.Add(textEditKod3);
            xtraTabPage2.Controls.Add(labelControl8);
            xtraTabPage2.Controls.Add(textEditKod2);
            xtraTabPage2.Controls.Add(labelControl7);
            xtraTabPage2.Controls.Add(textEditKod1);
            xtraTabPage2.Controls.Add(Iadecheckedit);
            xtraTabPage2.Controls.Add(ebcheckEdit2);
            xtraTabPage2.Controls.Add(KalancheckEdit2);
            xtraTabPage2.Controls.Add(HandlingFeecheckEdit);
            xtraTabPage2.Controls.Add(TransfercheckEdit);
            xtraTabPage2.Controls.Add(EkstracheckEdit);
            xtraTabPage2.Controls.Add(KonaklamacheckEdit);
            xtraTabPage2.Controls.Add(checkEdit1);
            xtraTabPage2.Controls.Add(labelControl6);
            xtraTabPage2.Controls.Add(kurspinEdit);
            xtraTabPage2.Controls.Add(labelControl5);
            xtraTabPage2.Controls.Add(RemarktextEdit1);
            xtraTabPage2.Controls.Add(labelControl4);
            xtraTabPage2.Controls.Add(labelControl3);
            xtraTabPage2.Controls.Add(DovizspinEdit1);
            xtraTabPage2.Controls.Add(YerelspinEdit);
            xtraTabPage2.Controls.Add(labelControl2);
            xtraTabPage2.Controls.Add(labelControl1);
            xtraTabPage2.Controls.Add(FatNotextEdit1);
            xtraTabPage2.Controls.Add(FatdateEdit1);
            xtraTabPage2.Name = "xtraTabPage2";
            xtraTabPage2.Size = new System.Drawing.Size(1213, 361);
            xtraTabPage2.Text = "xtraTabPage2";
            // 
            // ce_AccomTaxIncluded
            // 
            ce_AccomTaxIncluded.Location = new System.Drawing.Point(193, 313);
            ce_AccomTaxIncluded.MenuManager = barManager1;
            ce_AccomTaxIncluded.Name = "ce_AccomTaxIncluded";
            ce_AccomTaxIncluded.Properties.Caption = "Konaklama Vergisi Dahil";
            ce_AccomTaxIncluded.Size = new System.Drawing.Size(162, 20);
            ce_AccomTaxIncluded.TabIndex = 43;
            // 
            // labelControl10
            // 
            labelControl10.Location = new System.Drawing.Point(26, 316);
            labelControl10.Name = "labelControl10";
            labelControl10.Size = new System.Drawing.Size(57, 13);
            labelControl10.TabIndex = 42;
            labelControl10.Text = "Kon.Vergisi:";
            // 
            // se_AccomTaxRatio
            // 
            se_AccomTaxRatio.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            se_AccomTaxRatio.Location = new System.Drawing.Point(87, 313);
            se_AccomTaxRatio.Name = "se_AccomTaxRatio";
            se_AccomTaxRatio.Properties.AutoHeight = false;
            se_AccomTaxRatio.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, false, false, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default) });
            se_AccomTaxRatio.Properties.Mask.UseMaskAsDisplayFormat = true;
            se_AccomTaxRatio.Properties.MaskSettings.Set("mask", "n2");
            se_AccomTaxRatio.Size = new System.Drawing.Size(100, 20);
            se_AccomTaxRatio.TabIndex = 41;
            // 
            // ce_Code3
            // 
            ce_Code3.Location = new System.Drawing.Point(262, 167);
            ce_Code3.MenuManager = barManager1;
            ce_Code3.Name = "ce_Code3";
            ce_Code3.Properties.Caption = "Kod3 ile Kapat";
            ce_Code3.Size = new System.Drawing.Size(93, 20);
            ce_Code3.TabIndex = 40;
            ce_Code3.Visible = false;
            // 
            // labelControl9
            // 
            labelControl9.Location = new System.Drawing.Point(30, 290);
            labelControl9.Name = "labelControl9";
            labelControl9.Size = new System.Drawing.Size(31, 13);
            labelControl9.TabIndex = 39;
            labelControl9.Text = "Kod 3:";
            // 
            // textEditKod3
            // 
            textEditKod3.Location = new System.Drawing.Point(87, 287);
            textEditKod3.MenuManager = barManager1;
            textEditKod3.Name = "textEditKod3";
            textEditKod3.Properties.MaxLength = 20;
            textEditKod3.Size = new System.Drawing.Size(100, 20);
            textEditKod3.TabIndex = 38;
            // 
            // labelControl8
            // 
            labelControl8.Location = new System.Drawing.Point(30, 266);
            labelControl8.Name = "labelControl8";
            labelControl8.Size = new System.Drawing.Size(31, 13);
            labelControl8.TabIndex = 37;
            labelControl8.Text = "Kod 2:";
            // 
            // textEditKod2
            // 
            textEditKod2.Location = new System.Drawing.Point(87, 262);
            textEditKod2.MenuManager = barManager1;
            textEditKod2.Name = "textEditKod2";
            textEditKod2.Properties.MaxLength = 20;
            textEditKod2.Size = new System.Drawing.Size(100, 20);
            textEditKod2.TabIndex = 36;
            // 
            // labelControl7
            // 
            labelControl7.Location = new System.Drawing.Point(33, 241);
            labelControl7.Name = "labelControl7";
            labelControl7.Size = new System.Drawing.Size(31, 13);
            labelControl7.TabIndex = 35;
            labelControl7.Text = "Kod 1:";
            // 
            // textEditKod1
            // 
            textEditKod1.Location = new System.Drawing.Point(87, 238);
            textEditKod1.MenuManager = barManager1;
            textEditKod1.Name = "textEditKod1";
            textEditKod1.Properties.MaxLength = 20;
            textEditKod1.Size = new System.Drawing.Size(100, 20);
            textEditKod1.TabIndex = 34;
            // 
            // Iadecheckedit
            // 
            Iadecheckedit.Location = new System.Drawing.Point(262, 98);
            Iadecheckedit.MenuManager = barManager1;
            Iadecheckedit.Name = "Iadecheckedit";
            Iadecheckedit.Properties.Appearance.Options.UseTextOptions = true;
            Iadecheckedit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            Iadecheckedit.Properties.Caption = "Fatura İadesi";
            Iadecheckedit.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            Iadecheckedit.Size = new System.Drawing.Size(93, 20);
            Iadecheckedit.TabIndex = 33;
            Iadecheckedit.CheckedChanged += Iadecheckedit_CheckedChanged;
            // 
            // ebcheckEdit2
            // 
            ebcheckEdit2.Location = new System.Drawing.Point(87, 215);
            ebcheckEdit2.MenuManager = barManager1;
            ebcheckEdit2.Name = "ebcheckEdit2";
            ebcheckEdit2.Properties.Caption = "EB Ödeme %si ile Kapat";
            ebcheckEdit2.Size = new System.Drawing.Size(270, 20);
            ebcheckEdit2.TabIndex = 32;
            ebcheckEdit2.ToolTip = resources.GetString("ebcheckEdit2.ToolTip");
            ebcheckEdit2.Visible = false;
            // 
            // KalancheckEdit2
            // 
            KalancheckEdit2.Location = new System.Drawing.Point(87, 192);
            KalancheckEdit2.MenuManager = barManager1;
            KalancheckEdit2.Name = "KalancheckEdit2";
            KalancheckEdit2.Properties.Caption = "Kalan Tutar İle Kapat";
            KalancheckEdit2.Size = new System.Drawing.Size(270, 20);
            KalancheckEdit2.TabIndex = 31;
            KalancheckEdit2.Visible = false;
            KalancheckEdit2.CheckedChanged += KalancheckEdit2_CheckedChanged;
            // 
            // HandlingFeecheckEdit
            // 
            HandlingFeecheckEdit.EditValue = true;
            HandlingFeecheckEdit.Location = new System.Drawing.Point(238, 80);
            HandlingFeecheckEdit.MenuManager = barManager1;
            HandlingFeecheckEdit.Name = "HandlingFeecheckEdit";
            HandlingFeecheckEdit.Properties.Appearance.Options.UseTextOptions = true;
            HandlingFeecheckEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            HandlingFeecheckEdit.Properties.Caption = "Handling Fee";
            HandlingFeecheckEdit.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            HandlingFeecheckEdit.Size = new System.Drawing.Size(119, 20);
            HandlingFeecheckEdit.TabIndex = 10;
            HandlingFeecheckEdit.CheckedChanged += HandlingFeecheckEdit_CheckedChanged;
            // 
            // TransfercheckEdit
            // 
            TransfercheckEdit.EditValue = true;
            TransfercheckEdit.Location = new System.Drawing.Point(238, 60);
            TransfercheckEdit.MenuManager = barManager1;
            TransfercheckEdit.Name = "TransfercheckEdit";
            TransfercheckEdit.Properties.Appearance.Options.UseTextOptions = true;
            TransfercheckEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            TransfercheckEdit.Properties.Caption = "Transfer";
            TransfercheckEdit.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            TransfercheckEdit.Size = new System.Drawing.Size(119, 20);
            TransfercheckEdit.TabIndex = 9;
            TransfercheckEdit.CheckedChanged += TransfercheckEdit_CheckedChanged;
            // 
            // EkstracheckEdit
            // 
            EkstracheckEdit.EditValue = true;
            EkstracheckEdit.Location = new System.Drawing.Point(238, 41);
            EkstracheckEdit.MenuManager = barManager1;
            EkstracheckEdit.Name = "EkstracheckEdit";
            EkstracheckEdit.Properties.Appearance.Options.UseTextOptions = true;
            EkstracheckEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            EkstracheckEdit.Properties.Caption = "Extra";
            EkstracheckEdit.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            EkstracheckEdit.Size = new System.Drawing.Size(119, 20);
            EkstracheckEdit.TabIndex = 8;
            EkstracheckEdit.ToolTip = "(Extra+Paket Extra Toplanarak Birlikte Kapanır)";
            EkstracheckEdit.ToolTipTitle = "(Extra+Paket Extra Toplanarak Birlikte Kapanır)";
            EkstracheckEdit.CheckedChanged += EkstracheckEdit_CheckedChanged;
            // 
            // KonaklamacheckEdit
            // 
            KonaklamacheckEdit.EditValue = true;
            KonaklamacheckEdit.Location = new System.Drawing.Point(238, 22);
            KonaklamacheckEdit.MenuManager = barManager1;
            KonaklamacheckEdit.Name = "KonaklamacheckEdit";
            KonaklamacheckEdit.Properties.Appearance.Options.UseTextOptions = true;
            KonaklamacheckEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            KonaklamacheckEdit.Properties.Caption = "Konaklama";
            KonaklamacheckEdit.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            KonaklamacheckEdit.Size = new System.Drawing.Size(119, 20);
            KonaklamacheckEdit.TabIndex = 7;
            KonaklamacheckEdit.CheckedChanged += KonaklamacheckEdit_CheckedChanged;
            // 
            // checkEdit1
            // 
            checkEdit1.EditValue = true;
            checkEdit1.Location = new System.Drawing.Point(87, 167);
            checkEdit1.MenuManager = barManager1;
            checkEdit1.Name = "checkEdit1";
            checkEdit1.Properties.Caption = "Hesaplanan Tutarla Kapat";
            checkEdit1.Size = new System.Drawing.Size(169, 20);
            checkEdit1.TabIndex = 6;
            checkEdit1.CheckedChanged += checkEdit1_CheckedChanged;
            // 
            // labelControl6
            // 
            labelControl6.Location = new System.Drawing.Point(62, 75);
            labelControl6.Name = "labelControl6";
            labelControl6.Size = new System.Drawing.Size(20, 13);
            labelControl6.TabIndex = 30;
            labelControl6.Text = "Kur:";
            // 
            // kurspinEdit
            // 
            kurspinEdit.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            kurspinEdit.Location = new System.Drawing.Point(89, 72);
            kurspinEdit.Name = "kurspinEdit";
            kurspinEdit.Properties.AutoHeight = false;
            kurspinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, false, false, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, DevExpress.Utils.ToolTipAnchor.Default) });
            kurspinEdit.Properties.DisplayFormat.FormatString = "n6";
            kurspinEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            kurspinEdit.Properties.EditFormat.FormatString = "n6";
            kurspinEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            kurspinEdit.Properties.Mask.EditMask = "n6";
            kurspinEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            kurspinEdit.Size = new System.Drawing.Size(100, 20);
            kurspinEdit.TabIndex = 2;
            kurspinEdit.EditValueChanged += spinEdit1_EditValueChanged;
            // 
            // labelControl5
            // 
            labelControl5.Location = new System.Drawing.Point(40, 146);
            labelControl5.Name = "labelControl5";
            labelControl5.Size = new System.Drawing.Size(45, 13);
            labelControl5.TabIndex = 28;
            labelControl5.Text = "Açıklama:";
            // 
            // RemarktextEdit1
            // 
            RemarktextEdit1.Location = new System.Drawing.Point(89, 145);
            RemarktextEdit1.MenuManager = barManager1;
            RemarktextEdit1.Name = "RemarktextEdit1";
            RemarktextEdit1.Properties.MaxLength = 100;
            RemarktextEdit1.Size = new System.Drawing.Size(266, 20);
            RemarktextEdit1.TabIndex = 5;
            // 
            // labelControl4
            // 
            labelControl4.Location = new System.Drawing.Point(26, 124);
            labelControl4.Name = "labelControl4";
            labelControl4.Size = new System.Drawing.Size(59, 13);
            labelControl4.TabIndex = 26;
            labelControl4.Text = "Döviz Tutar:";
            // 
            // labelControl3
            // 
            labelControl3.Location = new System.Drawing.Point(28, 99);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new System.Drawing.Size(57, 13);
            labelControl3.TabIndex = 25;
            labelControl3.Text = "Yerel Tutar:";
            // 
            // DovizspinEdit1
            // 
            DovizspinEdit1.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            DovizspinEdit1.Location = new System.Drawing.Point(89, 121);
            DovizspinEdit1.Name = "DovizspinEdit1";
            DovizspinEdit1.Properties.AutoHeight = false;
            DovizspinEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, false, false, false, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "", null, null, DevExpress.Utils.ToolTipAnchor.Default) });
            DovizspinEdit1.Properties.Mask.EditMask = "n2";
            DovizspinEdit1.Properties.Mask.UseMaskAsDisplayFormat = true;
            DovizspinEdit1.Size = new System.Drawing.Size(100, 20);
            DovizspinEdit1.TabIndex = 4;
            DovizspinEdit1.Spin += YerelspinEdit_Spin;
            DovizspinEdit1.EditValueChanged += DovizspinEdit1_EditValueChanged;
            // 
            // YerelspinEdit
            // 
            YerelspinEdit.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            YerelspinEdit.Location = new System.Drawing.Point(89, 97);
            YerelspinEdit.Name = "YerelspinEdit";
            YerelspinEdit.Properties.AutoHeight = false;
            YerelspinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, false, false, false, editorButtonImageOptions4, new DevExpress.Utils.KeyShortcut(Keys.None), serializableAppearanceObject13, serializableAppearanceObject14, serializableAppearanceObject15, serializableAppearanceObject16, "", null, null, DevExpress.Utils.ToolTipAnchor.Default) });
            YerelspinEdit.Properties.Mask.EditMask = "n2";
            YerelspinEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            YerelspinEdit.Size = new System.Drawing.Size(100, 20);
            YerelspinEdit.TabIndex = 3;
            YerelspinEdit.Spin += YerelspinEdit_Spin;
            YerelspinEdit.EditValueChanged += YerelspinEdit_EditValueChanged;
            // 
            // labelControl2
            // 
            labelControl2.Location = new System.Drawing.Point(33, 24);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(52, 13);
            labelControl2.TabIndex = 7;
            labelControl2.Text = "Fatura No:";
            // 
            // labelControl1
            // 
            labelControl1.Location = new System.Drawing.Point(54, 50);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(28, 13);
            labelControl1.TabIndex = 6;
            labelControl1.Text = "Tarih:";
            // 
            // FatNotextEdit1
            // 
            FatNotextEdit1.Location = new System.Drawing.Point(89, 21);
            FatNotextEdit1.MenuManager = barManager1;
            FatNotextEdit1.Name = "FatNotextEdit1";
            FatNotextEdit1.Properties.MaxLength = 20;
            FatNotextEdit1.Size = new System.Drawing.Size(100, 20);
            FatNotextEdit1.TabIndex = 0;
            FatNotextEdit1.Leave += FatNotextEdit1_Leave;
            // 
            // FatdateEdit1
            // 
            FatdateEdit1.EditValue = null;
            FatdateEdit1.Location = new System.Drawing.Point(89, 47);
            FatdateEdit1.MenuManager = barManager1;
            FatdateEdit1.Name = "FatdateEdit1";
            FatdateEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            FatdateEdit1.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            FatdateEdit1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            FatdateEdit1.Properties.MaxValue = new System.DateTime(2099, 1, 1, 0, 0, 0, 0);
            FatdateEdit1.Properties.MinValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            FatdateEdit1.Size = new System.Drawing.Size(100, 20);
            FatdateEdit1.TabIndex = 1;
            FatdateEdit1.EditValueChanged += FatdateEdit1_EditValueChanged;
            // 
            // InvoiceMatchEdit
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1215, 389);
            Controls.Add(xtraTabControl1);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            IconOptions.ShowIcon = false;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "InvoiceMatchEdit";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Fatura Kapatma";
            FormClosing += InvoiceMatchEdit_FormClosing;
            Load += InvoiceMatchEdit_Load;
            Shown += InvoiceMatchEdit_Shown;
            KeyDown += InvoiceMatchEdit_KeyDown;
            ((System.ComponentModel.ISupportInitialize)barManager1).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemDateEdit2.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemDateEdit2).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridControl1).EndInit();
            ((System.ComponentModel.ISupportInitialize)invoiceMatchBindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemCalcEdit1).EndInit();
            ((System.ComponentModel.ISupportInitialize)dvzItemLookUpEdit1).EndInit();
            ((System.ComponentModel.ISupportInitialize)currencyBindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemDateEdit1.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemDateEdit1).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit1).EndInit();
            ((System.ComponentModel.ISupportInitialize)dvzItemCalcEdit2).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemLookUpEdit1).EndInit();
            ((System.ComponentModel.ISupportInitialize)invTypeBindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemCheckEdit2).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemLookUpEdit2).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemCheckEdit3).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemSpinEdit1).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit2).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemCheckEdit1).EndInit();
            ((System.ComponentModel.ISupportInitialize)xtraTabControl1).EndInit();
            xtraTabControl1.ResumeLayout(false);
            xtraTabPage1.ResumeLayout(false);
            xtraTabPage2.ResumeLayout(false);
            xtraTabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)ce_AccomTaxIncluded.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)se_AccomTaxRatio.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)ce_Code3.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditKod3.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditKod2.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditKod1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)Iadecheckedit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)ebcheckEdit2.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)KalancheckEdit2.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)HandlingFeecheckEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)TransfercheckEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)EkstracheckEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)KonaklamacheckEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)kurspinEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)RemarktextEdit1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)DovizspinEdit1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)YerelspinEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)FatNotextEdit1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)FatdateEdit1.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)FatdateEdit1.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
