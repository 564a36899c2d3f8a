/*
 * Lays out the parameter form's tab pages and binds most editors to fields of
 * parameterBindingSource, wiring grid and button handlers.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;
using BelteTix.Data;
using BelteTix.Framework;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class ParameterEdit : XtraForm
    {
        /// <summary>
        /// Only sets properties, so every control it touches must already be constructed when this
        /// runs.
        /// </summary>
        private void InitializeComponentPart3()
        {
            this.groupControl18.Controls.Add(this.textEdit22);
            this.groupControl18.Location = new System.Drawing.Point(15, 346);
            this.groupControl18.Name = "groupControl18";
            this.groupControl18.Size = new System.Drawing.Size(381, 152);
            this.groupControl18.TabIndex = 56;
            this.groupControl18.Text = "Office365 Tanımları";
            this.textEdit24.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "Office365ClientId", true));
            this.textEdit24.Location = new System.Drawing.Point(96, 92);
            this.textEdit24.MenuManager = this.barManager1;
            this.textEdit24.Name = "textEdit24";
            this.textEdit24.Properties.MaxLength = 50;
            this.textEdit24.Size = new System.Drawing.Size(254, 20);
            this.textEdit24.TabIndex = 37;
            this.textEdit23.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "Office365Secret", true));
            this.textEdit23.Location = new System.Drawing.Point(96, 66);
            this.textEdit23.MenuManager = this.barManager1;
            this.textEdit23.Name = "textEdit23";
            this.textEdit23.Properties.MaxLength = 50;
            this.textEdit23.Size = new System.Drawing.Size(254, 20);
            this.textEdit23.TabIndex = 35;
            this.textEdit22.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "Office365TenantId", true));
            this.textEdit22.Location = new System.Drawing.Point(96, 40);
            this.textEdit22.MenuManager = this.barManager1;
            this.textEdit22.Name = "textEdit22";
            this.textEdit22.Properties.MaxLength = 50;
            this.textEdit22.Size = new System.Drawing.Size(254, 20);
            this.textEdit22.TabIndex = 33;
            xtraTabPage3.Controls.Add(labelControl52);
            xtraTabPage3.Controls.Add(this.spinEdit5);
            xtraTabPage3.Controls.Add(this.checkEdit57);
            xtraTabPage3.Controls.Add(this.checkEdit56);
            xtraTabPage3.Controls.Add(this.checkEdit55);
            xtraTabPage3.Controls.Add(this.labelControl34);
            xtraTabPage3.Controls.Add(this.spinEdit4);
            xtraTabPage3.Controls.Add(this.dateEdit4);
            xtraTabPage3.Controls.Add(this.labelControl30);
            xtraTabPage3.Controls.Add(this.labelControl17);
            xtraTabPage3.Controls.Add(this.checkEdit29);
            xtraTabPage3.Controls.Add(this.lookUpEdit8);
            xtraTabPage3.Controls.Add(this.labelControl24);
            xtraTabPage3.Controls.Add(this.checkEdit26);
            xtraTabPage3.Controls.Add(this.checkEdit19);
            xtraTabPage3.Controls.Add(this.checkEdit18);
            xtraTabPage3.Controls.Add(this.checkEdit9);
            xtraTabPage3.Controls.Add(this.checkEdit12);
            xtraTabPage3.Controls.Add(this.checkEdit14);
            xtraTabPage3.Controls.Add(this.lookUpEdit2);
            xtraTabPage3.Name = "xtraTabPage3";
            xtraTabPage3.Size = new System.Drawing.Size(840, 515);
            xtraTabPage3.Text = "Rezervasyon - Kontrat";
            this.labelControl52.Location = new System.Drawing.Point(25, 403);
            this.labelControl52.Name = "labelControl52";
            this.labelControl52.Size = new System.Drawing.Size(114, 13);
            this.labelControl52.TabIndex = 161;
            this.labelControl52.Text = "Konaklama Vergisi Oranı";
            this.spinEdit5.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "AccomTaxRatio", true));
            this.spinEdit5.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEdit5.Location = new System.Drawing.Point(149, 399);
            this.spinEdit5.MenuManager = this.barManager1;
            this.spinEdit5.Name = "spinEdit5";
            this.spinEdit5.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEdit5.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.spinEdit5.Properties.MaskSettings.Set("mask", "n2");
            this.spinEdit5.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.spinEdit5.Size = new System.Drawing.Size(173, 20);
            this.spinEdit5.TabIndex = 160;
            this.checkEdit57.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "UseTodayForInsertWebRez", true));
            this.checkEdit57.Location = new System.Drawing.Point(23, 271);
            this.checkEdit57.MenuManager = this.barManager1;
            this.checkEdit57.Name = "checkEdit57";
            this.checkEdit57.Properties.Caption = "InsertReservation Servisinde Satış tarihi bugün kullanılsın";
            this.checkEdit57.Properties.DisplayValueChecked = "1";
            this.checkEdit57.Properties.DisplayValueGrayed = "0";
            this.checkEdit57.Properties.DisplayValueUnchecked = "0";
            this.checkEdit57.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.checkEdit57.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit57.Properties.ValueGrayed = false;
            this.checkEdit57.Size = new System.Drawing.Size(301, 20);
            this.checkEdit57.TabIndex = 159;
            this.checkEdit56.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "SuppressPacketNames", true));
            this.checkEdit56.Location = new System.Drawing.Point(23, 238);
            this.checkEdit56.MenuManager = this.barManager1;
            this.checkEdit56.Name = "checkEdit56";
            this.checkEdit56.Properties.Caption = "Paket isimleri gönderilmesin";
            this.checkEdit56.Properties.DisplayValueChecked = "1";
            this.checkEdit56.Properties.DisplayValueGrayed = "0";
            this.checkEdit56.Properties.DisplayValueUnchecked = "0";
            this.checkEdit56.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.checkEdit56.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit56.Properties.ValueGrayed = false;
            this.checkEdit56.Size = new System.Drawing.Size(301, 20);
            this.checkEdit56.TabIndex = 158;
            this.checkEdit56.CheckedChanged += new System.EventHandler(this.checkEdit56_CheckedChanged);
            this.checkEdit55.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "KBAfterConfirm", true));
            this.checkEdit55.Location = new System.Drawing.Point(23, 212);
            this.checkEdit55.MenuManager = this.barManager1;
            this.checkEdit55.Name = "checkEdit55";
            this.checkEdit55.Properties.Caption = "KB Konfirme sonrası hesaplansın";
            this.checkEdit55.Properties.DisplayValueChecked = "1";
            this.checkEdit55.Properties.DisplayValueGrayed = "0";
            this.checkEdit55.Properties.DisplayValueUnchecked = "0";
            this.checkEdit55.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.checkEdit55.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit55.Properties.ValueGrayed = false;
            this.checkEdit55.Size = new System.Drawing.Size(301, 20);
            this.checkEdit55.TabIndex = 157;
            this.labelControl34.Location = new System.Drawing.Point(23, 377);
            this.labelControl34.Name = "labelControl34";
            this.labelControl34.Size = new System.Drawing.Size(93, 13);
            this.labelControl34.TabIndex = 156;
            this.labelControl34.Text = "Alış fatura gün limiti";
            this.spinEdit4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "InvoiceDayLimit", true));
            this.spinEdit4.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEdit4.Location = new System.Drawing.Point(149, 373);
            this.spinEdit4.MenuManager = this.barManager1;
            this.spinEdit4.Name = "spinEdit4";
            this.spinEdit4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEdit4.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.spinEdit4.Properties.MaskSettings.Set("mask", "d");
            this.spinEdit4.Size = new System.Drawing.Size(173, 20);
            this.spinEdit4.TabIndex = 155;
            this.dateEdit4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "AccountingBlockDate", true));
            this.dateEdit4.EditValue = null;
            this.dateEdit4.Location = new System.Drawing.Point(149, 347);
            this.dateEdit4.MenuManager = this.barManager1;
            this.dateEdit4.Name = "dateEdit4";
            this.dateEdit4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit4.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEdit4.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.DateTimeMaskManager));
            this.dateEdit4.Properties.MaskSettings.Set("useAdvancingCaret", true);
            this.dateEdit4.Size = new System.Drawing.Size(173, 20);
            this.dateEdit4.TabIndex = 152;
            this.labelControl30.Location = new System.Drawing.Point(23, 350);
            this.labelControl30.Name = "labelControl30";
            this.labelControl30.Size = new System.Drawing.Size(102, 13);
            this.labelControl30.TabIndex = 153;
            this.labelControl30.Text = "Fatura Kilitleme Tarihi";
            this.labelControl17.Location = new System.Drawing.Point(23, 325);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(95, 13);
            this.labelControl17.TabIndex = 151;
            this.labelControl17.Text = "Fatura No Uzunluğu";
            this.checkEdit29.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "ReservationLockForVehicle", true));
            this.checkEdit29.Location = new System.Drawing.Point(23, 186);
            this.checkEdit29.MenuManager = this.barManager1;
            this.checkEdit29.Name = "checkEdit29";
            this.checkEdit29.Properties.Caption = "Araç Ataması Yapılmış Rezervasyonları Kitle";
            this.checkEdit29.Properties.DisplayValueChecked = "1";
            this.checkEdit29.Properties.DisplayValueGrayed = "0";
            this.checkEdit29.Properties.DisplayValueUnchecked = "0";
            this.checkEdit29.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.checkEdit29.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit29.Properties.ValueGrayed = false;
            this.checkEdit29.Size = new System.Drawing.Size(301, 20);
            this.checkEdit29.TabIndex = 149;
            this.lookUpEdit8.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "DefaultStopConfirmeType", true));
            this.lookUpEdit8.Location = new System.Drawing.Point(149, 297);
            this.lookUpEdit8.MenuManager = this.barManager1;
            this.lookUpEdit8.Name = "lookUpEdit8";
            this.lookUpEdit8.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpEdit8.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Remark", "Açıklama", 46, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.lookUpEdit8.Properties.DataSource = this.OpConfirmeSource;
            this.lookUpEdit8.Properties.DisplayMember = "Remark";
            this.lookUpEdit8.Properties.NullText = "";
            this.lookUpEdit8.Properties.ValueMember = "RecId";
            this.lookUpEdit8.Size = new System.Drawing.Size(173, 20);
            this.lookUpEdit8.TabIndex = 147;
            this.OpConfirmeSource.DataSource = typeof(BelteTix.Data.ContractRemarkId);
            this.labelControl24.Location = new System.Drawing.Point(23, 300);
            this.labelControl24.Name = "labelControl24";
            this.labelControl24.Size = new System.Drawing.Size(102, 13);
            this.labelControl24.TabIndex = 148;
            this.labelControl24.Text = "Defaul Konfirm Seçimi";
            this.checkEdit26.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "UseDefaultSelectionForWeb", true));
            this.checkEdit26.Location = new System.Drawing.Point(23, 157);
            this.checkEdit26.MenuManager = this.barManager1;
            this.checkEdit26.Name = "checkEdit26";
            this.checkEdit26.Properties.Caption = "Kontrat ve Paketleri yayınla";
            this.checkEdit26.Properties.DisplayValueChecked = "1";
            this.checkEdit26.Properties.DisplayValueGrayed = "0";
            this.checkEdit26.Properties.DisplayValueUnchecked = "0";
            this.checkEdit26.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.checkEdit26.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit26.Properties.ValueGrayed = false;
            this.checkEdit26.Size = new System.Drawing.Size(301, 20);
            this.checkEdit26.TabIndex = 51;
            this.checkEdit19.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "ApplyLastSpo", true));
            this.checkEdit19.Location = new System.Drawing.Point(23, 132);
            this.checkEdit19.MenuManager = this.barManager1;
            this.checkEdit19.Name = "checkEdit19";
            this.checkEdit19.Properties.Caption = "Her zaman son gelen spo geçerli olsun";
            this.checkEdit19.Properties.DisplayValueChecked = "1";
            this.checkEdit19.Properties.DisplayValueGrayed = "0";
            this.checkEdit19.Properties.DisplayValueUnchecked = "0";
            this.checkEdit19.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.checkEdit19.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit19.Properties.ValueChecked = 1;
            this.checkEdit19.Properties.ValueGrayed = 0;
            this.checkEdit19.Properties.ValueUnchecked = 0;
            this.checkEdit19.Size = new System.Drawing.Size(301, 20);
            this.checkEdit19.TabIndex = 50;
            this.lookUpEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "InvoiceNumberLength", true));
            this.lookUpEdit2.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.lookUpEdit2.Location = new System.Drawing.Point(149, 321);
            this.lookUpEdit2.MenuManager = this.barManager1;
            this.lookUpEdit2.Name = "lookUpEdit2";
            this.lookUpEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpEdit2.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.lookUpEdit2.Properties.MaskSettings.Set("mask", "d");
            this.lookUpEdit2.Properties.MaxValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.lookUpEdit2.Size = new System.Drawing.Size(173, 20);
            this.lookUpEdit2.TabIndex = 150;
            xtraTabPage4.Controls.Add(this.labelControl45);
            xtraTabPage4.Controls.Add(this.labelControl44);
            xtraTabPage4.Controls.Add(this.buttonEdit3);
            xtraTabPage4.Controls.Add(this.buttonEdit2);
            xtraTabPage4.Name = "xtraTabPage4";
            xtraTabPage4.Size = new System.Drawing.Size(840, 515);
            xtraTabPage4.Text = "Bavel";
            this.labelControl45.Location = new System.Drawing.Point(19, 40);
            this.labelControl45.Name = "labelControl45";
            this.labelControl45.Size = new System.Drawing.Size(140, 13);
            this.labelControl45.TabIndex = 45;
            this.labelControl45.Text = "Bavel Import Xml Dosya Yolu:";
            this.labelControl44.Location = new System.Drawing.Point(19, 18);
            this.labelControl44.Name = "labelControl44";
            this.labelControl44.Size = new System.Drawing.Size(140, 13);
            this.labelControl44.TabIndex = 44;
            this.labelControl44.Text = "Bavel Export Xml Dosya Yolu:";
            xtraTabPage5.Controls.Add(this.simpleButton4);
            xtraTabPage5.Controls.Add(this.gridControl2);
            xtraTabPage5.Controls.Add(this.labelControl12);
            xtraTabPage5.Controls.Add(this.labelControl10);
            xtraTabPage5.Controls.Add(this.simpleButton3);
            xtraTabPage5.Controls.Add(this.gridControl1);
            xtraTabPage5.Controls.Add(this.groupControl8);
            xtraTabPage5.Name = "xtraTabPage5";
            xtraTabPage5.Size = new System.Drawing.Size(840, 515);
            xtraTabPage5.Text = "Renlator Information Network";
            this.simpleButton4.Location = new System.Drawing.Point(15, 451);
            this.simpleButton4.Name = "simpleButton4";
            this.simpleButton4.Size = new System.Drawing.Size(75, 23);
            this.simpleButton4.TabIndex = 71;
            this.simpleButton4.Text = "Sil";
            this.simpleButton4.Click += new System.EventHandler(this.simpleButton4_Click);
            this.gridControl2.DataSource = this.socialNetworkBindingSource;
            this.gridControl2.Location = new System.Drawing.Point(15, 222);
            this.gridControl2.MainView = this.gridView2;
            this.gridControl2.MenuManager = this.barManager1;
            this.gridControl2.Name = "gridControl2";
            this.gridControl2.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox2,
            this.repositoryItemLookUpEdit2,
            this.repositoryItemComboBox3});
            this.gridControl2.Size = new System.Drawing.Size(311, 223);
            this.gridControl2.TabIndex = 70;
            this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
            this.socialNetworkBindingSource.DataSource = typeof(BelteTix.Data.SocialNetwork);
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colLink,
            this.colRecId1});
            this.gridView2.GridControl = this.gridControl2;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsView.ColumnAutoWidth = false;
            this.gridView2.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            this.gridView2.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.gridView2_InitNewRow);
            this.gridView2.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView2_CellValueChanged);
            this.colName.Caption = "Adı";
            this.colName.ColumnEdit = this.repositoryItemComboBox3;
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            this.repositoryItemComboBox3.AutoHeight = false;
            this.repositoryItemComboBox3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox3.Items.AddRange(new object[] {
            "Facebook",
            "Twitter",
            "Google+",
            "Pinterest",
            "YouTube",
            "Foursquare",
            "Instagram",
            "Linkedin"});
            this.repositoryItemComboBox3.Name = "repositoryItemComboBox3";
            this.repositoryItemComboBox3.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.colLink.Caption = "Link";
            this.colLink.FieldName = "Link";
            this.colLink.Name = "colLink";
            this.colLink.Visible = true;
            this.colLink.VisibleIndex = 1;
            this.colLink.Width = 153;
            this.colRecId1.FieldName = "RecId";
            this.colRecId1.Name = "colRecId1";
            this.repositoryItemComboBox2.AutoHeight = false;
            this.repositoryItemComboBox2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox2.Items.AddRange(new object[] {
            "XSmall",
            "Small",
            "Medium",
            "Large",
            "Xlarge"});
            this.repositoryItemComboBox2.Name = "repositoryItemComboBox2";
            this.repositoryItemLookUpEdit2.AutoHeight = false;
            this.repositoryItemLookUpEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit2.Name = "repositoryItemLookUpEdit2";
            this.labelControl12.Enabled = false;
            this.labelControl12.Location = new System.Drawing.Point(15, 203);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(113, 13);
            this.labelControl12.TabIndex = 69;
            this.labelControl12.Text = "Sosyal Medya Hesapları";
            this.labelControl10.Enabled = false;
            this.labelControl10.Location = new System.Drawing.Point(344, 17);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(73, 13);
            this.labelControl10.TabIndex = 68;
            this.labelControl10.Text = "Resim Boyutları";
            this.simpleButton3.Enabled = false;
            this.simpleButton3.Location = new System.Drawing.Point(344, 419);
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Size = new System.Drawing.Size(75, 23);
            this.simpleButton3.TabIndex = 67;
            this.simpleButton3.Text = "Sil";
            this.simpleButton3.Click += new System.EventHandler(this.simpleButton3_Click);
            this.gridControl1.DataSource = this.photoSizeBindingSource;
            this.gridControl1.Enabled = false;
            this.gridControl1.Location = new System.Drawing.Point(344, 36);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.MenuManager = this.barManager1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox1,
            this.repositoryItemLookUpEdit1});
            this.gridControl1.Size = new System.Drawing.Size(402, 377);
            this.gridControl1.TabIndex = 66;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.photoSizeBindingSource.DataSource = typeof(BelteTix.Data.PhotoSize);
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colRecId,
            this.colRemark,
            this.colWithSize,
            this.colHeightSize,
            this.colType});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.gridView1_InitNewRow);
            this.gridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanged);
            this.colRecId.Caption = "Kayıt No";
            this.colRecId.FieldName = "RecId";
            this.colRecId.Name = "colRecId";
            this.colRecId.OptionsColumn.AllowEdit = false;
            this.colRemark.Caption = "Adı";
            this.colRemark.ColumnEdit = this.repositoryItemComboBox1;
            this.colRemark.FieldName = "Remark";
            this.colRemark.Name = "colRemark";
            this.colRemark.Visible = true;
            this.colRemark.VisibleIndex = 0;
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Items.AddRange(new object[] {
            "XSmall",
            "Small",
            "Medium",
            "Large",
            "Xlarge"});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            this.colWithSize.Caption = "Genişlik";
            this.colWithSize.FieldName = "WithSize";
            this.colWithSize.Name = "colWithSize";
            this.colWithSize.Visible = true;
            this.colWithSize.VisibleIndex = 1;
            this.colHeightSize.Caption = "Yükseklik";
            this.colHeightSize.FieldName = "HeightSize";
            this.colHeightSize.Name = "colHeightSize";
            this.colHeightSize.Visible = true;
            this.colHeightSize.VisibleIndex = 2;
            this.colType.Caption = "Tipi";
            this.colType.ColumnEdit = this.repositoryItemLookUpEdit1;
            this.colType.FieldName = "Type";
            this.colType.Name = "colType";
            this.colType.Visible = true;
            this.colType.VisibleIndex = 3;
            this.repositoryItemLookUpEdit1.AutoHeight = false;
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            xtraTabPage6.Controls.Add(groupControl14);
            xtraTabPage6.Controls.Add(groupControl12);
            xtraTabPage6.Controls.Add(groupControl10);
            xtraTabPage6.Controls.Add(groupControl9);
            xtraTabPage6.Name = "xtraTabPage6";
            xtraTabPage6.Size = new System.Drawing.Size(840, 515);
            xtraTabPage6.Text = "Mobile";
            groupControl14.Controls.Add(this.labelControl19);
            groupControl14.Controls.Add(this.spinEdit2);
            groupControl14.Controls.Add(this.radioGroup2);
            groupControl14.Controls.Add(this.checkEdit51);
            groupControl14.Controls.Add(this.labelControl20);
            groupControl14.Location = new System.Drawing.Point(328, 15);
            groupControl14.Name = "groupControl14";
            groupControl14.Size = new System.Drawing.Size(307, 179);
            groupControl14.TabIndex = 72;
            groupControl14.Text = "Sanal Pos";
            this.labelControl19.Location = new System.Drawing.Point(19, 82);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(143, 13);
            this.labelControl19.TabIndex = 195;
            this.labelControl19.Text = "Ödeme Geçerlilik Süresi (Saat)";
            this.spinEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "EcollectionValidTime", true));
            this.spinEdit2.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEdit2.Location = new System.Drawing.Point(173, 79);
            this.spinEdit2.MenuManager = this.barManager1;
            this.spinEdit2.Name = "spinEdit2";
            this.spinEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEdit2.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.spinEdit2.Properties.MaskSettings.Set("mask", "d");
            this.spinEdit2.Properties.MaxValue = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.spinEdit2.Size = new System.Drawing.Size(104, 20);
            this.spinEdit2.TabIndex = 194;
            this.radioGroup2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "VirtualPosContactType", true));
            this.radioGroup2.EditValue = 0;
            this.radioGroup2.Location = new System.Drawing.Point(130, 39);
            this.radioGroup2.MenuManager = this.barManager1;
            this.radioGroup2.Name = "radioGroup2";
            this.radioGroup2.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem((byte)0, "Telefon"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem((byte)1, "Email")});
            this.radioGroup2.Size = new System.Drawing.Size(147, 36);
            this.radioGroup2.TabIndex = 38;
            this.checkEdit51.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "VirtualPos", true));
            this.checkEdit51.Location = new System.Drawing.Point(18, 25);
            this.checkEdit51.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkEdit51.Name = "checkEdit51";
            this.checkEdit51.Properties.Caption = "Sanal Pos";
            this.checkEdit51.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit51.Properties.ValueGrayed = false;
            this.checkEdit51.Size = new System.Drawing.Size(216, 20);
            this.checkEdit51.TabIndex = 37;
            this.labelControl20.Location = new System.Drawing.Point(19, 53);
            this.labelControl20.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(105, 13);
            this.labelControl20.TabIndex = 36;
            this.labelControl20.Text = "Sanal Pos Kontak Tipi:";
            groupControl12.Controls.Add(this.labelControl18);
            groupControl12.Controls.Add(this.textEdit4);
            groupControl12.Location = new System.Drawing.Point(328, 338);
            groupControl12.Name = "groupControl12";
            groupControl12.Size = new System.Drawing.Size(307, 100);
            groupControl12.TabIndex = 72;
            groupControl12.Text = "S3 Tanımları";
            this.labelControl18.Location = new System.Drawing.Point(18, 41);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(54, 13);
            this.labelControl18.TabIndex = 2;
            this.labelControl18.Text = "S3 Bucket :";
            this.textEdit4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "DocumentBucket", true));
            this.textEdit4.Location = new System.Drawing.Point(78, 38);
            this.textEdit4.MenuManager = this.barManager1;
            this.textEdit4.Name = "textEdit4";
            this.textEdit4.Size = new System.Drawing.Size(199, 20);
            this.textEdit4.TabIndex = 0;
            groupControl10.Controls.Add(this.labelControl14);
            groupControl10.Controls.Add(this.labelControl13);
            groupControl10.Controls.Add(this.SMSPassword);
            groupControl10.Controls.Add(this.SMSUser);
            groupControl10.Location = new System.Drawing.Point(15, 338);
            groupControl10.Name = "groupControl10";
            groupControl10.Size = new System.Drawing.Size(307, 100);
            groupControl10.TabIndex = 71;
            groupControl10.Text = "Posta Güvercini Tanımları";
            this.labelControl14.Location = new System.Drawing.Point(33, 67);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(29, 13);
            this.labelControl14.TabIndex = 3;
            this.labelControl14.Text = "Şifre :";
            this.labelControl13.Location = new System.Drawing.Point(18, 41);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(44, 13);
            this.labelControl13.TabIndex = 2;
            this.labelControl13.Text = "Kullanıcı :";
            this.SMSPassword.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "SMSPassword", true));
            this.SMSPassword.Location = new System.Drawing.Point(78, 64);
            this.SMSPassword.MenuManager = this.barManager1;
            this.SMSPassword.Name = "SMSPassword";
            this.SMSPassword.Properties.PasswordChar = '*';
            this.SMSPassword.Size = new System.Drawing.Size(199, 20);
            this.SMSPassword.TabIndex = 1;
            this.SMSUser.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "SMSUser", true));
            this.SMSUser.Location = new System.Drawing.Point(78, 38);
            this.SMSUser.MenuManager = this.barManager1;
            this.SMSUser.Name = "SMSUser";
            this.SMSUser.Size = new System.Drawing.Size(199, 20);
            this.SMSUser.TabIndex = 0;
            xtraTabPage7.Controls.Add(this.labelControl46);
            xtraTabPage7.Controls.Add(this.lookUpEdit5);
            xtraTabPage7.Controls.Add(this.checkEdit50);
            xtraTabPage7.Controls.Add(this.checkEdit6);
            xtraTabPage7.Controls.Add(this.checkEdit2);
            xtraTabPage7.Controls.Add(this.suppCalcTypeSpinEdit);
            xtraTabPage7.Controls.Add(this.labelControl27);
            xtraTabPage7.Controls.Add(this.spinEdit1);
            xtraTabPage7.Controls.Add(this.checkEdit15);
            xtraTabPage7.Controls.Add(this.checkEdit11);
            xtraTabPage7.Controls.Add(this.checkEdit7);
            xtraTabPage7.Controls.Add(this.checkEdit5);
            xtraTabPage7.Controls.Add(this.checkEdit44);
            xtraTabPage7.Controls.Add(this.checkEdit42);
            xtraTabPage7.Controls.Add(this.checkEdit33);
            xtraTabPage7.Controls.Add(this.checkEdit32);
            xtraTabPage7.Controls.Add(this.checkEdit31);
            xtraTabPage7.Controls.Add(this.checkEdit23);
            xtraTabPage7.Controls.Add(this.labelControl9);
            xtraTabPage7.Controls.Add(this.comboBoxEdit1);
            xtraTabPage7.Controls.Add(this.checkEdit22);
            xtraTabPage7.Controls.Add(this.checkEdit21);
            xtraTabPage7.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            xtraTabPage7.Name = "xtraTabPage7";
            xtraTabPage7.Size = new System.Drawing.Size(840, 515);
            xtraTabPage7.Text = "Tur";
            this.labelControl46.Location = new System.Drawing.Point(296, 418);
            this.labelControl46.Name = "labelControl46";
            this.labelControl46.Size = new System.Drawing.Size(136, 13);
            this.labelControl46.TabIndex = 199;
            this.labelControl46.Text = "Sadece bu döviz için hesapla";
            this.lookUpEdit5.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "PosSelectedCurrency", true));
            this.lookUpEdit5.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.lookUpEdit5.Location = new System.Drawing.Point(438, 415);
            this.lookUpEdit5.MenuManager = this.barManager1;
            this.lookUpEdit5.Name = "lookUpEdit5";
            this.lookUpEdit5.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.lookUpEdit5.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CurencyCode", "Kodu", 78, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CurrencyName", "Cinsi", 84, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.lookUpEdit5.Properties.DataSource = this.currencyBindingSource;
            this.lookUpEdit5.Properties.DisplayMember = "CurencyCode";
            this.lookUpEdit5.Properties.NullText = "";
            this.lookUpEdit5.Properties.ValueMember = "RecId";
            this.lookUpEdit5.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lookUpEdit5_Properties_ButtonClick);
            this.lookUpEdit5.Size = new System.Drawing.Size(173, 20);
            this.lookUpEdit5.TabIndex = 198;
            this.checkEdit50.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "SkipTicketCollect", true));
            this.checkEdit50.Location = new System.Drawing.Point(31, 339);
            this.checkEdit50.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkEdit50.Name = "checkEdit50";
            this.checkEdit50.Properties.Caption = "Tahsilat Kaydetmeyi Atla";
            this.checkEdit50.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.checkEdit50.Properties.ValueGrayed = false;
            this.checkEdit50.Size = new System.Drawing.Size(216, 20);
            this.checkEdit50.TabIndex = 197;
            this.checkEdit6.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "CustomerEntryType", true));
            this.checkEdit6.Location = new System.Drawing.Point(31, 317);
            this.checkEdit6.MenuManager = this.barManager1;
            this.checkEdit6.Name = "checkEdit6";
            this.checkEdit6.Properties.Caption = "Müşteri Seçimi Yapılmasın";
            this.checkEdit6.Properties.DisplayValueChecked = "1";
            this.checkEdit6.Properties.DisplayValueGrayed = "0";
            this.checkEdit6.Properties.DisplayValueUnchecked = "0";
            this.checkEdit6.Properties.ValueChecked = ((byte)(1));
            this.checkEdit6.Properties.ValueGrayed = ((byte)(0));
            this.checkEdit6.Properties.ValueUnchecked = ((byte)(0));
            this.checkEdit6.Size = new System.Drawing.Size(301, 20);
            this.checkEdit6.TabIndex = 196;
            this.checkEdit2.Location = new System.Drawing.Point(676, 6);
            this.checkEdit2.MenuManager = this.barManager1;
            this.checkEdit2.Name = "checkEdit2";
            this.checkEdit2.Properties.Caption = "Tur Satış Buluşma Yeri Aktif";
            this.checkEdit2.Properties.DisplayValueChecked = "1";
            this.checkEdit2.Properties.DisplayValueGrayed = "0";
            this.checkEdit2.Properties.DisplayValueUnchecked = "0";
            this.checkEdit2.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.checkEdit2.Properties.ValueChecked = ((short)(1));
            this.checkEdit2.Properties.ValueGrayed = ((short)(0));
            this.checkEdit2.Properties.ValueUnchecked = ((short)(0));
            this.checkEdit2.Size = new System.Drawing.Size(153, 20);
            this.checkEdit2.TabIndex = 195;
            this.checkEdit2.Visible = false;
            this.suppCalcTypeSpinEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "SuppCalcType", true));
            this.suppCalcTypeSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.suppCalcTypeSpinEdit.Location = new System.Drawing.Point(31, 292);
            this.suppCalcTypeSpinEdit.MenuManager = this.barManager1;
            this.suppCalcTypeSpinEdit.Name = "suppCalcTypeSpinEdit";
            this.suppCalcTypeSpinEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.suppCalcTypeSpinEdit.Properties.Caption = "Esnaflar Servisden Hesaplansın";
            this.suppCalcTypeSpinEdit.Properties.DisplayValueChecked = "1";
            this.suppCalcTypeSpinEdit.Properties.DisplayValueGrayed = "0";
            this.suppCalcTypeSpinEdit.Properties.DisplayValueUnchecked = "0";
            this.suppCalcTypeSpinEdit.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.suppCalcTypeSpinEdit.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.suppCalcTypeSpinEdit.Properties.ValueChecked = 1;
            this.suppCalcTypeSpinEdit.Properties.ValueGrayed = 0;
            this.suppCalcTypeSpinEdit.Properties.ValueUnchecked = 0;
            this.suppCalcTypeSpinEdit.Size = new System.Drawing.Size(301, 20);
            this.suppCalcTypeSpinEdit.TabIndex = 194;
            this.labelControl27.Location = new System.Drawing.Point(31, 418);
            this.labelControl27.Name = "labelControl27";
            this.labelControl27.Size = new System.Drawing.Size(96, 13);
            this.labelControl27.TabIndex = 193;
            this.labelControl27.Text = "Pos Kuru Komisyonu";
            this.spinEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "PosCommissionRatio", true));
            this.spinEdit1.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEdit1.Location = new System.Drawing.Point(133, 415);
            this.spinEdit1.MenuManager = this.barManager1;
            this.spinEdit1.Name = "spinEdit1";
            this.spinEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEdit1.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.spinEdit1.Properties.MaskSettings.Set("mask", "d");
            this.spinEdit1.Properties.MaxValue = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.spinEdit1.Size = new System.Drawing.Size(143, 20);
            this.spinEdit1.TabIndex = 192;
            this.checkEdit15.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.parameterBindingSource, "IsCollectAllowEdit", true));
            this.checkEdit15.Location = new System.Drawing.Point(31, 267);
        }
    }
}
