/*
 * Extends the main ribbon form with menu click handlers and startup work. Most handlers open a
 * screen as an MDI child, creating it only when formAcikmi returns false for a form name, while
 * editors and report filters open modally. When the form is first shown, MainForm_Shown builds a
 * custom reports ribbon page on a background task from an XML catalogue, compares the last seen
 * release with the running version to decide whether to open WhatsNew, and then either starts the
 * task-server connection or exits. Clicking a generated report button loads a report DLL by
 * reflection and passes it database settings read from the same XML. A timer polls for customers
 * who missed a tour and raises an alert that opens their details.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using Dll_Modul_RenlatorTask;
using BelteTix.Data;
using BelteTix.Import;
using BelteTix.Reports;



using System.Drawing;
using System.Media;
using System.Net;
using System.Reflection;
using System.Reflection.Emit;

using DevExpress.XtraBars.Docking;
using System.Drawing.Drawing2D;
using System.IO;
using DevExpress.XtraRichEdit;

namespace BelteTix
{
    public partial class MainForm : DevExpress.XtraBars.Ribbon.RibbonForm

    {
        /// <summary>
        /// Opens the guide list as an MDI child of this form, but only when formAcikmi returns
        /// false for the name passed in. Most handlers below repeat this check-then-create pattern.
        /// </summary>
        private void barButtonItem102_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("GuideInfoList"))
            {

                GuideInfoList f = new GuideInfoList();

                f.MdiParent = this;
                f.Show();
            }
        }

        /// <summary>
        /// Same guarded MDI pattern, for the tour vehicle cost list.
        /// </summary>
        private void barButtonItem103_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("TourVehicleCostList"))
            {

                TourVehicleCostList f = new TourVehicleCostList();

                f.MdiParent = this;
                f.Show();
            }
        }

        /// <summary>
        /// Opens the hotel income filter modally. kategori is assigned before ShowDialog because
        /// ShowDialog does not return until the dialog closes. Owner ties the dialog to this form.
        /// </summary>
        private void barButtonItem104_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Reports._020_HotelIncomeFilter frmRaporFilter = new BelteTix.Reports._020_HotelIncomeFilter();
            frmRaporFilter.Owner = this;
            frmRaporFilter.kategori = 38;
            frmRaporFilter.ShowDialog();
        }


        /// <summary>
        /// Opens the task list only when both the task server IP setting and the task user code
        /// setting are filled. The IP is checked first, so when both are empty only the IP message
        /// appears. Message texts are passed through kelimeKontrol with this form's name.
        /// </summary>
        private void barButtonItem34_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (string.IsNullOrEmpty(BelteTixMain.RenlatorParamater.RenlatorTaskIP))
            {
                MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Renlator Task Ip Adresi yazılmamış..."), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (string.IsNullOrEmpty(BelteTixMain.RenlatorParamater.RenlatorTaskUserCode))
            {
                MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Renlator Task Kullanıcı kodu yazılmamış..."), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // Passes the settings XML path, the server IP, the task user code and the
                // logged-in user's code, together with fixed literal arguments.
                C_FormOpen.do_FormOpen_RenlatorTaskList("Acenta", null, BelteTixMain.xmlPath, BelteTixMain.RenlatorParamater.RenlatorTaskIP ?? "", BelteTixMain.RenlatorParamater.RenlatorTaskUserCode ?? "", BelteTixMain.bizimUser.UserCode, "KOd", "Tur", "");
            }
        }

        /// <summary>
        /// The room type language editor is modal and has no formAcikmi check, so each click
        /// creates a fresh dialog that blocks the ribbon until it closes.
        /// </summary>
        private void barButtonItem86_ItemClick_1(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            RoomTypeLanguages roomLangageForm = new RoomTypeLanguages();
            roomLangageForm.ShowDialog();
        }

        /// <summary>
        /// Guarded MDI child for the main packet list.
        /// </summary>
        private void barButtonItem105_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("MainPacketList"))
            {
                MainPacketList childForm = new MainPacketList();
                childForm.MdiParent = this;
                childForm.Show();
            }
        }

        /// <summary>
        /// Guarded MDI child for tour service follow-up.
        /// </summary>
        private void barButtonItem106_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("TourServiceFollowEdit"))
            {
                TourServiceFollowEdit childForm = new TourServiceFollowEdit();
                childForm.MdiParent = this;
                childForm.Show();
            }
        }

        private void barButtonItem107_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("TicketTempForm"))
            {
                TicketTempForm childForm = new TicketTempForm();
                childForm.MdiParent = this;
                childForm.Show();
            }
        }

        /// <summary>
        /// ImportType is set before Show, so the form already has it when it loads. Among these
        /// handlers, this is the only one that sets it.
        /// </summary>
        private void barButtonItem108_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("TicketIntegration"))
            {
                TicketIntegration childForm = new TicketIntegration();
                childForm.ImportType = 1;
                childForm.MdiParent = this;
                childForm.Show();
            }
        }

        private void barButtonItem109_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("TransferOperationDetail"))
            {
                TransferOperationDetail childForm = new TransferOperationDetail();
                childForm.MdiParent = this;
                childForm.Show();
            }
        }

        /// <summary>
        /// Runs UpdateInvoiceCurrency on the task scheduler that is current at the call, normally
        /// the thread pool when called from a UI handler. The Task&lt;bool&gt; is returned as a
        /// plain Task, so a caller that wants the bool must cast it back to Task&lt;bool&gt;.
        /// </summary>
        public Task UpdateInvoiceCurrencyTask()
        {
            Task<bool> t = new Task<bool>(
               () => UpdateInvoiceCurrency()

           );           

            t.Start();           

            return t;
        }

        /// <summary>
        /// Same wrapper for do_Set_SpecialReportMenu. The file checks run off the UI thread, and
        /// the method then re-enters itself on the UI thread for the ribbon changes.
        /// </summary>
        public Task SpecialReportMenuTask()
        {
            Task<bool> t = new Task<bool>(
               () => do_Set_SpecialReportMenu()

           );

            t.Start();

            return t;
        }

        /// <summary>
        /// Returns true without doing any work, so the task from UpdateInvoiceCurrencyTask
        /// completes with true.
        /// </summary>
        public bool UpdateInvoiceCurrency()
        {
            return true;
        }

        /// <summary>
        /// Rebuilds the custom reports ribbon page from SpecialReports.Xml and returns true once
        /// the page is rebuilt. It returns false, leaving the ribbon untouched, in three cases: the
        /// report DLL is missing from the local temp folder, the report path setting cannot be
        /// read, or the XML file does not exist.
        /// </summary>
        public bool do_Set_SpecialReportMenu()
        {
            // The temp folder under the user's Documents folder is created if it is absent, and
            // CreateDirectory also makes any missing parent folders. This method never copies the
            // DLL there, so a freshly created folder leads straight to the false return below.
            String tempPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\SednaTemp\SpecialReport";
            if (!Directory.Exists(tempPath))
            {
                Directory.CreateDirectory(tempPath);
            }

            string dllreport = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\SednaTemp\SpecialReport\Dll_Modul_Report.dll";
            if (!File.Exists(dllreport))
            {
                return false;
            }

            String userNamePath = "";
            // Any exception while composing the path, such as the settings object being null,
            // leaves userNamePath empty. File.Exists on an empty string returns false, so the
            // method returns false instead of throwing.
            try
            {
                userNamePath = BelteTixMain.RenlatorParamater.SpecialReportPath + @"\SpecialReports.Xml";
            }
            catch { }
            if (!File.Exists(userNamePath))
            {
                return false;
            }

            // When called from the background task, the whole method is invoked again on the UI
            // thread and that call's result is returned. The file checks therefore run twice, and
            // every control change below happens on the UI thread.
            if (this.InvokeRequired)
            {
                return (bool)this.Invoke(new Func<bool>(do_Set_SpecialReportMenu));
            }

            // Clearing the groups before rebuilding stops repeated calls from stacking duplicate
            // groups on the page.
            ribbonPage_SpecialReport.Visible = true;
            this.ribbonPage_SpecialReport.Groups.Clear();


            // ReadXml infers tables from element names. The loop below reads a Detail table with
            // Kategori, ReportName and Path columns, and the click handler reads a Database table
            // from the same file.
            DataSet ds = new DataSet();            
            ds.ReadXml(userNamePath);

            // Both counters start at 9999 and are incremented before use. Generated drop-downs and
            // buttons therefore get ids 10000, 10001 and so on, each series counting on its own.
            int subItemId = 9999;
            int buttonItemId = 9999;
            // kategori holds the previous row's category. Because it starts empty, the first row
            // with a non-empty category opens the first group.
            string kategori="";


            DevExpress.XtraBars.BarSubItem barSubItem = null;
            DevExpress.XtraBars.Ribbon.RibbonPageGroup group = null;

            // Rows are grouped only by comparing each one with the previous row, so the XML must
            // list each category's reports together. For categories A, A, B, A the page gets three
            // groups: A with two buttons, B with one, and a second A group with one.
            foreach (DataRow row in ds.Tables["Detail"].Rows)
            {
                // A new category creates a group, its first report button and a Reports drop-down
                // holding that button. Later rows of the same category only add buttons to the
                // current drop-down.
                if (kategori != row["Kategori"].ToString())
                {

                    kategori = row["Kategori"].ToString();
                    group = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
                    group.Name = row["Kategori"].ToString().Trim();


                    group.Text = row["Kategori"].ToString();

                    this.ribbonPage_SpecialReport.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
                    group});




                    DevExpress.XtraBars.BarButtonItem reportButton = new DevExpress.XtraBars.BarButtonItem();
                    // The button is added to the ribbon control's item collection first and is
                    // linked into the drop-down further down.
                    this.ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
                        reportButton});


                    reportButton.Caption = row["ReportName"].ToString();
                    buttonItemId += 1;
                    reportButton.Id = buttonItemId;
                    // Name is Path minus its last four characters, which drops a three-letter
                    // extension: a Path of Sales.rpt gives the Name Sales. The click handler
                    // rebuilds the file path from Name plus .rpt, while Tag keeps the full Path
                    // value.
                    reportButton.Name = row["Path"].ToString().Substring(0, row["Path"].ToString().Length - 4);
                    reportButton.Tag = row["Path"].ToString();
                    // Every generated button shares this one handler, which tells reports apart by
                    // the clicked item's Name.
                    reportButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.do_SpecialReportMenu_Item_Click);



                    // The drop-down gets the same trimmed category Name as its group and always
                    // carries the caption Reports.
                    barSubItem = new DevExpress.XtraBars.BarSubItem();
                    barSubItem.Caption = "Reports";
                    subItemId += 1;
                    barSubItem.Id = subItemId;
                    barSubItem.ImageIndex = 71;
                    barSubItem.Name = row["Kategori"].ToString().Trim();
                    // The button is linked through LinksPersistInfo here and again through
                    // AddItems below. Later buttons in the else branch get the same double
                    // registration.
                    barSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                    new DevExpress.XtraBars.LinkPersistInfo(reportButton)});
                    barSubItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
                    group.ItemLinks.Add(barSubItem);

                    barSubItem.AddItems(new DevExpress.XtraBars.BarItem[] { reportButton });
                }
                else 
                {
                    // Adds another button for the current category to the drop-down created when
                    // that category began. barSubItem still points to that drop-down because it is
                    // replaced only when the category changes.
                    DevExpress.XtraBars.BarButtonItem reportButton = new DevExpress.XtraBars.BarButtonItem();
                    this.ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
                        reportButton});


                    reportButton.Caption = row["ReportName"].ToString();
                    buttonItemId += 1;
                    reportButton.Id = buttonItemId;
                    reportButton.Name = row["Path"].ToString().Substring(0, row["Path"].ToString().Length - 4);
                    reportButton.Tag = row["Path"].ToString();
                    reportButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.do_SpecialReportMenu_Item_Click);



                    barSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                    new DevExpress.XtraBars.LinkPersistInfo(reportButton)});

                    barSubItem.AddItems(new DevExpress.XtraBars.BarItem[] { reportButton });
                }

               
            }

            return true;
          
        }

        /// <summary>
        /// Runs the report tied to the clicked button. The XML is read again on every click, so
        /// changes to the database settings apply without rebuilding the menu. The first row of the
        /// Database table supplies the server, database, user and password.
        /// </summary>
        private void do_SpecialReportMenu_Item_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DevExpress.XtraBars.BarButtonItem clickedMenuItem = (DevExpress.XtraBars.BarButtonItem)e.Item;
            String tempPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\SednaTemp\SpecialReport";

            try
            {

                String userNamePath = BelteTixMain.RenlatorParamater.SpecialReportPath + @"\SpecialReports.Xml";
               
                DataSet ds = new DataSet();
                ds.ReadXml(userNamePath);

                string Sql_Server = ds.Tables["Database"].Rows[0]["Server"].ToString();
                string Sql_Database = ds.Tables["Database"].Rows[0]["Database"].ToString();
                string Sql_UserName = ds.Tables["Database"].Rows[0]["DbUser"].ToString();
                string Sql_Password = ds.Tables["Database"].Rows[0]["DbPassword"].ToString();

                // LoadFile loads the DLL from the temp folder that do_Set_SpecialReportMenu
                // checked. Every type is scanned, and do_Report_Run is called on each type named
                // C_Dll_Call, whatever its namespace.
                Assembly Dll = Assembly.LoadFile(tempPath + @"\Dll_Modul_Report.dll");
                foreach (Type type in Dll.GetTypes())
                {
                    if (type.Name == "C_Dll_Call")
                    {
                        // GetMethod returns null when no public method of that name exists and
                        // throws when several overloads match. Either failure ends in the catch
                        // below, as does any error the report raises.
                        MethodInfo reportRunMethod = type.GetMethod("do_Report_Run");

                        // Arguments go in a fixed order: the four database values, then the full
                        // .rpt path built from the report folder setting and the button Name, then
                        // the temp folder for output and the report name, and finally three fixed
                        // strings for user, company and a report parameter.
                        reportRunMethod.Invoke(type, new object[] {   Sql_Server,                        //Server adı
                                                                        Sql_Database,                      //Veritabanı adı
                                                                        Sql_UserName,                      //Database Kullanıcı Adı
                                                                        Sql_Password,                      //Database Şifresi
                                                                        BelteTixMain.RenlatorParamater.SpecialReportPath
                                                                           +@"\"+clickedMenuItem.Name.ToString()+".rpt",                  //raporların bulunduğu path
                                                                        tempPath,                            //raporların dışa yazdrıldığı temp
                                                                        clickedMenuItem.Name.ToString(),                 //Rapor Adı
                                                                        "User",                            //login kullanıcıadı
                                                                        "Company",                            //Acente/Kurum adı
                                                                        "Eng"                                 //report parameter ınput value
                            });
                    }
                }
            }
            catch (Exception ex)
            {
                // The message shows ex.ToString(). Errors thrown inside the report arrive wrapped
                // in a TargetInvocationException, with the inner exception and stack traces
                // included.
                MessageBox.Show("Error:Call Dll:" + ex.ToString());
            }
        }

        private void barButtonItem110_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            // Opens the tour selling filter modally, with kategori set before ShowDialog as in the
            // hotel income handler but with the value 40.
            Reports._004_TourSellingReportFilter frmRaporFilter = new BelteTix.Reports._004_TourSellingReportFilter();
            frmRaporFilter.Owner = this;
            frmRaporFilter.kategori = 40;
            frmRaporFilter.ShowDialog();
        }

        private void barButtonItem111_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Guarded MDI child for the available quota screen.
            if (!formAcikmi("AvailableQuota"))
            {
                AvailableQuota childForm = new AvailableQuota();
                childForm.MdiParent = this;
                childForm.Show();
            }
        }

        private void barButtonItem112_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The flight data import and the reservation calculation open modally with no
            // formAcikmi check, so each click creates a new dialog.
            FlightDataImportList childForm = new FlightDataImportList();
            childForm.ShowDialog();
        }

        private void barButtonItem113_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ReservationCalculateForm frm = new ReservationCalculateForm();
            frm.ShowDialog();
        }

        private void barButtonItem114_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Hands the whole logout sequence to LogOut.
            LogOut();
        }

        /// <summary>
        /// Closes every open form except this one and repeats in rounds. It stops when only one
        /// form is left, when exactly MainForm and a ReLogin form remain, or when a round closes
        /// nothing. The count taken before each round measures progress: if the two passes leave at
        /// least as many forms open, for example because every remaining form cancels its closing,
        /// the loop stops instead of spinning.
        /// </summary>
        void CloseAllMenu()
        {
            bool done = false;
            do
            {
                if (Application.OpenForms.Count <= 1)
                {
                    done = true;
                    break;
                }

                if (Application.OpenForms.Count == 2)
                {
                    // With two forms left, stopping here keeps the ReLogin form open. The check
                    // expects MainForm first in OpenForms and ReLogin second.
                    if (Application.OpenForms[0].GetType() == typeof(BelteTix.MainForm) && Application.OpenForms[1].GetType() == typeof(BelteTix.ReLogin))
                    {
                        done = true;
                        break;
                    }
                }

                int acikFormSayisi = Application.OpenForms.Count;
                int formIndex = 0;
                // The loop bound is re-read on every step while i keeps rising, so one pass can
                // stop before reaching the last forms. With MainForm, A, B and C open: i=0 steps
                // past MainForm, i=1 closes A, and i=2 closes B. At i=3 only MainForm and C
                // remain, so the bound fails and C is left for the second pass.
                for (int i = 0; i < Application.OpenForms.Count; i++)
                {
                    // Closing a form removes it from OpenForms, so the index stays on the same
                    // slot and moves on only to step past this form or a form that stayed open.
                    Form f = Application.OpenForms[formIndex];
                    if (f != this)
                    {
                        f.Close();
                        // A form that cancelled its closing is still at this index, so the index
                        // moves past it rather than trying it again.
                        if (formIndex < Application.OpenForms.Count && Application.OpenForms[formIndex] == f)
                        {
                            formIndex = formIndex + 1;
                        }
                    }
                    else
                    {
                        formIndex = formIndex + 1;
                    }
                }

                // A second identical pass catches forms the first pass left behind, such as C in
                // the example above.
                formIndex = 0;
                for (int i = 0; i < Application.OpenForms.Count; i++)
                {
                    Form f = Application.OpenForms[formIndex];
                    if (f != this)
                    {
                        f.Close();
                        if (formIndex < Application.OpenForms.Count && Application.OpenForms[formIndex] == f)
                        {
                            formIndex = formIndex + 1;
                        }
                    }
                    else
                    {
                        formIndex = formIndex + 1;
                    }
                }

                // If the count did not drop during this round, the loop ends. Otherwise the outer
                // loop runs again, and the exit checks at its top decide.
                if (Application.OpenForms.Count >= acikFormSayisi)
                {
                    done = true;
                }
            } while (done != true);
        }

        private void barButtonItem115_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("ContractCatalogList"))
            {
                ContractCatalogList childForm = new ContractCatalogList();
                childForm.MdiParent = this;
                childForm.Show();
            }
        }

        private void barButtonItem116_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("OperationControlEdit"))
            {
                OperationControlEdit childForm = new OperationControlEdit();
                childForm.MdiParent = this;
                childForm.Show();
            }
        }

        private void barButtonItem117_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            HotelInformationMap frm = new HotelInformationMap();
            frm.ShowDialog();
        }


        private void timer4_Tick(object sender, EventArgs e)
        {
            // Each timer4 tick polls for customers who missed their tour and may raise an alert.
            ShowLostGuest();
        }

        /// <summary>
        /// Clicking the alert opens the detail editor with the list fetched by the latest
        /// ShowLostGuest run. Nothing opens while that list is null or empty.
        /// </summary>
        private void alertControl1_AlertClick(object sender, DevExpress.XtraBars.Alerter.AlertClickEventArgs e)
        {
            if (LostGuestList != null && LostGuestList.Count > 0)
            {
                CalcDetailEdit f = new CalcDetailEdit();
                f.Show(LostGuestList, false);
            }
        }

        /// <summary>
        /// Runs only for users with ShowGuestAlert set. The fetched result always replaces
        /// LostGuestList, so a null result also clears it before returning, and a later alert click
        /// shows the latest poll.
        /// </summary>
        private void ShowLostGuest()
        {
            if (BelteTixMain.bizimUser.ShowGuestAlert == true)
            {

                LostGuestList = BelteTixMain.rClient.GetLostCustomers();

                if (LostGuestList == null) return;

                if (LostGuestList.Any())
                {
                    // The caption and text are translated through kelimeKontrol, and the alert is
                    // shown over this form.
                    DevExpress.XtraBars.Alerter.AlertInfo info = new DevExpress.XtraBars.Alerter.AlertInfo(BelteTixMain.kelimeKontrol(this.Name, "TURA KATILMAYAN MÜŞTERİLER"), "");
                    info.Caption = BelteTixMain.kelimeKontrol(this.Name, "TURA KATILMAYAN MÜŞTERİLER VAR");
                    info.Text = BelteTixMain.kelimeKontrol(this.Name, "GÖRMEK İÇİN TIKLAYINIZ");
                    info.Image = Properties.Resources.alert;
                    alertControl1.Show(this, info);

                    // The sound plays only if that system wave file exists. SoundPlayer.Play loads
                    // and plays the file on another thread, so the tick is not held up while it
                    // plays.
                    if (File.Exists(@"C:\windows\media\tada.wav"))
                    {
                        SoundPlayer sPlayer = new SoundPlayer();
                        string filePath = @"C:\windows\media\tada.wav";
                        sPlayer.SoundLocation = filePath;
                        sPlayer.Play();
                    }
                    // Processes pending window messages before the timer handler returns,
                    // including the alert's painting.
                    Application.DoEvents();
                }
            }
        }

        /// <summary>
        /// HotelList serves several products. Naming this instance HotelProductList gives later
        /// formAcikmi checks a name of its own, so the hotel list and the golf list (GolfList
        /// below) can each be open once, side by side.
        /// </summary>
        private void ProductbarButtonItem118_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("HotelProductList"))
            {
                HotelList childForm = new HotelList();
                childForm.Name = "HotelProductList";
                childForm.Product = ProductType.Hotel;
                childForm.MdiParent = this;
                childForm.Show();
            }
        }

        private void barButtonItem118_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Guarded MDI child for product reservations.
            if (!formAcikmi("ProductReservationForm"))
            {
                ProductReservationForm childForm = new ProductReservationForm();
                childForm.MdiParent = this;
                childForm.Show();
            }
        }

        private void barButtonItem119_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Guarded MDI child for product plan templates.
            if (!formAcikmi("ProductPlanTemplateList"))
            {
                ProductPlanTemplateList childForm = new ProductPlanTemplateList();
                childForm.MdiParent = this;
                childForm.Show();
            }
        }

        private void barButtonItem120_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Guarded MDI child for the service stock trace list.
            if (!formAcikmi("ServiceStockTraceList"))
            {
                ServiceStockTraceList childForm = new ServiceStockTraceList();
                childForm.MdiParent = this;
                childForm.Show();
            }
        }

        private void barButtonItem121_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Guarded MDI child for TourOperation2.
            if (!formAcikmi("TourOperation2"))
            {
                TourOperation2 childForm = new TourOperation2();
                childForm.MdiParent = this;
                childForm.Show();
            }
        }

        private void barButtonItem122_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Guarded MDI child for packet ticket editing.
            if (!formAcikmi("PacketTicketEdit"))
            {
                PacketTicketEdit childForm = new PacketTicketEdit();
                childForm.MdiParent = this;
                childForm.Show();
            }
        }

        private void barButtonItem123_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The same HotelList class, named GolfList and switched to the golf product.
            if (!formAcikmi("GolfList"))
            {
                HotelList childForm = new HotelList();
                childForm.Name = "GolfList";
                childForm.Product = ProductType.Golf;
                childForm.MdiParent = this;
                childForm.Show();
            }
        }

        private void barButtonItem124_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // RoomTypeList is reused for golf game plans under the name GamePlans, with
            // ProductType set to golf.
            if (!formAcikmi("GamePlans"))
            {
                RoomTypeList childForm = new RoomTypeList();
                childForm.Name = "GamePlans";
                childForm.ProductType = ProductType.Golf;
                childForm.MdiParent = this;
                childForm.Show();
            }
        }

        private void barButtonItem125_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("GolfReservationList"))
            {
                GolfReservationList childForm = new GolfReservationList();
                childForm.MdiParent = this;
                childForm.Show();
            }
        }

        private void barButtonItem126_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Guarded MDI child for integration users.
            if (!formAcikmi("IntegrationUserList"))
            {
                IntegrationUserList childForm = new IntegrationUserList();
                childForm.MdiParent = this;
                childForm.Show();
            }
        }

        private void barButtonItem127_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Guarded MDI child for agency notes.
            if (!formAcikmi("AgencyNoteForm"))
            {
                AgencyNoteForm childForm = new AgencyNoteForm();
                childForm.MdiParent = this;
                childForm.Show();
            }
        }

        private void barButtonItem127_ItemClick_1(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens the password change dialog modally, with no formAcikmi check.
            ChangePasswordEdit f = new ChangePasswordEdit();
            f.ShowDialog();
        }

        private void barButtonItem129_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Guarded MDI child for the fuel list.
            if (!formAcikmi("FuelList"))
            {
                FuelList childForm = new FuelList();
                childForm.MdiParent = this;
                childForm.Show();
            }
        }

        /// <summary>
        /// Runs when the form is first shown. It loads defaults, starts the custom reports menu,
        /// builds the coded form list and may open WhatsNew. It then either starts the task
        /// connection or shuts the application down.
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            refreshDefaults(true);
           
                // Starts the custom-reports menu on a thread-pool thread, which hands the ribbon
                // changes back to the UI thread, so the rest of Shown does not wait for them.
                Task tTask = SpecialReportMenuTask();
                tTask.ContinueWith((x) =>
                {
                    //buraya async tamamlanınca çalışsın 
                    if (x.IsCompleted == true)
                    {
                    }
                });
            // Builds the coded form list while the reports menu task may still be running.
            CreateKodluFormList();



            if (string.IsNullOrEmpty(BelteTixMain.bizimUser.WhatsNewVersion))
            {
                BelteTixMain.bizimUser.WhatsNewVersion = "0.0.0.0";
            }
            String[] WhatVersion=BelteTixMain.bizimUser.WhatsNewVersion.Split('.');
            Version _WhatVersion = new Version(Convert.ToInt32(WhatVersion[0]),Convert.ToInt32(WhatVersion[1]),Convert.ToInt32(WhatVersion[2]),Convert.ToInt32(WhatVersion[3]));

            String[] ACVersion=System.Windows.Forms.Application.ProductVersion.Split('.');
            Version _ACVersion = new Version(Convert.ToInt32(ACVersion[0]),Convert.ToInt32(ACVersion[1]),Convert.ToInt32(ACVersion[2]),Convert.ToInt32(ACVersion[3]));

            if (_WhatVersion.CompareTo(_ACVersion) < 0)
            {
                if (!formAcikmi("WhatsNew"))
                {
                    WhatsNew childForm = new WhatsNew();
                    childForm.MdiParent = this;
                    childForm.Show();
                } 
            }
            
            // When a task user code is configured, ProductionControl runs on the UI thread and the
            // task-server connection starts on the thread pool, so Shown returns without waiting
            // for it.
            if (!String.IsNullOrEmpty(BelteTixMain.RenlatorParamater.RenlatorTaskUserCode))
            {
                ProductionControl();                
                Task.Factory.StartNew(() =>
                {
                    ConnectToSednaTask();
                });
            }
            else
            {
                // Without a user code, the message is shown in Turkish or English depending on
                // BelteTixMain.language. mesajsizcik is then set before Application.Exit closes
                // the forms.
                MessageBox.Show(BelteTixMain.language == "Tur" ? "Lütfen Renlator Destek Ekibi ile iletişime geçiniz.İletişim 0850 000 0 000" : "Please contact with Renlator Support Team.Contact 0850 000 0 000");
                mesajsizcik = true;
                Application.Exit();
            }
        }

        /// <summary>
        /// Sends a HEAD request and reports found whenever GetResponse returns a response. Any
        /// exception gives false, including the WebException raised for 404 or other error statuses
        /// and for connection failures. Only headers are exchanged, so no file body is downloaded.
        /// </summary>
        public bool IsFileFound(string uri)
        {

            bool found = false;
            try
            {
                WebRequest request = WebRequest.Create(new Uri(uri));
                request.Method = "HEAD";
                using (WebResponse response = request.GetResponse())
                {
                    long length = response.ContentLength;
                    string type = response.ContentType;
                    //Request Heads and Get content length and type.
                }
                found = true;
            }
            catch (Exception ex)
            {
                //Any exception will returns false.
                found = false;
            }
            return found;
        }

        /// <summary>
        /// Returns the link pattern for the one listing URL it recognises, matched by exact,
        /// case-sensitive equality with the trailing slash included. Any other URL throws
        /// NotSupportedException. The pattern captures the text between uppercase A tags in the
        /// named group name, lazily, so each link matches on its own.
        /// </summary>
        public String GetDirectoryListingRegexForUrl(string url)
        {
            if (url.Equals("http://drive.example/Drive/Drive/Agency/Set/version/"))
            {
                return "<A HREF=\".*?\">(?<name>.*?)</A>";
            }
            throw new NotSupportedException();
        }

        /// <summary>
        /// Downloads every file linked from the version listing page into BelteTixMain.VersionPath.
        /// Folder and file name are joined by plain concatenation, so VersionPath must end with a
        /// separator. A failure fetching the listing propagates to the caller, while a failure on a
        /// single file is swallowed and the loop moves on.
        /// </summary>
        public void ListDiractory()
        {
            String filePath = BelteTixMain.VersionPath;
            String fileUri = "http://drive.example/Drive/Drive/Agency/Set/version/";
            var request = (HttpWebRequest)WebRequest.Create(fileUri);
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            {
                using (StreamReader streamReader = new StreamReader(response.GetResponseStream()))
                {
                    string directoryContent = streamReader.ReadToEnd();

                    Regex regex = new Regex(GetDirectoryListingRegexForUrl(fileUri));
                    MatchCollection matches = regex.Matches(directoryContent);

                    if (matches.Count > 0)
                    {
                        foreach (Match match in matches)
                        {
                            if (match.Success)
                            {
                                String name = match.Groups["name"].ToString().Trim();
                                // Skips link texts that are empty, are dot entries, or contain
                                // characters invalid in a file name, path separators among them.
                                // Each download therefore lands directly in the version folder.
                                if (!IsPlainFileName(name))
                                {
                                    continue;
                                }

                                // A new WebClient is created for each file and disposed after its
                                // synchronous download.
                                using (var client = new WebClient())
                                {
                                    try
                                    {
                                        client.DownloadFile(fileUri+name, filePath + name);
                                    }
                                    catch
                                    {
                                    }
                                    
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true for a non-empty name that contains no character from
        /// Path.GetInvalidFileNameChars and is neither . nor .. For example, Guide.pdf passes,
        /// while sub/Guide.pdf and .. fail.
        /// </summary>
        private static bool IsPlainFileName(string name)
        {
            return !string.IsNullOrEmpty(name)
                && name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0
                && name != "."
                && name != "..";
        }

        /// <summary>
        /// Opens WhatsNew behind the usual formAcikmi check; nothing is downloaded here.
        /// </summary>
        public void DownloadHelpFiles()
        {
            if (!formAcikmi("WhatsNew"))
            {
                WhatsNew childForm = new WhatsNew();
                childForm.MdiParent = this;
                childForm.Show();
            }
        }

        public void DownloadFile()
        {

            String helpFileVersion = System.Windows.Forms.Application.ProductVersion.Replace(".", "");
            String fileUri = "http://drive.example/Drive/Drive/Agency/Set/version/";
            String fileName = helpFileVersion + ".pdf";
            FileName = BelteTixMain.VersionPath;
            FilePath = FileName;

            bool fileMevcut = IsFileFound(fileUri + fileName);
            if(fileMevcut)
            {
                if (!formAcikmi("WhatsNew"))
                {

                    WhatsNew childForm = new WhatsNew();
                    childForm.MdiParent = this;
                    childForm.Show();
                }
            }

        }

        /// <summary>
        /// Has the AsyncCompletedEventArgs shape of a download-completed handler but ignores e. It
        /// opens WhatsNew only when the versioned pdf already exists in the local version folder.
        /// </summary>
        private void client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            String helpFileVersion = System.Windows.Forms.Application.ProductVersion.Replace(".", "");
            String path = BelteTixMain.VersionPath + helpFileVersion + ".pdf";
            if (File.Exists(path))
            {
                if (!formAcikmi("WhatsNew"))
                {

                    WhatsNew childForm = new WhatsNew();
                    childForm.MdiParent = this;
                    childForm.Show();
                }
            }
        }


        private void barButtonItem130_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Guarded MDI child for the free room list.
            if (!formAcikmi("FreeRoomList"))
            {
                FreeRoomList childForm = new FreeRoomList();
                childForm.MdiParent = this;
                childForm.Show();
            }
        }

        private void barButtonItem131_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Guarded MDI child for golf packet definitions.
            if (!formAcikmi("GolfPacketDefinationList"))
            {
                GolfPacketDefinationList childForm = new GolfPacketDefinationList();
                childForm.MdiParent = this;
                childForm.Show();
            }
        }

        private void barButtonItem132_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // ContractList is reused for golf contracts under the name GolfContractList, with
            // ProductType set to golf.
            if (!formAcikmi("GolfContractList"))
            {
                ContractList childForm = new ContractList();
                childForm.Name = "GolfContractList";
                childForm.ProductType = ProductType.Golf;
                childForm.MdiParent = this;
                childForm.Show();
            }
        }

        private void barButtonItem133_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            // The ticket pivot report opens modally with this form as owner.
            Reports.TicketPivotReport f = new BelteTix.Reports.TicketPivotReport();
            f.Owner = this;
            f.ShowDialog();
        }

        private void barButtonItem134_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Guarded MDI child for hotel price search.
            if (!formAcikmi("SearchHotelPrice"))
            {
                SearchHotelPrice childForm = new SearchHotelPrice();

                childForm.MdiParent = this;
                childForm.Show();
            }
        }

        private void barButtonItem135_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Guarded MDI child for flight management. The flight contract, flight price search
            // and hotel package price handlers below follow the same check-then-create pattern.
            if (!formAcikmi("FlightManagementList"))
            {
                FlightManagementList childForm = new FlightManagementList();                

                childForm.MdiParent = this;
                childForm.Show();
            }
        }

        private void barButtonItem136_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("FlightContractList"))
            {
                FlightContractList childForm = new FlightContractList();

                childForm.MdiParent = this;
                childForm.Show();   
            }
        }

        private void barButtonItem137_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("FlightPriceSearch"))
            {
                FlightPriceSearch childForm = new FlightPriceSearch();

                childForm.MdiParent = this;
                childForm.Show();
            }
        }

        private void barButtonItem138_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!formAcikmi("HotelPackagePriceForm"))
            {
                HotelPackagePriceForm childForm = new HotelPackagePriceForm();

                childForm.MdiParent = this;
                childForm.Show();
            }
        }
    }
}
