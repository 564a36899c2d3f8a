// Designer part of ContractCatalogExcel: creates the controls its other pieces declare, joins grids, views,
// columns, bars and tabs, and wires the handlers those pieces hold.
namespace BelteTix
{
    partial class ContractCatalogExcel
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.radioGroup1 = new DevExpress.XtraEditors.RadioGroup();
            this.reportInfoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tourBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.subRegionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.guideBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.hotelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.operatorBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.codeDefaultsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.codeCaptionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.codeDefaultsBindingSource2 = new System.Windows.Forms.BindingSource(this.components);
            this.codeCaptionBindingSource2 = new System.Windows.Forms.BindingSource(this.components);
            this.codeDefaultsBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.codeCaptionBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.formGroupBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.formGroupBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.formGroupBindingSource2 = new System.Windows.Forms.BindingSource(this.components);
            this.formGroupBindingSource3 = new System.Windows.Forms.BindingSource(this.components);
            this.tourPacketBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.formGroupBindingSource6 = new System.Windows.Forms.BindingSource(this.components);
            this.currencyBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.vehicleBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.formGroupBindingSource4 = new System.Windows.Forms.BindingSource(this.components);
            this.formGroupBindingSource5 = new System.Windows.Forms.BindingSource(this.components);
            this.regionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.repositoryItemMarqueeProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar();
            this.simpleButton7 = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.OperatorlookUpEdit2 = new DevExpress.XtraEditors.LookUpEdit();
            this.OperatorGrplookUpEdit1 = new DevExpress.XtraEditors.LookUpEdit();
            this.simpleButton10 = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.subRegionLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.BolgeGrplookUpEdit1 = new DevExpress.XtraEditors.LookUpEdit();
            this.simpleButton6 = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.OtelGrplookUpEdit1 = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.TourDateEnd = new DevExpress.XtraEditors.DateEdit();
            this.TourDateBegin = new DevExpress.XtraEditors.DateEdit();
            this.SeasonlookUpEdit1 = new DevExpress.XtraEditors.LookUpEdit();
            this.seasonBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.CurrlookUpEdit1 = new DevExpress.XtraEditors.LookUpEdit();
            this.currencyBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.HidecheckEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.progressBarControl1 = new DevExpress.XtraEditors.ProgressBarControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.MarketlookUpEdit1 = new DevExpress.XtraEditors.LookUpEdit();
            this.marketBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.operatorPriceGroupBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.HotellookUpEdit1 = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colHotelName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHotelCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.checkedComboBoxEdit1 = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.progressBarControl2 = new DevExpress.XtraEditors.ProgressBarControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.KontenjancheckEdit4 = new DevExpress.XtraEditors.CheckEdit();
            this.GuncheckEdit3 = new DevExpress.XtraEditors.CheckEdit();
            this.AvcaragecheckEdit2 = new DevExpress.XtraEditors.CheckEdit();
            this.PacketscheckEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.CarpancheckEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.CatalogcheckEdit2 = new DevExpress.XtraEditors.CheckEdit();
            this.PerPersoncheckEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.dateEdit1 = new DevExpress.XtraEditors.DateEdit();
            this.checkEdit3 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit2 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit4 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit5 = new DevExpress.XtraEditors.CheckEdit();
            this.showquota = new DevExpress.XtraEditors.CheckEdit();
            this.lblPublish = new DevExpress.XtraEditors.LabelControl();
            this.cmbPublish = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEditKB = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditOnlyRemark = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.RecEnddateEdit = new DevExpress.XtraEditors.DateEdit();
            this.RecBegindateEdit = new DevExpress.XtraEditors.DateEdit();
            this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton8 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton4 = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl2 = new DevExpress.XtraGrid.GridControl();
            this.gridView7 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.popHotel = new DevExpress.XtraEditors.PopupContainerEdit();
            this.showMarket = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportInfoBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tourBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.subRegionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.guideBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hotelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.operatorBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeDefaultsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeCaptionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeDefaultsBindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeCaptionBindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeDefaultsBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeCaptionBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.formGroupBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.formGroupBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.formGroupBindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.formGroupBindingSource3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tourPacketBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.formGroupBindingSource6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vehicleBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.formGroupBindingSource4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.formGroupBindingSource5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.regionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMarqueeProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OperatorlookUpEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OperatorGrplookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.subRegionLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BolgeGrplookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OtelGrplookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TourDateEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TourDateBegin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SeasonlookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seasonBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CurrlookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HidecheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MarketlookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marketBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.operatorPriceGroupBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HotellookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedComboBoxEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KontenjancheckEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GuncheckEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AvcaragecheckEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PacketscheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CarpancheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CatalogcheckEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PerPersoncheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.showquota)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPublish)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditKB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditOnlyRemark)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RecEnddateEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RecBegindateEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popHotel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.showMarket)).BeginInit();
            this.SuspendLayout();
            this.radioGroup1.Name = "radioGroup1";
            this.barButtonItem3.Name = "barButtonItem3";
            this.barButtonItem4.Name = "barButtonItem4";
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            this.barDockControlTop.Name = "barDockControlTop";
            this.barDockControlBottom.Name = "barDockControlBottom";
            this.barDockControlLeft.Name = "barDockControlLeft";
            this.barDockControlRight.Name = "barDockControlRight";
            this.repositoryItemMarqueeProgressBar1.Name = "repositoryItemMarqueeProgressBar1";
            this.simpleButton7.Name = "simpleButton7";
            this.labelControl9.Name = "labelControl9";
            this.OperatorlookUpEdit2.Name = "OperatorlookUpEdit2";
            this.OperatorGrplookUpEdit1.Name = "OperatorGrplookUpEdit1";
            this.simpleButton10.Name = "simpleButton10";
            this.labelControl3.Name = "labelControl3";
            this.subRegionLookUpEdit.Name = "subRegionLookUpEdit";
            this.BolgeGrplookUpEdit1.Name = "BolgeGrplookUpEdit1";
            this.simpleButton6.Name = "simpleButton6";
            this.labelControl8.Name = "labelControl8";
            this.OtelGrplookUpEdit1.Name = "OtelGrplookUpEdit1";
            this.labelControl6.Name = "labelControl6";
            this.TourDateEnd.Name = "TourDateEnd";
            this.TourDateBegin.Name = "TourDateBegin";
            this.SeasonlookUpEdit1.Name = "SeasonlookUpEdit1";
            this.labelControl1.Name = "labelControl1";
            this.CurrlookUpEdit1.Name = "CurrlookUpEdit1";
            this.HidecheckEdit1.Name = "HidecheckEdit1";
            this.progressBarControl1.Name = "progressBarControl1";
            this.labelControl2.Name = "labelControl2";
            this.comboBoxEdit1.Name = "comboBoxEdit1";
            this.textEdit1.Name = "textEdit1";
            this.labelControl4.Name = "labelControl4";
            this.MarketlookUpEdit1.Name = "MarketlookUpEdit1";
            this.HotellookUpEdit1.Name = "HotellookUpEdit1";
            this.searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            this.colHotelName.Name = "colHotelName";
            this.colHotelCode.Name = "colHotelCode";
            this.checkedComboBoxEdit1.Name = "checkedComboBoxEdit1";
            this.labelControl5.Name = "labelControl5";
            this.progressBarControl2.Name = "progressBarControl2";
            this.labelControl7.Name = "labelControl7";
            this.panelControl1.Name = "panelControl1";
            this.KontenjancheckEdit4.Name = "KontenjancheckEdit4";
            this.GuncheckEdit3.Name = "GuncheckEdit3";
            this.AvcaragecheckEdit2.Name = "AvcaragecheckEdit2";
            this.PacketscheckEdit1.Name = "PacketscheckEdit1";
            this.CarpancheckEdit1.Name = "CarpancheckEdit1";
            this.CatalogcheckEdit2.Name = "CatalogcheckEdit2";
            this.PerPersoncheckEdit1.Name = "PerPersoncheckEdit1";
            this.label1.Name = "label1";
            this.labelControl10.Name = "labelControl10";
            this.dateEdit1.Name = "dateEdit1";
            this.checkEdit3.Name = "checkEdit3";
            this.checkEdit2.Name = "checkEdit2";
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit4.Name = "checkEdit4";
            this.checkEdit5.Name = "checkEdit5";
            this.showquota.Name = "showquota";
            this.lblPublish.Name = "lblPublish";
            this.cmbPublish.Name = "cmbPublish";
            this.checkEditKB.Name = "checkEditKB";
            this.checkEditOnlyRemark.Name = "checkEditOnlyRemark";
            this.labelControl11.Name = "labelControl11";
            this.RecEnddateEdit.Name = "RecEnddateEdit";
            this.RecBegindateEdit.Name = "RecBegindateEdit";
            this.popupContainerControl1.Name = "popupContainerControl1";
            this.panelControl2.Name = "panelControl2";
            this.simpleButton8.Name = "simpleButton8";
            this.simpleButton4.Name = "simpleButton4";
            this.gridControl2.Name = "gridControl2";
            this.gridView7.Name = "gridView7";
            this.gridColumn2.Name = "gridColumn2";
            this.repositoryItemCheckEdit4.Name = "repositoryItemCheckEdit4";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn4.Name = "gridColumn4";
            this.popHotel.Name = "popHotel";
            this.showMarket.Name = "showMarket";
            this.gridControl2.MainView = this.gridView7;
            this.gridView7.GridControl = this.gridControl2;
            this.searchLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colHotelName, this.colHotelCode });
            this.colHotelName.FieldName = "HotelName";
            this.colHotelName.Caption = "HotelName";
            this.colHotelName.Visible = true;
            this.colHotelName.VisibleIndex = 0;
            this.colHotelCode.FieldName = "HotelCode";
            this.colHotelCode.Caption = "HotelCode";
            this.colHotelCode.Visible = true;
            this.colHotelCode.VisibleIndex = 1;
            this.gridView7.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.gridColumn2, this.gridColumn3, this.gridColumn4 });
            this.gridColumn2.Caption = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 0;
            this.gridColumn3.Caption = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 1;
            this.gridColumn4.Caption = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 2;
            this.barManager1.Bars.Add(this.bar3);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Items.Add(this.barButtonItem3);
            this.barButtonItem3.Caption = "Excel'e Aktar";
            this.barButtonItem3.Hint = "";
            this.barManager1.Items.Add(this.barButtonItem4);
            this.barButtonItem4.Caption = "barButtonItem4";
            this.barButtonItem4.Hint = "";
            // the bar: the catalogue written to Excel (barButtonItem4 has no handler and is on no bar)
            this.bar3.AddItems(new DevExpress.XtraBars.BarItem[] { this.barButtonItem3 });
            this.radioGroup1.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] { new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Alış"), new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Satış") });
            this.radioGroup1.SelectedIndex = 0;
            this.comboBoxEdit1.Properties.Items.AddRange(new object[] { "Katalog 1", "Katalog 2", "Katalog 3", "Katalog 4", "Katalog 5", "Samo", "Rus", "Format 7", "Format 8", "Format 9" });
            this.checkedComboBoxEdit1.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.CheckedListBoxItem[] { new DevExpress.XtraEditors.Controls.CheckedListBoxItem(0, "Fiyat"), new DevExpress.XtraEditors.Controls.CheckedListBoxItem(1, "Seçenek 1"), new DevExpress.XtraEditors.Controls.CheckedListBoxItem(2, "Açıklama"), new DevExpress.XtraEditors.Controls.CheckedListBoxItem(3, "Kod1"), new DevExpress.XtraEditors.Controls.CheckedListBoxItem(4, "Kod2"), new DevExpress.XtraEditors.Controls.CheckedListBoxItem(5, "Kod3") });
            // the filters, each beside its label: buy or sale; operator, sub-region and hotels (each group lookup on its editor's spot,
            // hidden until its button shows it), market, season, currency and the stay, record and sale days on the left;
            // the catalogue format, its options, publish state and the sheet's choices on the right; the progress under them
            var filters = new (DevExpress.XtraEditors.LabelControl label, System.Windows.Forms.Control editor, int x, int row)[]
            {
                (null, this.radioGroup1, 12, 0), (this.labelControl9, this.OperatorlookUpEdit2, 12, 1), (this.labelControl4, this.MarketlookUpEdit1, 12, 2),
                (this.labelControl3, this.subRegionLookUpEdit, 12, 3), (this.labelControl8, this.popHotel, 12, 4), (this.labelControl1, this.SeasonlookUpEdit1, 12, 5),
                (this.labelControl7, this.CurrlookUpEdit1, 12, 6), (this.labelControl6, this.TourDateBegin, 12, 7), (this.labelControl11, this.RecBegindateEdit, 12, 8),
                (this.labelControl10, this.dateEdit1, 12, 9), (this.labelControl2, this.comboBoxEdit1, 450, 0), (this.labelControl5, this.checkedComboBoxEdit1, 450, 1),
                (this.lblPublish, this.cmbPublish, 450, 2),
            };
            foreach (var (label, editor, x, row) in filters)
            {
                if (label != null)
                {
                    label.Location = new System.Drawing.Point(x, 43 + row * 28);
                    this.Controls.Add(label);
                }
                editor.Location = new System.Drawing.Point(x + (x == 12 ? 98 : 90), 40 + row * 28);
                editor.Size = new System.Drawing.Size(x == 12 ? 200 : 210, editor is DevExpress.XtraEditors.RadioGroup ? 24 : 20);
                editor.TabIndex = x + row;
                this.Controls.Add(editor);
            }
            foreach (var (end, begin) in new[] { (this.TourDateEnd, this.TourDateBegin), (this.RecEnddateEdit, this.RecBegindateEdit) })
            {
                begin.Width = 98;
                end.Location = new System.Drawing.Point(212, begin.Top);
                end.Size = new System.Drawing.Size(98, 20);
                this.Controls.Add(end);
            }
            foreach (var (group, editor, button, caption) in new[] { (this.OperatorGrplookUpEdit1, (System.Windows.Forms.Control)this.OperatorlookUpEdit2, this.simpleButton7, "Operatör Grubu"),
                (this.BolgeGrplookUpEdit1, this.subRegionLookUpEdit, this.simpleButton10, "Bölge Grubu"), (this.OtelGrplookUpEdit1, this.popHotel, this.simpleButton6, "Otel Grubu") })
            {
                group.Location = editor.Location;
                group.Size = editor.Size;
                group.Visible = false;
                group.Properties.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete));
                button.Text = caption;
                button.Location = new System.Drawing.Point(315, editor.Top - 2);
                button.Size = new System.Drawing.Size(110, 24);
                this.Controls.AddRange(new System.Windows.Forms.Control[] { group, button });
            }
            this.HotellookUpEdit1.Visible = false;
            this.HotellookUpEdit1.Location = this.popHotel.Location;
            this.HotellookUpEdit1.Size = this.popHotel.Size;
            this.Controls.Add(this.HotellookUpEdit1);
            var checks = new (DevExpress.XtraEditors.CheckEdit check, string caption, int x, int row)[]
            {
                (this.checkEdit1, "Kod1", 450, 3), (this.checkEdit2, "Kod2", 530, 3), (this.checkEdit3, "Kod3", 610, 3),
                (this.checkEdit4, "Bugün Satışta", 450, 4), (this.checkEdit5, "Transfer Bölgesi", 600, 4), (this.showMarket, "Market", 450, 5),
                (this.showquota, "Kontenjan Göster", 600, 5), (this.checkEditKB, "Kick Back", 450, 6), (this.checkEditOnlyRemark, "Sadece Açıklama", 600, 6),
                (this.HidecheckEdit1, "Excel'i Göster", 450, 7),
            };
            foreach (var (check, caption, x, row) in checks)
            {
                check.Text = caption;
                check.Location = new System.Drawing.Point(x, 40 + row * 28);
                check.Size = new System.Drawing.Size(x == 450 && row != 3 ? 145 : 75, 20);
                this.Controls.Add(check);
            }
            this.checkEdit5.Width = this.showquota.Width = this.checkEditOnlyRemark.Width = 150;
            // the price sheet options, enabled while the format at index 6 is chosen
            var formatChecks = new (DevExpress.XtraEditors.CheckEdit check, string caption)[]
            {
                (this.PerPersoncheckEdit1, "Kişi Başı"), (this.PacketscheckEdit1, "Paketler"), (this.AvcaragecheckEdit2, "Ortalama"), (this.CarpancheckEdit1, "Çarpan"),
                (this.GuncheckEdit3, "Gün"), (this.KontenjancheckEdit4, "Kontenjan"), (this.CatalogcheckEdit2, "SPO'lar"),
            };
            for (int i = 0; i < formatChecks.Length; i++)
            {
                formatChecks[i].check.Text = formatChecks[i].caption;
                formatChecks[i].check.Location = new System.Drawing.Point(8 + (i / 4) * 145, 6 + (i % 4) * 20);
                formatChecks[i].check.Size = new System.Drawing.Size(135, 20);
                this.panelControl1.Controls.Add(formatChecks[i].check);
            }
            this.panelControl1.Location = new System.Drawing.Point(450, 264);
            this.panelControl1.Size = new System.Drawing.Size(300, 88);
            this.Controls.Add(this.panelControl1);
            this.textEdit1.Location = new System.Drawing.Point(12, 362);
            this.textEdit1.Size = new System.Drawing.Size(738, 20);
            this.progressBarControl1.Location = new System.Drawing.Point(12, 390);
            this.progressBarControl1.Size = new System.Drawing.Size(738, 18);
            this.progressBarControl2.Location = new System.Drawing.Point(12, 414);
            this.progressBarControl2.Size = new System.Drawing.Size(738, 18);
            this.label1.Text = "00:00:00";
            this.label1.Location = new System.Drawing.Point(12, 438);
            this.label1.Size = new System.Drawing.Size(200, 18);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.textEdit1, this.progressBarControl1, this.progressBarControl2, this.label1 });
            this.labelControl9.Text = "Operatör";
            this.labelControl4.Text = "Market";
            this.labelControl3.Text = "Alt Bölge";
            this.labelControl8.Text = "Otel";
            this.labelControl1.Text = "Sezon";
            this.labelControl7.Text = "Döviz";
            this.labelControl6.Text = "Tarih";
            this.labelControl11.Text = "Kayıt Tarihi";
            this.labelControl10.Text = "Satış Tarihi";
            this.labelControl2.Text = "Format";
            this.labelControl5.Text = "Seçenekler";
            this.lblPublish.Text = "Yayın Durumu";
            // the hotels to choose: the hotel editor's drop-down, a tick a hotel over Temizle and Tamam
            this.gridColumn2.FieldName = "Check";
            this.gridColumn2.Caption = "Seç";
            this.gridColumn2.ColumnEdit = this.repositoryItemCheckEdit4;
            this.gridColumn3.FieldName = "Remark";
            this.gridColumn3.Caption = "Otel";
            this.gridColumn4.Visible = false;
            this.simpleButton8.Text = "Temizle";
            this.simpleButton8.Location = new System.Drawing.Point(8, 6);
            this.simpleButton8.Size = new System.Drawing.Size(90, 24);
            this.simpleButton4.Text = "Tamam";
            this.simpleButton4.Location = new System.Drawing.Point(200, 6);
            this.simpleButton4.Size = new System.Drawing.Size(90, 24);
            this.panelControl2.Controls.AddRange(new System.Windows.Forms.Control[] { this.simpleButton8, this.simpleButton4 });
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl2.Size = new System.Drawing.Size(300, 36);
            this.gridControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.popupContainerControl1.Controls.AddRange(new System.Windows.Forms.Control[] { this.gridControl2, this.panelControl2 });
            this.popupContainerControl1.Size = new System.Drawing.Size(300, 300);
            this.popHotel.Properties.PopupControl = this.popupContainerControl1;
            this.popHotel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Right) });
            this.popHotel.QueryResultValue += this.popupContainerEdit1_QueryResultValue;
            this.popHotel.Properties.ButtonClick += this.popupContainerEdit1_Properties_ButtonClick;
            this.Controls.Add(this.popupContainerControl1);
            this.Controls.Add(this.barDockControlTop);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barButtonItem3.ItemClick += this.barButtonItem3_ItemClick;
            this.BolgeGrplookUpEdit1.ButtonClick += this.BolgeGrplookUpEdit1_ButtonClick;
            this.checkedComboBoxEdit1.EditValueChanged += this.checkedComboBoxEdit1_EditValueChanged;
            this.comboBoxEdit1.SelectedIndexChanged += this.comboBoxEdit1_SelectedIndexChanged;
            this.KeyDown += this.ContractCatalogExcel_KeyDown;
            this.Load += this.ContractCatalogExcel_Load;
            this.HidecheckEdit1.CheckedChanged += this.HidecheckEdit1_CheckedChanged;
            this.HotellookUpEdit1.ButtonClick += this.HotellookUpEdit1_ButtonClick;
            this.OperatorGrplookUpEdit1.ButtonClick += this.OperatorGrplookUpEdit1_ButtonClick;
            this.OtelGrplookUpEdit1.ButtonClick += this.OtelGrplookUpEdit1_ButtonClick;
            this.popHotel.QueryPopUp += this.popHotel_QueryPopUp;
            this.simpleButton10.Click += this.simpleButton10_Click;
            this.simpleButton4.Click += this.simpleButton4_Click;
            this.simpleButton6.Click += this.simpleButton6_Click;
            this.simpleButton7.Click += this.simpleButton7_Click;
            this.simpleButton8.Click += this.simpleButton8_Click;
            this.TourDateBegin.ButtonClick += this.TourDateBegin_ButtonClick;
            ((System.ComponentModel.ISupportInitialize)(this.showMarket)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popHotel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RecBegindateEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RecEnddateEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditOnlyRemark)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditKB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPublish)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.showquota)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PerPersoncheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CatalogcheckEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CarpancheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PacketscheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AvcaragecheckEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GuncheckEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KontenjancheckEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedComboBoxEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HotellookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.operatorPriceGroupBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marketBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MarketlookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HidecheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CurrlookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seasonBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SeasonlookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TourDateBegin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TourDateEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OtelGrplookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BolgeGrplookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.subRegionLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OperatorGrplookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OperatorlookUpEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMarqueeProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.regionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.formGroupBindingSource5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.formGroupBindingSource4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vehicleBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.formGroupBindingSource6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tourPacketBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.formGroupBindingSource3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.formGroupBindingSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.formGroupBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.formGroupBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeCaptionBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeDefaultsBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeCaptionBindingSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeDefaultsBindingSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeCaptionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeDefaultsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.operatorBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hotelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.guideBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.subRegionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tourBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportInfoBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup1)).EndInit();
            this.ClientSize = new System.Drawing.Size(770, 462);
            this.Name = "ContractCatalogExcel";
            this.Text = "Kontrat Katalog Hazırlama";
            this.KeyPreview = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
