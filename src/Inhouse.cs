/*
 * Builds a filtered in-house report in a pivot grid and exports it. The constructor points the
 * lookups at the shared lists on BelteTixMain and presets the stay range to the current month. The
 * list button reads every filter control, turns unset dates into a 1900-01-01 value and unset
 * lookups into 0, and sends one GetInhouseListRequest through BelteTixMain.rClient. It can then
 * round the returned amounts before binding the rows to the grid's binding source. The group
 * buttons put a group lookup in front of the hotel or operator lookup, and the toolbar items write
 * the grid to a temp file and open it with its associated program.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraPivotGrid;
using BelteTix.Data;
using System.IO;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
namespace BelteTix
{
    public partial class Inhouse : DevExpress.XtraEditors.XtraForm
    {
        public Inhouse()
        {
            InitializeComponent();
            // Binding sources exist only after InitializeComponent has run, so these assignments
            // must come after it.
            hotelBindingSource.DataSource = BelteTixMain.hotelList;
            operatorBindingSource.DataSource = BelteTixMain.operatorList;
            operatorPriceGroupBindingSource.DataSource = BelteTixMain.OperatorPriceGroupList;
            currencyBindingSource.DataSource = BelteTixMain.currencyList;
            // Presets the range to the whole current month: the first day, then one month later
            // minus one day. For example, the 1st of February gives 1 March minus a day, which is
            // the last day of February in both 28- and 29-day years.
            beginDate.DateTime = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            endDate.DateTime = beginDate.DateTime.AddMonths(1).AddDays(-1);
            #region ConfirmeList
            // Fixed confirmation choices with ids 1 to 5, used by both the hotel and the operator
            // confirmation sources.
            List<ContractRemarkId> Id = new List<ContractRemarkId>();
            Id.Add(new ContractRemarkId { RecId = 1, Remark = "Evet" });
            Id.Add(new ContractRemarkId { RecId = 2, Remark = "hayır" });
            Id.Add(new ContractRemarkId { RecId = 3, Remark = "Beklemede" });
            Id.Add(new ContractRemarkId { RecId = 4, Remark = "Gönderildi" });
            Id.Add(new ContractRemarkId { RecId = 5, Remark = "Gönderilmedi" });
            #endregion
            mainRegionBindingSource.DataSource = BelteTixMain.MainregionList;
            SubregionSource.DataSource = BelteTixMain.SubregionList;
            // ToList gives each binding source its own list object, so the two sources do not
            // share one list; the five items inside are still the same objects.
            HotelConfirmeSource.DataSource = Id.ToList();
            OpConfirmeSource.DataSource = Id.ToList();
        }
        private int category = 34;
        /// <summary>
        /// Runs the report query. Every filter is normalised before the call, so the service
        /// receives a value for each field: unset dates become 1900-01-01, unset lookups become 0,
        /// and multi-select confirmations become integer lists.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {

            this.Cursor = Cursors.WaitCursor;
            // A cleared DateEdit reports DateTime(1,1,1), which is DateTime.MinValue, and it is
            // replaced by 1900-01-01. The sale range is read from dateEdit2 (begin) and dateEdit1
            // (end), and the stay range from dateEdit4 (begin) and dateEdit3 (end).
            DateTime BeginDt = (beginDate.DateTime != new DateTime(1, 1, 1)) ? beginDate.DateTime : new DateTime(1900, 1, 1);
            DateTime EndDt = (endDate.DateTime != new DateTime(1, 1, 1)) ? endDate.DateTime : new DateTime(1900, 1, 1);
            DateTime saleBeginDate = (dateEdit2.DateTime != new DateTime(1, 1, 1)) ? dateEdit2.DateTime : new DateTime(1900, 1, 1);
            DateTime saleEndDate = (dateEdit1.DateTime != new DateTime(1, 1, 1)) ? dateEdit1.DateTime : new DateTime(1900, 1, 1);
            DateTime stayBeginDate = (dateEdit4.DateTime != new DateTime(1, 1, 1)) ? dateEdit4.DateTime : new DateTime(1900, 1, 1);
            DateTime stayEndDate = (dateEdit3.DateTime != new DateTime(1, 1, 1)) ? dateEdit3.DateTime : new DateTime(1900, 1, 1);
            // The ?? 0 turns a null EditValue into 0, which means no hotel, hotel form group or
            // operator form group filter.
            int hotelId = Convert.ToInt32(HotellookUpEdit1.EditValue ?? 0);
            int hotelGroupId = Convert.ToInt32(OtelGrplookUpEdit1.EditValue ?? 0);
            int operatorGrpupId = Convert.ToInt32(lookUpEdit1.EditValue ?? 0);
            List<int> OperatorConfirmeList=new List<int>();
            List<int> HotelConfirmeList=new List<int>();

             // The checked combo's value is a comma-separated id string. For example, "1,3" splits
             // into "1" and "3" and yields [1, 3]. An unset combo gives "", whose single empty
             // piece is skipped, so the list stays empty. Each non-empty piece must be integer
             // text, or Convert.ToInt32 throws.
             string SelectedModeString = Convert.ToString(lookUpEdit7.EditValue??"");
            string[] valueCredit = SelectedModeString.Split(',');
            foreach (string Val in valueCredit)
            {
                if (!string.IsNullOrEmpty(Val))
                {
                    HotelConfirmeList.Add(Convert.ToInt32(Val));
                }
            }

              // Same parsing as above, for the operator confirmation combo.
              string SelectedModeString1 = Convert.ToString(lookUpEdit8.EditValue??"");
            string[] valueCredit1 = SelectedModeString1.Split(',');
            foreach (string Val in valueCredit1)
            {
                if (!string.IsNullOrEmpty(Val))
                {
                    OperatorConfirmeList.Add(Convert.ToInt32(Val));
                }
            }

            int mainRegionId = Convert.ToInt32(searchLookUpEdit11.EditValue ?? 0);
            int subRegionId = Convert.ToInt32(searchLookUpEdit6.EditValue ?? 0);
            List<int> operators = new List<int>();
            // These are unboxing casts, so each radio group's item values must be stored as byte;
            // a boxed int here throws InvalidCastException.
            byte buySale = (byte)radioGroup1.EditValue;
            byte checkin = (byte)radioGroup2.EditValue;

            // Individual operator filters apply only while no operator form group is chosen in
            // lookUpEdit1; with a group chosen, the operators list goes out empty. Otherwise the
            // ids of all operators whose OperatorGroupId matches the selected operator group are
            // added.
            if (Convert.ToInt32(OperatorGrplookUpEdit1.EditValue ?? 0) != 0 && operatorGrpupId == 0)
            {
                operators.AddRange(BelteTixMain.operatorList.Where(p => p.OperatorGroupId == Convert.ToInt32(OperatorGrplookUpEdit1.EditValue ?? 0)).ToList().Select(c => c.RecId).ToList());
            }

            // A single operator is added on top of any group members. Choosing both a group and an
            // operator therefore sends the union, and an id can appear twice.
            if (Convert.ToInt32(OperatorlookUpEdit2.EditValue ?? 0) != 0 && operatorGrpupId == 0)
            {
                operators.Add(Convert.ToInt32(OperatorlookUpEdit2.EditValue ?? 0));
            }

          
            // The raw value string is passed on unparsed, unlike the confirmation lists. Because
            // it is read with ToString, the control needs a non-null EditValue at this point.
            string Balloon = checkedComboBoxEdit7.EditValue.ToString();

            // All filters go in one request, and the buy/sale check boxes are passed as plain
            // flags. CurrencyId uses Convert.ToInt32 on the raw value, which returns 0 for a null,
            // so an unset currency also sends 0.
            var listRequest = new BelteTix.Data.GetInhouseListRequest
            {
                beginDate = BeginDt,
                endDate = EndDt,
                hotelId = hotelId,
                hotelGroupId = hotelGroupId,
                operators = operators,
                buySale = buySale,
                checkin = checkin,
                saleDateBegin = saleBeginDate,
                saleDateEnd = saleEndDate,
                operatorGrpupId = operatorGrpupId,
                kbBuy= chKbBuy.Checked,
                kbSale=chKbSale.Checked,
                balloon= Balloon,
                ebBuy= ChEbBuy.Checked,
                ebSale= chEbSale.Checked,
                dayBuy= chDayBuy.Checked,
                daySale= chDaySale.Checked,
                exBuy= chExtBuy.Checked,
                exSale= chExtSale.Checked,
                otherBuy= chOtherBuy.Checked,
                otherSale= chOtherSale.Checked,
                stayDateBegin= stayBeginDate,
                stayDateEnd= stayEndDate,
                operatorConfirme= OperatorConfirmeList,
                hotelCOnfirme= HotelConfirmeList,
                subRegionId=subRegionId,
                mainRegionId=mainRegionId,
                CurrencyId = Convert.ToInt32(CurrlookUpEdit1.EditValue)
            };
            // The service call is synchronous, so the form waits under the wait cursor until the
            // rows return.
            var list = BelteTixMain.rClient.GetInHouseList(listRequest);


            // Optional rounding is applied to the returned objects before binding, so the grid and
            // any later export show the rounded figures.
            if (checkEdit1.Checked)
            {
                // The spin value is the number of decimal digits. Math.Round accepts 0 to 15 and
                // throws for any value outside that range.
                int RoundCount = Convert.ToInt32(roundCount.EditValue);


                foreach (var item in list)
                {
                    // The empty catch keeps the loop going. An item whose rounding throws keeps
                    // the amounts already rounded before the failure and leaves the rest as
                    // returned, and the loop moves on to the next item.
                    try
                    {

                        // Only amounts above zero are rounded; zero and negative values are left
                        // as they are. AwayFromZero moves a midpoint away from zero: with 0
                        // digits, 2.5 becomes 3, where the default to-even rounding would give 2.
                        if (item.AccDiscountBuy > 0) item.AccDiscountBuy = Math.Round((double)item.AccDiscountBuy, RoundCount, MidpointRounding.AwayFromZero);
                        if (item.AccDiscountSale > 0) item.AccDiscountSale = Math.Round((double)item.AccDiscountSale, RoundCount, MidpointRounding.AwayFromZero);
                        if (item.Amount > 0) item.Amount = Math.Round((double)item.Amount, RoundCount, MidpointRounding.AwayFromZero);
                        if (item.BuyAmount > 0) item.BuyAmount = Math.Round((double)item.BuyAmount, RoundCount, MidpointRounding.AwayFromZero);
                        if (item.DayBuyAmount > 0) item.DayBuyAmount = Math.Round((double)item.DayBuyAmount, RoundCount, MidpointRounding.AwayFromZero);
                        if (item.DaySaleAmount > 0) item.DaySaleAmount = Math.Round((double)item.DaySaleAmount, RoundCount, MidpointRounding.AwayFromZero);
                        if (item.EbBuyAmount > 0) item.EbBuyAmount = Math.Round((double)item.EbBuyAmount, RoundCount, MidpointRounding.AwayFromZero);
                        if (item.EbSaleAmount > 0) item.EbSaleAmount = Math.Round((double)item.EbSaleAmount, RoundCount, MidpointRounding.AwayFromZero);
                        if (item.ExBuyAmount > 0) item.ExBuyAmount = Math.Round((double)item.ExBuyAmount, RoundCount, MidpointRounding.AwayFromZero);
                        if (item.ExSaleAmount > 0) item.ExSaleAmount = Math.Round((double)item.ExSaleAmount, RoundCount, MidpointRounding.AwayFromZero);
                        if (item.KbBuyAmount > 0) item.KbBuyAmount = Math.Round((double)item.KbBuyAmount, RoundCount, MidpointRounding.AwayFromZero);
                        if (item.KbSaleAmount > 0) item.KbSaleAmount = Math.Round((double)item.KbSaleAmount, RoundCount, MidpointRounding.AwayFromZero);
                        if (item.OpBuyAmount > 0) item.OpBuyAmount = Math.Round((double)item.OpBuyAmount, RoundCount, MidpointRounding.AwayFromZero);
                        if (item.OpSaleAmount > 0) item.OpSaleAmount = Math.Round((double)item.OpSaleAmount, RoundCount, MidpointRounding.AwayFromZero);

                    }
                    catch
                    {
                    }

                }
            }



            // Both branches bind the returned list, empty or not, which replaces the grid's
            // previous rows, and both restore the normal cursor.
            if (list.Count == 0)
            {
                ınHouseInfoBindingSource.DataSource = list;
                this.Cursor = Cursors.Default;
            }
            else
            {


                ınHouseInfoBindingSource.DataSource = list;

                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Clears the editor whose button was pressed, whichever button it was. The type test is
        /// exact, so only a plain SearchLookUpEdit or LookUpEdit sender is cleared, not a subclass.
        /// </summary>
        private void HotellookUpEdit1_ButtonClick(object sender, ButtonPressedEventArgs e)
        {

            if (sender.GetType() == typeof(DevExpress.XtraEditors.SearchLookUpEdit)) ((SearchLookUpEdit)sender).EditValue = null;
            if (sender.GetType() == typeof(DevExpress.XtraEditors.LookUpEdit)) ((LookUpEdit)sender).EditValue = null;
        }

        /// <summary>
        /// The Delete button on the hotel form group lookup clears it, hides it, and brings the
        /// single-hotel lookup back to the front.
        /// </summary>
        private void OtelGrplookUpEdit1_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Delete)
            {
                ((LookUpEdit)sender).EditValue = null;

                // The list button still reads this lookup while it is hidden. Its value is null by
                // this point, so the hotel group filter goes out as 0.
                OtelGrplookUpEdit1.Visible = false;
                HotellookUpEdit1.BringToFront();

            }
        }

        /// <summary>
        /// Delete clears the operator group, which the list button then reads as 0. The lookup
        /// stays visible.
        /// </summary>
        private void OperatorGrplookUpEdit1_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Delete)
            {
                ((LookUpEdit)sender).EditValue = null;
            }
        }

        /// <summary>
        /// Loads the hotel form groups. Only if at least one comes back does it clear the single
        /// hotel, show the group lookup in front and open its popup; with none returned, the screen
        /// stays as it was.
        /// </summary>
        private void simpleButton6_Click(object sender, EventArgs e)
        {
            formGroupBindingSource.DataSource = BelteTixMain.rClient.GetFormGroupList("Otel");
            if (formGroupBindingSource.Count > 0)
            {
                HotellookUpEdit1.EditValue = null;

                OtelGrplookUpEdit1.Visible = true;
                OtelGrplookUpEdit1.BringToFront();
                OtelGrplookUpEdit1.ShowPopup();
            }
        }

        /// <summary>
        /// Same swap for operators, done through the shared GetGroup helper.
        /// </summary>
        private void simpleButton7_Click(object sender, EventArgs e)
        {
            GetGroup("Operatör", OperatorlookUpEdit2, lookUpEdit1);
        }

        /// <summary>
        /// Fills grouplookup with the form groups for formName, sets searchlook to 0 so the single
        /// choice reads as no filter, and shows grouplookup with its popup open. Unlike the hotel
        /// button, it shows the lookup even when no groups come back. An empty or null formName
        /// does nothing.
        /// </summary>
        private void GetGroup(string formName, LookUpEdit searchlook, LookUpEdit grouplookup)
        {
            if (!string.IsNullOrEmpty(formName))
            {

                grouplookup.Properties.DataSource = BelteTixMain.rClient.GetFormGroupList(formName);

                // Sets 0 rather than null, though both read as 0 in the list button. For
                // operators, the list button ignores the single operator anyway once lookUpEdit1
                // holds a group.
                searchlook.EditValue = 0;
                grouplookup.Visible = true;
                grouplookup.BringToFront();
                grouplookup.ShowPopup();
            }
        }

        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Export2AnyDocument("xls");
        }

        /// <summary>
        /// Writes the pivot grid to a time-stamped file in the temp folder, then opens that file
        /// with the program associated with its extension.
        /// </summary>
        private void Export2AnyDocument(string Docum)
        {
            // The name is month, day, year, hour, minute and second, each padded to two digits
            // except the year, then the extension. For example, month 3 and day 5 start the name
            // with "0305". Two exports in the same second get the same name.
            string myFileName = DateTime.Now.Month.ToString().PadLeft(2, '0') + DateTime.Now.Day.ToString().PadLeft(2, '0') + DateTime.Now.Year.ToString() + DateTime.Now.Hour.ToString().PadLeft(2, '0') + DateTime.Now.Minute.ToString().PadLeft(2, '0') + DateTime.Now.Second.ToString().PadLeft(2, '0') + "." + Docum;
            string path = Path.GetTempPath(); //geçici dosya klasorunun yolunu almak için
            string tempFile = path + myFileName; //yolla dosyanın birleştirilmesi 
            string pathName = ""; //hata oldugunda kullanıcaz degişken
            try
            {
                // An extension other than these four writes no file, and the open below then fails
                // into the catch. "doc" exports HTML into a file named with the .doc extension.
                if (Docum == "xls") { InHouseControl.ExportToXls(tempFile); pathName = "Excel Dosyası"; }
                if (Docum == "xlsx") { InHouseControl.ExportToXlsx(tempFile); pathName = "Excel Dosyası"; }
                if (Docum == "pdf") { InHouseControl.ExportToPdf(tempFile); pathName = "Pdf Dosyası"; }
                if (Docum == "doc") { InHouseControl.ExportToHtml(tempFile); pathName = "Word Dosyası"; }

                // Disposing the Process object only releases this object; the program it opened
                // keeps running.
                using (System.Diagnostics.Process proc = new System.Diagnostics.Process())
                {
                    proc.StartInfo.FileName = tempFile;
                    proc.StartInfo.Verb = "Open";
                    proc.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
                    proc.Start();
                }

            }
            catch (Exception ex)
            {
                // If the export call itself throws, pathName has not been set yet, so the message
                // names no file kind.
                DevExpress.XtraEditors.XtraMessageBox.Show(pathName + " Açılamadı. " + ex.Message, "Dikkat", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        private void barButtonItem3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Same export, as .xlsx.
            Export2AnyDocument("xlsx");
        }

        private void barButtonItem4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Same export, as HTML in a .doc file.
            Export2AnyDocument("doc");
        }

        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraEditors.DateEdit endDate;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.DateEdit beginDate;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton6;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        /// <summary>
        /// Hotel form group picker, shown over the hotel lookup only while a group is being chosen.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit OtelGrplookUpEdit1;
        private DevExpress.XtraEditors.SimpleButton simpleButton7;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LookUpEdit OperatorlookUpEdit2;
        private DevExpress.XtraEditors.LookUpEdit OperatorGrplookUpEdit1;
        private DevExpress.XtraEditors.SearchLookUpEdit HotellookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelName;
        private DevExpress.XtraGrid.Columns.GridColumn colHotelCode;
        private System.Windows.Forms.BindingSource formGroupBindingSource;
        private System.Windows.Forms.BindingSource hotelBindingSource;
        private System.Windows.Forms.BindingSource operatorBindingSource;
        private System.Windows.Forms.BindingSource operatorPriceGroupBindingSource;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        /// <summary>
        /// Buy/sale choice, cast straight to byte by the list button.
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup radioGroup1;
        /// <summary>
        /// The pivot grid that the report rows are bound to, and the source of every export.
        /// </summary>
        private DevExpress.XtraPivotGrid.PivotGridControl InHouseControl;
        /// <summary>
        /// The first letter of this name is a dotless ı. The list button assigns the returned rows
        /// to this source.
        /// </summary>
        private System.Windows.Forms.BindingSource ınHouseInfoBindingSource;
        private DevExpress.XtraPivotGrid.PivotGridField fieldAdult1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldBaby1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldChild1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldHotelCode1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldHotelName1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldMainRegion1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldMarket1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldOperatorCode1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldOperatorGroup1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldRegion1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldRoomCode1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldRoomName1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldRoomNumber1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldStayDate1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldStayDay1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldSubRegion1;
        private DevExpress.XtraPivotGrid.PivotGridField colStayDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraEditors.RadioGroup radioGroup2;
        private DevExpress.XtraPivotGrid.PivotGridField fieldPax;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.DateEdit dateEdit1;
        private DevExpress.XtraEditors.DateEdit dateEdit2;
        private DevExpress.XtraPivotGrid.PivotGridField fieldAmount;
        private DevExpress.XtraPivotGrid.PivotGridField fieldBuyCurrency;
        private DevExpress.XtraPivotGrid.PivotGridField fieldBuyAmount;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField1;
        private System.Windows.Forms.BindingSource HotelFormSource;
        /// <summary>
        /// Operator form group. Any non-zero value here stops the operator group and single
        /// operator filters from being sent.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.CheckEdit chKbSale;
        private DevExpress.XtraEditors.CheckEdit chKbBuy;
        private DevExpress.XtraPivotGrid.PivotGridField fieldKbBuyAmount;
        private DevExpress.XtraPivotGrid.PivotGridField fieldKbSaleAmount;
        private DevExpress.XtraEditors.LabelControl labelControl47;
        /// <summary>
        /// Its raw value string is sent as the request's balloon value.
        /// </summary>
        private DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxEdit7;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private System.Windows.Forms.BindingSource pivotReportBindingSource;
        private DevExpress.XtraBars.PopupControlContainer popupControlContainer1;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.TextEdit remarkTextEdit;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit codeTextEdit;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraBars.BarButtonItem barButtonItem8;
        private DevExpress.XtraPivotGrid.PivotGridField fieldFreeAdult;
        private DevExpress.XtraPivotGrid.PivotGridField fieldFreeBaby;
        private DevExpress.XtraPivotGrid.PivotGridField fieldFreeChild;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField2;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField3;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField4;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.CheckEdit chDaySale;
        private DevExpress.XtraEditors.CheckEdit chDayBuy;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.CheckEdit chOtherSale;
        private DevExpress.XtraEditors.CheckEdit chOtherBuy;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.CheckEdit chExtSale;
        private DevExpress.XtraEditors.CheckEdit chExtBuy;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.CheckEdit chEbSale;
        private DevExpress.XtraEditors.CheckEdit ChEbBuy;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraPivotGrid.PivotGridField fieldDayBuyAmount;
        private DevExpress.XtraPivotGrid.PivotGridField fieldDaySaleAmount;
        private DevExpress.XtraPivotGrid.PivotGridField fieldEbBuyAmount;
        private DevExpress.XtraPivotGrid.PivotGridField fieldEbSaleAmount;
        private DevExpress.XtraPivotGrid.PivotGridField fieldExBuyAmount;
        private DevExpress.XtraPivotGrid.PivotGridField fieldExSaleAmount;
        private DevExpress.XtraPivotGrid.PivotGridField fieldOpBuyAmount;
        private DevExpress.XtraPivotGrid.PivotGridField fieldOpSaleAmount;
        private DevExpress.XtraPivotGrid.PivotGridField fieldAccDiscountBuy;
        private DevExpress.XtraPivotGrid.PivotGridField fieldAccDiscountSale;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.DateEdit dateEdit3;
        private DevExpress.XtraEditors.DateEdit dateEdit4;
        private DevExpress.XtraPivotGrid.PivotGridField fieldSaleCurrency;
        private DevExpress.XtraEditors.LabelControl labelControl36;
        private DevExpress.XtraEditors.LabelControl labelControl35;
        private System.Windows.Forms.BindingSource OpConfirmeSource;
        private System.Windows.Forms.BindingSource HotelConfirmeSource;
        private System.Windows.Forms.BindingSource mainRegionBindingSource;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit11;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
        private DevExpress.XtraEditors.LabelControl labelControl52;
        private DevExpress.XtraPivotGrid.PivotGridField fieldWebUser;
        /// <summary>
        /// Hotel confirmation multi-select, parsed into HotelConfirmeList.
        /// </summary>
        private DevExpress.XtraEditors.CheckedComboBoxEdit lookUpEdit7;
        /// <summary>
        /// Operator confirmation multi-select, parsed into OperatorConfirmeList.
        /// </summary>
        private DevExpress.XtraEditors.CheckedComboBoxEdit lookUpEdit8;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repositoryItemCalcEdit1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldCode1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldCode2;
        private DevExpress.XtraPivotGrid.PivotGridField fieldCode3;
        private DevExpress.XtraPivotGrid.PivotGridField fieldHotelCode2;
        private DevExpress.XtraPivotGrid.PivotGridField fieldRoomCount;
        private DevExpress.XtraPivotGrid.PivotGridField fieldNationality;
        private DevExpress.XtraPivotGrid.PivotGridField fieldHotelCategory;
        private DevExpress.XtraPivotGrid.PivotGridField fieldNight;
        private DevExpress.XtraPivotGrid.PivotGridField fieldHotelFormGroup;
        private DevExpress.XtraPivotGrid.PivotGridField fieldOperatorFormGroup;
        private DevExpress.XtraPivotGrid.PivotGridField fieldSeason;
        private DevExpress.XtraPivotGrid.PivotGridField fieldRoomNight;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        /// <summary>
        /// Decimal digits for the optional rounding, read only when checkEdit1 is checked.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit roundCount;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit6;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView21;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
        private System.Windows.Forms.BindingSource SubregionSource;
        private DevExpress.XtraPivotGrid.PivotGridField fieldRecordDate;
        private DevExpress.XtraPivotGrid.PivotGridField fieldReservationTypes;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        /// <summary>
        /// Currency filter; when unset it reads as 0.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit CurrlookUpEdit1;
        private System.Windows.Forms.BindingSource currencyBindingSource;
        private System.ComponentModel.IContainer components = null;
    }
}
