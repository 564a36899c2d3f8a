// Designer part of QuotaControlForm: creates the controls its other pieces declare and use, places them,
// joins the bar, the right-click menu of the chart and the lookups to their lists, and wires the handlers
// those pieces hold.
namespace BelteTix.Reports
{
    partial class QuotaControlForm
    {
        /// <summary>
        /// Creates and binds the controls, places the filters and legend labels by index
        /// arithmetic, and wires the bar, menu, chart and button handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.SearchButton = new DevExpress.XtraEditors.SimpleButton();
            this.EndDateEditor = new DevExpress.XtraEditors.DateEdit();
            this.BeginDateEditor = new DevExpress.XtraEditors.DateEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.HotelSearchLookUpEdit = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colHotelCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHotelName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.hotelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.operatorBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.OperatorSearchLookUpEdit = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colOperatorCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOperatorName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem7 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem8 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem9 = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.checkEditSold = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditQuato = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditStop = new DevExpress.XtraEditors.CheckEdit();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.bandedGridView1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.BalonSelection = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.panelControlSalableRoom = new DevExpress.XtraEditors.PanelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton4 = new DevExpress.XtraEditors.SimpleButton();
            this.Txt_SalableRoom = new DevExpress.XtraEditors.TextEdit();
            this.searchLookUpEdit1 = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.bindingSource3 = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.searchLookUpEdit3 = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.gridView22 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.seasonBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.panelControl1.Name = "panelControl1";
            this.SearchButton.Name = "SearchButton";
            this.EndDateEditor.Name = "EndDateEditor";
            this.BeginDateEditor.Name = "BeginDateEditor";
            this.HotelSearchLookUpEdit.Name = "HotelSearchLookUpEdit";
            this.OperatorSearchLookUpEdit.Name = "OperatorSearchLookUpEdit";
            this.checkEditSold.Name = "checkEditSold";
            this.checkEditQuato.Name = "checkEditQuato";
            this.checkEditStop.Name = "checkEditStop";
            this.panelControl2.Name = "panelControl2";
            this.gridControl1.Name = "gridControl1";
            this.BalonSelection.Name = "BalonSelection";
            this.panelControlSalableRoom.Name = "panelControlSalableRoom";
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton4.Name = "simpleButton4";
            this.Txt_SalableRoom.Name = "Txt_SalableRoom";
            this.searchLookUpEdit1.Name = "searchLookUpEdit1";
            this.searchLookUpEdit3.Name = "searchLookUpEdit3";
            // the bar: Excel; the chart's right-click menu: request, stop, salable rooms, free sale, open sale, blockade
            this.bar3.BarName = "Tools";
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barManager1.Bars.Add(this.bar3);
            // the bars' dock controls
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { this.barButtonItem2, this.barButtonItem6, this.barButtonItem3, this.barButtonItem4,
                this.barButtonItem5, this.barButtonItem7, this.barButtonItem8, this.barButtonItem9 });
            this.bar3.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem2));
            this.bar3.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem6));
            this.barButtonItem2.Caption = "Excel";
            this.barButtonItem6.Caption = "Acenta Kodları";
            this.barButtonItem3.Caption = "Kontenjan Talebi";
            this.barButtonItem4.Caption = "Stop";
            this.barButtonItem5.Caption = "Satılabilir Oda";
            this.barButtonItem7.Caption = "Free Sale";
            this.barButtonItem8.Caption = "Satışa Aç";
            this.barButtonItem9.Caption = "Blokaj";
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem3), new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem4),
                new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem5), new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem7),
                new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem8), new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem9) });
            this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick);
            this.barButtonItem3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem3_ItemClick);
            this.barButtonItem4.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem4_ItemClick);
            this.barButtonItem5.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem5_ItemClick);
            this.barButtonItem6.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem6_ItemClick);
            this.barButtonItem7.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem7_ItemClick);
            this.barButtonItem8.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem8_ItemClick);
            this.barButtonItem9.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem9_ItemClick);
            this.barManager1.Form = this;
            // the filters
            this.HotelSearchLookUpEdit.Properties.DataSource = this.hotelBindingSource;
            this.HotelSearchLookUpEdit.Properties.DisplayMember = "HotelName";
            this.HotelSearchLookUpEdit.Properties.ValueMember = "RecId";
            this.HotelSearchLookUpEdit.Properties.View = this.searchLookUpEdit1View;
            this.colHotelCode.FieldName = "HotelCode";
            this.colHotelCode.Visible = true;
            this.colHotelName.FieldName = "HotelName";
            this.colHotelName.Visible = true;
            this.searchLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colHotelCode, this.colHotelName });
            this.OperatorSearchLookUpEdit.Properties.DataSource = this.operatorBindingSource;
            this.OperatorSearchLookUpEdit.Properties.DisplayMember = "OperatorName";
            this.OperatorSearchLookUpEdit.Properties.ValueMember = "RecId";
            this.OperatorSearchLookUpEdit.Properties.View = this.gridView1;
            this.colOperatorCode.FieldName = "OperatorCode";
            this.colOperatorCode.Visible = true;
            this.colOperatorName.FieldName = "OperatorName";
            this.colOperatorName.Visible = true;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colOperatorCode, this.colOperatorName });
            this.searchLookUpEdit1.Properties.DataSource = this.bindingSource3;
            this.searchLookUpEdit1.Properties.DisplayMember = "Remark";
            this.searchLookUpEdit1.Properties.ValueMember = "RecId";
            this.searchLookUpEdit3.Properties.DataSource = this.seasonBindingSource;
            this.searchLookUpEdit3.Properties.DisplayMember = "Remark";
            this.searchLookUpEdit3.Properties.ValueMember = "RecId";
            this.searchLookUpEdit3.Properties.View = this.gridView22;
            this.gridColumn3.FieldName = "Code";
            this.gridColumn3.Visible = true;
            this.gridColumn4.FieldName = "Remark";
            this.gridColumn4.Visible = true;
            this.gridView22.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.gridColumn3, this.gridColumn4 });
            this.BalonSelection.EditValue = "";
            this.checkEditSold.Text = "Satılan";
            this.checkEditSold.Checked = true;
            this.checkEditQuato.Text = "Kontenjan";
            this.checkEditQuato.Checked = true;
            this.checkEditStop.Text = "Stoplar";
            this.SearchButton.Text = "Listele";
            this.labelControl1.Text = "Başlangıç";
            this.labelControl2.Text = "Bitiş";
            this.labelControl3.Text = "Otel";
            this.labelControl4.Text = "Operatör";
            this.labelControl5.Text = "Oda Tipi";
            this.labelControl18.Text = "Sezon";
            // the chart: one row per room type, a column per day ("sold/quota")
            this.gridControl1.MainView = this.bandedGridView1;
            this.gridControl1.ViewCollection.Add(this.bandedGridView1);
            this.bandedGridView1.GridControl = this.gridControl1;
            this.bandedGridView1.OptionsSelection.MultiSelect = true;
            this.bandedGridView1.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.bandedGridView1.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.bandedGridView1_CustomDrawCell);
            this.bandedGridView1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.bandedGridView1_MouseUp);
            this.bandedGridView1.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.bandedGridView1_RowCellStyle);
            // the salable rooms panel: the rooms typed, then OK (simpleButton4) or cancel (simpleButton3)
            this.labelControl14.Text = "Oda sayısı";
            this.labelControl14.Location = new System.Drawing.Point(8, 11);
            this.Txt_SalableRoom.Location = new System.Drawing.Point(90, 8);
            this.Txt_SalableRoom.Size = new System.Drawing.Size(80, 20);
            this.simpleButton4.Text = "Tamam";
            this.simpleButton4.Location = new System.Drawing.Point(180, 6);
            this.simpleButton4.Size = new System.Drawing.Size(70, 23);
            this.simpleButton3.Text = "Vazgeç";
            this.simpleButton3.Location = new System.Drawing.Point(255, 6);
            this.simpleButton3.Size = new System.Drawing.Size(70, 23);
            this.panelControlSalableRoom.Controls.AddRange(new System.Windows.Forms.Control[] { this.labelControl14, this.Txt_SalableRoom, this.simpleButton4, this.simpleButton3 });
            this.panelControlSalableRoom.Location = new System.Drawing.Point(300, 150);
            this.panelControlSalableRoom.Size = new System.Drawing.Size(335, 36);
            this.simpleButton3.Click += new System.EventHandler(this.simpleButton3_Click);
            this.simpleButton4.Click += new System.EventHandler(this.simpleButton4_Click);
            // the legend
            string[] legend = { "Stop", "Satılabilir oda", "Talep", "Free sale", "Satışa açık", "Boş", "%80-100 dolu", "Aşım", "Kontenjan yok", "Blokaj", "Tekrar satılabilir" };
            var legendLabels = new[] { this.labelControl6, this.labelControl7, this.labelControl8, this.labelControl9, this.labelControl10, this.labelControl11,
                this.labelControl12, this.labelControl13, this.labelControl15, this.labelControl16, this.labelControl17 };
            for (int i = 0; i < legendLabels.Length; i++)
            {
                legendLabels[i].Text = legend[i];
                legendLabels[i].Location = new System.Drawing.Point(12 + (i % 6) * 120, 100 + (i / 6) * 18);
            }
            // placing: the filters on the top panel, the chart under them
            var filters = new System.Windows.Forms.Control[] { this.labelControl1, this.BeginDateEditor, this.labelControl2, this.EndDateEditor, this.labelControl3,
                this.HotelSearchLookUpEdit, this.labelControl4, this.OperatorSearchLookUpEdit, this.labelControl5, this.searchLookUpEdit1, this.labelControl18, this.searchLookUpEdit3 };
            for (int i = 0; i < filters.Length; i += 2)
            {
                filters[i].Location = new System.Drawing.Point(12 + (i / 2 % 3) * 250, 10 + (i / 6) * 28);
                filters[i + 1].Location = new System.Drawing.Point(80 + (i / 2 % 3) * 250, 7 + (i / 6) * 28);
                filters[i + 1].Size = new System.Drawing.Size(160, 20);
            }
            this.checkEditSold.Location = new System.Drawing.Point(12, 66);
            this.checkEditQuato.Location = new System.Drawing.Point(112, 66);
            this.checkEditStop.Location = new System.Drawing.Point(212, 66);
            this.BalonSelection.Location = new System.Drawing.Point(312, 66);
            this.BalonSelection.Size = new System.Drawing.Size(120, 20);
            this.SearchButton.Location = new System.Drawing.Point(450, 64);
            this.SearchButton.Size = new System.Drawing.Size(90, 23);
            this.SearchButton.Click += new System.EventHandler(this.SearchButton_Click);
            this.panelControl1.Controls.AddRange(filters);
            this.panelControl1.Controls.AddRange(new System.Windows.Forms.Control[] { this.checkEditSold, this.checkEditQuato, this.checkEditStop, this.BalonSelection, this.SearchButton });
            this.panelControl1.Controls.AddRange(legendLabels);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Size = new System.Drawing.Size(1000, 140);
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl2.Controls.Add(this.gridControl1);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Controls.Add(this.panelControlSalableRoom);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.panelControl1);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.barDockControlLeft, this.barDockControlRight, this.barDockControlBottom, this.barDockControlTop });
            this.HotelSearchLookUpEdit.EditValueChanged += new System.EventHandler(this.HotelSearchLookUpEdit_EditValueChanged);
            this.Load += new System.EventHandler(this.QuotaControlForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.QuotaControlForm_KeyDown);
            this.KeyPreview = true;
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Name = "QuotaControlForm";
            this.Text = "Kontenjan Kontrol";
        }
    }
}
