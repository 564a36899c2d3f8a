using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Runtime.Serialization;
using System.Windows.Forms;
using BelteTix.Data;
using BelteTix.WebApiClient;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraGrid;
using DevExpress.XtraLayout;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraReports.UI;
using DevExpress.XtraSplashScreen;
using Newtonsoft.Json;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("BelteTix.Tests")]

namespace BelteTix
{
    /// <summary>The program's shared state: the Web API client, the logged-in user, the code lists
    /// that refreshDefaults loads, paths and settings, and the helpers every screen uses.</summary>
    static partial class BelteTixMain
    {
        #region service, user and settings
        public static RestClient rClient { get; set; }
        public static User bizimUser { get; set; }
        public static Parameter RenlatorParamater { get; set; }
        /// <summary>The loaded company parameters under the name the screens also read them by.</summary>
        public static Parameter SednaParamater => RenlatorParamater;
        public static UserTracking CurrentTracking { get; set; } = new UserTracking();
        public static ErrorSetting AgencyErrorSettings { get; set; }
        public static Company thisCompany { get; set; }
        public static int loginInfoId { get; set; }
        public static int LoginRenlatorNetwork { get; set; }
        public static bool ProgramClose { get; set; }
        public static Version DataVersion { get; set; }

        public static string serviceProtokol { get; set; }
        public static string serviceUrl { get; set; }
        public static string serviceWindowsUserName { get; set; }
        public static string serviceWindowsPassword { get; set; }
        public static string dataBase { get; set; }
        public static DataTable tblSetings { get; set; }
        public static int settingId { get; set; }

        public static string xmlPath { get; set; }
        public static string reportPath { get; set; }
        public static string settingsPath { get; set; }
        public static string VersionPath { get; set; }

        public static string language { get; set; } = "Tur";
        public static int languageId { get; set; }
        public static string Reportlanguage { get; set; } = "Tur";
        public static DataTable LangData { get; set; } = new DataTable();
        public static List<Translation> Translations { get; set; } = new List<Translation>();
        public static List<Language> userLanguages { get; set; } = new List<Language>();
        public static List<Language> languageList { get; set; } = new List<Language>();

        public static SplashScreenManager Splash { get; set; }
        public static BackgroundWorker progresWorker { get; set; } = new BackgroundWorker();
        static ProgessDialog progress, progressBar;
        /// <summary>The progress dialog of saves and service calls (the screens close it and put a new one
        /// in its place); one is there from the first use, and a closed one is replaced by a new one.</summary>
        public static ProgessDialog oProgress
        {
            get { return Open(ref progress); }
            set { progress = value; }
        }
        /// <summary>The progress dialog of long imports; a closed one is replaced by a new one.</summary>
        public static ProgessDialog oProgressBar
        {
            get { return Open(ref progressBar); }
            set { progressBar = value; }
        }
        // A job's worker task and the window that shows the dialog may ask for it at once: one dialog is made for both.
        static readonly object opening = new object();
        static ProgessDialog Open(ref ProgessDialog dialog) { lock (opening) return dialog == null || dialog.IsDisposed ? (dialog = new ProgessDialog()) : dialog; }
        #endregion

