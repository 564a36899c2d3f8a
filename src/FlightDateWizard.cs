/*
 * Bulk-edits flight date records from a dialog where the user ticks a "Değiştir" box beside each
 * field to change and picks the weekdays to include. On save, the handler checks the input and
 * asks for confirmation. The records come either from the list the caller put in fDates or, in
 * date-range mode, from GetFlightDateList for flightId, the date range and the chosen cabins. Each
 * kept record is sent through UpdateFlightDate. RefreshDates is then called on the form in
 * AcanForm, and the dialog closes. The caller must set cabins and AcanForm, and fDates for
 * selection mode, before the form loads and saves.
 */
using DevExpress.XtraEditors;
using BelteTix.Data;
using BelteTix.Tickets;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
namespace BelteTix
{
    public class FlightDateWizard : DevExpress.XtraEditors.XtraForm
    {
        public FlightDateWizard()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Records to change. In selection mode (radio index 0) the caller supplies them. In range
        /// mode the save handler replaces the list with the service result. Items are edited in
        /// place before being sent.
        /// </summary>
        public List<FlightDate> fDates = new List<FlightDate>();
        /// <summary>
        /// Bound to classBindingSource on load, so these classes fill cabinCombo's checked list;
        /// their RecId values become the cabin ids of the range query.
        /// </summary>
        public List<CabinClass> cabins;
        /// <summary>
        /// Binds the lookups to the shared BelteTixMain lists and resets both time editors. Setting
        /// the radio to index 1 changes the selection, so typeRadioGroup_SelectedIndexChanged runs
        /// and enables the date and cabin inputs.
        /// </summary>
        private void TourManagementWizard_Load(object sender, EventArgs e)
        {
            this.localize(false, this.Name);
            SubRegionSource.DataSource = BelteTixMain.regionList;
            currencyBindingSource.DataSource = BelteTixMain.currencyList;
            AllFlightsbindingSource.DataSource = BelteTixMain.FlightList;
            classBindingSource.DataSource = cabins;
            // An untouched editor yields 00:00, which the save handler maps to 1900-01-01 00:00.
            // That value is not greater than the 1900-01-01 threshold, so a midnight entry is
            // treated as empty and the time is left unchanged even when its box is ticked.
            TakeOffTimeEdit.EditValue =  new DateTime(1, 1, 1, 0, 0, 0);
            LandingTimeEdit.EditValue = new DateTime(1, 1, 1, 0, 0, 0);
            typeRadioGroup.SelectedIndex = 1;

        }


        object acanForm;

        /// <summary>
        /// The opening form. After the update loop the handler casts it to FlightTicketManagement
        /// and calls RefreshDates, so it must hold such a form.
        /// </summary>
        public object AcanForm
        {
            get { return acanForm; }
            set { acanForm = value; }
        }

        /// <summary>
        /// Sent as FlightId when records are fetched by date range.
        /// </summary>
        public int flightId =0;

        private void TourManagementWizard_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Works while an editor has focus because InitializeComponent sets KeyPreview, which
        /// routes key presses to the form first.
        /// </summary>
        private void TourManagementWizard_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Save handler, wired to the "Kaydet" bar button (F3). Order: read every editor, validate,
        /// confirm, require at least one ticked field, gather records, filter by weekday, update
        /// one by one, refresh the opener, close.
        /// </summary>
        private void barButtonItem6_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            // A null EditValue becomes 0 through the ?? fallback. Later steps read 0 as "no value"
            // and skip that field, so a ticked field can never be set to zero.
            int? returnId =Convert.ToInt32(returnEdit.EditValue ?? 0); 
            int currencyId = Convert.ToInt32(currencyEdit.EditValue ?? 0);
            // An empty DateEdit gives 0001-01-01 here, which is why the checks below compare
            // against new DateTime(1,1,1).
            DateTime basTar = Convert.ToDateTime(basTarDateEdit.DateTime);
            DateTime bitTar = Convert.ToDateTime(bitTarDateEdit.DateTime);
            DateTime takeOf = Convert.ToDateTime(TakeOffTimeEdit.EditValue);
            DateTime landing = Convert.ToDateTime(LandingTimeEdit.EditValue);
            // Only the time of day is kept, moved onto a fixed date: picking 14:30 gives
            // 1900-01-01 14:30:00 whatever date the editor carried.
            DateTime takeOfTime = new DateTime(1900, 1, 1, takeOf.Hour, takeOf.Minute, takeOf.Second);
            DateTime landingTime = new DateTime(1900, 1, 1, landing.Hour, landing.Minute, landing.Second);
            int babyEnd = Convert.ToInt32(babyEndEdit.EditValue ?? 0);
            int childEnd = Convert.ToInt32(childEndEdit.EditValue ?? 0);
            int capacity = Convert.ToInt32(capacityEdit.EditValue ?? 0);
            int bagage = Convert.ToInt32(luggageEdit.EditValue ?? 0);
            double adultPrice = Convert.ToDouble(adultEdit.EditValue ?? 0);
            double childPrice = Convert.ToDouble(childEdit.EditValue ?? 0);
            double babyPrice = Convert.ToDouble(babyEdit.EditValue ?? 0);
            double flightCost = Convert.ToDouble(costEdit.EditValue ?? 0);

