// Designer part of ContractAnalyseReport: creates the controls its other pieces declare, places them, joins
// the bar and the lookups to their lists, and wires the handlers those pieces hold.
namespace BelteTix.Reports
{
    partial class ContractAnalyseReport
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.hotelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.SeasonBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.hotelRoomTypesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.MarketSource = new System.Windows.Forms.BindingSource(this.components);
            this.boardBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.buySelectSource = new System.Windows.Forms.BindingSource(this.components);
            this.buySelect2Source = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.lc_RoomType = new DevExpress.XtraEditors.LabelControl();
            this.lc_Contract = new DevExpress.XtraEditors.LabelControl();
            this.lc_Contract2 = new DevExpress.XtraEditors.LabelControl();
            this.lc_Season = new DevExpress.XtraEditors.LabelControl();
            this.le_Hotel = new DevExpress.XtraEditors.LookUpEdit();
            this.le_RoomType = new DevExpress.XtraEditors.LookUpEdit();
            this.le_Market = new DevExpress.XtraEditors.LookUpEdit();
            this.le_Board = new DevExpress.XtraEditors.LookUpEdit();
            this.le_Contract = new DevExpress.XtraEditors.LookUpEdit();
            this.le_Contract2 = new DevExpress.XtraEditors.LookUpEdit();
            this.le_Season = new DevExpress.XtraEditors.LookUpEdit();
            this.de_BeginDate = new DevExpress.XtraEditors.DateEdit();
            this.de_EndDate = new DevExpress.XtraEditors.DateEdit();
            this.de_SalesDate = new DevExpress.XtraEditors.DateEdit();
            this.ccb_ConfirmStatus = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.se_Pax = new DevExpress.XtraEditors.SpinEdit();
            this.rg_BuySale = new DevExpress.XtraEditors.RadioGroup();
            this.sb_GetContract = new DevExpress.XtraEditors.SimpleButton();
            this.barManager2 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem7 = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
            var names = new System.Collections.Generic.Dictionary<System.Windows.Forms.Control, string>
            {
                { this.le_Hotel, "le_Hotel" }, { this.le_RoomType, "le_RoomType" }, { this.le_Market, "le_Market" }, { this.le_Board, "le_Board" },
                { this.le_Contract, "le_Contract" }, { this.le_Contract2, "le_Contract2" }, { this.le_Season, "le_Season" }, { this.de_BeginDate, "de_BeginDate" },
                { this.de_EndDate, "de_EndDate" }, { this.de_SalesDate, "de_SalesDate" }, { this.ccb_ConfirmStatus, "ccb_ConfirmStatus" }, { this.se_Pax, "se_Pax" },
                { this.rg_BuySale, "rg_BuySale" }, { this.sb_GetContract, "sb_GetContract" },
            };
            foreach (var n in names) n.Key.Name = n.Value;
            // the bar: Analiz (writes the sheet; enabled once the contracts are fetched), Kapat
            this.bar3.BarName = "Tools";
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barManager2.Bars.Add(this.bar3);
            // the bars' dock controls
            this.barDockControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControl3.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControl4.Dock = System.Windows.Forms.DockStyle.Right;
            this.barManager2.DockControls.Add(this.barDockControl1);
            this.barManager2.DockControls.Add(this.barDockControl2);
            this.barManager2.DockControls.Add(this.barDockControl3);
            this.barManager2.DockControls.Add(this.barDockControl4);
            this.barManager2.Items.AddRange(new DevExpress.XtraBars.BarItem[] { this.barButtonItem5, this.barButtonItem7 });
            this.bar3.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem5));
            this.bar3.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem7));
            this.barButtonItem5.Caption = "Analiz";
            this.barButtonItem5.Enabled = false;
            this.barButtonItem7.Caption = "Kapat";
            this.barButtonItem5.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.simpleButton1_Click);
            this.barButtonItem7.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem4_ItemClick);
            this.barManager2.Form = this;
            // the lookups
            void Lookup(DevExpress.XtraEditors.LookUpEdit edit, System.Windows.Forms.BindingSource source, string display, string value = "RecId")
            {
                edit.Properties.DataSource = source;
                edit.Properties.DisplayMember = display;
                edit.Properties.ValueMember = value;
                edit.Properties.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete));
                edit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OperatorlookUpEdit2_ButtonClick);
            }
            Lookup(this.le_Hotel, this.hotelBindingSource, "HotelName");
            Lookup(this.le_RoomType, this.hotelRoomTypesBindingSource, "Remark");
            Lookup(this.le_Market, this.MarketSource, "Remark");
            Lookup(this.le_Board, this.boardBindingSource, "Remark");
            Lookup(this.le_Season, this.SeasonBindingSource, "Remark");
            Lookup(this.le_Contract, this.buySelectSource, "Remark");
            Lookup(this.le_Contract2, this.buySelect2Source, "Remark");
            this.le_Contract.Enabled = false;
            this.le_Contract2.Enabled = false;
            this.le_RoomType.Enabled = false;
            this.le_Hotel.EditValueChanged += new System.EventHandler(this.le_Hotel_EditValueChanged);
            this.le_RoomType.EditValueChanged += new System.EventHandler(this.le_RoomType_EditValueChanged);
            this.le_Contract.EditValueChanged += new System.EventHandler(this.le_Contract_EditValueChanged);
            this.le_Contract2.EditValueChanged += new System.EventHandler(this.le_Contract_EditValueChanged);
            this.sb_GetContract.Text = "Kontratları Getir";
            this.sb_GetContract.Click += new System.EventHandler(this.sb_GetContract_Click);
            this.rg_BuySale.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Alış"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Satış"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "Alış-Satış") });
            this.labelControl1.Text = "Otel";
            this.lc_Season.Text = "Sezon";
            this.labelControl5.Text = "Market";
            this.lc_Contract.Text = "Alış Kontratı";
            this.lc_Contract2.Text = "Satış Kontratı";
            this.lc_RoomType.Text = "Oda Tipi";
            this.labelControl8.Text = "Pansiyon";
            this.labelControl2.Text = "Başlangıç";
            this.labelControl3.Text = "Bitiş";
            this.labelControl4.Text = "Satış Tarihi";
            this.labelControl6.Text = "Yetişkin";
            this.labelControl7.Text = "Onay Durumu";
            // placing: the filters one under another with their captions
            var rows = new (System.Windows.Forms.Control caption, System.Windows.Forms.Control editor)[]
            {
                (this.labelControl1, this.le_Hotel), (this.lc_Season, this.le_Season), (this.labelControl5, this.le_Market), (null, this.rg_BuySale),
                (null, this.sb_GetContract), (this.lc_Contract, this.le_Contract), (this.lc_Contract2, this.le_Contract2), (this.lc_RoomType, this.le_RoomType),
                (this.labelControl8, this.le_Board), (this.labelControl2, this.de_BeginDate), (this.labelControl3, this.de_EndDate), (this.labelControl4, this.de_SalesDate),
                (this.labelControl6, this.se_Pax), (this.labelControl7, this.ccb_ConfirmStatus),
            };
            for (int i = 0; i < rows.Length; i++)
            {
                if (rows[i].caption != null)
                {
                    rows[i].caption.Location = new System.Drawing.Point(12, 43 + i * 28);
                    this.Controls.Add(rows[i].caption);
                }
                rows[i].editor.Location = new System.Drawing.Point(120, 40 + i * 28);
                rows[i].editor.Size = new System.Drawing.Size(240, 22);
                this.Controls.Add(rows[i].editor);
            }
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.barDockControl3, this.barDockControl4, this.barDockControl2, this.barDockControl1 });
            this.Load += new System.EventHandler(this._007_CustomerPerformList_Load);
            this.Shown += new System.EventHandler(this.ContractAnalyseReport_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this._007_CustomerPerformList_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this._002_TourGnReportFilter_KeyDown);
            this.KeyPreview = true;
            this.ClientSize = new System.Drawing.Size(400, 460);
            this.Name = "ContractAnalyseReport";
            this.Text = "Kontrat Analiz";
        }
    }
}