        #region code lists
        public static List<Hotel> hotelList { get; set; } = new List<Hotel>();
        public static List<Hotel> hotelListRegion { get; set; } = new List<Hotel>();
        public static List<Operator> operatorList { get; set; } = new List<Operator>();
        public static List<Region> regionList { get; set; } = new List<Region>();
        public static List<Region> flightRegions { get; set; } = new List<Region>();
        public static List<MainRegion> MainregionList { get; set; } = new List<MainRegion>();
        public static List<SubRegion> SubregionList { get; set; } = new List<SubRegion>();
        public static List<Currency> currencyList { get; set; } = new List<Currency>();
        public static List<CodeCaption> codeCaptionList { get; set; } = new List<CodeCaption>();
        public static List<Guide> guideList { get; set; } = new List<Guide>();
        public static List<GuideType> guideTypeList { get; set; } = new List<GuideType>();
        public static List<Board> BoardList { get; set; } = new List<Board>();
        public static List<RoomType> RoomTypeList { get; set; } = new List<RoomType>();
        public static List<Vehicle> VehicleList { get; set; } = new List<Vehicle>();
        public static List<VehicleType> VehicleTypeList { get; set; } = new List<VehicleType>();
        public static List<VehicleCompany> VehicleCompanyList { get; set; } = new List<VehicleCompany>();
        public static List<Driver> DriverList { get; set; } = new List<Driver>();
        public static List<Market> MarketList { get; set; } = new List<Market>();
        public static List<Authority> AuthorityList { get; set; } = new List<Authority>();
        public static List<Flight> FlightList { get; set; } = new List<Flight>();
        public static List<RoutePlanning> RoutePlanningList { get; set; } = new List<RoutePlanning>();
        public static List<Tour> tourList { get; set; } = new List<Tour>();
        public static List<TourType> tourTypeList { get; set; } = new List<TourType>();
        public static List<TourExtra> TourExtraList { get; set; } = new List<TourExtra>();
        public static List<TourVehicleCostDef> TourVehicleCostDefList { get; set; } = new List<TourVehicleCostDef>();
        public static List<Company> companyList { get; set; } = new List<Company>();
        public static List<OperatorPriceGroup> OperatorPriceGroupList { get; set; } = new List<OperatorPriceGroup>();
        public static List<Season> SeasonList { get; set; } = new List<Season>();
        public static List<Country> CountryList { get; set; } = new List<Country>();
        public static List<CountryGroup> CountryGroupList { get; set; } = new List<CountryGroup>();
        public static List<City> CityList { get; set; } = new List<City>();
        public static List<MeetingPlace> MeetingPlaceList { get; set; } = new List<MeetingPlace>();
        public static List<HotelCategory> HotelCategoryList { get; set; } = new List<HotelCategory>();
        public static List<HotelGroup> HotelGroupList { get; set; } = new List<HotelGroup>();
        public static List<Supplier> supplierList { get; set; } = new List<Supplier>();
        public static List<Service> ServiceList { get; set; } = new List<Service>();
        public static List<ServiceType> ServiceType { get; set; } = new List<ServiceType>();
        public static List<Shop> ShopList { get; set; } = new List<Shop>();
        public static List<Shop> ShopListAll { get; set; } = new List<Shop>();
        public static List<ShopCom> ShopCommissionParameterList { get; set; } = new List<ShopCom>();
        public static List<Bank> BankList { get; set; } = new List<Bank>();
        public static List<Product> ProductList { get; set; } = new List<Product>();
        public static List<Commission> commissionList { get; set; } = new List<Commission>();
        public static List<GroupCard> groupCardList { get; set; } = new List<GroupCard>();
        public static List<UserGroup> UserGroupList { get; set; } = new List<UserGroup>();
        public static List<WebUser> WebUserList { get; set; } = new List<WebUser>();
        public static List<IntegrationUser> IntegrationUsers { get; set; } = new List<IntegrationUser>();
        public static List<ExchangeRate> ExchangeRateList { get; set; } = new List<ExchangeRate>();
        public static List<FuelCost> FuelList { get; set; } = new List<FuelCost>();
        public static List<DefaultRemark> DefaultRemarkList { get; set; } = new List<DefaultRemark>();
        public static List<Customer> Customerlist { get; set; } = new List<Customer>();
        public static List<FormGroup> FormGroup { get; set; } = new List<FormGroup>();
        public static List<GridSetting> guncelGridler { get; set; } = new List<GridSetting>();

        public static List<AdultType> AdultTypeList { get; set; } = new List<AdultType>();
        public static List<AdultType> FamAdultTypeList { get; set; } = new List<AdultType>();
        public static List<AdultType> ChildTypeList { get; set; } = new List<AdultType>();
        public static List<CollectType> CollectTypeList { get; set; } = new List<CollectType>();
        public static List<CommissionType> CommissionTypeList { get; set; } = new List<CommissionType>();
        public static List<CommType> CommTypeList { get; set; } = new List<CommType>();
        public static List<ExtraPriceType> ExtraPriceTypeList { get; set; } = new List<ExtraPriceType>();
        public static List<InvType> InvTypeList { get; set; } = new List<InvType>();
        public static List<OpType> OperasyonTipi { get; set; } = new List<OpType>();
        public static List<OperationType> operationList { get; set; } = new List<OperationType>();
        public static List<PayDayType> PayDayTypeList { get; set; } = new List<PayDayType>();
        public static List<PaymentMethot> PaymentMethodList { get; set; } = new List<PaymentMethot>();
        public static List<PayProcessType> PayProcessTypeList { get; set; } = new List<PayProcessType>();
        public static List<PayType> PayTypeList { get; set; } = new List<PayType>();
        public static List<PeriodAccType> PeriodAccTypeList { get; set; } = new List<PeriodAccType>();
        public static List<PriceType> PriceTypeList { get; set; } = new List<PriceType>();
        public static List<SellType> SellTypeList { get; set; } = new List<SellType>();
        public static List<ShopDefaults> ShopDefaultsList { get; set; } = new List<ShopDefaults>();
        public static List<Title> TitleList { get; set; } = new List<Title>();
        public static List<Sex> sexList { get; set; } = new List<Sex>();
        public static List<Egitim> egitimList { get; set; } = new List<Egitim>();
        public static List<TourVehicleType> TourVehicleTypeList { get; set; } = new List<TourVehicleType>();
        public static List<ContractRemarkId> VehicleTaskType { get; set; } = new List<ContractRemarkId>();
        public static List<ContractRemarkId> Confirmation { get; set; } = new List<ContractRemarkId>();
        public static List<TicketNoShowType> TicketNoShowTypeList { get; set; } = new List<TicketNoShowType>();
        public static List<TicketNoShowType> TicketEnvelopeList { get; set; } = new List<TicketNoShowType>();
        public static List<TicketNoShowType> TicketAccList { get; set; } = new List<TicketNoShowType>();
        public static List<yetkiIslemTip> yetkiIslemTipList { get; set; } = new List<yetkiIslemTip>();
        public static List<kodluFormlar> kodluFormList { get; set; } = new List<kodluFormlar>();
        public static List<Egitim> SchemaList { get; set; } = new List<Egitim>();
        /// <summary>Report category names by their number.</summary>
        public static Dictionary<int, string> ReportKatgorileri { get; set; } = new Dictionary<int, string>();
        #endregion

