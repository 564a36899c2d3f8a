/*
 * Runs the main form's start-up sequence. It creates working folders under the user's Documents
 * folder and seeds registry defaults. It then loads or creates a settings XML whose selected row
 * sets the service address and database, and tries to reach the service through
 * BelteTixMain.rClient. A modal Login dialog decides whether the form stays open. Once a user is
 * set, server parameters and user flags toggle ribbon pages, the toolbar layout and skin are
 * fetched asynchronously, and static lookup lists on BelteTixMain are filled with localized
 * labels. Errors in the main try show message, source and stack trace and end the UI thread, while
 * several network and decoding steps swallow their errors.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

using DevExpress.LookAndFeel;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;

using Microsoft.Win32;
using Newtonsoft.Json;

using RestSharp;


using BelteTix.Data;
using BelteTix.Framework;
using BelteTix.WebApiClient;

using HtmlAgilityPack;
using DevExpress.Utils;
using BelteTix.Integrations;
using BelteTix.Samo.Data;
using System.ServiceModel;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography;

namespace BelteTix
{
    public partial class MainForm : RibbonForm
    {
        private void MainForm_Load(object sender, EventArgs e)
        {
            #region Preload Medotları
            // Called first, before any folder, registry or service work in this handler.
            InitNgenAsync();
            #endregion
            // Hidden at start; shown again further down only when the server parameters mark a
            // transport company.
            ribbonPage10.Visible = false; // Ulaşım operasyon sekmesi kapatıldı..
            // Stays hidden unless getParameter later reports B2BTourPacket; nothing in this method
            // hides it again once shown.
            ribbonPageGroup34.Visible = false; // B2B acentası için Tur Grubu kapatıldı..
            BelteTixMain.DataVersion = new Version(1, 0, 0, 457);
            // Builds the shared splash manager around WaitForm1; this method only stores it and
            // does not show it.
            BelteTixMain.Splash = new DevExpress.XtraSplashScreen.SplashScreenManager(null, typeof(WaitForm1), true, true);

            try
            {
                #region Temp Path olarak dizin ataması
                // Every working folder lives under Documents\RenlatorTemp. This path keeps its
                // trailing separator, so callers append file names to xmlPath directly.
                string strPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\" + @"RenlatorTemp\";
                // CreateDirectory also builds any missing parent, so RenlatorTemp itself appears
                // on the first run.
                if (!Directory.Exists(strPath))
                    Directory.CreateDirectory(strPath);
                BelteTixMain.xmlPath = strPath;
                #endregion

                #region Report Path olarak dizin ataması
                strPath = "";
                // Unlike xmlPath, reportPath is stored without a trailing separator.
                strPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\" + @"RenlatorTemp\Report";
                if (!Directory.Exists(strPath))
                    Directory.CreateDirectory(strPath);
                BelteTixMain.reportPath = strPath;

                #endregion

                #region Setting Path olarak dizin ataması
                // settingsPath has no trailing separator, which is why the Settings.xml paths
                // below insert "\\" themselves.
                strPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\" + @"RenlatorTemp\Settings";
                if (!Directory.Exists(strPath))
                    Directory.CreateDirectory(strPath);
                BelteTixMain.settingsPath = strPath;
                #endregion

                #region Version Path olarak dizin ataması
                strPath = "";
                // VersionPath ends with a separator, like xmlPath and unlike reportPath and
                // settingsPath.
                strPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\RenlatorTemp\\Version\\";
                if (!Directory.Exists(strPath))
                    Directory.CreateDirectory(strPath);
                BelteTixMain.VersionPath = strPath;
                #endregion

                #region SpecialReport Path olarak dizin ataması
                strPath = "";
                // This folder is created but its path is not stored on BelteTixMain here.
                strPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\" + @"RenlatorTemp\SpecialReport";
                if (!Directory.Exists(strPath))
                    Directory.CreateDirectory(strPath);
                #endregion

                #region Registry  ayaklandırılması
                // CreateSubKey opens the key or creates it along with Software\BelteTix, and the
                // OpenSubKey on the parent below relies on that.
                using (RegistryKey dbSettingsKey = Registry.CurrentUser.CreateSubKey(@"Software\BelteTix\DbSettings"))
                {
                // Defaults are written only when the key has no values at all. A key holding just
                // some of them keeps its gaps, so a missing Protokol, ServiceUrl, WindowsUser or
                // WindowsPassword makes GetValue return null, and the ToString calls below throw
                // into the outer catch.
                if (dbSettingsKey.GetValueNames().Length == 0)
                {
                    dbSettingsKey.SetValue("Protokol", "Http");
                    dbSettingsKey.SetValue("ServiceUrl", @"http://localhost/BelteTixService");
                    dbSettingsKey.SetValue("ServicePort", "80");
                    dbSettingsKey.SetValue("WindowsUser", "");
                    dbSettingsKey.SetValue("WindowsPassword", "");
                }
                }
                string[] strKeys;
                // Opened writable so LastUser can be added. The value names read here are kept in
                // strKeys and checked again later for LastSetting.
                using (RegistryKey rootKey = Registry.CurrentUser.OpenSubKey(@"Software\BelteTix", true))
                {
                strKeys = rootKey.GetValueNames();
                // Only an absent LastUser is set to empty; an existing value, even an empty one,
                // is left untouched.
                if (!strKeys.Contains("LastUser"))
                    rootKey.SetValue("LastUser", "");
                }
                #endregion


                // Dll modüllerinin dizin taraması
                LoadModules();

                // Ayarlardan serviceurl serviceport service
                using (RegistryKey readKey = Registry.CurrentUser.OpenSubKey(@"Software\BelteTix\DbSettings"))
                {
                // These registry values are only a seed. They fill a newly created Settings.xml
                // and the fallback row, and the chosen XML row overwrites them further down.
                BelteTixMain.serviceProtokol = readKey.GetValue("Protokol").ToString().Trim();
                BelteTixMain.serviceUrl = readKey.GetValue("ServiceUrl").ToString().Trim();
                BelteTixMain.serviceWindowsUserName = readKey.GetValue("WindowsUser").ToString().Trim();
                BelteTixMain.serviceWindowsPassword = readKey.GetValue("WindowsPassword").ToString().Trim();
                }

                // For a fresh file this DataSet already holds the empty tblSettings table when
                // ReadXml runs, so the read fills that schema instead of inferring a new one.
                DataSet ds = new DataSet("SettingsSet");

                #region XML Settings Database oluşturulması
                // Creates the settings file once, from the registry values, with a single
                // "BelteTix" row.
                if (!File.Exists(BelteTixMain.settingsPath + "\\" + @"Settings.xml"))
                {
                    // Column order here sets the positions that the positional Rows.Add calls
                    // depend on.
                    DataTable dr = new DataTable("tblSettings");
                    dr.Columns.Add("Remark", typeof(string));
                    dr.Columns.Add("Protokol", typeof(string));
                    dr.Columns.Add("ServiceUrl", typeof(string));
                    dr.Columns.Add("WindowsPassword", typeof(string));
                    dr.Columns.Add("WindowsUser", typeof(string));
                    dr.Columns.Add("Database", typeof(string));
                    dr.Columns.Add("PictureSaveService", typeof(bool));
                    // Six values for seven columns, so PictureSaveService stays DBNull. Database
                    // is written as an empty string.
                    dr.Rows.Add("BelteTix", BelteTixMain.serviceProtokol, BelteTixMain.serviceUrl, BelteTixMain.serviceWindowsPassword, BelteTixMain.serviceWindowsUserName, "");
                    ds.Tables.Add(dr);
                    // Only this table is written, so the file's root element takes the DataSet's
                    // name, SettingsSet.
                    dr.WriteXml(BelteTixMain.settingsPath + "\\Settings.xml");
                    // The row is cleared after writing because the ReadXml below loads the same
                    // row back into this table; keeping it would leave a duplicate row.
                    dr.Clear();
                }
                #endregion



                // A missing or malformed file makes this throw into the outer catch.
                ds.ReadXml(BelteTixMain.settingsPath + "\\" + @"Settings.xml");
                
                // The name differs in case from the written tblSettings. DataTableCollection falls
                // back to a case-insensitive match when only one table matches.
                BelteTixMain.tblSetings = ds.Tables["TblSettings"];

                #region XML Settings Database Yokmu..
                // Files written by older builds may lack these columns. A column whose values are
                // all DBNull, such as a never-set PictureSaveService, is not written to the XML
                // and comes back absent.
                if (!BelteTixMain.tblSetings.Columns.Contains("Database"))
                    BelteTixMain.tblSetings.Columns.Add("Database", typeof(string));
                if (!BelteTixMain.tblSetings.Columns.Contains("PictureSaveService"))
                    BelteTixMain.tblSetings.Columns.Add("PictureSaveService", typeof(bool));
                // An empty file still yields one usable row built from the registry values. The
                // two added columns stay DBNull because only five values are passed.
                if (BelteTixMain.tblSetings.Rows.Count == 0)
                {
                    BelteTixMain.tblSetings.Rows.Add("BelteTix", BelteTixMain.serviceProtokol, BelteTixMain.serviceUrl, BelteTixMain.serviceWindowsPassword, BelteTixMain.serviceWindowsUserName);
                }
                #endregion


                // Uses the name snapshot taken earlier. A first run stores "0" so the conversion
                // below always finds a value.
                if (!strKeys.Contains("LastSetting"))
                    using (RegistryKey settingKey = Registry.CurrentUser.OpenSubKey(@"Software\BelteTix", true))
                        settingKey.SetValue("LastSetting", "0");

                int dbIndex;
                using (RegistryKey settingKey = Registry.CurrentUser.OpenSubKey(@"Software\BelteTix"))
                    dbIndex = Convert.ToInt32(settingKey.GetValue("LastSetting").ToString().Trim());
                // An index past the last row falls back to row 0. For example, with two rows and
                // LastSetting "3", Count 2 < 3 + 1, so dbIndex becomes 0.
                if (BelteTixMain.tblSetings.Rows.Count < (dbIndex + 1))
                    dbIndex = 0;


                
                // Decoding stops at the first failure and the empty catch hides it. Rows before
                // the failing one are decoded and later rows keep their raw text.
                try
                {
                    foreach (DataRow r in BelteTixMain.tblSetings.Rows)
                    {
                        // A row with an empty user name is skipped completely, so its password is
                        // left as stored.
                        if (r["WindowsUser"].ToString().Trim() != "")
                        {
                            // User and password are kept as Base64 of ASCII text. They are decoded
                            // in place, so the table holds plain text from here on.
                            byte[] arr = Convert.FromBase64String(r["WindowsUser"].ToString().Trim());
                            string text = Encoding.ASCII.GetString(arr);
                            r["WindowsUser"] = text;

                            arr = Convert.FromBase64String(r["WindowsPassword"].ToString().Trim());
                            text = Encoding.ASCII.GetString(arr);
                            r["WindowsPassword"] = text;
                        }
                    }
                }
                catch
                {
                }

                // The selected row now replaces the registry-seeded values in every service field.
                // A DBNull Database becomes an empty string through ToString.
                BelteTixMain.serviceProtokol = BelteTixMain.tblSetings.Rows[dbIndex]["Protokol"].ToString().Trim();
                BelteTixMain.serviceUrl = BelteTixMain.tblSetings.Rows[dbIndex]["ServiceUrl"].ToString().Trim();
                BelteTixMain.serviceWindowsUserName = BelteTixMain.tblSetings.Rows[dbIndex]["WindowsUser"].ToString().Trim();
                BelteTixMain.serviceWindowsPassword = BelteTixMain.tblSetings.Rows[dbIndex]["WindowsPassword"].ToString().Trim();
                BelteTixMain.dataBase = BelteTixMain.tblSetings.Rows[dbIndex]["Database"].ToString().Trim();


                string sEndpoint = "httpEndPoint_RenlatorServiceInterFace";
                if (BelteTixMain.serviceProtokol == "Tcp")
                    sEndpoint = "tcpEndPoint_RenlatorServiceInterFace";
                if (BelteTixMain.serviceProtokol == "Http")
                    sEndpoint = "wsHttpEndPoint_RenlatorServiceInterFace";


                // True only if building the client, the optional database switch and the
                // getUserName probe all finish without throwing; any exception leaves it false.
                bool baglimi = false;
                try
                {
                    BelteTixMain.rClient = new BelteTix.WebApiClient.RestClient(BelteTixMain.serviceUrl);
                    // The database switch is attempted only when the chosen row names one;
                    // otherwise the service default is used.
                    if (!string.IsNullOrEmpty(BelteTixMain.dataBase))
                    {
                        bool resp = BelteTixMain.rClient.changeDb(BelteTixMain.dataBase);
                    }
                    // Serves as a connectivity probe: only reaching the next line proves the
                    // service answered.
                    BelteTixMain.rClient.getUserName("", BelteTixMain.dataBase);
                    baglimi = true;
                }
                catch (Exception)
                {
                }


                // An empty three-column table is the fallback when Language.Xml is missing or
                // cannot be read.
                BelteTixMain.LangData = new DataTable();
                BelteTixMain.LangData.Columns.Add("Tur", Type.GetType("System.String"));
                BelteTixMain.LangData.Columns.Add("End", Type.GetType("System.String"));
                BelteTixMain.LangData.Columns.Add("Rus", Type.GetType("System.String"));
                DataSet dss = new DataSet();
                if (File.Exists(Application.StartupPath + "\\Language.Xml"))
                {
                    try
                    {
                        // The file's first table replaces the fallback wholesale. Duplicate or
                        // null Tur values make the PrimaryKey assignment throw after LangData has
                        // already been replaced, leaving it without a key.
                        dss.ReadXml(Application.StartupPath + "\\Language.Xml");
                        BelteTixMain.LangData = dss.Tables[0];
                        BelteTixMain.LangData.PrimaryKey = new DataColumn[1] { BelteTixMain.LangData.Columns["Tur"] };
                    }
                    catch (Exception er)
                    {
                        MessageBox.Show(er.Message);
                    }
                }

                try
                {
                    // Errors are swallowed, so with no connection both stay at their previous
                    // values and localize works from what is there.
                    BelteTixMain.userLanguages = BelteTixMain.rClient.GetUserLanguages();
                    BelteTixMain.Translations = BelteTixMain.rClient.GetTranslations();
                }
                catch
                {
                }
                // Runs after translations load, so the form's labels use the server text when it
                // was available.
                this.localize(false, this.Name);

                // Handlers are attached each time this handler runs, so a second run would attach
                // them twice.
                BelteTixMain.progresWorker.WorkerSupportsCancellation = true;
                BelteTixMain.progresWorker.WorkerReportsProgress = true;
                BelteTixMain.progresWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(progresWorker_DoWork);
                BelteTixMain.progresWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(progresWorker_ProgressChanged);

                // With checks off, controls touched from a non-UI thread raise no cross-thread
                // InvalidOperationException.
                Control.CheckForIllegalCrossThreadCalls = false;
                DevExpress.Data.CurrencyDataController.DisableThreadingProblemsDetection = true;
                // The version check needs the service, so it runs only after a successful probe.
                if (baglimi)
                    VersionCheck();

                Login lg = new Login();
                // Passes the probe result so the dialog knows whether the service answered.
                lg.Baglimi = baglimi;
                lg.Owner = this;


                lg.ShowDialog();
                // Login success is judged only by BelteTixMain.bizimUser being set. Returning here
                // skips the rest of the method, including the timers and the special report task
                // after the catch.
                if (BelteTixMain.bizimUser == null)
                {
                    this.Close();
                    return;
                }
                // Not individually guarded; a failure here ends start-up through the outer catch.
                var data = BelteTixMain.rClient.getParameter();
                // Case-insensitive on the user code: "renlator" and "RENLATOR" both keep timer2
                // stopped, while any other user starts it when AllowedTrackCount is at least 1.
                if(data.AllowedTrackCount>0 && BelteTixMain.bizimUser.UserCode.ToUpper() != "RENLATOR") timer2.Start();
                // The transport tab and ribbonPage3 to ribbonPage6 are mutually exclusive; one
                // flag always shows one side and hides the other.
                if (data.IsTransportCompany)
                {
                    ribbonPage10.Visible = true;

                    ribbonPage3.Visible = false;
                    ribbonPage4.Visible = false;
                    ribbonPage5.Visible = false;
                    ribbonPage6.Visible = false;
                }
                else
                {
                    ribbonPage10.Visible = false;

                    ribbonPage3.Visible = true;
                    ribbonPage4.Visible = true;
                    ribbonPage5.Visible = true;
                    ribbonPage6.Visible = true;
                }
                // No else branch, so the group keeps the hidden state set at the top when the flag
                // is false.
                if (data.B2BTourPacket)
                {
                    ribbonPageGroup34.Visible = true;
                }

                if (data.FlightTicketSale)
                {
                    ribbonPageGroup36.Visible = true;
                }
                else
                {
                    ribbonPageGroup36.Visible = false;
                }
                #region Kullanici Bilgileri
                // Appends to the designer caption, so the version follows whatever label text is
                // already there.
                verBarStaticItem.Caption += Application.ProductVersion.ToString();
                if (BelteTixMain.bizimUser.ShowQuotaPage)
                {
                    ribbonPageGroup32.Visible = true;
                }
                else
                {
                    ribbonPageGroup32.Visible = false;
                }
                #endregion

                #region MAc Filtresi..
                // MAc Filtresi..
                if (data.UseMacFilter)
                {
                    // The local machine's address is checked against the server's blocked list.
                    // Any result other than Hata.Basarili shows the translated message and closes
                    // the form before the lookup lists are built.
                    string macAddress = BelteTixMain.GetMacAddress();
                    BelteTix.Framework.returnMessage cevap = BelteTixMain.rClient.CheckBlockedList(macAddress);
                    if (cevap.ErrorType != Hata.Basarili)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, cevap.Message), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.Close();
                        return;
                    }
                }
                #endregion

                this.Cursor = Cursors.WaitCursor;

                // Set only after login and the MAC filter have both passed.
                loginBitti = true;

                #region User Özellikri Formların Grid Özellikleri

                // xmlPath already ends with a separator. For user code ABC and form name MainForm
                // this gives "...\RenlatorTemp\ABCMainFormMainForm.xml".
                xmlFileName = BelteTixMain.xmlPath + BelteTixMain.bizimUser.UserCode + this.Name + "MainForm.xml";

                try
                {
                    // Only starting the request is inside the try; exceptions raised later in the
                    // callback are not caught by it. A returned setting overwrites the local file
                    // and is added to guncelGridler. The layout then loads from whatever file
                    // exists, so a copy from an earlier session is used when the server returns
                    // nothing.
                    BelteTixMain.rClient.GetGridSettingAsync(BelteTixMain.bizimUser.UserCode, this.Name, "MainForm", (r) =>
                    {
                        var item = r;
                        if (item != null)
                        {
                            StreamWriter stw = new StreamWriter(xmlFileName);
                            stw.Write(item.XmlData);
                            stw.Flush();
                            stw.Close();
                            BelteTixMain.guncelGridler.Add(item);
                        }

                        if (File.Exists(xmlFileName))
                        {
                            ribbonControl.Toolbar.RestoreLayoutFromXml(xmlFileName);
                        }
                    });

                    // The stored XmlData text is used as the skin name. The XP theme is turned off
                    // and skin style forced so the name takes effect.
                    BelteTixMain.rClient.GetGridSettingAsync(BelteTixMain.bizimUser.UserCode, this.Name, "SkinName", (r) => {
                        GridSetting gs = r;
                        if (gs != null)
                        {
                            UserLookAndFeel.Default.UseWindowsXPTheme = false;
                            UserLookAndFeel.Default.Style = LookAndFeelStyle.Skin;
                            UserLookAndFeel.Default.SkinName = gs.XmlData;
                        }
                    });

                }
                catch
                {
                }
                #endregion

                siKullanici.Caption += BelteTixMain.bizimUser.UserName;
                // Picks the caption row by BelteTixMain.settingId, not by the local dbIndex.
                siSunucu.Caption += BelteTixMain.tblSetings.Rows[BelteTixMain.settingId]["Remark"].ToString().Trim();
                // Both properties are set only after login, because the user code comes from
                // bizimUser.
                BelteTixMain.rClient.TempPath = BelteTixMain.xmlPath;
                BelteTixMain.rClient.UserName = BelteTixMain.bizimUser.UserCode;
                // The confirmation states take RecIds 1 to 6 in list order. Labels pass through
                // kelimeKontrol, so only the Remark changes with language and the RecId stays
                // fixed.
                List<ContractRemarkId> cl = new List<ContractRemarkId>();
                cl.Add(new ContractRemarkId { RecId = 1, Remark = BelteTixMain.kelimeKontrol(this.Name, "Evet") });
                cl.Add(new ContractRemarkId { RecId = 2, Remark = BelteTixMain.kelimeKontrol(this.Name, "hayır") });
                cl.Add(new ContractRemarkId { RecId = 3, Remark = BelteTixMain.kelimeKontrol(this.Name, "Beklemede") });
                cl.Add(new ContractRemarkId { RecId = 4, Remark = BelteTixMain.kelimeKontrol(this.Name, "Gönderildi") });
                cl.Add(new ContractRemarkId { RecId = 5, Remark = BelteTixMain.kelimeKontrol(this.Name, "Gönderilmedi") });
                cl.Add(new ContractRemarkId { RecId = 6, Remark = BelteTixMain.kelimeKontrol(this.Name, "Hesaplatılacak") });
                BelteTixMain.Confirmation = cl;


                // The list is not in RecId order: RecId 2 comes first and RecId 0 is third.
                List<ContractRemarkId> vehicleT = new List<ContractRemarkId>();
                vehicleT.Add(new ContractRemarkId { RecId = 2, Remark = BelteTixMain.kelimeKontrol(this.Name, "Arrival") });
                vehicleT.Add(new ContractRemarkId { RecId = 1, Remark = BelteTixMain.kelimeKontrol(this.Name, "Ara Transfer") });
                vehicleT.Add(new ContractRemarkId { RecId = 0, Remark = BelteTixMain.kelimeKontrol(this.Name, "Diğer") });
                vehicleT.Add(new ContractRemarkId { RecId = 3, Remark = BelteTixMain.kelimeKontrol(this.Name, "Dağıtma") });
                vehicleT.Add(new ContractRemarkId { RecId = 4, Remark = BelteTixMain.kelimeKontrol(this.Name, "Departure") });
                vehicleT.Add(new ContractRemarkId { RecId = 5, Remark = BelteTixMain.kelimeKontrol(this.Name, "Toplama") });
                vehicleT.Add(new ContractRemarkId { RecId = 6, Remark = BelteTixMain.kelimeKontrol(this.Name, "Tur") });
                vehicleT.Add(new ContractRemarkId { RecId = 7, Remark = BelteTixMain.kelimeKontrol(this.Name, "İnfo") });
                vehicleT.Add(new ContractRemarkId { RecId = 8, Remark = BelteTixMain.kelimeKontrol(this.Name, "Rehber") });
                vehicleT.Add(new ContractRemarkId { RecId = 9, Remark = BelteTixMain.kelimeKontrol(this.Name, "Personel Servisi") });
                vehicleT.Add(new ContractRemarkId { RecId = 10, Remark = BelteTixMain.kelimeKontrol(this.Name, "Ofis") });
                vehicleT.Add(new ContractRemarkId { RecId = 11, Remark = BelteTixMain.kelimeKontrol(this.Name, "Havalimanı") });
                vehicleT.Add(new ContractRemarkId { RecId = 12, Remark = BelteTixMain.kelimeKontrol(this.Name, "Organizasyon") });
                BelteTixMain.VehicleTaskType = vehicleT;

                // These lists are static and only appended to here. Nothing in this method clears
                // them first, so running this load again would duplicate entries.
                Sex sexM = new Sex();
                sexM.Name = BelteTixMain.kelimeKontrol(this.Name, "Kadın");
                sexM.Value = "F";
                // Stored codes are "F" and "M"; only the display names are translated.
                BelteTixMain.sexList.Add(sexM);

                Sex sexEr = new Sex();
                sexEr.Name = BelteTixMain.kelimeKontrol(this.Name, "Erkek");
                sexEr.Value = "M";
                BelteTixMain.sexList.Add(sexEr);

                // Education entries carry only a translated name and no separate value.
                Egitim ilkOgr = new Egitim();
                ilkOgr.Name = BelteTixMain.kelimeKontrol(this.Name, "İlk Öğretim");
                BelteTixMain.egitimList.Add(ilkOgr);


                Egitim lise = new Egitim();
                lise.Name = BelteTixMain.kelimeKontrol(this.Name, "Lise");
                BelteTixMain.egitimList.Add(lise);

                Egitim uni = new Egitim();
                uni.Name = BelteTixMain.kelimeKontrol(this.Name, "Üniversite");
                BelteTixMain.egitimList.Add(uni);


                // Title codes are fixed strings and are not passed through kelimeKontrol.
                Title mr = new Title();
                mr.Type = "Mr";
                BelteTixMain.TitleList.Add(mr);
                Title mrs = new Title();
                mrs.Type = "Mrs";
                BelteTixMain.TitleList.Add(mrs);
                Title child = new Title();
                child.Type = "Chd";
                BelteTixMain.TitleList.Add(child);
                Title inf = new Title();
                inf.Type = "Inf";
                BelteTixMain.TitleList.Add(inf);
                Title grp = new Title();
                grp.Type = "Grp";
                BelteTixMain.TitleList.Add(grp);


                CommissionType satan = new CommissionType();
                satan.Id = 0;
                satan.Remark = BelteTixMain.kelimeKontrol(this.Name, "Satan Rehber");
                BelteTixMain.CommissionTypeList.Add(satan);
                CommissionType sef = new CommissionType();
                sef.Id = 1;
                sef.Remark = BelteTixMain.kelimeKontrol(this.Name, "Şef Rehber");
                BelteTixMain.CommissionTypeList.Add(sef);
                CommissionType digerr = new CommissionType();
                digerr.Id = 2;
                digerr.Remark = BelteTixMain.kelimeKontrol(this.Name, "Diğer");
                BelteTixMain.CommissionTypeList.Add(digerr);

                // Payment methods use Id 0 for collection, 1 for refund and 2 for cancellation.
                PaymentMethot tah = new PaymentMethot();
                tah.Remark = BelteTixMain.kelimeKontrol(this.Name, "Tahsilat");
                tah.Id = 0;
                BelteTixMain.PaymentMethodList.Add(tah);
                PaymentMethot iad = new PaymentMethot();
                iad.Remark = BelteTixMain.kelimeKontrol(this.Name, "İade");
                iad.Id = 1;
                BelteTixMain.PaymentMethodList.Add(iad);
                PaymentMethot iptl = new PaymentMethot();
                iptl.Remark = BelteTixMain.kelimeKontrol(this.Name, "İptal");
                iptl.Id = 2;
                BelteTixMain.PaymentMethodList.Add(iptl);

                // Ids here differ from PayTypeList below: cash is 0 here but 3 there, and cheque
                // is 2 here but 1 there. An Id must be read against the list it came from.
                CollectType naki = new CollectType();
                naki.Remark = BelteTixMain.kelimeKontrol(this.Name, "Nakit");
                naki.Id = 0;
                BelteTixMain.CollectTypeList.Add(naki);
                CollectType kredi = new CollectType();
                kredi.Remark = BelteTixMain.kelimeKontrol(this.Name, "Kredi Kartı");
                kredi.Id = 1;
                BelteTixMain.CollectTypeList.Add(kredi);
                CollectType cek = new CollectType();
                cek.Remark = BelteTixMain.kelimeKontrol(this.Name, "Çek");
                cek.Id = 2;
                BelteTixMain.CollectTypeList.Add(cek);
                CollectType rus = new CollectType();
                rus.Remark = BelteTixMain.kelimeKontrol(this.Name, "Rus Kartı");
                rus.Id = 3;
                BelteTixMain.CollectTypeList.Add(rus);

                PayType ban = new PayType();
                ban.Remark = BelteTixMain.kelimeKontrol(this.Name, "Banka"); ;
                ban.Id = 0;
                BelteTixMain.PayTypeList.Add(ban);
                PayType cek1 = new PayType();
                cek1.Remark = BelteTixMain.kelimeKontrol(this.Name, "Çek"); ;
                cek1.Id = 1;
                BelteTixMain.PayTypeList.Add(cek1);
                PayType kredi1 = new PayType();
                kredi1.Remark = BelteTixMain.kelimeKontrol(this.Name, "Kredi Kartı"); ;
                kredi1.Id = 2;
                BelteTixMain.PayTypeList.Add(kredi1);
                PayType naki1 = new PayType();
                naki1.Remark = BelteTixMain.kelimeKontrol(this.Name, "Nakit"); ;
                naki1.Id = 3;
                BelteTixMain.PayTypeList.Add(naki1);

                // Tour vehicle Ids start at 1, not 0. They run from 1 to 5, with 5 as the other
                // type.
                TourVehicleType apToSA = new TourVehicleType();
                apToSA.Id = 1;
                apToSA.Remark = BelteTixMain.kelimeKontrol(this.Name, "Gidiş Toplama Aracı");
                BelteTixMain.TourVehicleTypeList.Add(apToSA);

                TourVehicleType SAtoBis = new TourVehicleType();
                SAtoBis.Id = 2;
                SAtoBis.Remark = BelteTixMain.kelimeKontrol(this.Name, "Gidiş Tur Aracı");
                BelteTixMain.TourVehicleTypeList.Add(SAtoBis);

                TourVehicleType BistoSA = new TourVehicleType();
                BistoSA.Id = 3;
                BistoSA.Remark = BelteTixMain.kelimeKontrol(this.Name, "Dönüş Dağıtım Aracı");
                BelteTixMain.TourVehicleTypeList.Add(BistoSA);

                TourVehicleType SAtoAp = new TourVehicleType();
                SAtoAp.Id = 4;
                SAtoAp.Remark = BelteTixMain.kelimeKontrol(this.Name, "Dönüş Tur Aracı");
                BelteTixMain.TourVehicleTypeList.Add(SAtoAp);

                TourVehicleType digerr1 = new TourVehicleType();
                digerr1.Id = 5;
                digerr1.Remark = BelteTixMain.kelimeKontrol(this.Name, "Diğer");
                BelteTixMain.TourVehicleTypeList.Add(digerr1);


                // Operation types run 1 to 3, while the price types that follow start at 0.
                OpType OpSatisTipi = new OpType();
                OpSatisTipi.Name = BelteTixMain.kelimeKontrol(this.Name, "Satış");
                OpSatisTipi.Value = 1;
                BelteTixMain.OperasyonTipi.Add(OpSatisTipi);

                OpType OpTipi = new OpType();
                OpTipi.Name = BelteTixMain.kelimeKontrol(this.Name, "Operasyon");
                OpTipi.Value = 2;
                BelteTixMain.OperasyonTipi.Add(OpTipi);

                OpType OpManuelTipi = new OpType();
                OpManuelTipi.Name = BelteTixMain.kelimeKontrol(this.Name, "Manuel");
                OpManuelTipi.Value = 3;
                BelteTixMain.OperasyonTipi.Add(OpManuelTipi);

                PriceType OpKisiBasiTip = new PriceType();
                OpKisiBasiTip.Name = BelteTixMain.kelimeKontrol(this.Name, "Kişi Başı Fiyat");
                OpKisiBasiTip.Value = 0;
                BelteTixMain.PriceTypeList.Add(OpKisiBasiTip);

                PriceType OpSabitTip = new PriceType();
                OpSabitTip.Name = BelteTixMain.kelimeKontrol(this.Name, "Sabit Fiyat");
                OpSabitTip.Value = 1;
                BelteTixMain.PriceTypeList.Add(OpSabitTip);



                // Ids 1 to 16 match the adult count. The first four use room codes and the rest
                // use the count followed by ADL.
                BelteTixMain.AdultTypeList.Add(new AdultType(1, "SNG"));
                BelteTixMain.AdultTypeList.Add(new AdultType(2, "DBL"));
                BelteTixMain.AdultTypeList.Add(new AdultType(3, "TRP"));
                BelteTixMain.AdultTypeList.Add(new AdultType(4, "QDLP"));
                BelteTixMain.AdultTypeList.Add(new AdultType(5, "5ADL"));
                BelteTixMain.AdultTypeList.Add(new AdultType(6, "6ADL"));
                BelteTixMain.AdultTypeList.Add(new AdultType(7, "7ADL"));
                BelteTixMain.AdultTypeList.Add(new AdultType(8, "8ADL"));
                BelteTixMain.AdultTypeList.Add(new AdultType(9, "9ADL"));
                BelteTixMain.AdultTypeList.Add(new AdultType(10, "10ADL"));
                BelteTixMain.AdultTypeList.Add(new AdultType(11, "11ADL"));
                BelteTixMain.AdultTypeList.Add(new AdultType(12, "12ADL"));
                BelteTixMain.AdultTypeList.Add(new AdultType(13, "13ADL"));
                BelteTixMain.AdultTypeList.Add(new AdultType(14, "14ADL"));
                BelteTixMain.AdultTypeList.Add(new AdultType(15, "15ADL"));
                BelteTixMain.AdultTypeList.Add(new AdultType(16, "16ADL"));


                // Same Ids as AdultTypeList, but every label uses the count-plus-ADL form,
                // including 1 to 4.
                BelteTixMain.FamAdultTypeList.Add(new AdultType(1, "1ADL"));
                BelteTixMain.FamAdultTypeList.Add(new AdultType(2, "2ADL"));
                BelteTixMain.FamAdultTypeList.Add(new AdultType(3, "3ADL"));
                BelteTixMain.FamAdultTypeList.Add(new AdultType(4, "4ADL"));
                BelteTixMain.FamAdultTypeList.Add(new AdultType(5, "5ADL"));
                BelteTixMain.FamAdultTypeList.Add(new AdultType(6, "6ADL"));
                BelteTixMain.FamAdultTypeList.Add(new AdultType(7, "7ADL"));
                BelteTixMain.FamAdultTypeList.Add(new AdultType(8, "8ADL"));
                BelteTixMain.FamAdultTypeList.Add(new AdultType(9, "9ADL"));
                BelteTixMain.FamAdultTypeList.Add(new AdultType(10, "10ADL"));
                BelteTixMain.FamAdultTypeList.Add(new AdultType(11, "11ADL"));
                BelteTixMain.FamAdultTypeList.Add(new AdultType(12, "12ADL"));
                BelteTixMain.FamAdultTypeList.Add(new AdultType(13, "13ADL"));
                BelteTixMain.FamAdultTypeList.Add(new AdultType(14, "14ADL"));
                BelteTixMain.FamAdultTypeList.Add(new AdultType(15, "15ADL"));
                BelteTixMain.FamAdultTypeList.Add(new AdultType(16, "16ADL"));


                // Shop default Ids 0 to 4 are set explicitly and match their insertion order.
                ShopDefaults chief = new ShopDefaults();
                chief.Id = 0;
                chief.Remark = BelteTixMain.kelimeKontrol(this.Name, "Şef Rehber");
                BelteTixMain.ShopDefaultsList.Add(chief);

                ShopDefaults hotel = new ShopDefaults();
                hotel.Id = 1;
                hotel.Remark = BelteTixMain.kelimeKontrol(this.Name, "Otel Rehber");
                BelteTixMain.ShopDefaultsList.Add(hotel);

                ShopDefaults tour = new ShopDefaults();
                tour.Id = 2;
                tour.Remark = BelteTixMain.kelimeKontrol(this.Name, "Tur Rehber");
                BelteTixMain.ShopDefaultsList.Add(tour);

                ShopDefaults driver = new ShopDefaults();
                driver.Id = 3;
                driver.Remark = BelteTixMain.kelimeKontrol(this.Name, "Şoför");
                BelteTixMain.ShopDefaultsList.Add(driver);

                ShopDefaults selected = new ShopDefaults();
                selected.Id = 4;
                selected.Remark = BelteTixMain.kelimeKontrol(this.Name, "Seçili Rehber");
                BelteTixMain.ShopDefaultsList.Add(selected);



                PeriodAccType accomodation = new PeriodAccType();
                accomodation.Id = 0;
                accomodation.Remark = BelteTixMain.kelimeKontrol(this.Name, "Konaklama");
                BelteTixMain.PeriodAccTypeList.Add(accomodation);

                PeriodAccType entries = new PeriodAccType();
                entries.Id = 1;
                entries.Remark = BelteTixMain.kelimeKontrol(this.Name, "Girişler");
                BelteTixMain.PeriodAccTypeList.Add(entries);






                // PayDayType uses a lower-case value field, unlike the Value properties of the
                // other lookup types here.
                PayDayType entry = new PayDayType();
                entry.value = 0;
                entry.Name = BelteTixMain.kelimeKontrol(this.Name, "Girişden");
                BelteTixMain.PayDayTypeList.Add(entry);

                PayDayType exit = new PayDayType();
                exit.value = 1;
                exit.Name = BelteTixMain.kelimeKontrol(this.Name, "Çıkışdan");
                BelteTixMain.PayDayTypeList.Add(exit);


                PayDayType live = new PayDayType();
                live.value = 2;
                live.Name = BelteTixMain.kelimeKontrol(this.Name, "Müşteri İçerdeyken");
                BelteTixMain.PayDayTypeList.Add(live);





                // Here Value holds the translated label and Id holds the code, the reverse of
                // OpType and PriceType.
                SellType sell = new SellType();
                sell.Id = 0;
                sell.Value = BelteTixMain.kelimeKontrol(this.Name, "Satış");
                BelteTixMain.SellTypeList.Add(sell);

                SellType wait = new SellType();
                wait.Id = 1;
                wait.Value = BelteTixMain.kelimeKontrol(this.Name, "Bekleme");
                BelteTixMain.SellTypeList.Add(wait);

                SellType returnn = new SellType();
                returnn.Id = 2;
                returnn.Value = BelteTixMain.kelimeKontrol(this.Name, "İade");
                BelteTixMain.SellTypeList.Add(returnn);

                SellType cancel = new SellType();
                cancel.Id = 3;
                cancel.Value = BelteTixMain.kelimeKontrol(this.Name, "İptal");
                BelteTixMain.SellTypeList.Add(cancel);


                InvType hotel_p = new InvType();
                hotel_p.Name = BelteTixMain.kelimeKontrol(this.Name, "Konaklama");
                hotel_p.Value = 0;
                BelteTixMain.InvTypeList.Add(hotel_p);

                InvType returnn1 = new InvType();
                returnn1.Name = BelteTixMain.kelimeKontrol(this.Name, "İade");
                returnn1.Value = 1;
                BelteTixMain.InvTypeList.Add(returnn1);

                InvType transfer = new InvType();
                transfer.Name = BelteTixMain.kelimeKontrol(this.Name, "Transfer");
                transfer.Value = 2;
                BelteTixMain.InvTypeList.Add(transfer);

                InvType extra = new InvType();
                extra.Name = BelteTixMain.kelimeKontrol(this.Name, "Extra");
                extra.Value = 3;
                BelteTixMain.InvTypeList.Add(extra);

                InvType handing = new InvType();
                // This label is set directly and does not pass through kelimeKontrol.
                handing.Name = "Handlig Fee";
                handing.Value = 4;
                BelteTixMain.InvTypeList.Add(handing);

                InvType reifereText = new InvType();
                reifereText.Name = BelteTixMain.kelimeKontrol(this.Name, "Reklamasyon");
                reifereText.Value = 5;
                BelteTixMain.InvTypeList.Add(reifereText);

                InvType package = new InvType();
                package.Name = BelteTixMain.kelimeKontrol(this.Name, "Paket");
                package.Value = 6;
                BelteTixMain.InvTypeList.Add(package);


                InvType transferReturn = new InvType();
                transferReturn.Name = BelteTixMain.kelimeKontrol(this.Name, "Transfer İade");
                transferReturn.Value = 7;
                BelteTixMain.InvTypeList.Add(transferReturn);


                InvType extraReturn = new InvType();
                extraReturn.Name = BelteTixMain.kelimeKontrol(this.Name, "Extra İade");
                extraReturn.Value = 8;
                BelteTixMain.InvTypeList.Add(extraReturn);

                // These use RecId for the code and Value for the translated label.
                ExtraPriceType oExtra = new ExtraPriceType();
                oExtra.RecId = 0;
                oExtra.Value = BelteTixMain.kelimeKontrol(this.Name, "Otel Extra");
                BelteTixMain.ExtraPriceTypeList.Add(oExtra);

                ExtraPriceType iExtra = new ExtraPriceType();
                iExtra.RecId = 1;
                iExtra.Value = BelteTixMain.kelimeKontrol(this.Name, "Konaklama İndirimi");
                BelteTixMain.ExtraPriceTypeList.Add(iExtra);

                ExtraPriceType tExtra = new ExtraPriceType();
                tExtra.RecId = 2;
                tExtra.Value = BelteTixMain.kelimeKontrol(this.Name, "Transfer İndirimi");
                BelteTixMain.ExtraPriceTypeList.Add(tExtra);


                // Process type labels are fixed strings and are not localized.
                PayProcessType normal = new PayProcessType();
                normal.Remark = "Normal";
                normal.Id = 0;
                BelteTixMain.PayProcessTypeList.Add(normal);

                PayProcessType eb = new PayProcessType();
                eb.Remark = "EB";
                eb.Id = 1;
                BelteTixMain.PayProcessTypeList.Add(eb);

                PayProcessType transfer1 = new PayProcessType();
                transfer1.Remark = "Transfer";
                transfer1.Id = 2;
                BelteTixMain.PayProcessTypeList.Add(transfer1);

                PayProcessType extra1 = new PayProcessType();
                extra1.Remark = "Extra";
                extra1.Id = 3;
                BelteTixMain.PayProcessTypeList.Add(extra1);

                PayProcessType handing1 = new PayProcessType();
                handing1.Remark = "HandingFee";
                handing1.Id = 4;
                BelteTixMain.PayProcessTypeList.Add(handing1);

                PayProcessType katalog = new PayProcessType();
                katalog.Remark = "Katalog";
                katalog.Id = 5;
                BelteTixMain.PayProcessTypeList.Add(katalog);

                // One entry per islemTipi member. The Id is the enum's integer value and the label
                // is its member name passed through kelimeKontrol.
                foreach (islemTipi item in Enum.GetValues(typeof(islemTipi)))
                {
                    yetkiIslemTip a = new yetkiIslemTip();
                    a.Id = (int)item;
                    a.Remark = BelteTixMain.kelimeKontrol(this.Name, item.ToString());
                    BelteTixMain.yetkiIslemTipList.Add(a);
                }

                

                // The callback assigns its result to guncelGridler as a whole, replacing the
                // reference that the earlier MainForm layout callback adds to.
                BelteTixMain.rClient.GetGridSettingListAsync(BelteTixMain.bizimUser.UserCode, (r) =>
                {
                    // kullanıcının ilgili formun GridX Düzenlerinin getirilmesi
                    BelteTixMain.guncelGridler = r;
                });

                // Each entry pairs a translatable label with the operator text it stands for.
                BelteTixMain.operationList.Add(new OperationType("Eşittir", "="));
                BelteTixMain.operationList.Add(new OperationType("Büyük Eşittir", ">="));
                BelteTixMain.operationList.Add(new OperationType("Küçük Eşittir", "<="));
                BelteTixMain.operationList.Add(new OperationType("Farklıdır", "<>"));
                BelteTixMain.operationList.Add(new OperationType("İçeren", "Like"));
                BelteTixMain.operationList.Add(new OperationType("Başlayan", "Like%"));

                // Reached only on success; the exception path ends the thread instead.
                this.Cursor = Cursors.Default;

            }
            catch (Exception er)
            {
                // Message, source and stack trace appear in three separate boxes. ExitThread then
                // ends the message loop but returns normally, so the lines after the catch still
                // run.
                MessageBox.Show(er.Message);
                MessageBox.Show(er.Source);
                MessageBox.Show(er.StackTrace);
                Application.ExitThread();
            }
            // Repeated because an exception before the earlier assignment would otherwise leave
            // the checks enabled on this path.
            Control.CheckForIllegalCrossThreadCalls = false;
            // The task is started without waiting, so the handler returns while the special report
            // menu is still being built.
            Task t = SpecialReportMenuTask();
            t.ContinueWith(x =>
            {
                if (x.IsCompleted)
                {

                }
            });
            // Both timers start after success and after a caught exception, but not after a
            // cancelled login or a blocked MAC address, since those paths return early.
            timer3.Start();
            timer4.Start();


        }
    }
}