            // Only the first failing rule shows a message and nothing is saved. The age rules
            // apply only when both age boxes are ticked. For example, baby 2 and child 2 hits the
            // first message, and baby 12 with child 2 hits the second. The date rules apply only
            // in range mode.
            if (childEnd == babyEnd && babyEndCheck.Checked && childEndCheck.Checked)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Bebek bitiş yaşı Çocuk bitiş yaşı ile aynı olamaz!", false));
            }
            else
            if (childEnd <babyEnd && babyEndCheck.Checked && childEndCheck.Checked)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Bebek bitiş yaşı Çocuk bitiş yaşından küçük olamaz!", false));
            }
            else
            if (basTar == new DateTime(1,1,1) && typeRadioGroup.SelectedIndex==1)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Başlangıç Tarihi seçiniz!", false));
            }
            else
            if (bitTar == new DateTime(1, 1, 1) && typeRadioGroup.SelectedIndex == 1)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Bitiş Tarihi seçiniz!", false));
            }
            else
            {


                // Answering No returns before any record is fetched or changed. Only the message
                // text differs between the two modes.
                if (typeRadioGroup.SelectedIndex == 0)
                {
                    var result = XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Seçilen kayıtlar değiştirilecek.Onaylıyor musunuz?", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.YesNo);
                    if (result == System.Windows.Forms.DialogResult.No)
                    {
                        return;
                    }
                }
                else
                {
                    var result = XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Girdiğiniz tarih aralığındaki  kayıtlar değiştirilecek.Onaylıyor musunuz?", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.YesNo);
                    if (result == System.Windows.Forms.DialogResult.No)
                    {
                        return;
                    }
                }

                // Stops when no "Değiştir" box is ticked, since the loop would then only resend
                // records with their State set to Update.
                if (takeofCheck.Checked == false && landingCheck.Checked == false && returnCheck.Checked == false && currencyCheck.Checked == false
               && babyEndCheck.Checked == false && childEndCheck.Checked == false && capacityCheck.Checked == false && luggageCheck.Checked == false
               && adultCheck.Checked == false && childCheck.Checked == false && babyCheck.Checked==false && costCheck.Checked == false)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Değişiklik yapılacak alan seçmediniz!", false));
                    return;
                }

                // Selection mode needs records from the caller. Range mode fills fDates itself
                // below.
                if (typeRadioGroup.SelectedIndex == 0 && !fDates.Any())
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Değişiklik yapılacak kayıt seçilmemiş!", false));
                    return;
                }

                // The wait form stays up through fetching and updating. Each later return closes
                // it first, as does the normal end of the handler.
                if (!BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.ShowWaitForm();
                }

                if (typeRadioGroup.SelectedIndex == 1)
                {

                    FlightManagementRequest request = new FlightManagementRequest();
                    request.BeginDate = basTar;
                    request.EndDate = bitTar;
                    // Testing Text skips the filter once the Delete button has cleared the combo.
                    // EditValue holds the checked RecIds joined by commas. For example, "3, 5"
                    // splits into "3" and " 5", and Convert.ToInt32 accepts the leading space,
                    // giving ids 3 and 5.
                    if (!string.IsNullOrEmpty(cabinCombo.Text))
                    {
                        string[] cabinIds = cabinCombo.EditValue.ToString().Split(',');

                        foreach (string id in cabinIds)
                        {
                            request.cabinIds.Add(Convert.ToInt32(id));
                        }
                    }
                    request.FlightId = flightId;
                    // Replaces whatever fDates held. An empty result closes the wait form and ends
                    // the run with a message.
                    fDates = BelteTixMain.rClient.GetFlightDateList(request);
                    if (!fDates.Any())
                    {
                        if (BelteTixMain.Splash.IsSplashFormVisible)
                        {
                            BelteTixMain.Splash.CloseWaitForm();
                        }
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Girilen tarih aralığı ve sınıf seçimine göre değişiklik yapılacak kayıt bulunamadı!", false));
                        return;
                    }
                }

                // Records whose weekday box is unticked are skipped and never sent. For example,
                // with Saturday unticked, a flight dated on a Saturday keeps its old values.
                foreach (FlightDate fd in fDates)
                {

                    DateTime date = fd.FlightDate1;
                    if (!pazartesiCheckEdit.Checked)
                    {
                        if (date.DayOfWeek == DayOfWeek.Monday)
                            continue;
                    }

                    if (!saliCheckEdit.Checked)
                    {
                        if (date.DayOfWeek == DayOfWeek.Tuesday)
                            continue;
                    }

                    if (!carsambaCheckEdit.Checked)
                    {
                        if (date.DayOfWeek == DayOfWeek.Wednesday)
                            continue;
                    }

                    if (!persembeCheckEdit.Checked)
                    {
                        if (date.DayOfWeek == DayOfWeek.Thursday)
                            continue;
                    }

                    if (!cumaCheckEdit.Checked)
                    {
                        if (date.DayOfWeek == DayOfWeek.Friday)
                            continue;
                    }

                    if (!cumartesiCheckEdit.Checked)
                    {
                        if (date.DayOfWeek == DayOfWeek.Saturday)
                            continue;
                    }

                    if (!pazarCheckEdit.Checked)
                    {
                        if (date.DayOfWeek == DayOfWeek.Sunday)
                            continue;
                    }

                    // Each field is copied only when its box is ticked and the entered value is
                    // positive or, for times, after midnight. Any other field keeps the record's
                    // stored value.
                    if (returnCheck.Checked && returnId > 0)
                        fd.DefaultReturnFlight = returnId;

                    if (currencyCheck.Checked && currencyId > 0)
                        fd.CurrencyId = currencyId;

                    if (takeofCheck.Checked && takeOfTime > new DateTime(1900, 1, 1))
                        fd.TakeOffTime = takeOfTime;

                    if (landingCheck.Checked && landingTime > new DateTime(1900, 1, 1))
                        fd.LandingTime = landingTime;

                    if (babyEndCheck.Checked && babyEnd > 0)
                        fd.BabyEnd = (byte)babyEnd;

                    if (childEndCheck.Checked && childEnd > 0)
                        fd.ChildEnd = (byte)childEnd;

                    if (capacityCheck.Checked && capacity > 0)
                        fd.Capacity = capacity;

                    if (luggageCheck.Checked && bagage > 0)
                        fd.LuggageCap = bagage;

                    if (adultCheck.Checked && adultPrice > 0)
                        fd.AdultPrice = adultPrice;

                    if (childCheck.Checked && childPrice > 0)
                        fd.ChildPrice = childPrice;

                    if (babyCheck.Checked && babyPrice > 0)
                        fd.BabyPrice = babyPrice;

                    if (costCheck.Checked && flightCost > 0)
                        fd.FlightCost = flightCost;


                    // Marks the record for update before it goes to the service.
                    fd.State = BelteTix.Data.State.Update;

                    // One service call per record. A non-zero ErrorType shows the message and asks
                    // whether to continue: Yes moves on to the next record, and No stops. Records
                    // already sent stay updated either way.
                    var result = BelteTixMain.rClient.UpdateFlightDate(fd);

                    if (result.ErrorType != 0)
                    {
                        var dialogResult = XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, result.Message, false) + BelteTixMain.kelimeKontrol(this.Name, ".Devam edilsin mi?", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.YesNo);
                        if (dialogResult == System.Windows.Forms.DialogResult.No)
                        {
                            if (BelteTixMain.Splash.IsSplashFormVisible)
                            {
                                BelteTixMain.Splash.CloseWaitForm();
                            }
                            return;
                        }
                    }

                }

                // Reached after every kept record has been sent and the user did not stop on an
                // error. The opener then refreshes its dates and the dialog closes.
                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }




                ((FlightTicketManagement)AcanForm).RefreshDates();
                this.Close();
            }
        }

        /// <summary>
        /// The Delete button clears both the value and the text, so the save handler's Text check
        /// sees an empty combo and applies no cabin filter.
        /// </summary>
        private void cabinCombo_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if(e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                cabinCombo.EditValue = null;
                cabinCombo.Text = "";
            }
        }

        /// <summary>
        /// Dates and cabins feed only the range query, so they are disabled while index 0 (selected
        /// records) is chosen.
        /// </summary>
        private void typeRadioGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(typeRadioGroup.SelectedIndex==0)
            {
                basTarDateEdit.Enabled = false;
                bitTarDateEdit.Enabled=false;
                cabinCombo.Enabled=false;
            }
            else
            {
                basTarDateEdit.Enabled = true;
                bitTarDateEdit.Enabled = true;
                cabinCombo.Enabled = true;
            }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container, which holds the binding sources and the bar manager
        /// created in InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the events. Every weekday box starts ticked, so by default
        /// all weekdays are included. Lookups return RecId as their value, and the numeric editors
        /// use "d" or "n2" masks with a displayed null text of "0".
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FlightDateWizard));
            this.pazartesiCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.pazarCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.saliCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.cumartesiCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.carsambaCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.cumaCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.persembeCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.bitTarDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.basTarDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.classBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.currencyBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.FlightSource = new System.Windows.Forms.BindingSource(this.components);
            this.AllFlightsbindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.SubRegionSource = new System.Windows.Forms.BindingSource(this.components);
            this.returnEdit = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
            this.CabinPriceBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.TakeOffTimeEdit = new DevExpress.XtraEditors.TimeEdit();
            this.LandingTimeEdit = new DevExpress.XtraEditors.TimeEdit();
            this.currencyEdit = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCurencyCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.babyEndEdit = new DevExpress.XtraEditors.TextEdit();
            this.childEndEdit = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.typeRadioGroup = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.takeofCheck = new DevExpress.XtraEditors.CheckEdit();
            this.landingCheck = new DevExpress.XtraEditors.CheckEdit();
            this.currencyCheck = new DevExpress.XtraEditors.CheckEdit();
            this.returnCheck = new DevExpress.XtraEditors.CheckEdit();
            this.babyEndCheck = new DevExpress.XtraEditors.CheckEdit();
            this.childEndCheck = new DevExpress.XtraEditors.CheckEdit();
            this.capacityCheck = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.capacityEdit = new DevExpress.XtraEditors.TextEdit();
            this.luggageCheck = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.luggageEdit = new DevExpress.XtraEditors.TextEdit();
            this.adultCheck = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.adultEdit = new DevExpress.XtraEditors.TextEdit();
            this.childCheck = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.childEdit = new DevExpress.XtraEditors.TextEdit();
            this.babyCheck = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.babyEdit = new DevExpress.XtraEditors.TextEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.cabinCombo = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.costCheck = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.costEdit = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pazartesiCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pazarCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.saliCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cumartesiCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.carsambaCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cumaCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.persembeCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bitTarDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bitTarDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.basTarDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.basTarDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.classBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FlightSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AllFlightsbindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SubRegionSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.returnEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CabinPriceBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TakeOffTimeEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LandingTimeEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.babyEndEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.childEndEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeRadioGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.takeofCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.landingCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.returnCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.babyEndCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.childEndCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.capacityCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.capacityEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.luggageCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.luggageEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adultCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adultEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.childCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.childEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.babyCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.babyEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cabinCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.costCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.costEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pazartesiCheckEdit
            // 
            this.pazartesiCheckEdit.EditValue = true;
            this.pazartesiCheckEdit.Location = new System.Drawing.Point(326, 14);
            this.pazartesiCheckEdit.Name = "pazartesiCheckEdit";
            this.pazartesiCheckEdit.Properties.Caption = "Pazartesi";
            this.pazartesiCheckEdit.Size = new System.Drawing.Size(75, 20);
            this.pazartesiCheckEdit.TabIndex = 24;
            // 
            // pazarCheckEdit
            // 
            this.pazarCheckEdit.EditValue = true;
            this.pazarCheckEdit.Location = new System.Drawing.Point(326, 164);
            this.pazarCheckEdit.Name = "pazarCheckEdit";
            this.pazarCheckEdit.Properties.Caption = "Pazar";
            this.pazarCheckEdit.Size = new System.Drawing.Size(75, 20);
            this.pazarCheckEdit.TabIndex = 30;
            // 
            // saliCheckEdit
            // 
            this.saliCheckEdit.EditValue = true;
            this.saliCheckEdit.Location = new System.Drawing.Point(326, 39);
            this.saliCheckEdit.Name = "saliCheckEdit";
            this.saliCheckEdit.Properties.Caption = "Salı";
            this.saliCheckEdit.Size = new System.Drawing.Size(75, 20);
            this.saliCheckEdit.TabIndex = 25;
            // 
            // cumartesiCheckEdit
            // 
            this.cumartesiCheckEdit.EditValue = true;
            this.cumartesiCheckEdit.Location = new System.Drawing.Point(326, 139);
            this.cumartesiCheckEdit.Name = "cumartesiCheckEdit";
            this.cumartesiCheckEdit.Properties.Caption = "Cumartesi";
            this.cumartesiCheckEdit.Size = new System.Drawing.Size(75, 20);
            this.cumartesiCheckEdit.TabIndex = 29;
            // 
            // carsambaCheckEdit
            // 
            this.carsambaCheckEdit.EditValue = true;
            this.carsambaCheckEdit.Location = new System.Drawing.Point(326, 64);
            this.carsambaCheckEdit.Name = "carsambaCheckEdit";
            this.carsambaCheckEdit.Properties.Caption = "Çarşamba";
            this.carsambaCheckEdit.Size = new System.Drawing.Size(75, 20);
            this.carsambaCheckEdit.TabIndex = 26;
            // 
            // cumaCheckEdit
            // 
            this.cumaCheckEdit.EditValue = true;
            this.cumaCheckEdit.Location = new System.Drawing.Point(326, 114);
            this.cumaCheckEdit.Name = "cumaCheckEdit";
            this.cumaCheckEdit.Properties.Caption = "Cuma";
            this.cumaCheckEdit.Size = new System.Drawing.Size(75, 20);
            this.cumaCheckEdit.TabIndex = 28;
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(61, 168);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(63, 13);
            this.labelControl10.TabIndex = 21;
            this.labelControl10.Text = "Dönüş Uçağı:";
            // 
            // persembeCheckEdit
            // 
            this.persembeCheckEdit.EditValue = true;
            this.persembeCheckEdit.Location = new System.Drawing.Point(326, 89);
            this.persembeCheckEdit.Name = "persembeCheckEdit";
            this.persembeCheckEdit.Properties.Caption = "Perşembe";
            this.persembeCheckEdit.Size = new System.Drawing.Size(75, 20);
            this.persembeCheckEdit.TabIndex = 27;
            // 
            // bitTarDateEdit
            // 
            this.bitTarDateEdit.EditValue = null;
            this.bitTarDateEdit.Location = new System.Drawing.Point(188, 40);
            this.bitTarDateEdit.Name = "bitTarDateEdit";
            this.bitTarDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.bitTarDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bitTarDateEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.bitTarDateEdit.Size = new System.Drawing.Size(100, 20);
            this.bitTarDateEdit.TabIndex = 2;
            // 
            // basTarDateEdit
            // 
            this.basTarDateEdit.EditValue = null;
            this.basTarDateEdit.Location = new System.Drawing.Point(82, 40);
            this.basTarDateEdit.Name = "basTarDateEdit";
            this.basTarDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.basTarDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.basTarDateEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.basTarDateEdit.Size = new System.Drawing.Size(100, 20);
            this.basTarDateEdit.TabIndex = 1;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(46, 43);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(28, 13);
            this.labelControl8.TabIndex = 17;
            this.labelControl8.Text = "Tarih:";
            // 
            // classBindingSource
            // 
            this.classBindingSource.DataSource = typeof(BelteTix.Data.CabinClass);
            // 
            // currencyBindingSource
            // 
            this.currencyBindingSource.DataSource = typeof(BelteTix.Data.Currency);
            // 
            // FlightSource
            // 
            this.FlightSource.DataSource = typeof(BelteTix.Data.Flight);
            // 
            // AllFlightsbindingSource
            // 
            this.AllFlightsbindingSource.DataSource = typeof(BelteTix.Data.Flight);
            // 
            // SubRegionSource
            // 
            this.SubRegionSource.DataSource = typeof(BelteTix.Data.Region);
            // 
            // returnEdit
            // 
            this.returnEdit.Location = new System.Drawing.Point(131, 165);
            this.returnEdit.Name = "returnEdit";
            this.returnEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.returnEdit.Properties.DataSource = this.AllFlightsbindingSource;
            this.returnEdit.Properties.DisplayMember = "FlightCode";
            this.returnEdit.Properties.NullText = "";
            this.returnEdit.Properties.PopupView = this.gridView1;
            this.returnEdit.Properties.ValueMember = "RecId";
            this.returnEdit.Size = new System.Drawing.Size(101, 20);
            this.returnEdit.TabIndex = 10;
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4});
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Kodu";
            this.gridColumn1.FieldName = "FlightCode";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "From";
            this.gridColumn2.FieldName = "FromId";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "To";
            this.gridColumn3.FieldName = "ToId";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Yönü";
            this.gridColumn4.FieldName = "RoundTrip";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(66, 92);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(57, 13);
            this.labelControl1.TabIndex = 170;
            this.labelControl1.Text = "Kalkış Saati:";
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar3});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem1,
            this.barButtonItem2,
            this.barButtonItem3,
            this.barButtonItem4,
            this.barButtonItem5,
            this.barButtonItem6});
            this.barManager1.MaxItemId = 6;
            this.barManager1.StatusBar = this.bar3;
            // 
            // bar3
            // 
            this.bar3.BarName = "Status bar";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem6)});
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Status bar";
            // 
            // barButtonItem6
            // 
            this.barButtonItem6.Caption = "Kaydet";
            this.barButtonItem6.Id = 5;
            this.barButtonItem6.ImageOptions.Image = global::BelteTix.Properties.Resources.accept;
            this.barButtonItem6.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F3);
            this.barButtonItem6.Name = "barButtonItem6";
            this.barButtonItem6.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem6_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(454, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 407);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(454, 26);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 407);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(454, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 407);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Yeni Kayıt";
            this.barButtonItem1.Id = 0;
            this.barButtonItem1.ImageOptions.Image = global::BelteTix.Properties.Resources.add;
            this.barButtonItem1.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F2);
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "Düzeltme";
            this.barButtonItem2.Id = 1;
            this.barButtonItem2.ImageOptions.Image = global::BelteTix.Properties.Resources.edit1;
            this.barButtonItem2.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F4);
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "İzleme";
            this.barButtonItem3.Id = 2;
            this.barButtonItem3.ImageOptions.Image = global::BelteTix.Properties.Resources.edit;
            this.barButtonItem3.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F5);
            this.barButtonItem3.Name = "barButtonItem3";
            // 
            // barButtonItem4
            // 
            this.barButtonItem4.Caption = "İptal";
            this.barButtonItem4.Id = 3;
            this.barButtonItem4.ImageOptions.Image = global::BelteTix.Properties.Resources.delete;
            this.barButtonItem4.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.Delete);
            this.barButtonItem4.Name = "barButtonItem4";
            // 
            // barButtonItem5
            // 
            this.barButtonItem5.Caption = "Log";
            this.barButtonItem5.Id = 4;
            this.barButtonItem5.Name = "barButtonItem5";
            // 
            // CabinPriceBindingSource
            // 
            this.CabinPriceBindingSource.DataSource = typeof(BelteTix.Data.CabinPrice);
            // 
            // TakeOffTimeEdit
            // 
            this.TakeOffTimeEdit.EditValue = null;
            this.TakeOffTimeEdit.Location = new System.Drawing.Point(131, 89);
            this.TakeOffTimeEdit.Name = "TakeOffTimeEdit";
            this.TakeOffTimeEdit.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.TakeOffTimeEdit.Properties.Mask.EditMask = "HH:mm";
            this.TakeOffTimeEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.TakeOffTimeEdit.Properties.MaxLength = 20;
            this.TakeOffTimeEdit.Size = new System.Drawing.Size(100, 20);
            this.TakeOffTimeEdit.TabIndex = 4;
            // 
            // LandingTimeEdit
            // 
            this.LandingTimeEdit.EditValue = null;
            this.LandingTimeEdit.Location = new System.Drawing.Point(131, 115);
            this.LandingTimeEdit.Name = "LandingTimeEdit";
            this.LandingTimeEdit.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.LandingTimeEdit.Properties.Mask.EditMask = "HH:mm";
            this.LandingTimeEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.LandingTimeEdit.Properties.MaxLength = 20;
            this.LandingTimeEdit.Size = new System.Drawing.Size(100, 20);
            this.LandingTimeEdit.TabIndex = 6;
            // 
            // currencyEdit
            // 
            this.currencyEdit.Location = new System.Drawing.Point(130, 140);
            this.currencyEdit.Name = "currencyEdit";
            this.currencyEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.currencyEdit.Properties.DataSource = this.currencyBindingSource;
            this.currencyEdit.Properties.DisplayMember = "CurencyCode";
            this.currencyEdit.Properties.NullText = "";
            this.currencyEdit.Properties.PopupView = this.gridView3;
            this.currencyEdit.Properties.ValueMember = "RecId";
            this.currencyEdit.Size = new System.Drawing.Size(101, 20);
            this.currencyEdit.TabIndex = 8;
            // 
            // gridView3
            // 
            this.gridView3.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCurencyCode});
            this.gridView3.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView3.Name = "gridView3";
            this.gridView3.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView3.OptionsView.ShowGroupPanel = false;
            // 
            // colCurencyCode
            // 
            this.colCurencyCode.Caption = "Döviz";
            this.colCurencyCode.FieldName = "CurencyCode";
            this.colCurencyCode.Name = "colCurencyCode";
            this.colCurencyCode.Visible = true;
            this.colCurencyCode.VisibleIndex = 0;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(92, 143);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(30, 13);
            this.labelControl2.TabIndex = 184;
            this.labelControl2.Text = "Döviz:";
            // 
            // babyEndEdit
            // 
            this.babyEndEdit.Location = new System.Drawing.Point(131, 191);
            this.babyEndEdit.Name = "babyEndEdit";
            this.babyEndEdit.Properties.Mask.EditMask = "d";
            this.babyEndEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.babyEndEdit.Properties.NullText = "0";
            this.babyEndEdit.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.babyEndEdit.Size = new System.Drawing.Size(100, 20);
            this.babyEndEdit.TabIndex = 12;
            // 
            // childEndEdit
            // 
            this.childEndEdit.Location = new System.Drawing.Point(131, 217);
            this.childEndEdit.Name = "childEndEdit";
            this.childEndEdit.Properties.Mask.EditMask = "d";
            this.childEndEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.childEndEdit.Properties.NullText = "0";
            this.childEndEdit.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.childEndEdit.Size = new System.Drawing.Size(100, 20);
            this.childEndEdit.TabIndex = 14;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(46, 194);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(77, 13);
            this.labelControl3.TabIndex = 191;
            this.labelControl3.Text = "Bebek Bitiş Yaşı:";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(46, 220);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(77, 13);
            this.labelControl4.TabIndex = 192;
            this.labelControl4.Text = "Çocuk Bitiş Yaşı:";
            // 
            // typeRadioGroup
            // 
            this.typeRadioGroup.Location = new System.Drawing.Point(82, 11);
            this.typeRadioGroup.MenuManager = this.barManager1;
            this.typeRadioGroup.Name = "typeRadioGroup";
            this.typeRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Seçilenler"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Tarih Aralığı")});
            this.typeRadioGroup.Size = new System.Drawing.Size(206, 23);
            this.typeRadioGroup.TabIndex = 0;
            this.typeRadioGroup.SelectedIndexChanged += new System.EventHandler(this.typeRadioGroup_SelectedIndexChanged);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(69, 118);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(54, 13);
            this.labelControl5.TabIndex = 198;
            this.labelControl5.Text = "Varış Saati:";
            // 
            // takeofCheck
            // 
            this.takeofCheck.Location = new System.Drawing.Point(237, 89);
            this.takeofCheck.Name = "takeofCheck";
            this.takeofCheck.Properties.Caption = "Değiştir";
            this.takeofCheck.Size = new System.Drawing.Size(75, 20);
            this.takeofCheck.TabIndex = 5;
            // 
            // landingCheck
            // 
            this.landingCheck.Location = new System.Drawing.Point(237, 114);
            this.landingCheck.Name = "landingCheck";
            this.landingCheck.Properties.Caption = "Değiştir";
            this.landingCheck.Size = new System.Drawing.Size(75, 20);
            this.landingCheck.TabIndex = 7;
            // 
            // currencyCheck
            // 
            this.currencyCheck.Location = new System.Drawing.Point(237, 140);
            this.currencyCheck.Name = "currencyCheck";
            this.currencyCheck.Properties.Caption = "Değiştir";
            this.currencyCheck.Size = new System.Drawing.Size(75, 20);
            this.currencyCheck.TabIndex = 9;
            // 
            // returnCheck
            // 
            this.returnCheck.Location = new System.Drawing.Point(237, 165);
            this.returnCheck.Name = "returnCheck";
            this.returnCheck.Properties.Caption = "Değiştir";
            this.returnCheck.Size = new System.Drawing.Size(75, 20);
            this.returnCheck.TabIndex = 11;
            // 
            // babyEndCheck
            // 
            this.babyEndCheck.Location = new System.Drawing.Point(237, 191);
            this.babyEndCheck.Name = "babyEndCheck";
            this.babyEndCheck.Properties.Caption = "Değiştir";
            this.babyEndCheck.Size = new System.Drawing.Size(75, 20);
            this.babyEndCheck.TabIndex = 13;
            // 
            // childEndCheck
            // 
            this.childEndCheck.Location = new System.Drawing.Point(237, 217);
            this.childEndCheck.Name = "childEndCheck";
            this.childEndCheck.Properties.Caption = "Değiştir";
            this.childEndCheck.Size = new System.Drawing.Size(75, 20);
            this.childEndCheck.TabIndex = 15;
            // 
            // capacityCheck
            // 
            this.capacityCheck.Location = new System.Drawing.Point(237, 243);
            this.capacityCheck.Name = "capacityCheck";
            this.capacityCheck.Properties.Caption = "Değiştir";
            this.capacityCheck.Size = new System.Drawing.Size(75, 20);
            this.capacityCheck.TabIndex = 17;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(79, 246);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(45, 13);
            this.labelControl6.TabIndex = 206;
            this.labelControl6.Text = "Kapasite:";
            // 
            // capacityEdit
            // 
            this.capacityEdit.Location = new System.Drawing.Point(131, 243);
            this.capacityEdit.Name = "capacityEdit";
            this.capacityEdit.Properties.Mask.EditMask = "d";
            this.capacityEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.capacityEdit.Properties.NullText = "0";
            this.capacityEdit.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.capacityEdit.Size = new System.Drawing.Size(100, 20);
            this.capacityEdit.TabIndex = 16;
            // 
            // luggageCheck
            // 
            this.luggageCheck.Location = new System.Drawing.Point(236, 269);
            this.luggageCheck.Name = "luggageCheck";
            this.luggageCheck.Properties.Caption = "Değiştir";
            this.luggageCheck.Size = new System.Drawing.Size(75, 20);
            this.luggageCheck.TabIndex = 19;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(65, 272);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(59, 13);
            this.labelControl7.TabIndex = 209;
            this.labelControl7.Text = "Bagaj Hakkı:";
            // 
            // luggageEdit
            // 
            this.luggageEdit.Location = new System.Drawing.Point(130, 269);
            this.luggageEdit.Name = "luggageEdit";
            this.luggageEdit.Properties.Mask.EditMask = "d";
            this.luggageEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.luggageEdit.Properties.NullText = "0";
            this.luggageEdit.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.luggageEdit.Size = new System.Drawing.Size(100, 20);
            this.luggageEdit.TabIndex = 18;
            // 
            // adultCheck
            // 
            this.adultCheck.Location = new System.Drawing.Point(236, 295);
            this.adultCheck.Name = "adultCheck";
            this.adultCheck.Properties.Caption = "Değiştir";
            this.adultCheck.Size = new System.Drawing.Size(75, 20);
            this.adultCheck.TabIndex = 21;
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(53, 298);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(69, 13);
            this.labelControl9.TabIndex = 212;
            this.labelControl9.Text = "Yetişkin Fiyatı:";
            // 
            // adultEdit
            // 
            this.adultEdit.Location = new System.Drawing.Point(130, 295);
            this.adultEdit.Name = "adultEdit";
            this.adultEdit.Properties.Mask.EditMask = "n2";
            this.adultEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.adultEdit.Properties.NullText = "0";
            this.adultEdit.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.adultEdit.Size = new System.Drawing.Size(100, 20);
            this.adultEdit.TabIndex = 20;
            // 
            // childCheck
            // 
            this.childCheck.Location = new System.Drawing.Point(236, 321);
            this.childCheck.Name = "childCheck";
            this.childCheck.Properties.Caption = "Değiştir";
            this.childCheck.Size = new System.Drawing.Size(75, 20);
            this.childCheck.TabIndex = 23;
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(61, 324);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(62, 13);
            this.labelControl11.TabIndex = 215;
            this.labelControl11.Text = "Çocuk Fiyatı:";
            // 
            // childEdit
            // 
            this.childEdit.Location = new System.Drawing.Point(130, 321);
            this.childEdit.Name = "childEdit";
            this.childEdit.Properties.Mask.EditMask = "n2";
            this.childEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.childEdit.Properties.NullText = "0";
            this.childEdit.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.childEdit.Size = new System.Drawing.Size(100, 20);
            this.childEdit.TabIndex = 22;
            // 
            // babyCheck
            // 
            this.babyCheck.Location = new System.Drawing.Point(236, 347);
            this.babyCheck.Name = "babyCheck";
            this.babyCheck.Properties.Caption = "Değiştir";
            this.babyCheck.Size = new System.Drawing.Size(75, 20);
            this.babyCheck.TabIndex = 25;
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(60, 350);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(62, 13);
            this.labelControl12.TabIndex = 218;
            this.labelControl12.Text = "Bebek Fiyatı:";
            // 
            // babyEdit
            // 
            this.babyEdit.Location = new System.Drawing.Point(130, 347);
            this.babyEdit.Name = "babyEdit";
            this.babyEdit.Properties.Mask.EditMask = "n2";
            this.babyEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.babyEdit.Properties.NullText = "0";
            this.babyEdit.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.babyEdit.Size = new System.Drawing.Size(100, 20);
            this.babyEdit.TabIndex = 24;
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(50, 66);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(24, 13);
            this.labelControl13.TabIndex = 225;
            this.labelControl13.Text = "Sınıf:";
            // 
            // cabinCombo
            // 
            this.cabinCombo.Location = new System.Drawing.Point(82, 63);
            this.cabinCombo.Name = "cabinCombo";
            this.cabinCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.cabinCombo.Properties.DataSource = this.classBindingSource;
            this.cabinCombo.Properties.DisplayMember = "ClassCode";
            this.cabinCombo.Properties.ValueMember = "RecId";
            this.cabinCombo.Size = new System.Drawing.Size(206, 20);
            this.cabinCombo.TabIndex = 3;
            this.cabinCombo.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cabinCombo_ButtonClick);
            // 
            // costCheck
            // 
            this.costCheck.Location = new System.Drawing.Point(236, 373);
            this.costCheck.Name = "costCheck";
            this.costCheck.Properties.Caption = "Değiştir";
            this.costCheck.Size = new System.Drawing.Size(75, 20);
            this.costCheck.TabIndex = 231;
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(84, 376);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(38, 13);
            this.labelControl14.TabIndex = 232;
            this.labelControl14.Text = "Maliyet:";
            // 
            // costEdit
            // 
            this.costEdit.Location = new System.Drawing.Point(130, 373);
            this.costEdit.Name = "costEdit";
            this.costEdit.Properties.Mask.EditMask = "n2";
            this.costEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.costEdit.Properties.NullText = "0";
            this.costEdit.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.costEdit.Size = new System.Drawing.Size(100, 20);
            this.costEdit.TabIndex = 230;
            // 
            // FlightDateWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(454, 433);
            this.Controls.Add(this.costCheck);
            this.Controls.Add(this.labelControl14);
            this.Controls.Add(this.costEdit);
            this.Controls.Add(this.labelControl13);
            this.Controls.Add(this.babyCheck);
            this.Controls.Add(this.labelControl12);
            this.Controls.Add(this.babyEdit);
            this.Controls.Add(this.childCheck);
            this.Controls.Add(this.labelControl11);
            this.Controls.Add(this.childEdit);
            this.Controls.Add(this.adultCheck);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.adultEdit);
            this.Controls.Add(this.luggageCheck);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.luggageEdit);
            this.Controls.Add(this.capacityCheck);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.capacityEdit);
            this.Controls.Add(this.childEndCheck);
            this.Controls.Add(this.babyEndCheck);
            this.Controls.Add(this.returnCheck);
            this.Controls.Add(this.currencyCheck);
            this.Controls.Add(this.landingCheck);
            this.Controls.Add(this.takeofCheck);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.typeRadioGroup);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.childEndEdit);
            this.Controls.Add(this.babyEndEdit);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.currencyEdit);
            this.Controls.Add(this.LandingTimeEdit);
            this.Controls.Add(this.returnEdit);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.pazartesiCheckEdit);
            this.Controls.Add(this.pazarCheckEdit);
            this.Controls.Add(this.saliCheckEdit);
            this.Controls.Add(this.cumartesiCheckEdit);
            this.Controls.Add(this.carsambaCheckEdit);
            this.Controls.Add(this.cumaCheckEdit);
            this.Controls.Add(this.labelControl10);
            this.Controls.Add(this.persembeCheckEdit);
            this.Controls.Add(this.bitTarDateEdit);
            this.Controls.Add(this.basTarDateEdit);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.TakeOffTimeEdit);
            this.Controls.Add(this.cabinCombo);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("FlightDateWizard.IconOptions.Icon")));
            this.IconOptions.ShowIcon = false;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FlightDateWizard";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Değişiklik";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TourManagementWizard_FormClosing);
            this.Load += new System.EventHandler(this.TourManagementWizard_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TourManagementWizard_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pazartesiCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pazarCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.saliCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cumartesiCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.carsambaCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cumaCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.persembeCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bitTarDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bitTarDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.basTarDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.basTarDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.classBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FlightSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AllFlightsbindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SubRegionSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.returnEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CabinPriceBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TakeOffTimeEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LandingTimeEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.babyEndEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.childEndEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeRadioGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.takeofCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.landingCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.returnCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.babyEndCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.childEndCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.capacityCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.capacityEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.luggageCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.luggageEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adultCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adultEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.childCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.childEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.babyCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.babyEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cabinCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.costCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.costEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// The seven weekday boxes, one per DayOfWeek value, that the save loop checks before
        /// touching a record.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit pazartesiCheckEdit;
        private DevExpress.XtraEditors.CheckEdit pazarCheckEdit;
        private DevExpress.XtraEditors.CheckEdit saliCheckEdit;
        private DevExpress.XtraEditors.CheckEdit cumartesiCheckEdit;
        private DevExpress.XtraEditors.CheckEdit carsambaCheckEdit;
        private DevExpress.XtraEditors.CheckEdit cumaCheckEdit;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.CheckEdit persembeCheckEdit;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        /// <summary>
        /// Public, unlike most controls here, so code outside the form can read or preset the date
        /// range.
        /// </summary>
        public DevExpress.XtraEditors.DateEdit bitTarDateEdit;
        public DevExpress.XtraEditors.DateEdit basTarDateEdit;
        private System.Windows.Forms.BindingSource classBindingSource;
        private System.Windows.Forms.BindingSource currencyBindingSource;
        private System.Windows.Forms.BindingSource FlightSource;
        private System.Windows.Forms.BindingSource AllFlightsbindingSource;
        private System.Windows.Forms.BindingSource SubRegionSource;
        private DevExpress.XtraEditors.SearchLookUpEdit returnEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private System.Windows.Forms.BindingSource CabinPriceBindingSource;
        private DevExpress.XtraEditors.TimeEdit LandingTimeEdit;
        private DevExpress.XtraEditors.TimeEdit TakeOffTimeEdit;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SearchLookUpEdit currencyEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn colCurencyCode;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit childEndEdit;
        private DevExpress.XtraEditors.TextEdit babyEndEdit;
        private DevExpress.XtraEditors.CheckEdit babyCheck;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.TextEdit babyEdit;
        private DevExpress.XtraEditors.CheckEdit childCheck;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.TextEdit childEdit;
        private DevExpress.XtraEditors.CheckEdit adultCheck;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.TextEdit adultEdit;
        private DevExpress.XtraEditors.CheckEdit luggageCheck;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TextEdit luggageEdit;
        private DevExpress.XtraEditors.CheckEdit capacityCheck;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit capacityEdit;
        private DevExpress.XtraEditors.CheckEdit childEndCheck;
        private DevExpress.XtraEditors.CheckEdit babyEndCheck;
        private DevExpress.XtraEditors.CheckEdit returnCheck;
        private DevExpress.XtraEditors.CheckEdit currencyCheck;
        private DevExpress.XtraEditors.CheckEdit landingCheck;
        private DevExpress.XtraEditors.CheckEdit takeofCheck;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.RadioGroup typeRadioGroup;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        /// <summary>
        /// Checked multi-select of cabin classes. Its EditValue is the comma-joined RecId list
        /// parsed by the save handler.
        /// </summary>
        private DevExpress.XtraEditors.CheckedComboBoxEdit cabinCombo;
        private DevExpress.XtraEditors.CheckEdit costCheck;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.TextEdit costEdit;
    }
}