        #region translations
        /// <summary>The word in the current language: the translation MainForm loaded for it
        /// (for this form first, then for any form), else the word itself.</summary>
        public static string kelimeKontrol(string formName, string word, bool formFirst = true)
        {
            if (string.IsNullOrEmpty(word) || language == "Tur") return word;
            var key = word.Trim();
            var rows = Translations.Where(t => t.LanguageCode == language && string.Equals((t.Text ?? "").Trim(), key, StringComparison.CurrentCultureIgnoreCase)).ToList();
            var found = (formFirst ? rows.FirstOrDefault(t => t.FormName == formName) : null) ?? rows.FirstOrDefault();
            if (found != null && !string.IsNullOrEmpty(found.Translated)) return found.Translated;
            return LangText(key) ?? word;
        }

        /// <summary>A word of the local Language.Xml table (columns Tur, End, Rus) in the given language.</summary>
        static string LangText(string word, string lang = null)
        {
            lang = lang ?? language;
            if (LangData == null || !LangData.Columns.Contains("Tur")) return null;
            var column = lang == "Eng" ? "End" : lang;
            if (!LangData.Columns.Contains(column)) return null;
            var row = LangData.Rows.Cast<DataRow>().FirstOrDefault(r => string.Equals(Convert.ToString(r["Tur"]).Trim(), word, StringComparison.CurrentCultureIgnoreCase));
            var text = row == null ? null : Convert.ToString(row[column]);
            return string.IsNullOrEmpty(text) ? null : text;
        }

        /// <summary>A report word in the report's language, else the word itself.</summary>
        public static string ReportKelimeKontrol(string word, string reportLanguage)
        {
            if (string.IsNullOrEmpty(word) || reportLanguage == "Tur") return word;
            var found = Translations.FirstOrDefault(t => t.LanguageCode == reportLanguage && string.Equals((t.Text ?? "").Trim(), word.Trim(), StringComparison.CurrentCultureIgnoreCase));
            return found != null && !string.IsNullOrEmpty(found.Translated) ? found.Translated : LangText(word.Trim(), reportLanguage) ?? word;
        }

        /// <summary>Translates the texts of every label and table cell of a report into its language.</summary>
        public static void ReportLocalize(XtraReport report, string reportLanguage)
        {
            foreach (Band band in report.Bands) LocalizeControls(band, reportLanguage);
        }

        static void LocalizeControls(XRControl parent, string reportLanguage)
        {
            foreach (XRControl control in parent.Controls)
            {
                if (control is XRLabel label) label.Text = ReportKelimeKontrol(label.Text, reportLanguage);
                LocalizeControls(control, reportLanguage);
            }
        }
        #endregion

        #region rights
        /// <summary>The authorities of this form that the user may use (action 0 on them).</summary>
        public static List<Authority> yetki(string formName)
        {
            return bizimUser.UserRights.Where(cl => cl.Authority1 != null && cl.Authority1.FormName == formName && cl.ActionId == 0).Select(cl => cl.Authority1).ToList();
        }

