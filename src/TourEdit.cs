/*
 * Edits one tour record in a modal dialog. Show either builds a new Tour with defaults or fetches
 * one through BelteTixMain.rClient.GetTour, binds it to the first tab and then blocks in
 * ShowDialog. Any property change sets the tour's State to Modified, and FormClosing uses that
 * state to ask before discarding. Saving runs a chain of checks: code rename in use, required
 * fields, currency, forced codes and age bounds. It then sends the tour with only its newly added
 * date rows through UpdateTourAsync, and the completion callback marks everything Unchanged and
 * closes. The second tab is a date wizard that adds TourDate rows, or deletes stored ones on the
 * server, for each chosen sub-region and each checked weekday between two dates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BelteTix.Data;
using System.Linq;


namespace BelteTix
{
    public partial class TourEdit : XtraForm
    {
        /// <summary>
        /// Screen name passed to BelteTixMain.yetki and IsUsedAnyWhere. The code caption queries
        /// use the literal "Tours" on their own, so changing this field does not change them.
        /// </summary>
        string formName = "Tours";
        /// <summary>
        /// Mode chosen by Show. Yeni builds a fresh tour, Duzeltme turns on the code rename check
        /// at save, and Izleme makes the form read-only with save disabled.
        /// </summary>
        islemTipi islem;
        CodeCaptioner oTool = new CodeCaptioner();
        Tour oTour;
        /// <summary>
        /// Tour code as loaded, compared at save to detect a rename. It stays empty for new tours,
        /// which skip that check.
        /// </summary>
        string oldCode = "";
        /// <summary>
        /// Output of yaskontrol. Empty means the age fields passed, and the save handler reads it
        /// right after the call.
        /// </summary>
        string message = "";

        /// <summary>
        /// Fills every lookup's list before Show binds the tour, so bound values can resolve to
        /// display text. The three labels go to oTool.UpdateLabel in Kod 1, Kod 2, Kod 3 order with
        /// the "Tours" table.
        /// </summary>
        public TourEdit()
        {
            InitializeComponent();
            authorityBindingSource.DataSource = BelteTixMain.yetki(formName);
            tourTypeBindingSource.DataSource = BelteTixMain.tourTypeList;
            subRegionBindingSource.DataSource = BelteTixMain.SubregionList;
            currencyBindingSource.DataSource = BelteTixMain.currencyList;
            supplierBindingSource.DataSource = BelteTixMain.supplierList;
            List<LabelControl> oLabel = new List<LabelControl>();
            oLabel.Add(labelControl6);
            oLabel.Add(labelControl4);
            oLabel.Add(labelControl5);
            oTool.UpdateLabel(oLabel, "Tours");
        }
        /// <summary>
        /// Callback of UpdateTourAsync. It first closes the wait form that the save handler opened,
        /// then acts on the result.
        /// </summary>
        void oClient_UpdateTourCompleted(BelteTix.Framework.returnMessage e)
        {
            if (BelteTixMain.Splash.IsSplashFormVisible)
                BelteTixMain.Splash.CloseWaitForm();

            if (e.ErrorType != BelteTix.Framework.returnType.Success)
            {
                // The save handler detached this handler before sending. It is attached again on
                // failure so that further edits mark the tour Modified once more.
                oTour.PropertyChanged += new PropertyChangedEventHandler(oTour_PropertyChanged);
                MessageBox.Show(BelteTixMain.kelimeKontrol(Name, e.Message));
            }
            else
            {
                // Refreshes only the first open TourPriceList found.
                foreach (Form oForm in Application.OpenForms)
                {
                    if (oForm.GetType() == typeof(TourPriceList))
                    {
                        TourPriceList oPriceList = (TourPriceList)oForm;
                        oPriceList.datayenile();
                        break;
                    }

                }

                // Marking the dates and the tour Unchanged before Close keeps FormClosing from
                // asking whether to discard.
                foreach (TourDate oTourDate in oTour.TourDates)
                {
                    oTourDate.State = BelteTix.Data.State.Unchanged;
                }
                oTour.State = BelteTix.Data.State.Unchanged;
                Close();
            }
        }

        /// <summary>
        /// Used instead of the base Show. It loads or creates the tour, binds it, picks one editor
        /// per code slot and opens the dialog modally, so it returns only after the form closes.
        /// </summary>
        public void Show(islemTipi iIslem, int recId)
        {
            islem = iIslem;

            if (islem == islemTipi.Yeni)
            {
                // These defaults are set before the PropertyChanged subscription below, so they do
                // not mark the new tour Modified.
                oTour = new Tour();
                oTour.ShoppingAge = 0;
                oTour.IsLocal = 1;
                oTour.ChangeOnlyFreeTour = 1;
                oTour.TourDates = new List<TourDate>();
                oTour.CheckinDay = 0;
                oTour.InhousePercent = 0;
            }
            else
            {
                oTour = BelteTixMain.rClient.GetTour(Convert.ToInt32(recId));
                oldCode = oTour.TourCode;
            }


            oTour.PropertyChanged += new PropertyChangedEventHandler(oTour_PropertyChanged);
            tourBindingSource.DataSource = oTour;
            // The dates binding gets a filtered copy without Deleted rows. Rows added later to
            // oTour.TourDates appear only after this is assigned again, as simpleButton1_Click
            // does.
            tourDatesBindingSource.DataSource = oTour.TourDates.Where(p => p.State != BelteTix.Data.State.Deleted).ToList();

            if (iIslem == islemTipi.Izleme)
            {
                this.readOnlyYap();
                barButtonItem1.Enabled = false;
            }
            // Each code slot has a text box and a grid lookup at the same position, both bound to
            // the same Tour property. Exactly one of them stays bound and visible below.
            CodeCaption Code1 = BelteTixMain.codeCaptionList.Where(cl => cl.CodeName == "Code1" && cl.TableName == "Tours").FirstOrDefault();
            CodeCaption Code2 = BelteTixMain.codeCaptionList.Where(cl => cl.CodeName == "Code2" && cl.TableName == "Tours").FirstOrDefault();
            CodeCaption Code3 = BelteTixMain.codeCaptionList.Where(cl => cl.CodeName == "Code3" && cl.TableName == "Tours").FirstOrDefault();

            // With default values, the lookup stays and lists them, and the text box loses its
            // binding so only one editor writes Code1. Without defaults, the lookup is unbound and
            // hidden instead.
            if (Code1.CodeDefaults.Count > 0)
            {
                code1TextEdit.DataBindings.Clear();
                code1TextEdit.Visible = false;
                codeDefaultsBindingSource.DataSource = Code1.CodeDefaults;
            }
            else
            {
                code1LookUpEdit.DataBindings.Clear();
                code1LookUpEdit.Visible = false;
            }

            if (Code2.CodeDefaults.Count > 0)
            {
                code2TextEdit.DataBindings.Clear();
                code2TextEdit.Visible = false;
                codeDefaultsBindingSource1.DataSource = Code2.CodeDefaults;
            }
            else
            {
                code2LookUpEdit.DataBindings.Clear();
                code2LookUpEdit.Visible = false;
            }

            if (Code3.CodeDefaults.Count > 0)
            {
                code3TextEdit.DataBindings.Clear();
                code3TextEdit.Visible = false;
                codeDefaultsBindingSource2.DataSource = Code3.CodeDefaults;
            }
            else
            {
                code3LookUpEdit.DataBindings.Clear();
                code3LookUpEdit.Visible = false;
            }

            // checkEdit2 and checkEdit1 are bound to tourBindingSource1, not to the tour, so their
            // states are set by hand from oTour here. A null Free converts to an empty string and
            // is first set to 0.
            if (string.IsNullOrEmpty(Convert.ToString(oTour.Free)))
            {
                oTour.Free = 0;
                checkEdit2.Checked = false;
                checkEdit2.EditValue = 0;
            }
            if (oTour.Free == 1)
            {
                checkEdit2.Checked = true;
            }
            else
            {
                checkEdit2.Checked = false;
            }

            if (oTour.LockPax == 1)
                checkEdit1.Checked = true;
            else
                checkEdit1.Checked = false;


            // checkEdit6 has no binding. ChangeTour is copied in here and written back by
            // checkEdit6_CheckedChanged.
            if (oTour.ChangeTour == 1)
                checkEdit6.Checked = true;
            else
                checkEdit6.Checked = false;



            // With tab headers hidden, only code switches pages. The wizard button opens the
            // second page, and the wizard's buttons return to the first.
            xtraTabControl1.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;

            ShowDialog();
        }

        /// <summary>
        /// Any property change marks the tour Modified, which FormClosing checks before letting the
        /// dialog close.
        /// </summary>
        void oTour_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            oTour.State = BelteTix.Data.State.Modified;
        }
        /// <summary>
        /// Save handler. Each check below shows its message and returns, which leaves the form
        /// open. The tour is sent only after every check passes.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {           
            if (islem == islemTipi.Duzeltme)
            {
                // On an existing tour, a changed code is accepted only when IsUsedAnyWhere returns
                // an empty message.
                if (oldCode != Convert.ToString(textEdit1.EditValue))
                {
                    BelteTix.Framework.returnMessage oResult = BelteTixMain.rClient.IsUsedAnyWhere(formName, oTour.RecId);
                    if (oResult.Message.ToString().Trim().Length > 0)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, oResult.Message.ToString().Trim()));
                        return;
                    }
                }
            }

            // EndEdit pushes pending editor values into the bound objects before the checks read
            // them.
            tourBindingSource.EndEdit();
            tourBindingSource1.EndEdit();            
            tourDatesBindingSource.EndEdit();

            if (this.Validate())
            {
                textEdit1.Focus();
                if (MessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Kaydı Onaylıyormusunuz?"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // EmptyControl receives the code, the name and the authority value, and any
                    // non-empty text it returns blocks the save.
                    string emptyMessage = BelteTixMain.EmptyControl(textEdit1.Text, textEdit2.Text,Convert.ToString(yetkiKoduLookUpEdit.EditValue));
                    if(emptyMessage.Length>0)
                    {
                        DialogResult response1 = XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, emptyMessage), BelteTixMain.kelimeKontrol(Name, "Dikkat"),
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    // Both a null currency and a value of 0 are rejected. The cast below assumes
                    // EditValue holds a boxed int by this point.
                    if (string.IsNullOrEmpty(Convert.ToString(CurrencylookUpEdit.EditValue)))
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Döviz Cinsi Seçiniz"), BelteTixMain.kelimeKontrol(Name, "Dikkat"),
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    if ((int)CurrencylookUpEdit.EditValue == 0)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Doviz Cinsi Seçiniz"), BelteTixMain.kelimeKontrol(Name, "Dikkat"),
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    #region Codelar Kontrol

                    // Only code captions marked Forced==1 for "Tours" are required. The check
                    // reads the editor Show left for each code: the lookup when the caption has
                    // default values, else the text box.
                    List<CodeCaption> CCList = BelteTixMain.codeCaptionList.Where(cl => cl.TableName == "Tours" && cl.Forced==1).ToList();
                    string aciklama = "";
                    foreach (CodeCaption oCode in CCList)
                    {
                        string sCodeName = oCode.CodeName;
                        aciklama = oCode.Caption;
                        if (sCodeName == "Code1")
                        {
                            // Reads whichever editor Show kept for the slot. The lookup's Temizle
                            // button leaves an empty string, which counts as missing here.
                            if (string.IsNullOrEmpty(Convert.ToString(oCode.CodeDefaults.Count > 0 ? code1LookUpEdit.EditValue : code1TextEdit.EditValue)))
                            {
                                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Lütfen " + aciklama + " Seçiniz..."));
                                return;
                            }
                        }
                        if (sCodeName == "Code2")
                        {
                            if (string.IsNullOrEmpty(Convert.ToString(oCode.CodeDefaults.Count > 0 ? code2LookUpEdit.EditValue : code2TextEdit.EditValue)))
                            {
                                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Lütfen " + aciklama + " Seçiniz..."));
                                return;
                            }
                        }
                        if (sCodeName == "Code3")
                        {
                            if (string.IsNullOrEmpty(Convert.ToString(oCode.CodeDefaults.Count > 0 ? code3LookUpEdit.EditValue : code3TextEdit.EditValue)))
                            {
                                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Lütfen " + aciklama + " Seçiniz..."));
                                return;
                            }
                        }

                    }
                    #endregion
                    yaskontrol();
                    if (message.Length > 0)
                    {
                        return;
                    }

                    // LockPax is copied from checkEdit1 because that box is bound to
                    // tourBindingSource1, not to the tour.
                    oTour.LockPax = Convert.ToInt16(checkEdit1.EditValue);

                    // Detaching first stops the assignments below from setting State back to
                    // Modified, so a new tour keeps Added.
                    oTour.PropertyChanged -= new PropertyChangedEventHandler(oTour_PropertyChanged);
                    if (islem == islemTipi.Yeni)
                    {
                        oTour.State = BelteTix.Data.State.Added;
                    }

                    // Age fields left null, or cleared after Load filled them, are stored as 0.
                    if (oTour.ShoppingAge == null)
                        oTour.ShoppingAge = 0;

                    if (oTour.ChildBegin == null)
                        oTour.ChildBegin = 0;

                    if (oTour.ChildEnd == null)
                        oTour.ChildEnd = 0;

                    if (oTour.BabyBegin == null)
                        oTour.BabyBegin = 0;

                    if (oTour.BabyEnd == null)
                        oTour.BabyEnd = 0;

                    // A new tour starts with SaleDay 0 and a fixed SaleTime of 23:59:59.
                    if (oTour.State == BelteTix.Data.State.Added)
                    {
                        oTour.SaleDay = 0;
                        oTour.SaleTime = new DateTime(1900, 01, 01, 23, 59, 59);
                    }


                    // The stored date rows are taken out right before the async save, so the server
                    // receives only the dates the wizard added, and the stored ones are not sent back.
                    oTour.TourDates.RemoveAll(p => p.State != BelteTix.Data.State.Added);
                    // The save is asynchronous. The wait form stays up until
                    // oClient_UpdateTourCompleted closes it.
                    BelteTixMain.rClient.UpdateTourAsync(oTour, oClient_UpdateTourCompleted);
                    if (!BelteTixMain.Splash.IsSplashFormVisible)
                        BelteTixMain.Splash.ShowWaitForm();
                }
            }



        }

        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Builds one message from every missing age bound and shows it once. BabyBegin may be 0,
        /// while BabyEnd, ChildBegin and ChildEnd must be non-empty and non-zero. For example,
        /// BabyEnd 0 together with an empty ChildBegin gives two lines in one box.
        /// </summary>
        private void yaskontrol()
        {
            message = "";
            if (string.IsNullOrEmpty(Convert.ToString(babyBeginSpinEdit.EditValue)))
            {
                message += BelteTixMain.kelimeKontrol(Name, "Bebek Başlangıç Giriniz \n");
            }
            if (string.IsNullOrEmpty(Convert.ToString(babyEndSpinEdit.EditValue)))
            {
                message += BelteTixMain.kelimeKontrol(Name, "Bebek Bitiş Giriniz \n");
            }
            else
            {
                if (Convert.ToInt32(babyEndSpinEdit.EditValue) == 0)
                {
                    message += BelteTixMain.kelimeKontrol(Name, "Bebek Bitiş Giriniz \n");
                }
            }
            if (string.IsNullOrEmpty(Convert.ToString(childBeginSpinEdit.EditValue)))
            {
                message += BelteTixMain.kelimeKontrol(Name, "Çocuk Başlangıç Giriniz \n");
            }
            else
            {
                if (Convert.ToInt32(childBeginSpinEdit.EditValue) == 0)
                {
                    message += BelteTixMain.kelimeKontrol(Name, "Çocuk Başlangıç Giriniz \n");
                }
            }
            if (string.IsNullOrEmpty(Convert.ToString(childEndSpinEdit.EditValue)))
            {
                message += BelteTixMain.kelimeKontrol(Name, "Çocuk Bitiş Giriniz \n");
            }
            else
            {
                if (Convert.ToInt32(childEndSpinEdit.EditValue) == 0)
                {
                    message += BelteTixMain.kelimeKontrol(Name, "Çocuk Bitiş Giriniz \n");
                }
            }
            if (message.Length > 0)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, message), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
 
        }

        /// <summary>
        /// Runs for every way of closing: Vazgeç, Escape, and the Close calls after saving or
        /// deleting. A saved tour arrives here Unchanged, so only unsaved edits lead to the prompt.
        /// </summary>
        private void UserEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            tourBindingSource.EndEdit();
            tourDatesBindingSource.EndEdit();

            if (oTour.State == BelteTix.Data.State.Modified)
            {
                if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Değişiklik Yaptınız.Çıkışı Onaylıyor Musunuz?"), BelteTixMain.kelimeKontrol(Name, "Dikkat"),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    e.Cancel = true;
                }
            }
        }
        /// <summary>
        /// The form has KeyPreview set, so Escape reaches this handler even while an editor has
        /// focus. Only an open popup on lookUpEdit3 keeps the form from closing.
        /// </summary>
        private void UserEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (!lookUpEdit3.IsPopupOpen)
                {
                    Close();
                }
            }
        }

        /// <summary>
        /// Opens the date wizard, prefilled with the working period from RenlatorParamater. The tab
        /// change also disables all the bar buttons.
        /// </summary>
        private void barButtonItem3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Parameter oParameter = BelteTixMain.RenlatorParamater;
            basTarDateEdit.DateTime = (DateTime)oParameter.WorkingPeriodBegin;
            bitTarDateEdit.DateTime = (DateTime)oParameter.WorkingPeriodEnd;
            xtraTabControl1.SelectedTabPage = xtraTabPage2;
        }

        /// <summary>
        /// Wizard create. For each selected sub-region and each day from start to end whose weekday
        /// box is checked, it adds an Added TourDate unless one for that day and region already
        /// exists.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // EditValue is read as text and split on commas, and each piece must parse as an int
            // RecId.
            string[] iBolgeler = Convert.ToString(BolgelercheckedComboBoxEdit.EditValue).Trim().Split(',');
            if (Convert.ToString(BolgelercheckedComboBoxEdit.EditValue).Trim().Length > 0)
            {
                foreach (string value in iBolgeler)
                {
                    int iBolge = Convert.ToInt32(value);

                    // i runs from 0 up to the whole number of days between, so both ends are
                    // included. A start on the 1st and an end on the 7th give TotalDays 6 and
                    // seven candidate days. An end before the start gives a negative total and no
                    // days.
                    TimeSpan difference = bitTarDateEdit.DateTime - basTarDateEdit.DateTime;
                    double numberOfDaysBetween = difference.TotalDays;

                    for (int i = 0; i <= numberOfDaysBetween; i++)
                    {
                        // Each weekday test skips the day when its check box is unchecked.
                        if (basTarDateEdit.DateTime.AddDays(i).DayOfWeek == System.DayOfWeek.Monday)
                        {
                            if (pazartesiCheckEdit.Checked == false)
                            {
                                continue;
                            }
                        }
                        if (basTarDateEdit.DateTime.AddDays(i).DayOfWeek == System.DayOfWeek.Tuesday)
                        {
                            if (saliCheckEdit.Checked == false)
                            {
                                continue;
                            }
                        }
                        if (basTarDateEdit.DateTime.AddDays(i).DayOfWeek == System.DayOfWeek.Wednesday)
                        {
                            if (carsambaCheckEdit.Checked == false)
                            {
                                continue;
                            }
                        }
                        if (basTarDateEdit.DateTime.AddDays(i).DayOfWeek == System.DayOfWeek.Thursday)
                        {
                            if (persembeCheckEdit.Checked == false)
                            {
                                continue;
                            }
                        }
                        if (basTarDateEdit.DateTime.AddDays(i).DayOfWeek == System.DayOfWeek.Friday)
                        {
                            if (cumaCheckEdit.Checked == false)
                            {
                                continue;
                            }
                        }
                        if (basTarDateEdit.DateTime.AddDays(i).DayOfWeek == System.DayOfWeek.Saturday)
                        {
                            if (cumartesiCheckEdit.Checked == false)
                            {
                                continue;
                            }
                        }
                        if (basTarDateEdit.DateTime.AddDays(i).DayOfWeek == System.DayOfWeek.Sunday)
                        {
                            if (pazarCheckEdit.Checked == false)
                            {
                                continue;
                            }
                        }
                        // The duplicate test compares the full DateTime, including time of day,
                        // against both stored and newly added rows.
                        if (oTour.TourDates.Where(cl => cl.TourDate1 == basTarDateEdit.DateTime.AddDays(i) && cl.SubRegionId== iBolge).Count() == 0)
                        {
                            // New rows start with zero counts and prices and take State Added,
                            // which is the state the save keeps when it trims TourDates.
                            TourDate oTourDate = new TourDate
                            {
                                SubRegionId = iBolge,
                                State = BelteTix.Data.State.Added,
                                TourId = oTour.RecId,
                                TourDate1 = basTarDateEdit.DateTime.AddDays(i),
                                Adult = 0,
                                Baby = 0,
                                Child = 0,
                                Lock = 0,
                                TotalNetPrice = 0,
                                Capacity = 0,
                                CancelAdult = 0,
                                CancelBaby = 0,
                                CancelChild = 0,
                            };
                            oTour.TourDates.Add(oTourDate);
                        }

                    }
                }
            }
            else
            {
                MessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Bölge Seçiniz..."), BelteTixMain.kelimeKontrol(Name, "Dikkat"),
                       MessageBoxButtons.OK, MessageBoxIcon.Error);
                BolgelercheckedComboBoxEdit.Focus();
                return;
            }

            // Rebinds the filtered copy so the new rows appear, then returns to the main page.
            tourDatesBindingSource.DataSource = oTour.TourDates.Where(p => p.State != BelteTix.Data.State.Deleted).ToList();

            xtraTabControl1.SelectedTabPage = xtraTabPage1;
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            xtraTabControl1.SelectedTabPage = xtraTabPage1;
        }

        /// <summary>
        /// Runs inside ShowDialog, after Show has bound the tour. Null age fields get starting
        /// values: MinimumAge 0, BabyBegin and BabyEnd 1, ChildBegin and ChildEnd 0.
        /// </summary>
        private void TourEdit_Load(object sender, EventArgs e)
        {
            this.localize(false, Name);
            BolgelercheckedComboBoxEdit.Properties.DisplayMember = "Remark";
            BolgelercheckedComboBoxEdit.Properties.ValueMember = "RecId";
            BolgelercheckedComboBoxEdit.Properties.DataSource = BelteTixMain.SubregionList;
           
                if (oTour.MinimumAge == null)
                    oTour.MinimumAge = 0;

                if (oTour.BabyBegin == null)
                    oTour.BabyBegin = 1;

                if (oTour.BabyEnd == null)
                    oTour.BabyEnd = 1;

                if (oTour.ChildBegin == null)
                    oTour.ChildBegin = 0;

                if (oTour.ChildEnd == null)
                    oTour.ChildEnd = 0;

                // Setting Checked to true raises isPacketcheckEdit_CheckedChanged, which opens
                // PacketTourEdit for a stored tour.
                if (oTour.IsPacket == 1)
                    isPacketcheckEdit.Checked = true;
                else
                    isPacketcheckEdit.Checked = false;
            
            

        }

        /// <summary>
        /// Shared by the three code lookups. The Delete button, captioned Temizle, clears the value
        /// to an empty string.
        /// </summary>
        private void code1LookUpEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)

                ((GridLookUpEdit)sender).EditValue = "";

        }

        private void lockPaxSpinEdit_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// checkEdit2 is bound to tourBindingSource1, so Free is written straight to the tour here.
        /// </summary>
        private void checkEdit2_CheckedChanged_1(object sender, EventArgs e)
        {
            if (checkEdit2.Checked)
            {
                oTour.Free = 1;
                checkEdit2.EditValue = 1;
            }
            else
            {
                checkEdit2.EditValue = 0;
                oTour.Free = 0;
            }
        }

        /// <summary>
        /// EndEdit and Validate push the typed value into oTour before it is read. The child range
        /// then starts right after the baby end: BabyEnd 2 gives ChildBegin 3 and ChildEnd 4. A
        /// null BabyEnd converts to 0 and gives 1 and 2.
        /// </summary>
        private void babyEndSpinEdit_Leave(object sender, EventArgs e)
        {
            tourBindingSource.EndEdit();
            this.Validate();
            int iBabyEnd = Convert.ToInt32(oTour.BabyEnd) + 1;
            oTour.ChildBegin = Convert.ToInt16(iBabyEnd);
            oTour.ChildEnd = Convert.ToInt16(iBabyEnd + 1);
        }

        /// <summary>
        /// Resets every later bound, even ones the user set. For example, BabyBegin 0 gives BabyEnd
        /// 1, ChildBegin 2 and ChildEnd 3.
        /// </summary>
        private void babyBeginSpinEdit_Leave(object sender, EventArgs e)
        {
            tourBindingSource.EndEdit();
            this.Validate();
            int iBabyBegin = Convert.ToInt32(oTour.BabyBegin) + 1;
            oTour.BabyEnd = Convert.ToInt16(iBabyBegin);
            oTour.ChildBegin = Convert.ToInt16(iBabyBegin + 1);
            oTour.ChildEnd = Convert.ToInt16(iBabyBegin + 2);

        }

        /// <summary>
        /// ChildEnd becomes ChildBegin plus one, so ChildBegin 5 gives ChildEnd 6.
        /// </summary>
        private void childBeginSpinEdit_Leave_1(object sender, EventArgs e)
        {
            tourBindingSource.EndEdit();
            this.Validate();
            int iChildBegin = Convert.ToInt32(oTour.ChildBegin) + 1;
            oTour.ChildEnd = Convert.ToInt16(iChildBegin);
        }

        /// <summary>
        /// Wizard delete. It walks the same regions, days and weekday filter as the create button
        /// and collects each matching stored row's RecId once. Rows added in this session are
        /// skipped because they have no server record yet.
        /// </summary>
        private void simpleButton3_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Kayıtlar Silinecek Onaylıyormusunuz?"), BelteTixMain.kelimeKontrol(Name, "Dikkat"),
             MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                List<int> TourDateIds = new List<int>();
                string[] iBolgeler = Convert.ToString(BolgelercheckedComboBoxEdit.EditValue).Trim().Split(',');
                if (Convert.ToString(BolgelercheckedComboBoxEdit.EditValue).Trim().Length > 0)
                {
                    foreach (string value in iBolgeler)
                    {
                        int iBolge = Convert.ToInt32(value);

                        TimeSpan difference = bitTarDateEdit.DateTime - basTarDateEdit.DateTime;
                        double numberOfDaysBetween = difference.TotalDays;

                        for (int i = 0; i <= numberOfDaysBetween; i++)
                        {
                            if (basTarDateEdit.DateTime.AddDays(i).DayOfWeek == System.DayOfWeek.Monday)
                            {
                                if (pazartesiCheckEdit.Checked == false)
                                {
                                    continue;
                                }
                            }
                            if (basTarDateEdit.DateTime.AddDays(i).DayOfWeek == System.DayOfWeek.Tuesday)
                            {
                                if (saliCheckEdit.Checked == false)
                                {
                                    continue;
                                }
                            }
                            if (basTarDateEdit.DateTime.AddDays(i).DayOfWeek == System.DayOfWeek.Wednesday)
                            {
                                if (carsambaCheckEdit.Checked == false)
                                {
                                    continue;
                                }
                            }
                            if (basTarDateEdit.DateTime.AddDays(i).DayOfWeek == System.DayOfWeek.Thursday)
                            {
                                if (persembeCheckEdit.Checked == false)
                                {
                                    continue;
                                }
                            }
                            if (basTarDateEdit.DateTime.AddDays(i).DayOfWeek == System.DayOfWeek.Friday)
                            {
                                if (cumaCheckEdit.Checked == false)
                                {
                                    continue;
                                }
                            }
                            if (basTarDateEdit.DateTime.AddDays(i).DayOfWeek == System.DayOfWeek.Saturday)
                            {
                                if (cumartesiCheckEdit.Checked == false)
                                {
                                    continue;
                                }
                            }
                            if (basTarDateEdit.DateTime.AddDays(i).DayOfWeek == System.DayOfWeek.Sunday)
                            {
                                if (pazarCheckEdit.Checked == false)
                                {
                                    continue;
                                }
                            }
                            // Only the first row matching that exact DateTime and region is taken.
                            TourDate oTourDate = oTour.TourDates.Where(p => p.TourDate1 == basTarDateEdit.DateTime.AddDays(i)
                                                                       && p.SubRegionId == iBolge).FirstOrDefault();

                            if (oTourDate != null)
                            {
                                if (oTourDate.State != BelteTix.Data.State.Added)
                                {
                                    if (!TourDateIds.Contains(oTourDate.RecId))
                                    {
                                        TourDateIds.Add(oTourDate.RecId);
                                    }
                                }

                            }
                        }
                    }
                }

                if (TourDateIds.Count > 0)
                {
                    if (!BelteTixMain.Splash.IsSplashFormVisible)
                        BelteTixMain.Splash.ShowWaitForm();

                    // TourDateMultiDelete runs synchronously, between showing and closing the wait
                    // form.
                    BelteTix.Framework.returnMessage oResult = BelteTixMain.rClient.TourDateMultiDelete(TourDateIds);

                    if (BelteTixMain.Splash.IsSplashFormVisible)
                        BelteTixMain.Splash.CloseWaitForm();

                    if (oResult.ErrorType != BelteTix.Framework.returnType.Success)
                    {
                        MessageBox.Show(BelteTixMain.kelimeKontrol(Name, oResult.Message));
                        return;
                    }

                    // On success the dialog closes, and FormClosing still prompts if the tour is
                    // Modified. If no stored row matched, nothing is sent and the wizard page
                    // stays open.
                    Close();
                }
            }
        }



        /// <summary>
        /// The bar buttons work only on the main page, so save, cancel and the wizard cannot run
        /// while the wizard page is shown.
        /// </summary>
        private void xtraTabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            if (xtraTabControl1.SelectedTabPageIndex == 0)
            {
                barButtonItem1.Enabled = true;
                barButtonItem2.Enabled = true;
                barButtonItem3.Enabled = true;
                barButtonItem4.Enabled = true;
            }
            else
            {
                barButtonItem1.Enabled = false;
                barButtonItem2.Enabled = false;
                barButtonItem3.Enabled = false;
                barButtonItem4.Enabled = false;
            }

        }

        private void xtraTabPage1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// checkEdit6 has no data binding, so ChangeTour is written to the tour here.
        /// </summary>
        private void checkEdit6_CheckedChanged(object sender, EventArgs e)
        {
            if(checkEdit6.Checked)            
                oTour.ChangeTour = 1;            
            else            
                oTour.ChangeTour = 0;

        }

        private void labelControl17_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the packet editor under the same owner, but only for a tour that already has a
        /// RecId. Unchecking the box does nothing here.
        /// </summary>
        private void isPacketcheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            if (isPacketcheckEdit.Checked)
            {
                if (oTour.RecId > 0)
                {
                    PacketTourEdit oDetail = new PacketTourEdit();
                    oDetail.Owner = this.Owner;
                    oDetail.Show(oTour.RecId);
                }
            }
        }

        /// <summary>
        /// Shows spinEdit3's value divided by 1000 and then by 60, using integer division, followed
        /// by " dk". For example, 7200000 gives 120 dk and 59999 gives 0 dk. A value of zero or
        /// null leaves the text unchanged.
        /// </summary>
        private void spinEdit3_EditValueChanged(object sender, EventArgs e)
        {
            if (Convert.ToInt32(spinEdit3.EditValue ?? 0) > 0)
            {
                textEdit4.Text = (Convert.ToInt32(spinEdit3.EditValue ?? 0) / 1000 / 60).ToString() + " dk"; ;
            }
        }

        private void label2_Click(object sender, EventArgs e)
        {

        }
    }
}
