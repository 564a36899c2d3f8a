/*
 * Creates or deletes the date records of one tour in bulk, for every sub-region picked in the
 * combo and every day from the start date to the end date whose weekday box is checked. oTour and
 * TourRecID are public and are read but never assigned here, so they must be set before either
 * button is clicked. Creating collects new TourDate objects that oTour does not yet hold and sends
 * them in one asynchronous call, whose callback reports an error or refreshes the opening form.
 * Deleting marks matching oTour entries as Deleted and sends them one by one in synchronous calls,
 * advancing a progress bar. Both paths refresh and close only when the opening form is a
 * TourManagement.
 */
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using BelteTix.Data;
using BelteTix.Framework;
using Renlator.Library;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class TourManagementWizard : XtraForm
    {

        /// <summary>
        /// The form that opened this wizard, set through AcanForm; the callbacks call GetType on
        /// it, so a null here throws once a server call returns.
        /// </summary>
        private object acanForm;
        /// <summary>
        /// Existing dates of the tour: creating skips any date and sub-region pair found here, and
        /// deleting takes its records from here and changes their State in place.
        /// </summary>
        public List<TourDate> oTour;
        /// <summary>
        /// Tour id written into every new TourDate and passed to DataYenile when the opening form
        /// is refreshed.
        /// </summary>
        public int TourRecID;

      

       
    public TourManagementWizard()
        {
            InitializeComponent();
           
        }

      

        private void oClient_TourDateMultiDelete2Completed(returnMessage e)
        {

            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }
            // Any other kind of opener is neither refreshed nor closed, so the wizard stays open.
            if (acanForm.GetType() == typeof(TourManagement))
            {
                ((TourManagement)acanForm).DataYenile(TourRecID);
                Close();
            }
        }

        public object AcanForm
        {
            get { return acanForm; }
            set { acanForm = value;  }
        }

        private void oClient_TourDateMultiDeleteCompleted(returnMessage e)
        {

            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }
            if (acanForm.GetType() == typeof(TourManagement))
            {
                ((TourManagement)acanForm).DataYenile(TourRecID);
                Close();
            }
        }

        /// <summary>
        /// Callback for the UpdateTourDateAndLimitAsync call made by the create button; it closes
        /// the wait form shown there.
        /// </summary>
        private void oClient_UpdateTourDateAndLimitCompleted(returnMessage e)
        {
            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }
            // A nonzero ErrorType shows the server message through kelimeKontrol and leaves the
            // wizard open so the selection can be changed and sent again.
            if (e.ErrorType != 0)
            {
                MessageBox.Show(BelteTixMain.kelimeKontrol(Name, e.Message));

            }
            else
            {
                if (acanForm.GetType() == typeof(TourManagement))
                {
                    ((TourManagement)acanForm).DataYenile(TourRecID);
                    Close();
                }
            }

           
        }

        /// <summary>
        /// Fills the sub-region picker from BelteTixMain.SubregionList, showing Remark and storing
        /// RecId, and sets both dates to today so that one click covers a single day.
        /// </summary>
        private void TourManagementWizard_Load(object sender, EventArgs e)
        {
            this.localize(false, Name);
            BolgelercheckedComboBoxEdit.Properties.DisplayMember = "Remark";
            BolgelercheckedComboBoxEdit.Properties.ValueMember = "RecId";
            BolgelercheckedComboBoxEdit.Properties.DataSource = BelteTixMain.SubregionList;
            Parameter oPar = BelteTixMain.RenlatorParamater;
            basTarDateEdit.DateTime = DateTime.Today;
            bitTarDateEdit.DateTime = DateTime.Today;
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            List<TourDate> oTourDate = new List<TourDate>();

            // The checked combo's EditValue is a comma-separated list of the RecId values set as
            // ValueMember in Load; "1, 3" splits into "1" and " 3", and Convert.ToInt32 accepts
            // the space, giving sub-regions 1 and 3.
            var values = BolgelercheckedComboBoxEdit.EditValue.ToString().Trim().Split(',');
            // Only the whole trimmed string is tested, so an empty selection goes to the warning
            // branch below.
            if (BolgelercheckedComboBoxEdit.EditValue.ToString().Trim().Length > 0)
            {
                foreach (var itemx in values)
                {
                    int iBolge = Convert.ToInt32(itemx);
                    TimeSpan t = bitTarDateEdit.DateTime - basTarDateEdit.DateTime;

                    // The range is inclusive at both ends: a start of the 1st and an end of the
                    // 3rd gives TotalDays 2 and i runs 0, 1, 2, three days. An end before the
                    // start gives a negative total, the loop does not run and nothing is sent.
                    double NrOfDays = t.TotalDays;
                    for (int i = 0; i <= NrOfDays; i++)
                    {
                        // Each of the seven checks skips the day when its weekday box is cleared;
                        // the designer starts all seven boxes checked.
                        if (basTarDateEdit.DateTime.AddDays(i).DayOfWeek == DayOfWeek.Monday && !pazartesiCheckEdit.Checked)
                        {
                            continue;
                        }

                        if (basTarDateEdit.DateTime.AddDays(i).DayOfWeek == DayOfWeek.Tuesday && !saliCheckEdit.Checked)
                        {
                            continue;
                        }
                        if (basTarDateEdit.DateTime.AddDays(i).DayOfWeek == DayOfWeek.Wednesday && !carsambaCheckEdit.Checked)
                        {
                            continue;
                        }
                        if (basTarDateEdit.DateTime.AddDays(i).DayOfWeek == DayOfWeek.Thursday && !persembeCheckEdit.Checked)
                        {
                            continue;
                        }
                        if (basTarDateEdit.DateTime.AddDays(i).DayOfWeek == DayOfWeek.Friday && !cumaCheckEdit.Checked)
                        {
                            continue;
                        }
                        if (basTarDateEdit.DateTime.AddDays(i).DayOfWeek == DayOfWeek.Saturday && !cumartesiCheckEdit.Checked)
                        {
                            continue;
                        }
                        if (basTarDateEdit.DateTime.AddDays(i).DayOfWeek == DayOfWeek.Sunday && !pazarCheckEdit.Checked)
                        {
                            continue;
                        }


                        // Matching uses the exact DateTime together with the sub-region, so a pair
                        // already in oTour is not created again.
                        if (oTour.Where(cl => cl.TourDate1 == (basTarDateEdit.DateTime.AddDays(i)) && cl.SubRegionId == iBolge).Count() == 0)
                        {
                            // New records carry State.Added and zero in every count, price and
                            // capacity field.
                            TourDate ox = new TourDate
                            {
                                SubRegionId = iBolge,
                                State = State.Added,
                                TourId = TourRecID,
                                TourDate1 = basTarDateEdit.DateTime.AddDays(i),
                                Adult = 0,
                                Baby = 0,
                                Child = 0,
                                Lock = 0,
                                TotalNetPrice = 0,
                                Capacity = 0,
                                CancelAdult = 0,
                                CancelBaby = 0,
                                CancelChild = 0
                            };

                            oTourDate.Add(ox);
                        }
                    }
                }

                // With nothing new to create, no call is made and the wizard stays open without a
                // message.
                if (oTourDate.Count > 0)
                {
                   
                    // The call returns at once; the wait form is shown after it and closed by
                    // oClient_UpdateTourDateAndLimitCompleted.
                    BelteTixMain.rClient.UpdateTourDateAndLimitAsync(oTourDate, oClient_UpdateTourDateAndLimitCompleted);
                    if (!BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.ShowWaitForm();
                    }
                }
            }
            else
            {
                MessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Bölge Seçiniz..."), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                BolgelercheckedComboBoxEdit.Focus();
            }
        }

        /// <summary>
        /// Deletes the existing records that fall in the same range, sub-region and weekday
        /// selection as creating, after a Yes/No confirmation.
        /// </summary>
        private void simpleButton3_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Kayıtlar Silinecek Onaylıyormusunuz?"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                List<TourDate> oTourDate = new List<TourDate>();

                var values = BolgelercheckedComboBoxEdit.EditValue.ToString().Trim().Split(',');
                if (BolgelercheckedComboBoxEdit.EditValue.ToString().Trim().Length > 0)
                {
                    foreach (var itemx in values)
                    {
                        int iBolge = Convert.ToInt32(itemx);
                        TimeSpan t = bitTarDateEdit.DateTime - basTarDateEdit.DateTime;

                        double NrOfDays = t.TotalDays;
                        for (int i = 0; i <= NrOfDays; i++)
                        {
                            if (basTarDateEdit.DateTime.AddDays(i).DayOfWeek == DayOfWeek.Monday && !pazartesiCheckEdit.Checked)
                            {
                                continue;
                            }

                            if (basTarDateEdit.DateTime.AddDays(i).DayOfWeek == DayOfWeek.Tuesday && !saliCheckEdit.Checked)
                            {
                                continue;
                            }
                            if (basTarDateEdit.DateTime.AddDays(i).DayOfWeek == DayOfWeek.Wednesday && !carsambaCheckEdit.Checked)
                            {
                                continue;
                            }
                            if (basTarDateEdit.DateTime.AddDays(i).DayOfWeek == DayOfWeek.Thursday && !persembeCheckEdit.Checked)
                            {
                                continue;
                            }
                            if (basTarDateEdit.DateTime.AddDays(i).DayOfWeek == DayOfWeek.Friday && !cumaCheckEdit.Checked)
                            {
                                continue;
                            }
                            if (basTarDateEdit.DateTime.AddDays(i).DayOfWeek == DayOfWeek.Saturday && !cumartesiCheckEdit.Checked)
                            {
                                continue;
                            }
                            if (basTarDateEdit.DateTime.AddDays(i).DayOfWeek == DayOfWeek.Sunday && !pazarCheckEdit.Checked)
                            {
                                continue;
                            }
                            DateTime nextDate = basTarDateEdit.DateTime.AddDays(i);
                            // Only a record already in oTour can be deleted; a pair with no record
                            // is passed over.
                            TourDate oTourDate1 = oTour.Where(p => p.TourDate1 == nextDate && p.SubRegionId == iBolge).FirstOrDefault();
                            if (oTourDate1 != null)
                            {
                                // Entries whose State is still Added are left out of the deletion
                                // list.
                                if (oTourDate1.State != State.Added)
                                {
                                    // The Contains test stops one object from being listed twice
                                    // when the same sub-region id appears twice in the selection.
                                    if (!oTourDate.Contains(oTourDate1))
                                    {
                                        // This sets State on the object held in oTour itself,
                                        // before the server has answered.
                                        oTourDate1.State = State.Deleted;
                                        oTourDate.Add(oTourDate1);
                                    }
                                }

                            }

                        }
                    }
                }


                if (oTourDate.Count > 0)
                {

                    this.Cursor = Cursors.WaitCursor;
                    // Maximum equals the number of records and Step is 1, so with four records the
                    // bar moves 1, 2, 3, 4, one step just before each call.
                    progressBarControl1.Properties.Maximum = oTourDate.Count;
                    progressBarControl1.EditValue = 0;
                    progressBarControl1.Properties.Step = 1;
                      
                    string sHata = null;
                    for (int i = 0; i < oTourDate.Count; i++)
                    {
                        progressBarControl1.PerformStep();
                        // The loop runs on the UI thread with blocking calls, so the bar is
                        // repainted by hand on each pass.
                        progressBarControl1.Update();
                        progressBarControl1.Refresh();
                        List<TourDate> oTourDateBir = new List<TourDate>();
                        oTourDateBir.Add(oTourDate[i]);
                        // Each record goes alone in its own one-item list, and a failed call does
                        // not stop the loop.
                        var oSonuc = BelteTixMain.rClient.TourDateMultiDelete2(oTourDateBir);
                        if (oSonuc.ErrorType != 0)
                        {
                            // Only the message of the last failing call is kept; earlier ones are
                            // overwritten.
                            sHata = oSonuc.Message;
                        }

                    }

                    this.Cursor = Cursors.Default;
                    // A date the server refused stays; the others are deleted and the user is told.
                    if (sHata != null)
                    {
                        MessageBox.Show(BelteTixMain.kelimeKontrol(Name, sHata));
                    }


                    // The opener is refreshed and the wizard closed whether or not any deletion
                    // failed.
                    if (acanForm.GetType() == typeof(TourManagement))
                    {
                        ((TourManagement)acanForm).DataYenile(TourRecID);
                        Close();
                    }
                }
            }
        }

        private void TourManagementWizard_FormClosing(object sender, FormClosingEventArgs e)
        {
           
        }

        /// <summary>
        /// KeyPreview is set in the designer, so Escape reaches this handler even while an editor
        /// has focus.
        /// </summary>
        private void TourManagementWizard_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        /// <summary>
        /// The cancel button closes the wizard without sending anything.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
