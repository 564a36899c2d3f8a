/*
 * Sets up a DevExpress form whose lookups and check grid are fed from the application-wide lists
 * in BelteTixMain, and handles the buttons that switch each filter between a single choice and a
 * group choice. Construction reads the value names under the current user's Software\BelteTix
 * registry key and binds sub-regions, hotels, operators, seasons and currencies to their binding
 * sources. Load then checks that Excel is installed, relabels the radio options, fills the market
 * lookup and builds HotelView with one unchecked row per hotel. Callers set spoIds before the form
 * loads, because Load reads it once to fill SpoIdtxt. The three group buttons fetch a named group
 * list from rClient and, if it has entries, clear the single choice and raise the group lookup
 * over it; the matching Delete buttons clear the group and bring the single-choice editor back to
 * the front.
 */
namespace BelteTix
{
    using DevExpress.XtraEditors;
    using Microsoft.Office.Interop.Excel;
    using Microsoft.Win32;
    using BelteTix.Data;
    using BelteTix.Framework;
    using Renlator.Library;
    using Renlator.Library.Extensions;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using BelteTix.Properties;

    public partial class SpoExcel : DevExpress.XtraEditors.XtraForm
    {
        Microsoft.Office.Interop.Excel.Application EmailXl;
        System.Diagnostics.Process[] pArry = null;
        private RadioGroup radioGroup1;
        private System.Windows.Forms.BindingSource reportInfoBindingSource;
        private System.Windows.Forms.BindingSource tourBindingSource;
        private System.Windows.Forms.BindingSource subRegionBindingSource;
        private System.Windows.Forms.BindingSource guideBindingSource;
        private System.Windows.Forms.BindingSource hotelBindingSource;
        private System.Windows.Forms.BindingSource operatorBindingSource;
        private System.Windows.Forms.BindingSource codeDefaultsBindingSource;
        private System.Windows.Forms.BindingSource codeCaptionBindingSource;
        private System.Windows.Forms.BindingSource codeDefaultsBindingSource2;
        private System.Windows.Forms.BindingSource codeCaptionBindingSource2;
        private System.Windows.Forms.BindingSource codeDefaultsBindingSource1;
        private System.Windows.Forms.BindingSource codeCaptionBindingSource1;
        private System.Windows.Forms.BindingSource formGroupBindingSource;
        private System.Windows.Forms.BindingSource formGroupBindingSource1;
        private System.Windows.Forms.BindingSource formGroupBindingSource2;
        private System.Windows.Forms.BindingSource formGroupBindingSource3;
        private System.Windows.Forms.BindingSource tourPacketBindingSource;
        private System.Windows.Forms.BindingSource formGroupBindingSource6;
        private System.Windows.Forms.BindingSource currencyBindingSource;
        private System.Windows.Forms.BindingSource vehicleBindingSource;
        private System.Windows.Forms.BindingSource formGroupBindingSource4;
        private System.Windows.Forms.BindingSource formGroupBindingSource5;
        private System.Windows.Forms.BindingSource regionBindingSource;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar repositoryItemMarqueeProgressBar1;
        private SimpleButton simpleButton7;
        private LabelControl labelControl9;
        private LookUpEdit OperatorlookUpEdit2;
        private LookUpEdit OperatorGrplookUpEdit1;
        private SimpleButton simpleButton10;
        private LabelControl labelControl3;
        private LookUpEdit subRegionLookUpEdit;
        private LookUpEdit BolgeGrplookUpEdit1;
        private SimpleButton simpleButton6;
        private LabelControl labelControl8;
        private LookUpEdit OtelGrplookUpEdit1;
        private LabelControl labelControl6;
        private DateEdit TourDateEnd;
        private DateEdit TourDateBegin;
        private LookUpEdit SeasonlookUpEdit1;
        private System.Windows.Forms.BindingSource seasonBindingSource;
        private LabelControl labelControl1;
        private LookUpEdit CurrlookUpEdit1;
        private System.Windows.Forms.BindingSource currencyBindingSource1;
        private CheckEdit HidecheckEdit1;
        private ProgressBarControl progressBarControl1;
        private LabelControl labelControl2;
        private TextEdit textEdit1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private ProgressBarControl progressBarControl2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private MemoEdit memoEdit1;
        private LabelControl labelControl4;
        private CheckedComboBoxEdit checkedComboBoxEdit1;
        private LabelControl labelControl7;
        private LabelControl labelControl5;
        private LabelControl labelControl10;
        private DateEdit RecEnddateEdit1;
        private DateEdit RecBegdateEdit2;
        private LabelControl labelControl11;
        private DateEdit UpdateEnddateEdit1;
        private DateEdit UpdateBegindateEdit2;
        private LabelControl labelControl12;
        private LookUpEdit lookUpEdit1;
        private ComboBoxEdit comboBoxEdit1;
        private CheckEdit checkEdit1;
        private LabelControl labelControl13;
        private CheckEdit showname;
        private PopupContainerControl popupContainerControl1;
        private PanelControl panelControl2;
        private SimpleButton simpleButton8;
        private SimpleButton simpleButton4;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private PopupContainerEdit popHotel;
        private MemoEdit SpoIdtxt;
        /// <summary>
        /// Filled by the caller before the form is shown; Load copies it into SpoIdtxt only when it
        /// has at least one entry, so ids added after Load are not displayed.
        /// </summary>
        public List<int> spoIds = new List<int>();
        List<string> Aciklamalar2 = new List<string>();
        List<SpoExcelObject> SendMAil = new List<SpoExcelObject>();
        /// <summary>
        /// All four dates start at 1 January of year 1, the same value as DateTime.MinValue, and
        /// the id fields below start at 0 rather than null.
        /// </summary>
        DateTime BeginDate = new DateTime(1, 1, 1);
        DateTime EndDate = new DateTime(1, 1, 1);
        DateTime UpdateBeginDate = new DateTime(1, 1, 1);
        DateTime UpdateEndDate = new DateTime(1, 1, 1);
        int ExcelId = 0;
        int? HotelId = 0;
        int? SubRegionId = 0;
        int? OperatorId = 0;
        short BuySale = 0;
        int? HotelGroupId = 0;
        int? SubRegionGroupId = 0;
        int? OperatorGroupId = 0;
        int SeasonId = 0;
        int CurrId = 0;
        bool ShowExcel = false;
        DateTime? SatisBitis = default(DateTime?);
        /// <summary>
        /// Instance field initializers run before the constructor body, so this registry read
        /// happens each time a SpoExcel is created, before InitializeComponent is called.
        /// </summary>
        String[] regRootDegerler = ReadRegRootValueNames();

