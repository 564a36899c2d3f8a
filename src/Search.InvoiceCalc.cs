/*
 * Event handlers for the Search form. They keep the stay length and the end date in step with each
 * other. They also colour price rows, toggle the transfer lookups, reset the filters, and run a
 * hotel multi-select popup that loads room types when exactly one hotel is checked. A right-click
 * menu acts on selected price rows, either deleting a document or building invoice lines shown in
 * CalcDetailEdit. The handlers share the HotelView list, the static lists on BelteTixMain and its
 * rClient service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using BelteTix.Framework;
using BelteTix.Data;
using DevExpress.XtraLayout;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraBars;


namespace BelteTix
{
    public partial class Search : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Treats calcEdit1 as a number of days and moves the end date to begin date plus that many
        /// days. A null value becomes "0", which the later &gt; 0 check ignores. Fractions are
        /// kept, so 2.5 adds two days and twelve hours. Setting the end date raises
        /// endDateDateEdit_EditValueChanged, which writes back the same difference.
        /// </summary>
        void calcEdit1_EditValueChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty((calcEdit1.EditValue ?? 0).ToString()) && (beginDateDateEdit.DateTime != DateTime.MinValue))
            {
                if (beginDateDateEdit.DateTime != DateTime.MinValue)
                {
                    double gecenGun = Convert.ToDouble((calcEdit1.EditValue ?? 0).ToString());
                    if(gecenGun > 0)
                        endDateDateEdit.EditValue = beginDateDateEdit.DateTime.AddDays(gecenGun);
                }
            }
        }

        /// <summary>
        /// Writes the span between the dates back into calcEdit1 as fractional days, e.g. begin at
        /// midnight and end three days later at noon gives 3.5. A zero or negative span leaves
        /// calcEdit1 unchanged.
        /// </summary>
        void endDateDateEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (endDateDateEdit.DateTime != DateTime.MinValue && (beginDateDateEdit.DateTime != DateTime.MinValue))
            {
                double gecenGun = (endDateDateEdit.DateTime - beginDateDateEdit.DateTime).TotalDays;
                if(gecenGun>0)
                    calcEdit1.EditValue = gecenGun;
            }
        }

        /// <summary>
        /// The checks run in sequence and each one overwrites the colour, so stop-sale (Tomato)
        /// wins over quota (OrangeRed), which wins over release (Azure). Rows that are not
        /// PriceList objects keep their default appearance.
        /// </summary>
        void gridView1_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            PriceList ph = gridView1.GetRow(e.RowHandle) as PriceList;
            if (ph != null)
            {
                if (!string.IsNullOrEmpty(ph.ReleaseRemark))
                {
                    e.Appearance.BackColor = Color.Azure;
                }
                if (!string.IsNullOrEmpty(ph.QuotaRemark))
                {
                    e.Appearance.BackColor = Color.OrangeRed;
                }
                if (!string.IsNullOrEmpty(ph.StopSaleRemark))
                {
                    e.Appearance.BackColor = Color.Tomato;
                }
            }
        }

        void chArrTransfer_CheckedChanged(object sender, EventArgs e)
        {
            if (chArrTransfer.Checked )
            {
                searchLookUpEdit4.Enabled = true;
            }
            else
            {
                // Resetting to 0 as well as disabling means an unchecked arrival transfer carries
                // no stale selection.
                searchLookUpEdit4.Enabled = false;
                searchLookUpEdit4.EditValue = 0;
            }
        }

        void chDepTransfer_CheckedChanged(object sender, EventArgs e)
        {
            if (chDepTransfer.Checked)
            {
                searchLookUpEdit5.Enabled = true;
            }
            else
            {
                // Same rule as the arrival transfer: disabling also clears the departure choice to
                // 0.
                searchLookUpEdit5.Enabled = false;
                searchLookUpEdit5.EditValue = 0;
            }
        }

        /// <summary>
        /// Returns the filters to their empty state: lookups and counts go to 0, while child ages,
        /// the sale date and the stay dates go to null.
        /// </summary>
        void simpleButton3_Click(object sender, EventArgs e)
        {
            hotelRoomTypeSearchLookUpEdit.EditValue = 0;
            boardSearch.EditValue = 0;
            popupContainerEdit1.EditValue = 0;
            starSearchLookUpEdit.EditValue = 0;
            paxCalcEdit.EditValue = 0;
            childsCalcEdit.EditValue = 0;
            regionSearchLookUpEdit.EditValue = 0;
            searchLookUpEdit1.EditValue = 0;
            searchLookUpEdit2.EditValue = 0;
            childAge1CalcEdit.EditValue = null;
            childAge2CalcEdit.EditValue = null;
            childAge3CalcEdit.EditValue = null;
            childAge4CalcEdit.EditValue = null;
            childAge5CalcEdit.EditValue = null;
            calcEdit2.EditValue = null;
            operatorSearchLookUpEdit.EditValue = 0;
            saleDateEdit.EditValue = null;
            beginDateDateEdit.EditValue = null;
            endDateDateEdit.EditValue = null;
            // Cleared after the dates, so the day count ends at 0 even if clearing a date raised
            // the date handlers.
            calcEdit1.EditValue = 0;
        }

        void simpleButton8_Click(object sender, EventArgs e)
        {
            // Unchecks every hotel and blanks the editor text, so the popup closes with no hotel
            // selected.
            HotelView.ForEach(r => r.Check = false);
            popupContainerEdit1.Text = string.Empty;
            popupContainerEdit1.ClosePopup();
        }

        void simpleButton4_Click(object sender, EventArgs e)
        {
            // Closes without touching the checks, so the current selection stays as it is.
            popupContainerEdit1.ClosePopup();
        }

        /// <summary>
        /// Before the popup opens, rebuilds the check marks from the editor's comma-separated text.
        /// Each part must equal a row's Remark exactly. For "A,B" the rows with Remark "A" and "B"
        /// are checked, but " B" with a leading space matches nothing.
        /// </summary>
        void popupContainerEdit1_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (((sender as PopupContainerEdit).EditValue) != null)
            {
                string[] _conMar = (((sender as PopupContainerEdit).EditValue)).ToString().Split(',');
                // Split always returns at least one element, so this branch always clears the old
                // checks before the new ones are applied.
                if (_conMar.Length > 0)
                {
                    HotelView.ForEach(r => r.Check = false);
                }

                gridControl2.RefreshDataSource();
                foreach (string conMar in _conMar)
                {
                    int index = HotelView.FindIndex(r => r.Remark == conMar);
                    if (index > -1)
                    {
                        HotelView[index].Check = true;
                    }
                }
            }
            else
            {
                HotelView.ForEach(r => r.Check = false); 
                gridControl2.RefreshDataSource();
            }
        }

        /// <summary>
        /// Converts the checked rows back into the editor value, keeping HotelView order. Rows A
        /// and B build "A,B," and TrimEnd makes it "A,B". With nothing checked the value is an
        /// empty string.
        /// </summary>
        void popupContainerEdit1_QueryResultValue(object sender, DevExpress.XtraEditors.Controls.QueryResultValueEventArgs e)
        {
            List<string> contractMarketList = HotelView.Where(r => r.Check)
                        .Select(r => r.Remark).ToList();

            string contractMarketItem = string.Empty;
            foreach (string conhotItem in contractMarketList)
            {
                contractMarketItem = contractMarketItem + conhotItem + ",";
            }
            e.Value = contractMarketItem.TrimEnd(',');
            try
            {
                List<int> HotelIdList = new List<int>();
                if (HotelView.Any(r => r.Check))
                {
                    HotelIdList = HotelView.Where(r => r.Check).Select(r => r.RecId).ToList();
                }
                // Room types are fetched only for a single hotel. Zero or several checked hotels
                // empty the room-type binding instead.
                if (HotelIdList.Count == 1)
                {
                    // The call is asynchronous, and its result goes to
                    // rClient_GetHotelRoomTypelistCompleted through the callback.
                    BelteTixMain.rClient.GetHotelRoomTypelistAsync(HotelIdList[0],
                              hotelRoomTypesList =>
                              {
                                  this.rClient_GetHotelRoomTypelistCompleted(hotelRoomTypesList);
                              });
                    // The wait form is shown after the request has been started.
                    if (!BelteTixMain.Splash.IsSplashFormVisible)
                        BelteTixMain.Splash.ShowWaitForm();
                }
                else
                {
                    this.hotelRoomTypesBindingSource.DataSource = "";
                }
            }
            catch (Exception)
            {
                // Any failure while building the ID list or starting the request leaves the
                // room-type list empty.
                hotelRoomTypesBindingSource.DataSource = "";
            }
        }

        /// <summary>
        /// Sends DeleteDocument for the first checked hotel in HotelView, or hotel 0 if none is
        /// checked. The contract ID comes from calcEdit3 and the user from the operator lookup.
        /// Convert.ToInt32 turns a null value into 0.
        /// </summary>
        void barButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
        {
            int hotelId = 0;
            if (HotelView.Any(r => r.Check))
            {
                var x = HotelView.Where(r => r.Check).Select(r => r.RecId).FirstOrDefault();
                hotelId = x;

            }
            returnMessage rm = BelteTixMain.rClient.DeleteDocument(new HotelPriceParameter
                {
                    ContractId = Convert.ToInt32(calcEdit3.EditValue),
                    HotelId = hotelId,
                    UserId=Convert.ToInt32(operatorSearchLookUpEdit.EditValue),
                    FilePath="",
                    FlieUrl=""
                });

        }

        /// <summary>
        /// Shows popupMenu1 at the cursor only for a right-click that lands inside a row. It also
        /// needs the view's focused row to be a PriceList.
        /// </summary>
        void gridView1_MouseDown(object sender, MouseEventArgs e)
        {
            GridView view = sender as GridView;
            if(view == null)
            {
                return;
            }
            PriceList ph = view.GetFocusedRow() as PriceList;
            if(ph == null)
            {
                return;
            }
            GridHitInfo info = view.CalcHitInfo(new Point(e.X, e.Y));
            if ((e.Button & MouseButtons.Right) != 0 && info.InRow)
            {
                popupMenu1.ShowPopup(Control.MousePosition);
            }
        }

        /// <summary>
        /// Builds one InvoiceCalc for each selected PriceList row and projects it into display
        /// tuples. The tuples open in CalcDetailEdit. The stay and sale dates come from the form
        /// for every row, while prices, board, currency and room type come from the row.
        /// </summary>
        void barButtonItem3_ItemClick(object sender, ItemClickEventArgs e)
        {

            try
            {
                // The wait form covers the service calls below. Both the success path and the
                // catch block close it again.
                if (!BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.ShowWaitForm();
                }

                List<InvoiceCalc> InvoiceCalcList = new List<InvoiceCalc>();
                List<PriceList> temp = new List<PriceList>();
                int[] selectedRows = gridView1.GetSelectedRows();
                foreach (int selectedRow in selectedRows)
                {
                    // Selected handles that are not PriceList rows, such as group rows, are
                    // skipped.
                    PriceList ph = gridView1.GetRow(selectedRow) as PriceList;
                    if (ph != null)
                    {
                        temp.Add(ph);
                    }
                }

                List<int?> Id = new List<int?>();
                // Grouping by HotelId yields each hotel once, e.g. rows for hotels 5, 5 and 7 give
                // [5, 7]. This lets one service call fetch the room types of all the hotels.
                temp.GroupBy(p => p.HotelId).Select(c => c.Key).ToList().ForEach(x => Id.Add(x));

                var ohrtList = BelteTixMain.rClient.GetHotelRoomTypelistAll(Id);

                foreach (PriceList pl in temp)
                {

                    #region Doldur
                    InvoiceCalc invoicecalc = new InvoiceCalc();
                    invoicecalc.CheckinDate = beginDateDateEdit.DateTime;
                    invoicecalc.CheckOutDate = endDateDateEdit.DateTime;
                    invoicecalc.SaleDate = saleDateEdit.DateTime;
                    invoicecalc.CurrencyId = pl.CurrencyId;
                    invoicecalc.Voucher = "";
                    invoicecalc.BoardId = pl.BoardId;
                    invoicecalc.HotelId = pl.HotelId;
                    invoicecalc.TransferPrice = pl.TransferPrice;
                    invoicecalc.hotelRoomTypeId = pl.HotelRoomTypeId;
                    invoicecalc.AccommodationType = pl.AccommodationType;
                    // Missing prices count as 0, so the sums in the projection below stay defined.
                    invoicecalc.AccomAmount = pl.Price??0;
                    invoicecalc.ExtraAmount = pl.ExtraPrice??0;
                    invoicecalc.Amount = pl.ContractPrice??0;
                    invoicecalc.PacketNames = pl.PacketRemark;
                    #endregion
                    // Maps the row's hotel room type to its general room type through ohrtList,
                    // with 0 when RoomTypeId is null. The StdFam value of that room type then
                    // decides which adult list names the occupancy.
                    int roomId = ohrtList.FirstOrDefault(x => x.RecId == invoicecalc.hotelRoomTypeId).RoomTypeId ?? 0;
                    var roomtype=BelteTixMain.RoomTypeList.Where(r => r.RecId == roomId).FirstOrDefault();
                    string remark = string.Empty;
                    // A positive SpoId takes the accommodation type from the special-offer lookup,
                    // otherwise from the regular one. Both branches build the remark the same way.
                    if (pl.SpoId > 0)
                    {
                        var AccType=BelteTixMain.rClient.GetSpoAccommodationType(pl.AccommodationTypeId);

                        // Adult is used as a one-based index, so Adult = 2 reads entry 1. StdFam 0
                        // selects AdultTypeList and a positive StdFam selects FamAdultTypeList.
                        if (AccType.Adult > 0)
                        {
                            if (roomtype.StdFam == 0)
                            {
                                remark = BelteTixMain.AdultTypeList[Convert.ToInt32(AccType.Adult - 1)].Remark;
                            }
                            if (roomtype.StdFam > 0)
                            {
                                remark = BelteTixMain.FamAdultTypeList[Convert.ToInt32(AccType.Adult - 1)].Remark;
                            }

                        }

                        // Children are joined with "+", e.g. two adults and one child give the
                        // adult entry 1 text + "+" + ChildTypeList entry 0 text.
                        if (AccType.Child > 0)
                        {
                            remark += "+";
                            remark = remark +  BelteTixMain.ChildTypeList[Convert.ToInt32(AccType.Child - 1)].Remark;
                        
                        }

                        // Each child slot adds its age range on its own terms. Begin adds
                        // "(begin-" and End adds "end,99)", so Child1Begin 2 and Child1End 11
                        // append "(2-11,99)". Slots 1 to 6 are appended in order.
                        if (AccType.Child1Begin != null)
                        {
                            remark = remark  +  "(" + AccType.Child1Begin.ToString() + "-"; 
                        }
                        if (AccType.Child1End != null)
                        {
                            remark = remark + AccType.Child1End.ToString() +  ",99)";
                        }

                        if (AccType.Child2Begin != null)
                        { remark = remark + "(" + AccType.Child2Begin.ToString() + "-"; }
                        if (AccType.Child2End != null)
                        {remark = remark + AccType.Child2End.ToString() + ",99)"; }

                        if (AccType.Child3Begin != null)
                        { remark = remark + "(" + AccType.Child3Begin.ToString() + "-"; }
                        if (AccType.Child3End != null)
                        { remark =  remark + AccType.Child3End.ToString() + ",99)"; }

                        if (AccType.Child4Begin != null)
                        { remark = remark + "(" + AccType.Child4Begin.ToString() + "-"; }
                        if (AccType.Child4End != null)
                        { remark = remark  + AccType.Child4End.ToString() + ",99)"; }

                        if (AccType.Child5Begin != null)
                        { remark = remark + "(" + AccType.Child5Begin.ToString() + "-"; }
                        if (AccType.Child5End != null)
                        { remark = remark +  AccType.Child5End.ToString() + ",99)"; }

                        if (AccType.Child6Begin != null)
                        { remark = remark + "(" + AccType.Child6Begin.ToString() + "-"; }
                        if (AccType.Child6End != null)
                        { remark = remark  +  AccType.Child6End.ToString() + ",99)"; }


                        invoicecalc.Remark = remark;
                    }
                    else
                    {
                        // Same remark assembly as the special-offer branch, using the regular
                        // accommodation type.
                        var AccType = BelteTixMain.rClient.GetAccommodationType(pl.AccommodationTypeId);
                        if (AccType.Adult > 0)
                        {
                            if (roomtype.StdFam == 0)
                            {
                                remark = BelteTixMain.AdultTypeList[Convert.ToInt32(AccType.Adult - 1)].Remark;
                            }
                            if (roomtype.StdFam > 0)
                            {
                                remark = BelteTixMain.FamAdultTypeList[Convert.ToInt32(AccType.Adult - 1)].Remark;
                            }
                        }

                        if (AccType.Child > 0)
                        { 
                            remark += "+"; 
                            remark = remark + BelteTixMain.ChildTypeList[Convert.ToInt32(AccType.Child - 1)].Remark; 
                        }

                        if (AccType.Child1Begin != null)
                        { remark = remark + "(" + AccType.Child1Begin.ToString() + "-"; }
                        if (AccType.Child1End != null)
                        { remark = remark + AccType.Child1End.ToString() + ",99)"; }

                        if (AccType.Child2Begin != null)
                        { remark = remark + "(" + AccType.Child2Begin.ToString() + "-"; }
                        if (AccType.Child2End != null)
                        { remark = remark + AccType.Child2End.ToString() + ",99)"; }

                        if (AccType.Child3Begin != null)
                        { remark = remark + "(" + AccType.Child3Begin.ToString() + "-"; }
                        if (AccType.Child3End != null)
                        { remark = remark + AccType.Child3End.ToString() + ",99)"; }

                        if (AccType.Child4Begin != null)
                        { remark = remark + "(" + AccType.Child4Begin.ToString() + "-"; }
                        if (AccType.Child4End != null)
                        { remark = remark + AccType.Child4End.ToString() + ",99)"; }

                        if (AccType.Child5Begin != null)
                        { remark = remark + "(" + AccType.Child5Begin.ToString() + "-"; }
                        if (AccType.Child5End != null)
                        { remark = remark + AccType.Child5End.ToString() + ",99)"; }

                        if (AccType.Child6Begin != null)
                        { remark = remark + "(" + AccType.Child6Begin.ToString() + "-"; }
                        if (AccType.Child6End != null)
                        { remark = remark + AccType.Child6End.ToString() + ",99)"; }

                        invoicecalc.Remark = remark;
                    
                    }
                    InvoiceCalcList.Add(invoicecalc);
                }

                // Each tuple holds, in order: sale, check-in and check-out dates; hotel name,
                // board code and hotel category code; packet names; transfer price; room-type
                // remark; contract amount; contract minus accommodation amount; extra amount;
                // accommodation plus extra; currency code; remark; and a total text. A hotel,
                // board, room type or currency ID missing from its lookup list ends in the catch
                // block below.
                List<jv<DateTime?, DateTime, DateTime, string, string, string, string, double, string, double, double, double, double, string, string, string>> _result = 
                    InvoiceCalcList.Select(
                                    cl => new jv<DateTime?, DateTime, DateTime, string, string, string, string, double, string, double, double, double, double, string, string, string>(
                                            cl.SaleDate,
                                            cl.CheckinDate,
                                            cl.CheckOutDate,
                                            BelteTixMain.hotelList.FirstOrDefault(p => p.RecId == cl.HotelId).HotelName,
                                            BelteTixMain.BoardList.FirstOrDefault(p => p.RecId == cl.BoardId).Code,
                                            BelteTixMain.hotelList.FirstOrDefault(p => p.RecId == cl.HotelId).HotelCategory.Code,
                                            cl.PacketNames,
                                            cl.TransferPrice??0,
                                            ohrtList.FirstOrDefault(p => p.RecId == cl.hotelRoomTypeId).Remark,
                                            cl.Amount,
                                            cl.Amount-cl.AccomAmount,
                                            cl.ExtraAmount,
                                            cl.AccomAmount+cl.ExtraAmount,//kapasite + extra
                                            BelteTixMain.currencyList.FirstOrDefault(p => p.RecId == cl.CurrencyId).CurencyCode,
                                            cl.Remark,
                                            ( Math.Round((decimal)(cl.AccomAmount + cl.ExtraAmount),2) + Math.Round((decimal)(cl.TransferPrice??0),2)) +" "+ BelteTixMain.currencyList.Where(p => p.RecId == cl.CurrencyId).FirstOrDefault().CurencyCode
                                            )).ToList();        

               
                                // Closed before the detail window appears, so the wait form does
                                // not sit over it.
                                if (BelteTixMain.Splash.IsSplashFormVisible)
                                {
                                    BelteTixMain.Splash.CloseWaitForm();
                                }

                                // The detail window is owned by this form and receives the tuple
                                // list to fill its grid.
                                CalcDetailEdit ics = new CalcDetailEdit();
                                ics.loadGrid = true;
                                ics.Owner = this;
                                ics.Show(_result,false);
            }
            catch (Exception ex)
            {
                // Closing the wait form here keeps it from staying open after a failed service
                // call or lookup.
                if (BelteTixMain.Splash.IsSplashFormVisible){
                    BelteTixMain.Splash.CloseWaitForm();
                }

                // Shows the exception message together with its stack trace.
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message + "\r\n" + ex.StackTrace);
                
            }

        
        }

        /// <summary>
        /// Localization runs once the form is shown, keyed by the form's Name.
        /// </summary>
        void Search_Shown(object sender, EventArgs e)
        {
            this.localize(false, base.Name);
        }

        /// <summary>
        /// Disposes the designer's component container only on an explicit dispose, then lets the
        /// base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
