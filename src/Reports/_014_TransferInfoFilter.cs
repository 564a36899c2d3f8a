/*
 * A filter form whose editors let the user pick hotels, operators, regions, flights, guides,
 * drivers, vehicles, dates and print options. The constructor binds every lookup to shared lists
 * on BelteTixMain or to fresh service calls. ButtonClick clears an editor when its Delete button
 * is pressed. CreateReportReg and LoadRegedit keep per-category defaults as string values under
 * HKCU\Software\BelteTix, named after a report setting or a control's Name plus "_" and kategori.
 * A missing value is written with a default; a present one is loaded back into the control.
 * kategori therefore has to be set before either method runs, because the names are built from its
 * value at call time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using DevExpress.XtraEditors;
using BelteTix.Data;
using BelteTix.Helpers;
using DevExpress.XtraReports.UI;
using DevExpress.XtraRichEdit;
using DevExpress.XtraPrinting;
using DevExpress.Utils;

namespace BelteTix.Reports
{
    public partial class _014_TransferInfoFilter : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Category number that is appended to every registry value name this form reads or writes.
        /// For example, with kategori 3 the language setting is stored as "TransferInfoLang_3", so
        /// each category keeps its own defaults.
        /// </summary>
        public int kategori = 0;
        public string email = "";
        public string fax = "";
        private List<Guide> hotelSaleGuides = new List<Guide>();
        private List<ArrivalDepartureDetails> ArrivalDepList = new List<ArrivalDepartureDetails>();
        private List<MailErrors> mailErrors = new List<MailErrors>();
        private DevExpress.XtraReports.UserDesigner.XRDesignMdiController mdiController;
        ReportTool oTool = new ReportTool();
        public int TourVehicleId = 0;
        /// <summary>
        /// Holds the list fetched in the constructor; flightBindingSource is bound to this same
        /// instance, so the field and the flight lookup show the same items.
        /// </summary>
        List<Flight> flights = new List<Flight>();
        private List<ReportInfo> oReportList = new List<ReportInfo>();
        /// <summary>
        /// Snapshot of the value names under the user's BelteTix key, taken once when the form is
        /// built. LoadRegedit checks only this array, so a default it writes stays absent from it
        /// until a new form instance reads the names again. The key must already exist, because
        /// OpenSubKey returns null for a missing key and construction would then fail.
        /// </summary>
        string[] regRootDegerler = ReportTool.ReadRegNames();
        private List<int> selectedHotels = new List<int>();
        private List<int> selectedFlights = new List<int>();
        private string seciliFlightString = "";
        /// <summary>
        /// Fills every binding source before the form is shown. Most lists come from the shared
        /// collections on BelteTixMain. Flights, service types, form groups and flight companies are
        /// fetched through rClient on each construction.
        /// </summary>
        public _014_TransferInfoFilter()
        {
            // Must run first, because the binding sources assigned below are created here; their
            // fields have no initializers and would still be null otherwise.
            InitializeComponent();
            hotelBindingSource.DataSource = BelteTixMain.hotelList;
            operatorBindingSource.DataSource = BelteTixMain.operatorList;
            regionBindingSource.DataSource = BelteTixMain.regionList;
            // Both region sources get the same list. Two BindingSource objects let two editors
            // keep their own current position over it.
            regionBindingSource1.DataSource = BelteTixMain.regionList;
            subRegionBindingSource.DataSource = BelteTixMain.SubregionList;
            // The result is stored in the flights field as well as bound, so the form can use the
            // list again without another service call.
            flights = BelteTixMain.rClient.GetFlightList("", 0);
            flightBindingSource.DataSource = flights;
            meetingPlaceBindingSource.DataSource = BelteTixMain.MeetingPlaceList;
            guideBindingSource.DataSource = BelteTixMain.guideList;
            driverBindingSource.DataSource = BelteTixMain.DriverList;
            vehicleBindingSource.DataSource = BelteTixMain.VehicleList;
            // From here on, several sources are filled by rClient calls made on each construction,
            // unlike the shared lists above.
            serviceTypeBindingSource.DataSource = BelteTixMain.rClient.GetServiceTypeList();
            // GetFormGroupList is called three times with different group-name arguments. Each
            // result feeds a separate binding source and its own lookup editor.
            formGroupBindingSource.DataSource = BelteTixMain.rClient.GetFormGroupList("Bölge");
            otelformbindingSource1.DataSource = BelteTixMain.rClient.GetFormGroupList("Otel");
            mainRegionBindingSource.DataSource = BelteTixMain.MainregionList;
            formGroupBindingSource1.DataSource = BelteTixMain.rClient.GetFormGroupList("Operatör");
            companySource.DataSource = BelteTixMain.rClient.GetFlightCompanyList("", "");
        }

        /// <summary>
        /// Shared ButtonPressed handler for the filter editors. Only the Delete button acts: it
        /// sets the sender's EditValue to null, which clears the filter. Any other button kind does
        /// nothing.
        /// </summary>
        private void ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                // Types are compared exactly with GetType(), not with "is". An editor whose
                // runtime type is a subclass of one listed here matches no branch and is left
                // unchanged.
                if (sender.GetType() == typeof(SearchLookUpEdit))
                {
                    ((DevExpress.XtraEditors.SearchLookUpEdit)sender).EditValue = null;
                }
                else if (sender.GetType() == typeof(DateEdit))
                {
                    ((DevExpress.XtraEditors.DateEdit)sender).EditValue = null;
                }
                else if (sender.GetType() == typeof(CheckedComboBoxEdit))
                {
                    ((DevExpress.XtraEditors.CheckedComboBoxEdit)sender).EditValue = null;
                }
                else if (sender.GetType() == typeof(LookUpEdit))
                {
                    ((DevExpress.XtraEditors.LookUpEdit)sender).EditValue = null;
                    // This check matches the control's Name text, not its field. Renaming the
                    // control in the designer silently disables the branch. BringToFront only
                    // changes z-order, so the sub-region lookup is drawn above any control that
                    // shares its place.
                    if (((DevExpress.XtraEditors.LookUpEdit)sender).Name == "BolgeGrouplookUpEdit")
                    {
                        this.SubRegionsearchLookUpEdit14.BringToFront();
                    }
                    // Same pattern for the other lookup: clearing it brings the region lookup to
                    // the top of the z-order.
                    if (((DevExpress.XtraEditors.LookUpEdit)sender).Name == "lookUpEdit1")
                    {
                        this.RegionsearchLookUpEdit13.BringToFront();
                    }
                }
                else if (sender.GetType() == typeof(GridLookUpEdit))
                {
                    ((DevExpress.XtraEditors.GridLookUpEdit)sender).EditValue = null;
                }
                else if (sender.GetType() == typeof(DevExpress.XtraEditors.CalcEdit))
                {
                    ((DevExpress.XtraEditors.CalcEdit)sender).EditValue = null;
                }

            }
        }

        /// <summary>
        /// Restores or seeds two report-level settings: the default report file and the language. A
        /// local array shadows the regRootDegerler field, so this method reads the value names
        /// fresh on each call instead of using the construction-time snapshot.
        /// </summary>
        private void CreateReportReg()
        {
            string[] regRootDegerler = new string[10];
            // Opened read-only just to list the names. GetValueNames throws if OpenSubKey returned
            // null for a missing key.
            using (RegistryKey rootKey = Registry.CurrentUser.OpenSubKey(@"Software\\BelteTix")) regRootDegerler = rootKey.GetValueNames();


            #region get kayıtlılar


            // When the value is absent, only the default "0" is written and the report editor is
            // left untouched. The stored value is applied from the next call onward. For example,
            // with kategori 2 the first call creates "TransferInfoDefaultReport_2" = "0", and a
            // later call loads "0" into reportFileLookUpEdit.
            if (regRootDegerler.Contains("TransferInfoDefaultReport_" + kategori.ToString()) == false)
            {
                // The key is reopened with writable set to true because SetValue on a key opened
                // read-only throws UnauthorizedAccessException. The brace-less using disposes the
                // key right after the single SetValue statement.
                using (RegistryKey regeditRootKey = Registry.CurrentUser.OpenSubKey(@"Software\\BelteTix", true))
                regeditRootKey.SetValue("TransferInfoDefaultReport_" + kategori.ToString(), "0");
            }
            else
            {
                // The stored value is passed through ToString().Trim(), so the editor receives
                // text with its surrounding whitespace removed.
                reportFileLookUpEdit.EditValue = ReportTool.GetRegValue("TransferInfoDefaultReport_" + kategori.ToString()).ToString().Trim();

            }

            // The language setting follows the same absent-write, present-load rule, with "Tur" as
            // the seeded default.
            if (regRootDegerler.Contains("TransferInfoLang_" + kategori.ToString()) == false)
            {
                using (RegistryKey regeditRootKey = Registry.CurrentUser.OpenSubKey(@"Software\\BelteTix", true))
                regeditRootKey.SetValue("TransferInfoLang_" + kategori.ToString(), "Tur");
            }
            else
            {
                // Loads the stored language text into the toolbar language item.
                LangbarEditItem1.EditValue = System.Convert.ToString(ReportTool.GetRegValue("TransferInfoLang_" + kategori.ToString()).ToString().Trim());

            }

            #endregion
        }

        #region secim
        List<secim> Secimlist = new List<secim>();
        List<secim> FlightSecimlist = new List<secim>();

        private BindingSource bs1 = new BindingSource();
        private BindingSource bs2 = new BindingSource();

        private string guideMail = "";
        public bool breakOperation = false;

        #endregion
        /// <summary>
        /// Persists one control's state per category. If no value named Name_kategori exists, the
        /// control's current state or a fixed default is written; otherwise the stored value is
        /// pushed into the control. It checks the regRootDegerler snapshot, so a value written here
        /// still counts as absent until a new form instance is built. Each branch uses exact type
        /// equality, so at most one branch handles a given owner, and an unlisted type is ignored.
        /// </summary>
        private void LoadRegedit(object owner)
        {
            #region Gelen Benzim Kutularını Kayıtla
            // RadioGroup stores its SelectedIndex as a number. On load, the text is converted with
            // Convert.ToInt32 and assigned to EditValue, so the round trip restores the same
            // choice only when each item's value equals its position (0, 1, 2 …). Non-numeric
            // stored text makes Convert.ToInt32 throw FormatException.
            if (owner.GetType() == typeof(DevExpress.XtraEditors.RadioGroup))
            {

                if (regRootDegerler.Contains(((DevExpress.XtraEditors.RadioGroup)owner).Name + "_" + kategori) == false)
                {
                    using (RegistryKey regeditRootKey = Registry.CurrentUser.OpenSubKey(@"Software\\BelteTix", true))
                    regeditRootKey.SetValue(((DevExpress.XtraEditors.RadioGroup)owner).Name + "_" + kategori, ((DevExpress.XtraEditors.RadioGroup)owner).SelectedIndex);
                }
                else
                {
                    ((DevExpress.XtraEditors.RadioGroup)owner).EditValue = Convert.ToInt32(ReportTool.GetRegValue(((DevExpress.XtraEditors.RadioGroup)owner).Name + "_" + kategori).ToString().Trim());
                }

            }
            // LookUpEdit is seeded with the text "0". On load its EditValue is always set to a
            // trimmed string, whatever type the lookup's key column uses.
            if (owner.GetType() == typeof(DevExpress.XtraEditors.LookUpEdit))
            {

                if (regRootDegerler.Contains(((DevExpress.XtraEditors.LookUpEdit)owner).Name + "_" + kategori) == false)
                {
                    using (RegistryKey regeditRootKey = Registry.CurrentUser.OpenSubKey(@"Software\\BelteTix", true))
                    regeditRootKey.SetValue(((DevExpress.XtraEditors.LookUpEdit)owner).Name + "_" + kategori, "0");
                }
                else
                {
                    ((DevExpress.XtraEditors.LookUpEdit)owner).EditValue = ReportTool.GetRegValue(((DevExpress.XtraEditors.LookUpEdit)owner).Name + "_" + kategori).ToString().Trim();
                }
            }

            // CheckEdit is stored as "1" when checked and "0" when not.
            if (owner.GetType() == typeof(DevExpress.XtraEditors.CheckEdit))
            {

                if (regRootDegerler.Contains(((DevExpress.XtraEditors.CheckEdit)owner).Name + "_" + kategori) == false)
                {
                    // This using has no braces, so its scope is the whole following if/else, and
                    // the key stays open for whichever SetValue runs.
                    using (RegistryKey regeditRootKey = Registry.CurrentUser.OpenSubKey(@"Software\\BelteTix", true))
                    if (((DevExpress.XtraEditors.CheckEdit)owner).Checked == true)
                    {
                        regeditRootKey.SetValue(((DevExpress.XtraEditors.CheckEdit)owner).Name + "_" + kategori, "1");
                    }
                    else
                    {
                        regeditRootKey.SetValue(((DevExpress.XtraEditors.CheckEdit)owner).Name + "_" + kategori, "0");
                    }
                }
                else
                {
                    // Only stored text equal to "1" after trimming checks the box. Any other
                    // value, including "true", clears it.
                    if (ReportTool.GetRegValue(((DevExpress.XtraEditors.CheckEdit)owner).Name + "_" + kategori).ToString().Trim() == "1")
                    {

                        ((DevExpress.XtraEditors.CheckEdit)owner).Checked = true;
                    }
                    else
                    {

                        ((DevExpress.XtraEditors.CheckEdit)owner).Checked = false;
                    }
                }
            }
            // SearchLookUpEdit follows the LookUpEdit rule: it is seeded with "0" and loaded back
            // as trimmed text.
            if (owner.GetType() == typeof(DevExpress.XtraEditors.SearchLookUpEdit))
            {

                if (regRootDegerler.Contains(((DevExpress.XtraEditors.SearchLookUpEdit)owner).Name + "_" + kategori) == false)
                {
                    using (RegistryKey regeditRootKey = Registry.CurrentUser.OpenSubKey(@"Software\\BelteTix", true))
                    regeditRootKey.SetValue(((DevExpress.XtraEditors.SearchLookUpEdit)owner).Name + "_" + kategori, "0");
                }
                else
                {
                    ((DevExpress.XtraEditors.SearchLookUpEdit)owner).EditValue = ReportTool.GetRegValue(((DevExpress.XtraEditors.SearchLookUpEdit)owner).Name + "_" + kategori).ToString().Trim();
                }
            }
            // CheckedComboBoxEdit is seeded with an empty string rather than "0". Whatever text is
            // stored is handed back as its EditValue.
            if (owner.GetType() == typeof(DevExpress.XtraEditors.CheckedComboBoxEdit))
            {

                if (regRootDegerler.Contains(((DevExpress.XtraEditors.CheckedComboBoxEdit)owner).Name + "_" + kategori) == false)
                {
                    using (RegistryKey regeditRootKey = Registry.CurrentUser.OpenSubKey(@"Software\\BelteTix", true))
                    regeditRootKey.SetValue(((DevExpress.XtraEditors.CheckedComboBoxEdit)owner).Name + "_" + kategori, "");
                }
                else
                {
                    ((DevExpress.XtraEditors.CheckedComboBoxEdit)owner).EditValue = ReportTool.GetRegValue(((DevExpress.XtraEditors.CheckedComboBoxEdit)owner).Name + "_" + kategori).ToString().Trim();
                }
            }
            // GridLookUpEdit also starts from an empty string and is loaded as trimmed text.
            if (owner.GetType() == typeof(DevExpress.XtraEditors.GridLookUpEdit))
            {

                if (regRootDegerler.Contains(((DevExpress.XtraEditors.GridLookUpEdit)owner).Name + "_" + kategori) == false)
                {
                    using (RegistryKey regeditRootKey = Registry.CurrentUser.OpenSubKey(@"Software\\BelteTix", true))
                    regeditRootKey.SetValue(((DevExpress.XtraEditors.GridLookUpEdit)owner).Name + "_" + kategori, "");
                }
                else
                {
                    ((DevExpress.XtraEditors.GridLookUpEdit)owner).EditValue = ReportTool.GetRegValue(((DevExpress.XtraEditors.GridLookUpEdit)owner).Name + "_" + kategori).ToString().Trim();
                }
            }

            // BarEditItem is a toolbar item, not a control, but it still has a Name, so it is
            // stored under the same Name_kategori pattern with "0" as the seed.
            if (owner.GetType() == typeof(DevExpress.XtraBars.BarEditItem))
            {

                if (regRootDegerler.Contains(((DevExpress.XtraBars.BarEditItem)owner).Name + "_" + kategori) == false)
                {
                    using (RegistryKey regeditRootKey = Registry.CurrentUser.OpenSubKey(@"Software\\BelteTix", true))
                    regeditRootKey.SetValue(((DevExpress.XtraBars.BarEditItem)owner).Name + "_" + kategori, "0");
                }
                else
                {
                    // Stored text containing "System.Object" becomes EditValue 0. Any other text
                    // is parsed as an int. For example, a stored "2" yields EditValue 2, while
                    // non-numeric text makes Convert.ToInt32 throw.
                    if (Convert.ToString(ReportTool.GetRegValue(((DevExpress.XtraBars.BarEditItem)owner).Name + "_" + kategori).ToString().Trim() ?? "0").Contains("System.Object"))
                    {
                        ((DevExpress.XtraBars.BarEditItem)owner).EditValue = 0;
                    }
                    else
                    {
                        ((DevExpress.XtraBars.BarEditItem)owner).EditValue = Convert.ToInt32(ReportTool.GetRegValue(((DevExpress.XtraBars.BarEditItem)owner).Name + "_" + kategori).ToString().Trim() ?? "0");

                    }
                }
            }
            #endregion
        }

        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        /// <summary>
        /// Toolbar language item; CreateReportReg fills its EditValue from the TransferInfoLang_
        /// value for the current category.
        /// </summary>
        private DevExpress.XtraBars.BarEditItem LangbarEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup repositoryItemRadioGroup1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar repositoryItemMarqueeProgressBar1;
        private DevExpress.XtraEditors.MarqueeProgressBarControl marqueeProgressBarControl1;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.RadioGroup rdTransferTypeSelection;
        private System.Windows.Forms.BindingSource reportInfoBindingSource;
        /// <summary>
        /// Filled in the constructor from BelteTixMain.hotelList; the hotel lookup reads its rows
        /// through this source.
        /// </summary>
        private System.Windows.Forms.BindingSource hotelBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelCode;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelName;
        private System.Windows.Forms.BindingSource operatorBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorCode;
        private DevExpress.XtraGrid.Columns.GridColumn colOperatorName;
        private System.Windows.Forms.BindingSource regionBindingSource1;
        private System.Windows.Forms.BindingSource regionBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colRegionCode;
        private DevExpress.XtraGrid.Columns.GridColumn colRegionName;
        private DevExpress.XtraGrid.Columns.GridColumn colRegionCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colRegionName1;
        /// <summary>
        /// Bound in the constructor to the flights field list, not to a shared list on
        /// BelteTixMain.
        /// </summary>
        private System.Windows.Forms.BindingSource flightBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colFlightCode;
        private DevExpress.XtraGrid.Columns.GridColumn colAirPortName;
        private System.Windows.Forms.BindingSource meetingPlaceBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colMeetingPlaceCode;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark;
        private System.Windows.Forms.BindingSource guideBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colGuideCode;
        private DevExpress.XtraGrid.Columns.GridColumn colGuideName;
        private DevExpress.XtraGrid.Columns.GridColumn colGuideCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colGuideName1;
        private System.Windows.Forms.BindingSource driverBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colDriverName;
        private DevExpress.XtraGrid.Columns.GridColumn colDriverCode;
        private System.Windows.Forms.BindingSource vehicleBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colDriverCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colDriverName1;
        private DevExpress.XtraGrid.Columns.GridColumn colCode;
        private DevExpress.XtraGrid.Columns.GridColumn colPlate;
        private DevExpress.XtraGrid.Columns.GridColumn colMark;
        private DevExpress.XtraGrid.Columns.GridColumn colModel;
        private DevExpress.XtraGrid.Columns.GridColumn colCapacity;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private System.Windows.Forms.BindingSource serviceTypeBindingSource;
        private DevExpress.XtraEditors.TextEdit HavaLimanitextEdit4;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.TextEdit GrupCodetextEdit3;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private System.Windows.Forms.BindingSource subRegionBindingSource;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.MemoEdit NotesmemoEdit1;
        private System.Windows.Forms.BindingSource formGroupBindingSource;
        private DevExpress.XtraEditors.LookUpEdit SubBolgeGrouplookUpEdit;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup repositoryItemRadioGroup2;
        private DevExpress.XtraEditors.LabelControl UcuslabelControl22;
        private DevExpress.XtraEditors.ComboBoxEdit UcuscomboBoxEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private System.Windows.Forms.BindingSource mainRegionBindingSource;
        private DevExpress.XtraEditors.DateEdit Ftime1textEdit1;
        private DevExpress.XtraEditors.DateEdit Ftime2textEdit2;
        private DevExpress.XtraEditors.RadioGroup PrintTyperadioGroup2;
        private DevExpress.XtraEditors.CheckEdit OzetcheckEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private System.Windows.Forms.BindingSource formGroupBindingSource1;
        private DevExpress.XtraEditors.RadioGroup rdFormatSelection;
        /// <summary>
        /// Toolbar item for the report file; CreateReportReg sets its EditValue from the
        /// TransferInfoDefaultReport_ value once that value exists.
        /// </summary>
        private DevExpress.XtraBars.BarEditItem reportFileLookUpEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private DevExpress.XtraEditors.TextEdit DutytextEdit1;
        private DevExpress.XtraEditors.CheckEdit LogocheckEdit1;
        private DevExpress.XtraEditors.RadioGroup rdVehicleSelection;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraEditors.RadioGroup rdServiceTypeSelection;
        private DevExpress.XtraEditors.LookUpEdit MainsearchLookUpEdit13;
        /// <summary>
        /// ButtonClick brings this lookup to the top of the z-order when the control named
        /// "BolgeGrouplookUpEdit" is cleared.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit SubRegionsearchLookUpEdit14;
        /// <summary>
        /// ButtonClick brings this lookup to the top of the z-order when the control named
        /// "lookUpEdit1" is cleared.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit RegionsearchLookUpEdit13;
        private DevExpress.XtraEditors.LookUpEdit searchLookUpEdit3;
        private DevExpress.XtraEditors.LookUpEdit searchLookUpEdit4;
        private DevExpress.XtraEditors.LookUpEdit searchLookUpEdit6;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.GridLookUpEdit searchLookUpEdit8;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraEditors.GridLookUpEdit searchLookUpEdit9;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraEditors.GridLookUpEdit searchLookUpEdit10;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraEditors.LookUpEdit searchLookUpEdit11;
        private DevExpress.XtraEditors.LookUpEdit searchLookUpEdit12;
        private DevExpress.XtraEditors.LookUpEdit OpFormGroupsearchLookUpEdit13;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.TextEdit VouchertextEdit1;
        private DevExpress.XtraEditors.CheckEdit checkEdit2;
        private DevExpress.XtraEditors.CheckEdit checkEdit3;
        private DevExpress.XtraEditors.GridLookUpEdit searchLookUpEdit5;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private DevExpress.XtraGrid.Columns.GridColumn colFlightCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colFromId;
        private DevExpress.XtraGrid.Columns.GridColumn colToId;
        private DevExpress.XtraGrid.Columns.GridColumn colLineInfo;
        private DevExpress.XtraGrid.Columns.GridColumn colRoundTrip;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraEditors.CheckEdit checkEdit4;
        private DevExpress.XtraEditors.CheckEdit checkEdit5;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView6;
        private DevExpress.XtraEditors.SearchControl searchControl1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.CheckEdit CHangeTransferTypeLocation;
        /// <summary>
        /// These two date editors and searchLookUpEdit7 are public, unlike the other controls, so
        /// code outside the class can preset or read them.
        /// </summary>
        public DevExpress.XtraEditors.DateEdit dateEdit2;
        public DevExpress.XtraEditors.DateEdit dateEdit1;
        public DevExpress.XtraEditors.GridLookUpEdit searchLookUpEdit7;
        private DevExpress.XtraEditors.CheckEdit UseOperationEmail;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView7;
        private DevExpress.XtraEditors.LabelControl labelControl25;
        private DevExpress.XtraEditors.GridLookUpEdit gridLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private System.Windows.Forms.BindingSource companySource;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark1;
        private DevExpress.XtraEditors.CheckEdit checkEditOpLogo;
        private DevExpress.XtraEditors.TextEdit grupkoduendtextEdit;
        private DevExpress.XtraEditors.TextEdit grupkodubegintextEdit;
        private DevExpress.XtraEditors.CheckEdit checkEdit6;
        private DevExpress.XtraEditors.CheckEdit checkEdit7;
        private DevExpress.XtraEditors.SimpleButton simpleButton4;
        private DevExpress.XtraEditors.LookUpEdit guidegruplookUpEdit;
        private System.Windows.Forms.BindingSource formGroupBindingSource4;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl2;
        private DevExpress.XtraGrid.GridControl gridControl3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView9;
        private DevExpress.XtraEditors.SearchControl searchControl2;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton simpleButton5;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit2;
        private DevExpress.XtraEditors.LabelControl lblMailHeader;
        private DevExpress.XtraEditors.TextEdit txtMailHeader;
        private DevExpress.XtraEditors.CheckEdit driverCheckEdit;
        private DevExpress.XtraEditors.LabelControl labelControl26;
        private DevExpress.XtraEditors.LookUpEdit otelformlookUpEdit;
        private System.Windows.Forms.BindingSource otelformbindingSource1;
        private DevExpress.XtraEditors.CheckEdit ce_CC;
        private DevExpress.XtraEditors.TextEdit te_CCMail;
        private DevExpress.XtraEditors.CheckEdit ce_guide;
        /// <summary>
        /// Designer container for disposable components. It stays null unless InitializeComponent
        /// assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    }
}