        /// <summary>
        /// Returns only the names of the values stored directly under
        /// HKEY_CURRENT_USER\Software\BelteTix, not their data; the using block disposes the key as
        /// soon as the names are read.
        /// </summary>
        private static String[] ReadRegRootValueNames()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\BelteTix"))
            {
                return key.GetValueNames();
            }
        }
        /// <summary>
        /// These fields point at the shared lists held by BelteTixMain, not at copies, so any change
        /// made to them here is seen across the whole application.
        /// </summary>
        List<Hotel> OtelListesi = BelteTixMain.hotelList;
        List<BelteTix.Data.Region> BolgeListesi = BelteTixMain.regionList;
        List<MainRegion> AnaBolgeListesi = BelteTixMain.MainregionList;
        List<Company> IsyeriListesi = BelteTixMain.companyList;
        List<HotelCategory> KatagoriListesi = BelteTixMain.HotelCategoryList;
        /// <summary>
        /// RegionList and BolgeListesi both refer to BelteTixMain.regionList.
        /// </summary>
        List<BelteTix.Data.Region> RegionList = BelteTixMain.regionList;
        List<Currency> CurrList = BelteTixMain.currencyList;
        /// <summary>
        /// Rows for the hotel check grid: Load adds one per hotel with Check false, the hotel's
        /// RecId and its HotelName as Remark, and simpleButton6 resets every Check to false.
        /// </summary>
        List<ContractEdit.MarketSelection> HotelView = new List<ContractEdit.MarketSelection>();
        int kategori = 100001;
        int basIndex = 1;
        int Rowi = 6;
        int Colin = 3;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The binding sources use the shared lists from BelteTixMain directly, so the lookups show
        /// whatever those lists hold when the form is built.
        /// </summary>
        public SpoExcel()
        {
            InitializeComponent();
            subRegionBindingSource.DataSource = BelteTixMain.SubregionList;
            hotelBindingSource.DataSource = BelteTixMain.hotelList;
            operatorBindingSource.DataSource = BelteTixMain.operatorList;
            seasonBindingSource.DataSource = BelteTixMain.SeasonList;
            currencyBindingSource1.DataSource = BelteTixMain.currencyList;
        }

        