        /// <summary>Whether the user holds the right for this action on records of that authority; -1 (no record
        /// yet, as a screen's New asks) on records of any authority of the form.</summary>
        public static bool YetkiKontrol(string formName, int? authority, islemTipi islem)
        {
            if (bizimUser == null) return false;
            return bizimUser.UserRights.Any(r => (authority == -1 || r.AuthorityId == authority) && r.ActionId == (int)islem && r.Authorized == 1
                && (r.Authority1 == null || string.IsNullOrEmpty(formName) || r.Authority1.FormName == formName));
        }

        /// <summary>Empty when the user may do this action, else the reason to show.</summary>
        public static string SecControl(string formName, int? authority, islemTipi islem)
        {
            return YetkiKontrol(formName, authority ?? 0, islem) ? "" : "Bu işlem için yetkiniz yok";
        }

        /// <summary>The message for the first empty value of a form's code, name and authority.</summary>
        public static string EmptyControl(string code, string name, string authority)
        {
            if (string.IsNullOrWhiteSpace(code)) return "Kod Giriniz";
            if (string.IsNullOrWhiteSpace(name)) return "Adı Giriniz";
            if (string.IsNullOrWhiteSpace(authority)) return "Yetki Kodu Seçiniz";
            return "";
        }
        #endregion

        #region grid and layout settings
        static string SettingFile(string formName, string gridName) => Path.Combine(xmlPath ?? Path.GetTempPath(), (bizimUser?.UserCode ?? "") + formName + gridName + ".xml");

        static GridSetting StoredSetting(string formName, string gridName)
        {
            var user = bizimUser?.UserCode;
            return guncelGridler.LastOrDefault(g => g.UserCode == user && g.FormName == formName && g.GridName == gridName);
        }

        static void Store(string formName, string gridName, string file)
        {
            var setting = new GridSetting { UserCode = bizimUser?.UserCode, FormName = formName, GridName = gridName, XmlData = File.ReadAllText(file) };
            guncelGridler.RemoveAll(g => g.UserCode == setting.UserCode && g.FormName == formName && g.GridName == gridName);
            guncelGridler.Add(setting);
            rClient?.updateGridSetting(setting);
        }

        static bool Restore(string formName, string gridName, Action<string> restore)
        {
            var setting = StoredSetting(formName, gridName);
            if (setting == null || string.IsNullOrEmpty(setting.XmlData)) return false;
            var file = SettingFile(formName, gridName);
            File.WriteAllText(file, setting.XmlData);
            restore(file);
            return true;
        }

        /// <summary>Saves the user's column layout of a grid (or pivot grid) of this form.</summary>
        public static void saveGrid(string formName, Control grid)
        {
            var file = SettingFile(formName, grid.Name);
            if (grid is GridControl gc) gc.MainView.SaveLayoutToXml(file);
            else if (grid is PivotGridControl pg) pg.SaveLayoutToXml(file);
            else return;
            Store(formName, grid.Name, file);
        }

        /// <summary>Restores the user's saved column layout of a grid (or pivot grid) of this form.</summary>
        public static void loadGrid(string formName, Control grid)
        {
            if (grid is GridControl gc) Restore(formName, grid.Name, f => gc.MainView.RestoreLayoutFromXml(f));
            else if (grid is PivotGridControl pg) Restore(formName, grid.Name, f => pg.RestoreLayoutFromXml(f));
        }

        public static void savelayout(string formName, LayoutControl layout)
        {
            var file = SettingFile(formName, layout.Name);
            layout.SaveLayoutToXml(file);
            Store(formName, layout.Name, file);
        }

        public static void loadlayout(string formName, LayoutControl layout)
        {
            Restore(formName, layout.Name, f => layout.RestoreLayoutFromXml(f));
        }

        static readonly Dictionary<string, string> defaultLayouts = new Dictionary<string, string>();

        /// <summary>Keeps the designed layout of a form so that resetLayout can bring it back.</summary>
        public static void AddDefaultLayout(LayoutControl layout, string formName)
        {
            var file = Path.Combine(xmlPath ?? Path.GetTempPath(), "Default" + formName + layout.Name + ".xml");
            layout.SaveLayoutToXml(file);
            defaultLayouts[formName + "." + layout.Name] = file;
        }

        /// <summary>Brings back the designed layout and forgets the user's saved one.</summary>
        public static void resetLayout(LayoutControl layout, string formName)
        {
            if (defaultLayouts.TryGetValue(formName + "." + layout.Name, out var file) && File.Exists(file))
                layout.RestoreLayoutFromXml(file);
            var user = bizimUser?.UserCode;
            guncelGridler.RemoveAll(g => g.UserCode == user && g.FormName == formName && g.GridName == layout.Name);
            rClient?.updateGridSetting(new GridSetting { UserCode = user, FormName = formName, GridName = layout.Name, XmlData = "" });
        }

