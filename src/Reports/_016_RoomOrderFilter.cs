/*
 * Collects room order receipt options, fetches the matching rows from the server, and sends the
 * receipt to a printer, a fax, an email or an on-screen preview. On load it fills the layout list
 * from the server and adds a local "Default" entry with id 0. It also restores each option control
 * from values under the current user's Software\BelteTix registry key, and Getir writes them back
 * before every run. Getir builds a RoomOrderFilter from public fields the caller sets, narrows and
 * adjusts the returned rows by the dialog's options, picks bands and layout, then dispatches on
 * the output choice. The rows and detail ids of the last run stay in fields, where the fax and
 * mail dialogs and the status update read them.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using Microsoft.Win32;
using BelteTix.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix.Reports
{
    public partial class _016_RoomOrderFilter : DevExpress.XtraEditors.XtraForm
    {
        public _016_RoomOrderFilter()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Names of the values under Software\BelteTix, read once when the form is created.
        /// LoadRegedit uses them to tell a first run (write the control's default) from a stored
        /// setting. The key has to exist at this point, since OpenSubKey returns null for a missing
        /// key.
        /// </summary>
        string[] regRootDegerler = Registry.CurrentUser.OpenSubKey("Software\\BelteTix").GetValueNames();
        List<ReportInfo> oReportList = new List<ReportInfo>();
        /// <summary>
        /// Report category passed to the server calls and appended to every registry value name, so
        /// this dialog's settings stay apart from other categories, e.g. "checkEdit2_16".
        /// </summary>
        int kategori = 16;


        XRDesignMdiController mdiController;


        /// <summary>
        /// Set by the caller before showing the dialog. ReservationId goes into the server filter,
        /// DetailId picks the row for the current-row mode, and HotelId picks the rows for the
        /// hotel mode.
        /// </summary>
        public int ReservationId = 0;
        string VoucherNo = "";

        public int DetailId = 0;
        public int OrderNumber = 0;
        public int HotelId = 0;
        public string Tip = "YENI";

        /// <summary>
        /// Fax number handed to FaksSend. Getir overwrites it from the first returned row and, in
        /// the current-row and hotel modes, from the loaded hotel list.
        /// </summary>
        public string Fax = ""; // yeni eklendi faks çekmek için
        /// <summary>
        /// Address handed to both the fax and mail dialogs; only the caller assigns it.
        /// </summary>
        public string email = ""; // yeni eklendi mail gonder için


        /// <summary>
        /// Rows the caller selected. Only read by Getir's check that the selected-only mode does
        /// not span more than one hotel.
        /// </summary>
        public List<ReservationDetailInfo> dets = new List<ReservationDetailInfo>();

        /// <summary>
        /// Explicit detail ids. When non-empty, the server result is cut down to these ids. Getir
        /// replaces null with an empty list, which mailgonder relies on.
        /// </summary>
        public List<int> ReservationDetailRecId { get; set; }

        /// <summary>
        /// Detail ids covered by the last output, given to the fax dialog and to the status update
        /// after printing.
        /// </summary>
        List<int> DetailIds = null;
        /// <summary>
        /// Rows of the last run. Reset to empty when the run fails, so no status update follows.
        /// </summary>
        List<RoomOrderReport> olist = new List<RoomOrderReport>();
        ReportTool oTool = new ReportTool();

        /// <summary>
        /// The designer button on the status bar shows only for users with the ReportDesigner
        /// right. The "Default" entry with recId 0 lets 0 stand for the built-in layout throughout,
        /// and the list is bound without deleted entries, sorted by id. barEditItem1 starts at 0,
        /// the same value LoadRegedit writes for it on a first run.
        /// </summary>
        void _016_RoomOrderFilter_Load(object sender, EventArgs e)
        {
            if (BelteTixMain.bizimUser.ReportDesigner)
            {
                barButtonItem6.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            else
            {
                barButtonItem6.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            }
            this.localize(false, Name);

            oReportList = BelteTixMain.rClient.getReportList(kategori);
            ReportInfo newRepinfo = new ReportInfo();
            newRepinfo.deleted = 0;
            newRepinfo.fileName = "Default";
            newRepinfo.hash = "";
            newRepinfo.recId = Convert.ToInt32(0);
            newRepinfo.updateDate = DateTime.Today;
            oReportList.Add(newRepinfo);
            reportInfoBindingSource.DataSource = oReportList.Where(cl => cl.deleted == 0).OrderBy(cl => cl.recId).ToList();
            barEditItem1.EditValue = 0;
            LoadRegedit(barEditItem1);
            LoadRegedit(logocheckEdit2);
            LoadRegedit(repositoryItemRadioGroup1);

            LoadRegedit(PrintradioGroup2);
            LoadRegedit(ShowOperatorcheckEdit1);
            LoadRegedit(checkEdit2);
            LoadRegedit(checkEdit3);
            LoadRegedit(checkEdit1);
            LoadRegedit(radioGroup1);
        }

        /// <summary>
        /// Restores one control's setting from the registry value named after the control and
        /// kategori. The type test is exact (GetType() ==), so a derived control matches no branch
        /// and is left as is. When the name is missing from the snapshot, the control's current
        /// state or a fixed default is written and the control keeps its designer value.
        /// </summary>
        private void LoadRegedit(object owner)
        {
            if (owner.GetType() == typeof(RadioGroup))
            {
                // Radio groups store SelectedIndex, not EditValue. For radioGroup1, whose item
                // values run 3, 0, 1, 2, picking "Alış" stores 1.
                if (!regRootDegerler.Contains(((RadioGroup)owner).Name + "_" + kategori.ToString()))
                {
                    Registry.CurrentUser.OpenSubKey("Software\\BelteTix", true).SetValue(((RadioGroup)owner).Name + "_" + kategori.ToString(), ((RadioGroup)owner).SelectedIndex);
                }
                else
                {
                    ((RadioGroup)owner).SelectedIndex = Convert.ToInt32(Registry.CurrentUser.OpenSubKey("Software\\BelteTix").GetValue(((RadioGroup)owner).Name + "_" + kategori.ToString()).ToString().Trim());
                }
            }

            if (owner.GetType() == typeof(LookUpEdit))
            {
                if (!regRootDegerler.Contains(((LookUpEdit)owner).Name + "_" + kategori.ToString()))
                {
                    Registry.CurrentUser.OpenSubKey("Software\\BelteTix", true).SetValue(((LookUpEdit)owner).Name + "_" + kategori.ToString(), "0");
                }
                else
                {
                    ((LookUpEdit)owner).EditValue = Registry.CurrentUser.OpenSubKey("Software\\BelteTix").GetValue(((LookUpEdit)owner).Name + "_" + kategori.ToString()).ToString().Trim();
                }
            }

            if (owner.GetType() == typeof(CheckEdit))
            {
                if (!regRootDegerler.Contains(((CheckEdit)owner).Name + "_" + kategori.ToString()))
                {
                    if (((CheckEdit)owner).Checked)
                    {
                        Registry.CurrentUser.OpenSubKey("Software\\BelteTix", true).SetValue(((CheckEdit)owner).Name + "_" + kategori.ToString(), "1");
                    }
                    else
                    {
                        Registry.CurrentUser.OpenSubKey("Software\\BelteTix", true).SetValue(((CheckEdit)owner).Name + "_" + kategori.ToString(), "0");
                    }

                }
                else
                {
                    // Only the exact stored text "1" checks the box; any other text clears it.
                    if (Convert.ToBoolean(Registry.CurrentUser.OpenSubKey("Software\\BelteTix").GetValue(((CheckEdit)owner).Name + "_" + kategori.ToString()).ToString().Trim() == "1"))
                    {
                        ((CheckEdit)owner).Checked = true;
                    }
                    else
                    {
                        ((CheckEdit)owner).Checked = false;
                    }
                }
            }

            if (owner.GetType() == typeof(SearchLookUpEdit))
            {
                if (!regRootDegerler.Contains(((SearchLookUpEdit)owner).Name + "_" + kategori.ToString()))
                {
                    Registry.CurrentUser.OpenSubKey("Software\\BelteTix", true).SetValue(((SearchLookUpEdit)owner).Name + "_" + kategori.ToString(), "0");
                }
                else
                {
                    ((SearchLookUpEdit)owner).EditValue = Registry.CurrentUser.OpenSubKey("Software\\BelteTix").GetValue(((SearchLookUpEdit)owner).Name + "_" + kategori.ToString()).ToString().Trim();
                }
            }

            if (owner.GetType() == typeof(CheckedComboBoxEdit))
            {
                if (!regRootDegerler.Contains(((CheckedComboBoxEdit)owner).Name + "_" + kategori.ToString()))
                {
                    Registry.CurrentUser.OpenSubKey("Software\\BelteTix", true).SetValue(((CheckedComboBoxEdit)owner).Name + "_" + kategori.ToString(), "");
                }
                else
                {
                    ((CheckedComboBoxEdit)owner).EditValue = Registry.CurrentUser.OpenSubKey("Software\\BelteTix").GetValue(((CheckedComboBoxEdit)owner).Name + "_" + kategori.ToString()).ToString().Trim();
                }
            }

            if (owner.GetType() == typeof(GridLookUpEdit))
            {
                if (!regRootDegerler.Contains(((GridLookUpEdit)owner).Name + "_" + kategori.ToString()))
                {
                    Registry.CurrentUser.OpenSubKey("Software\\BelteTix", true).SetValue(((GridLookUpEdit)owner).Name + "_" + kategori.ToString(), "");
                }
                else
                {
                    ((GridLookUpEdit)owner).EditValue = Registry.CurrentUser.OpenSubKey("Software\\BelteTix").GetValue(((GridLookUpEdit)owner).Name + "_" + kategori.ToString()).ToString().Trim();
                }
            }

            if (owner.GetType() == typeof(BarEditItem))
            {
                if (!regRootDegerler.Contains(((BarEditItem)owner).Name + "_" + kategori.ToString()))
                {
                    Registry.CurrentUser.OpenSubKey("Software\\BelteTix", true).SetValue(((BarEditItem)owner).Name + "_" + kategori.ToString(), "0");
                }
                else
                {
                    // Stored text containing "System.Object" falls back to 0. Any other text must
                    // parse as an integer, since Convert.ToInt32 throws otherwise.
                    if (Convert.ToString(Registry.CurrentUser.OpenSubKey("Software\\BelteTix").GetValue(((BarEditItem)owner).Name + "_" + kategori.ToString()).ToString().Trim()).Contains("System.Object"))
                    {
                        ((BarEditItem)owner).EditValue = 0;
                    }
                    else
                    {
                        ((BarEditItem)owner).EditValue = Convert.ToInt32(Registry.CurrentUser.OpenSubKey("Software\\BelteTix").GetValue(((BarEditItem)owner).Name + "_" + kategori.ToString()).ToString().Trim());
                    }
                }
            }

        }

        /// <summary>
        /// Writes one control's current state under the same name LoadRegedit reads, with the same
        /// exact-type dispatch.
        /// </summary>
        private void SetRegedit(object owner)
        {
            if (owner.GetType() == typeof(RadioGroup))
            {
                // An unselected group (index -1) is saved as "0", so the next load selects the
                // first item.
                if (((RadioGroup)owner).SelectedIndex != -1)
                {
                    Registry.CurrentUser.OpenSubKey("Software\\BelteTix", true).SetValue(((RadioGroup)owner).Name + "_" + kategori.ToString(), ((RadioGroup)owner).SelectedIndex.ToString());
                }
                else
                {
                    Registry.CurrentUser.OpenSubKey("Software\\BelteTix", true).SetValue(((RadioGroup)owner).Name + "_" + kategori.ToString(), "0");
                }
            }

            if (owner.GetType() == typeof(LookUpEdit))
            {
                Registry.CurrentUser.OpenSubKey("Software\\BelteTix", true).SetValue(((LookUpEdit)owner).Name + "_" + kategori.ToString(), ((LookUpEdit)owner).EditValue);
            }

            if (owner.GetType() == typeof(CheckEdit))
            {
                if (((CheckEdit)owner).Checked)
                {
                    Registry.CurrentUser.OpenSubKey("Software\\BelteTix", true).SetValue(((CheckEdit)owner).Name + "_" + kategori.ToString(), "1");
                }
                else
                {
                    Registry.CurrentUser.OpenSubKey("Software\\BelteTix", true).SetValue(((CheckEdit)owner).Name + "_" + kategori.ToString(), "0");
                }
            }

            if (owner.GetType() == typeof(SearchLookUpEdit))
            {
                Registry.CurrentUser.OpenSubKey("Software\\BelteTix", true).SetValue(((SearchLookUpEdit)owner).Name + "_" + kategori.ToString(), ((SearchLookUpEdit)owner).EditValue);
            }

            if (owner.GetType() == typeof(CheckedComboBoxEdit))
            {
                Registry.CurrentUser.OpenSubKey("Software\\BelteTix", true).SetValue(((CheckedComboBoxEdit)owner).Name + "_" + kategori.ToString(), ((CheckedComboBoxEdit)owner).EditValue);
            }

            if (owner.GetType() == typeof(GridLookUpEdit))
            {
                Registry.CurrentUser.OpenSubKey("Software\\BelteTix", true).SetValue(((GridLookUpEdit)owner).Name + "_" + kategori.ToString(), ((GridLookUpEdit)owner).EditValue);
            }

            if (owner.GetType() == typeof(BarEditItem))
            {
                // A null edit value is replaced with "0" on the item itself before saving. Getir
                // then reads that "0" and keeps the built-in layout.
                if (((BarEditItem)owner).EditValue == null)
                    ((BarEditItem)owner).EditValue = "0";
                Registry.CurrentUser.OpenSubKey("Software\\BelteTix", true).SetValue(((BarEditItem)owner).Name + "_" + kategori.ToString(), ((BarEditItem)owner).EditValue);
            }
        }


        /// <summary>
        /// Options are saved first, so they persist even when the run stops early below.
        /// </summary>
        private void Getir()
        {
            SetRegedit(barEditItem1);
            SetRegedit(logocheckEdit2);
            SetRegedit(repositoryItemRadioGroup1);
            SetRegedit(PrintradioGroup2);
            SetRegedit(ShowOperatorcheckEdit1);
            SetRegedit(checkEdit2);
            SetRegedit(checkEdit3);
            SetRegedit(checkEdit1);
            SetRegedit(radioGroup1);


            if (dets.Any())
            {
                if (ParamradioGroup1.SelectedIndex == 3)
                {
                    // In the selected-only mode the caller's rows must share one hotel id, with a
                    // missing id counted as 0. Otherwise a message is shown and nothing is
                    // fetched.
                    if (dets.GroupBy(g => g.HotelId.GetValueOrDefault()).Select(s => s.Key).ToList().Count() > 1)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Farklı oteller seçtiniz", false));
                        return;
                    }

                }
            }

            if (!BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.ShowWaitForm();
            }

            marqueeProgressBarControl1.Visible = true;



            _016_RoomOrderReceipt oRec = new _016_RoomOrderReceipt();

            try
            {

                // Start from the per-reservation footer without page breaks; the page check boxes
                // below may change this.
                oRec.DetayFooter2.PageBreak = DevExpress.XtraReports.UI.PageBreak.None;
                oRec.RezFooter1.PageBreak = DevExpress.XtraReports.UI.PageBreak.None;
                oRec.DetayFooter2.Visible = false;
                oRec.RezFooter1.Visible = true;

                ReportTool reportTool = new ReportTool();


                List<byte> parametreler = new List<byte>();
                // The single parameter byte is radioGroup1's index, not its item value: "Default"
                // sends 0 although its value is 3.
                parametreler.Add((byte)radioGroup1.SelectedIndex);

                RoomOrderFilter filter = new RoomOrderFilter();
                filter.RecId = ReservationId;
                filter.param = parametreler;



                filter.DetailIds = ReservationDetailRecId;

                if (ParamradioGroup1.SelectedIndex == 3)
                    filter.GetSelectedDetails = true;

                olist = BelteTixMain.rClient.GetRoomOrderReportReport(filter);

                olist.ForEach(c => c.user = new BelteTix.Data.User());
                // Every row carries the logged-in user, assigned after the fetch.
                olist.ForEach(c => c.user = BelteTixMain.bizimUser);

                if (ReservationDetailRecId == null)
                    ReservationDetailRecId = new List<int>();

                // With explicit ids, only rows whose detail id is in that list are kept.
                if (ReservationDetailRecId.Count > 0)
                {
                    olist = olist.Where(c => ReservationDetailRecId.Contains(c.DetailRecId.Value)).ToList();
                }


                // Unless cancellations are to be shown, rows whose RezType is "İPTAL" or "PASİF"
                // are dropped.
                if (!checkEdit1.Checked)
                {
                    olist = olist.Where(p => p.RezType != "İPTAL").ToList();
                    olist = olist.Where(p => p.RezType != "PASİF").ToList();
                }


                // Nothing is left to output, so the wait form and progress bar are cleared and the
                // method returns without a message. olist is empty, so the caller skips the status
                // update.
                if (olist.Count == 0)
                {
                    if (BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.CloseWaitForm();
                    }


                    marqueeProgressBarControl1.Visible = false;
                    return;
                }

                if (!ShowOperatorcheckEdit1.Checked)
                {
                    olist.ForEach(p => p.OperatorName = null);
                }

                if (olist.Count > 0)
                {
                    // Default fax number is the first row's hotel fax; two list modes below
                    // replace it.
                    this.Fax = olist[0].HotelFax;
                }

                if (olist.Count > 0)
                {
                    // The first row's voucher names the mail subject. DetailIds starts as every
                    // row's id and is narrowed by the list modes below.
                    VoucherNo = olist[0].Voucher;
                    DetailIds = olist.Select(p => p.DetailRecId.Value).ToList();
                }

                if (!logocheckEdit2.Checked)
                {
                    olist.ForEach(p => p.OpLogo = null);
                }

                oRec.DataSource = olist;

                // Current-row mode: with explicit ids the report shows those rows, otherwise only
                // rows of DetailId, and DetailIds follows the same choice. Example: an empty
                // ReservationDetailRecId with DetailId 42 gives only detail 42's rows and
                // DetailIds [42].
                if (ParamradioGroup1.SelectedIndex == 0)//şuan satırda
                {
                    DetailIds = olist.Where(p => p.DetailRecId == DetailId).GroupBy(c => c.DetailRecId).Select(g => g.Key.Value).ToList();

                    oRec.DataSource = ReservationDetailRecId.Count > 0 ? olist.Where(c => ReservationDetailRecId.Contains(c.DetailRecId.Value)).ToList() : olist.Where(p => p.DetailRecId == DetailId).ToList();

                    if (ReservationDetailRecId.Count > 0)
                    {
                        DetailIds = ReservationDetailRecId;
                    }

                    oRec.DetayFooter2.Visible = false;
                    oRec.RezFooter1.Visible = true;

                    // Fax comes from the hotel of the first row with DetailId, looked up in the
                    // loaded hotel list.
                    this.Fax = BelteTixMain.hotelList.Where(p => p.RecId == olist.Where(c => c.DetailRecId == DetailId).FirstOrDefault().HotelId).FirstOrDefault().Fax;
                }

                if (ParamradioGroup1.SelectedIndex == 1)//tum satirlar
                {
                    oRec.DataSource = olist;

                    oRec.DetayFooter2.Visible = false;
                    oRec.RezFooter1.Visible = true;
                }

                // Hotel mode keeps rows of HotelId and takes the fax from that hotel. The
                // selected-only mode (index 3) has no branch here and outputs olist as filtered
                // above.
                if (ParamradioGroup1.SelectedIndex == 2)//hotele ait
                {
                    DetailIds = olist.Where(p => p.HotelId == HotelId).GroupBy(c => c.DetailRecId).Select(g => g.Key.Value).ToList();

                    oRec.DataSource = olist.Where(p => p.HotelId == HotelId).ToList();
                    this.Fax = BelteTixMain.hotelList.Where(p => p.RecId == HotelId).FirstOrDefault().Fax;

                    oRec.DetayFooter2.Visible = false;
                    oRec.RezFooter1.Visible = true;
                }

                // Each reservation detail on its own page: the detail footer is shown, with a
                // break before every entry but the first.
                if (checkEdit2.Checked)
                {
                    oRec.DetayFooter2.PageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBandExceptFirstEntry;
                    oRec.DetayFooter2.Visible = true;
                    oRec.RezFooter1.Visible = false;
                }

                // Each hotel on its own page. This runs after the block above, so with both boxes
                // checked the per-hotel setup wins: DetayFooter2 hidden, RezFooter1 breaking.
                if (checkEdit3.Checked)
                {
                    oRec.DetayFooter2.PageBreak = DevExpress.XtraReports.UI.PageBreak.None;
                    oRec.DetayFooter2.Visible = false;
                    oRec.RezFooter1.Visible = true;
                    oRec.RezFooter1.PageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBandExceptFirstEntry;
                }

                ReportPreview rPreview = new ReportPreview();
                rPreview.Owner = this;

                // A non-zero id loads the stored layout file over the built-in one, after
                // checkReport is called on its entry; 0 keeps the built-in layout.
                if (Convert.ToInt32(barEditItem1.EditValue) != 0)
                {
                    int reportId = Convert.ToInt32(barEditItem1.EditValue);
                    ReportInfo rInfo = oReportList.Where(cl => cl.recId == reportId).FirstOrDefault();
                    reportTool.checkReport(rInfo);
                    oRec.LoadLayout(BelteTixMain.reportPath + "\\" + rInfo.fileName.Trim());
                }

                // Output is chosen by PrintradioGroup2's index: 0 printer, 1 fax, 2 email, 3
                // preview. Each branch copies the note text into the report first. The printer
                // branch leaves the wait form open; it is closed after the try block.
                if (PrintradioGroup2.SelectedIndex == 0)
                {
                    marqueeProgressBarControl1.Visible = false;

                    oRec.NotesLaberTxt.Text = NotetextEdit1.Text;
                    oRec.Print();
                }

                if (PrintradioGroup2.SelectedIndex == 1)
                {
                    // The wait form is closed before the modal fax dialog opens, so it does not
                    // cover the dialog.
                    if (BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.CloseWaitForm();
                    }

                    oRec.NotesLaberTxt.Text = NotetextEdit1.Text;
                    marqueeProgressBarControl1.Visible = false;

                    FaksSend(oRec);
                }

                if (PrintradioGroup2.SelectedIndex == 2)
                {
                    if (BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.CloseWaitForm();
                    }

                    oRec.NotesLaberTxt.Text = NotetextEdit1.Text;
                    mailgonder(oRec);
                    marqueeProgressBarControl1.Visible = false;
                }

                if (PrintradioGroup2.SelectedIndex == 3)
                {
                    if (BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.CloseWaitForm();
                    }

                    oRec.NotesLaberTxt.Text = NotetextEdit1.Text;
                    marqueeProgressBarControl1.Visible = false;

                    // Preview is shown owned by this dialog, under the title "Oda Talep Fişi".
                    rPreview.Show(oRec, "Oda Talep Fişi");
                }
            }
            catch (Exception ex)
            {
                // Any failure closes the wait form and hides the progress bar before the message is
                // shown, so the dialog stays usable.
                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }
                marqueeProgressBarControl1.Visible = false;

                MessageBox.Show(BelteTixMain.kelimeKontrol(Name, ex.Message, false));
                olist = new List<RoomOrderReport>();
                return;
            }

            // Reached after every successful output; mainly closes the wait form the printer
            // branch left open.
            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }


        }

        /// <summary>
        /// Points the designer's save target at the selected layout file. For the built-in layout
        /// it uses reportPath plus the report name without its first character and ".repx", so a
        /// report named "xReceipt" saves to "Receipt.repx". The Any check also sends an id missing
        /// from the list to that default name.
        /// </summary>
        void mdiController_DesignPanelLoaded(object sender, DevExpress.XtraReports.UserDesigner.DesignerLoadedEventArgs e)
        {
            XRDesignPanel panel = e.DesignerHost.GetService(typeof(XRDesignPanel)) as XRDesignPanel;

            if (Convert.ToInt32(barEditItem1.EditValue) != 0 && oReportList.Any(cl => cl.recId == Convert.ToInt32(barEditItem1.EditValue)))
            {
                int reportId = Convert.ToInt32(barEditItem1.EditValue);
                ReportInfo rInfo = oReportList.Where(cl => cl.recId == reportId).FirstOrDefault();
                panel.FileName = BelteTixMain.reportPath + "\\" + rInfo.fileName.Trim();
            }
            else
            {
                panel.FileName = BelteTixMain.reportPath + "\\" +
                                  panel.Report.Name.Substring(1, panel.Report.Name.Length - 1) + ".repx";
                panel.Refresh();
            }

            // Restores the cursor Duzelt set to wait before opening the designer.
            this.Cursor = Cursors.Default;
        }



        /// <summary>
        /// Opens the fax dialog with the fax number and address from the last run, the built report
        /// and its detail ids. ShowDialog is modal, so Getir resumes only after it closes.
        /// </summary>
        private void FaksSend(XtraReport report)
        {
            FaxSendEdit aEdit = new FaxSendEdit();
            aEdit.Show(this.Fax, email);
            aEdit.report = report;
            aEdit.AcanForm = this;
            aEdit.DetailIds = DetailIds;
            aEdit.ShowDialog();
        }

        /// <summary>
        /// Opens the mail dialog with the detail ids for the current list mode, worked out again
        /// from olist.
        /// </summary>
        private void mailgonder(XtraReport report)
        {
            MailInfoEdit aEdit = new MailInfoEdit();
            aEdit.oReport = report;
            aEdit.Mail = email;

            if (ParamradioGroup1.SelectedIndex == 0)
            {
                aEdit.DetailId = olist.Where(v => v.DetailRecId == DetailId).GroupBy(p => p.DetailRecId).Select(c => c.Key.Value).ToList();

                // Explicit ids take precedence in current-row mode, as in Getir.
                if (ReservationDetailRecId.Count > 0)
                {
                    aEdit.DetailId = ReservationDetailRecId;
                }
            }

            if (ParamradioGroup1.SelectedIndex == 1)
            {
                aEdit.DetailId = olist.GroupBy(p => p.DetailRecId).Select(c => c.Key.Value).ToList();
            }

            if (ParamradioGroup1.SelectedIndex == 2)
            {
                aEdit.DetailId = olist.Where(p => p.HotelId == HotelId).GroupBy(c => c.DetailRecId).Select(g => g.Key.Value).ToList();
            }

            // The selected-only mode uses the same HotelId filter as the hotel mode.
            if (ParamradioGroup1.SelectedIndex == 3)//sadece seçilenler
            {
                aEdit.DetailId = olist.Where(p => p.HotelId == HotelId).GroupBy(c => c.DetailRecId).Select(g => g.Key.Value).ToList();
            }

            // Subject carries the first row's voucher, e.g. "Oda Talep Fişi[V123]" for voucher
            // V123.
            aEdit.Konu = "Oda Talep Fişi[" + VoucherNo + "]";
            aEdit.Owner = this.Owner;
            aEdit.AcanForm = this;
            aEdit.ShowDialog();
        }


        /// <summary>
        /// Opens the report designer on the selected layout, or on the built-in one when the id is
        /// 0 or no longer in the list. ShowDialog blocks until the designer closes, and only then
        /// is the active panel's report closed.
        /// </summary>
        private void Duzelt()
        {
            this.Cursor = Cursors.WaitCursor;
            XRDesignForm designForm = new XRDesignForm();
            mdiController = designForm.DesignMdiController;
            // Attached before the report is opened, and detached once the designer has closed.
            mdiController.DesignPanelLoaded += new DesignerLoadedEventHandler(mdiController_DesignPanelLoaded);
            _016_RoomOrderReceipt Rec = new _016_RoomOrderReceipt();
            if (Convert.ToInt32(barEditItem1.EditValue) != 0)
            {
                int reportId = Convert.ToInt32(barEditItem1.EditValue);
                ReportInfo rInfo = oReportList.Where(cl => cl.recId == reportId).FirstOrDefault();
                // An id missing from the list leaves the built-in layout in the designer.
                if (rInfo != null)
                    Rec.LoadLayout(BelteTixMain.reportPath + "\\" + rInfo.fileName.Trim());
            }
            mdiController.OpenReport(Rec);

            designForm.ShowDialog();
            if (mdiController.ActiveDesignPanel != null)
            {
                mdiController.ActiveDesignPanel.CloseReport();
            }
            mdiController.DesignPanelLoaded -= mdiController_DesignPanelLoaded;
            designForm.Dispose();
        }

        void cikis()
        {
            this.Close();
        }

        void _016_RoomOrderFilter_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on for the form, so Escape closes it even while a child editor has
            // focus.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }


        /// <summary>
        /// Syncs the layout files for this category through ReportTool, then rebuilds the list
        /// exactly as Load does, including the "Default" entry with id 0. The selected id in
        /// barEditItem1 is left as it was.
        /// </summary>
        private void Yenile()
        {
            marqueeProgressBarControl1.Visible = true;
            oTool.SyncReport(kategori);
            oReportList = BelteTixMain.rClient.getReportList(kategori);
            ReportInfo newRepinfo = new ReportInfo();
            newRepinfo.deleted = 0;
            newRepinfo.fileName = "Default";
            newRepinfo.hash = "";
            newRepinfo.recId = Convert.ToInt32(0);
            newRepinfo.updateDate = DateTime.Today;
            oReportList.Add(newRepinfo);
            reportInfoBindingSource.DataSource = oReportList.Where(cl => cl.deleted == 0).OrderBy(cl => cl.recId).ToList();
            marqueeProgressBarControl1.Visible = false;
        }


        private void PrintradioGroup2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (PrintradioGroup2.SelectedIndex == 1)//faks
            {
            }
        }

        private void barButtonItem3_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The Tur/Eng/Rus choice is stored on BelteTixMain before Getir builds the receipt.
            BelteTixMain.Reportlanguage = Convert.ToString(LangbarEditItem1.EditValue);

            Getir();

            // The reservation status is updated only for printer output, and only for the detail
            // ids that were printed.
            if (PrintradioGroup2.SelectedIndex == 0)
            {
                // Each printed detail id is sent once. olist is empty after an empty result or a
                // failure, which skips the call.
                if (olist.Count > 0)
                    BelteTixMain.rClient.UpdateReservationStatus(olist.Where(c => DetailIds.Contains(c.DetailRecId.Value)).GroupBy(c => c.DetailRecId).Select(f => f.Key.Value).ToList());
            }
        }

        private void barButtonItem4_ItemClick(object sender, ItemClickEventArgs e)
        {
            cikis();
        }

        private void barButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
        {
            Duzelt();
        }

        private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            Yenile();
        }


        private void checkEdit1_CheckedChanged(object sender, EventArgs e)
        {

        }



    }
}