        /// <summary>
        /// When Excel is missing the user is warned with a hand icon and Close is called; otherwise
        /// the form localizes its captions, passes checkedComboBoxEdit1 to LoadRegedit and fills
        /// the market lookup and hotel grid.
        /// </summary>
        private void ContractCatalogExcel_Load(object sender, EventArgs e)
        {
            if (!ExportExcelTool.IsExcelInstall())
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Bilgisayarınız da Excel Yüklü Değil"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.Close();
            }
            // Each radio item's caption is replaced by what kelimeKontrol returns for this form's
            // Name and the current caption, so an item whose Description is X shows
            // kelimeKontrol(Name, X).
            for (int i = 0; i < this.radioGroup1.Properties.Items.Count; i++)
            {
                this.radioGroup1.Properties.Items[i].Description = BelteTixMain.kelimeKontrol(this.Name, this.radioGroup1.Properties.Items[i].Description);
            }
            this.localize(false, Name);
            LoadRegedit(checkedComboBoxEdit1);
            lookUpEdit1.Properties.DataSource = BelteTixMain.MarketList;
            // ToList copies the shared hotel list before iterating, so the loop walks a snapshot;
            // HotelView gets one row per hotel in list order, e.g. three hotels give three
            // unchecked rows.
            BelteTixMain.hotelList.ToList().ForEach(r =>
            {
                HotelView.Add(new ContractEdit.MarketSelection { Check = false, RecId = r.RecId, Remark = r.HotelName });
            });
            // The grid is bound after HotelView is filled, so it shows every hotel row as soon as
            // it appears.
            gridControl2.DataSource = HotelView;
            if (spoIds.Any())
            {
                // The ids are joined into one string with ',' passed as the separator.
                SpoIdtxt.Text = spoIds.ListToString(',');
            }
        }
     

        /// <summary>
        /// Loads the groups named "Otel" from rClient; when that list is empty nothing else changes
        /// and the individual hotel selection stays as it was. Otherwise every hotel check and the
        /// popHotel text are cleared before the group lookup is made visible over popHotel and
        /// opened, so on this path a hotel group and individually checked hotels are not left
        /// selected together.
        /// </summary>
        private void simpleButton6_Click(object sender, EventArgs e)
        {
            formGroupBindingSource1.DataSource = BelteTixMain.rClient.GetFormGroupList("Otel");
            if (formGroupBindingSource1.Count > 0)
            {
                HotelView.ForEach(r => r.Check = false);
                popHotel.Text = string.Empty;
                OtelGrplookUpEdit1.Visible = true;
                OtelGrplookUpEdit1.BringToFront();
                OtelGrplookUpEdit1.ShowPopup();
            }
        }

        /// <summary>
        /// Same pattern for region groups: an empty "Bölge" list leaves the form untouched, while a
        /// non-empty one clears subRegionLookUpEdit before the group lookup is raised and opened.
        /// </summary>
        private void simpleButton10_Click(object sender, EventArgs e)
        {
            formGroupBindingSource2.DataSource = BelteTixMain.rClient.GetFormGroupList("Bölge");
            if (formGroupBindingSource2.Count > 0)
            {
                subRegionLookUpEdit.EditValue = null;
                BolgeGrplookUpEdit1.Visible = true;
                BolgeGrplookUpEdit1.BringToFront();
                BolgeGrplookUpEdit1.ShowPopup();
            }
        }

        /// <summary>
        /// Same pattern for operator groups: an empty "Operatör" list changes nothing, while a
        /// non-empty one clears OperatorlookUpEdit2 before the group lookup is raised and opened.
        /// </summary>
        private void simpleButton7_Click(object sender, EventArgs e)
        {
            formGroupBindingSource3.DataSource = BelteTixMain.rClient.GetFormGroupList("Operatör");
            if (formGroupBindingSource3.Count > 0)
            {
                OperatorlookUpEdit2.EditValue = null;
                OperatorGrplookUpEdit1.Visible = true;
                OperatorGrplookUpEdit1.BringToFront();
                OperatorGrplookUpEdit1.ShowPopup();
            }
        }

        /// <summary>
        /// Works on sender rather than TourDateBegin, so the same handler can clear any DateEdit it
        /// is attached to; only the Delete button sets the value to null, and other button kinds
        /// are ignored here.
        /// </summary>
        private void TourDateBegin_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
                (sender as DateEdit).EditValue = null;
        }

        /// <summary>
        /// Like the date handler, it clears whichever LookUpEdit raised the event, and only for the
        /// Delete button.
        /// </summary>
        private void HotellookUpEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
                (sender as LookUpEdit).EditValue = null;
        }

        /// <summary>
        /// Delete undoes simpleButton6: it clears the group value, hides the group lookup and
        /// brings popHotel back to the front; the hotel checks cleared by that button are not
        /// restored.
        /// </summary>
        private void OtelGrplookUpEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                (sender as LookUpEdit).EditValue = null;
                OtelGrplookUpEdit1.Visible = false;
                popHotel.BringToFront();
            }
        }
        /// <summary>
        /// Delete undoes simpleButton10: the region group is cleared and hidden, and
        /// subRegionLookUpEdit, left empty by that button, is brought back to the front.
        /// </summary>
        private void BolgeGrplookUpEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                (sender as LookUpEdit).EditValue = null;
                BolgeGrplookUpEdit1.Visible = false;
                subRegionLookUpEdit.BringToFront();
            }
        }
        /// <summary>
        /// Delete undoes simpleButton7: the operator group is cleared and hidden, and
        /// OperatorlookUpEdit2, left empty by that button, is brought back to the front.
        /// </summary>
        private void OperatorGrplookUpEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                (sender as LookUpEdit).EditValue = null;
                OperatorGrplookUpEdit1.Visible = false;
                OperatorlookUpEdit2.BringToFront();
            }
        }

    }
}