        public static void loadDock(string formName, DockManager dockManager)
        {
            Restore(formName, "Dock", f => dockManager.RestoreLayoutFromXml(f));
        }
        #endregion

        #region helpers
        /// <summary>Whole years of age on the given day for someone born on birthDate.</summary>
        public static int AgeCalc(DateTime onDate, DateTime birthDate)
        {
            int age = onDate.Year - birthDate.Year;
            if (birthDate.Date > onDate.Date.AddYears(-age)) age--;
            return age;
        }

        /// <summary>The birth date of someone who is that old on the given day.</summary>
        public static DateTime BirtDateCalc(DateTime onDate, double age)
        {
            return onDate.Date.AddYears(-(int)Math.Floor(age));
        }

        /// <summary>A deep copy made through the data contract serializer; objects the graph reaches
        /// twice (a row linked back to its parent) are copied once and stay shared in the copy.</summary>
        public static T DataContractSerialization<T>(T obj)
        {
            if (obj == null) return default(T);
            var serializer = new DataContractSerializer(typeof(T), new DataContractSerializerSettings { PreserveObjectReferences = true });
            using (var ms = new MemoryStream())
            {
                serializer.WriteObject(ms, obj);
                ms.Position = 0;
                return (T)serializer.ReadObject(ms);
            }
        }

        /// <summary>The address of the first network card that is up.</summary>
        public static string GetMacAddress()
        {
            return NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .Select(n => n.GetPhysicalAddress().ToString()).FirstOrDefault(a => a != "") ?? "";
        }

        /// <summary>Sends one mail through the given SMTP server.</summary>
        public static void MailSent(string smtpAddress, int port, bool defaultCredentials, bool ssl, string mailAddress, string password, string subject, string body, string to)
        {
            using (var client = new SmtpClient(smtpAddress, port))
            using (var mail = new MailMessage(mailAddress, to, subject, body))
            {
                client.EnableSsl = ssl;
                client.UseDefaultCredentials = defaultCredentials;
                if (!defaultCredentials) client.Credentials = new NetworkCredential(mailAddress, password);
                client.Send(mail);
            }
        }

        /// <summary>Readies the constructors of the program's forms (all of them when the name is
        /// empty) so that the first opening of each is quick; no form is created.</summary>
        public static void CreateForms(string formName)
        {
            foreach (var type in typeof(BelteTixMain).Assembly.GetTypes())
            {
                if (!typeof(Form).IsAssignableFrom(type) || type.IsAbstract || type.ContainsGenericParameters) continue;
                if (formName != "" && type.Name != formName) continue;
                var ctor = type.GetConstructor(Type.EmptyTypes);
                if (ctor != null) System.Runtime.CompilerServices.RuntimeHelpers.PrepareMethod(ctor.MethodHandle);
            }
        }

        /// <summary>The mail server's OAuth2 access token for the mail account, from the token
        /// endpoint of the MailTokenUrl setting (App.config). A failed request gives expires_in 0
        /// and the error text in access_token, as the callers read it.</summary>
        public static MailToken GetToken(string mailAddress, string password, string smtpAddress)
        {
            var url = System.Configuration.ConfigurationManager.AppSettings["MailTokenUrl"];
            try
            {
                if (string.IsNullOrEmpty(url)) throw new InvalidOperationException("MailTokenUrl is not set");
                using (var web = new WebClient())
                {
                    var form = new System.Collections.Specialized.NameValueCollection
                    {
                        { "grant_type", "password" }, { "username", mailAddress }, { "password", password }, { "scope", smtpAddress }
                    };
                    var answer = System.Text.Encoding.UTF8.GetString(web.UploadValues(url, form));
                    return JsonConvert.DeserializeObject<MailToken>(answer);
                }
            }
            catch (Exception ex)
            {
                return new MailToken { access_token = ex.Message, expires_in = 0 };
            }
        }

        /// <summary>The hotels of the regions the user may see.</summary>
        public static void GetHotelListRegion()
        {
            var regionIds = regionList.Select(r => r.RecId).ToList();
            hotelListRegion = hotelList.Where(h => regionIds.Contains(h.RegionId)).ToList();
        }
        #endregion
    }

    /// <summary>The answer of a mail server's token endpoint.</summary>
    public class MailToken
    {
        public string access_token { get; set; }
        public string token_type { get; set; }
        public int expires_in { get; set; }
    }

    /// <summary>An action kind of the rights screens: the islemTipi value and its caption.</summary>
    public class yetkiIslemTip
    {
        public int Id { get; set; }
        public string Remark { get; set; }
    }
}
