/*
 * Adds price searching to HotelPackagePriceForm. ReturnPrice checks the search editors, builds a
 * FligtPriceRequest from them and returns the package prices from BelteTixMain.rClient, or an
 * empty list when a check fails. Change handlers keep the begin date, the end date and the night
 * count in calcEdit1 in step, and copy begin and end into the check-in and check-out editors that
 * the request and the reservations read. Right-clicking a row in either banded grid focuses it and
 * shows popupMenu1 with one matching item. That item builds a PackageReservationItem2 with
 * placeholder passengers and opens PackageCustomerAdd as a modal dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using Newtonsoft.Json;
using BelteTix.Data;

namespace BelteTix
{
    public partial class HotelPackagePriceForm : DevExpress.XtraEditors.XtraForm
    {

        /// <summary>
        /// Checks the editors in a fixed order: operator, sale date, begin date, end date, adults,
        /// then each child age. The first check that fails shows an error box, focuses the
        /// offending editor and returns an empty list, so callers never get null. After the checks
        /// pass, the method calls the service while the wait form is up and returns its list.
        /// </summary>
        List<HotelPriceItem> ReturnPrice(bool detail)
        {
            // This stays empty unless the service call runs, so every early return below hands
            // back an empty list.
            var HotelPrices = new List<HotelPriceItem>();

            // Convert.ToInt32 turns a null EditValue into 0, and 0 is the value treated as nothing
            // selected in the operator check below.
            int OperatorId = System.Convert.ToInt32(this.operatorSearchLookUpEdit.EditValue);
            int DestinationId = System.Convert.ToInt32(this.regionSearchLookUpEdit.EditValue);
            int ArrivalId = System.Convert.ToInt32(this.searchLookUpEdit3.EditValue);
            int DepartureId = System.Convert.ToInt32(this.searchLookUpEdit6.EditValue);
            int DepTransId = System.Convert.ToInt32(this.searchLookUpEdit1.EditValue);
            int ArrTransId = System.Convert.ToInt32(this.searchLookUpEdit2.EditValue);
            int MainClasId = System.Convert.ToInt32(this.searchLookUpEdit7.EditValue);

            DateTime BeginData = this.beginDateDateEdit.DateTime;
            DateTime SaleDate = this.saleDateEdit.DateTime;

            // Each failed check passes its message and caption through BelteTixMain.kelimeKontrol
            // before showing them.
            if (OperatorId == 0)
            {
                MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Operator Giriniz...", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.operatorSearchLookUpEdit.Focus();
                return HotelPrices;
            }
            // An unset DateEdit reads back as DateTime(1, 1, 1), which is DateTime.MinValue, so
            // that value counts as no date entered.
            if (SaleDate == new DateTime(1, 1, 1))
            {
                MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Satış Tarihi giriniz...", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.saleDateEdit.Focus();
                return HotelPrices;
            }
            if (BeginData == new DateTime(1, 1, 1))
            {
                MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Başlangıç Tarihi giriniz...", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.beginDateDateEdit.Focus();
                return HotelPrices;
            }

            var endData = this.endDateDateEdit.DateTime;

            if (endData == new DateTime(1, 1, 1))
            {
                 MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Bitiş Tarihi giriniz...", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.endDateDateEdit.Focus();
                return HotelPrices;
            }



            // These are read only after the operator and date checks pass. A null lookup value
            // becomes 0.
            int RoomTypeId = System.Convert.ToInt32(this.hotelRoomTypeSearchLookUpEdit.EditValue);
            int boardId = System.Convert.ToInt32(this.boardSearch.EditValue);
            int HotelId = System.Convert.ToInt32(this.hotelSearchLookUpEdit.EditValue);
            int StarId = System.Convert.ToInt32(this.starSearchLookUpEdit.EditValue);
            int Adults = System.Convert.ToInt32(this.paxCalcEdit.EditValue);
            int Childs = System.Convert.ToInt32(this.childsCalcEdit.EditValue);
            // An empty age editor gives null, and the ?? turns it into -1, which below means that
            // no age was entered.
            int ChildAge1 = System.Convert.ToInt32(this.childAge1CalcEdit.EditValue ?? -1);
            int ChildAge2 = System.Convert.ToInt32(this.childAge2CalcEdit.EditValue ?? -1);
            int ChildAge3 = System.Convert.ToInt32(this.childAge3CalcEdit.EditValue ?? -1);
            int ChildAge4 = System.Convert.ToInt32(this.childAge4CalcEdit.EditValue ?? -1);
            int ChildAge5 = System.Convert.ToInt32(this.childAge5CalcEdit.EditValue ?? -1);
            int ChildAge6 = System.Convert.ToInt32(this.calcEdit2.EditValue ?? -1);

            int CurrencyId = System.Convert.ToInt32(this.radioGroup1.EditValue);

            List<int> StarIdList = new List<int>();
            if (StarId >0) StarIdList.Add(StarId);

            // Ages beyond the child count are forced to -1, so values left in the unused age
            // editors are neither sent nor checked. For example, with Childs = 2 and ages 5, 8 and
            // 11 entered, ChildAge3 becomes -1 and only 5 and 8 are sent.
            if (Childs < 1) ChildAge1 = -1;
            if (Childs < 2) ChildAge2 = -1;
            if (Childs < 3) ChildAge3 = -1;
            if (Childs < 4) ChildAge4 = -1;
            if (Childs < 5) ChildAge5 = -1;
            if (Childs < 6) ChildAge6 = -1;

          

            int ArrivalId2 = System.Convert.ToInt32(this.searchLookUpEdit4.EditValue);
            int DepartureId2 = System.Convert.ToInt32(this.searchLookUpEdit5.EditValue);

            // Collects the entered ages in child order. This list becomes _Request.Childs, while
            // _Request.Child gets the count.
            List<int> childsAge = new List<int>();
            if (ChildAge1 > -1) childsAge.Add(ChildAge1);
            if (ChildAge2 > -1) childsAge.Add(ChildAge2);
            if (ChildAge3 > -1) childsAge.Add(ChildAge3);
            if (ChildAge4 > -1) childsAge.Add(ChildAge4);
            if (ChildAge5 > -1) childsAge.Add(ChildAge5);
            if (ChildAge6 > -1) childsAge.Add(ChildAge6);

            // This check runs after the date checks, so a form with no dates and no adults reports
            // the missing dates first.
            if (Adults == 0)
            {
                MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Kişi Sayısı giriniz...", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.paxCalcEdit.Focus();
                return HotelPrices;

            }

            // Stops at the first child whose age is missing. For example, Childs = 3 with ages 4,
            // empty and 9 fails on the second child.
            if (Childs > 0)
            {
                if (Childs >= 1 && ChildAge1 == -1)
                {
                    MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "1.Çocuk yaşını giriniz...", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.childAge1CalcEdit.Focus();
                    return HotelPrices;
                }
                if (Childs >= 2 && ChildAge2 == -1)
                {
                    MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "2.Çocuk yaşını giriniz...", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.childAge2CalcEdit.Focus();
                    return HotelPrices;
                }
                if (Childs >= 3 && ChildAge3 == -1)
                {
                    MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "3.Çocuk yaşını giriniz...", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.childAge3CalcEdit.Focus();
                    return HotelPrices;
                }
                if (Childs >= 4 && ChildAge4 == -1)
                {
                    MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "4.Çocuk yaşını giriniz...", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.childAge4CalcEdit.Focus();
                    return HotelPrices;
                }
                if (Childs >= 5 && ChildAge5 == -1)
                {
                    MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "5.Çocuk yaşını giriniz...", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.childAge5CalcEdit.Focus();
                    return HotelPrices;
                }

                if (Childs >= 6 && ChildAge6 == -1)
                {
                    MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "6.Çocuk yaşını giriniz...", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.childAge5CalcEdit.Focus();
                    return HotelPrices;
                }
            }

            // The wait form is shown just before the blocking service call and closed right after
            // it. It is closed even if the call throws.
            int basketId = 0;
            BelteTixMain.Splash.ShowWaitForm();

       
            // Every field is filled from the editors as they stand now. Check-in and check-out
            // come from dateEdit1 and dateEdit2, which are not validated above.
            var _Request =new FligtPriceRequest();
        
            _Request.MarkupPercent = Convert.ToDouble((this.calcEdit3.EditValue ?? "0").ToString());
            _Request.BeginDate = BeginData;
            _Request.EndDate = endData;
            _Request.OperatorId = OperatorId;
            _Request.SaleDate = SaleDate;
            _Request.Child = Childs;
            _Request.Adult = Adults;
            _Request.HotelId = HotelId;
            _Request.ArrivalId = ArrivalId;
            _Request.DepartureId = DepartureId;
            _Request.Childs = childsAge;
            // lookUpEdit1 is set to the local currency when the form loads, so it has a value
            // unless the user clears it.
            _Request.BaseCurrencyId = System.Convert.ToInt32(this.lookUpEdit1.EditValue);
            // Both transfer flags are always true. The transfer checkboxes only set the type ids
            // below to 0.
            _Request.IsArrivalTransfer = true;
            _Request.IsDepartureTransfer = true;
            _Request.ArrivalServiceTypeID = System.Convert.ToInt32(this.searchLookUpEdit4.EditValue);
            _Request.DepartureTransferTypeId =System.Convert.ToInt32(this.searchLookUpEdit5.EditValue);
            _Request.SaleType =CurrencyId;
            _Request.MainClassId = MainClasId;
            _Request.CheckinDate = this.dateEdit1.DateTime;
            _Request.CheckOutDate = this.dateEdit2.DateTime;
            _Request.IncludedInformations = this.checkEdit1.Checked;
            _Request.ArrivalPlace = PlaceCategory.Airport;
            _Request.DeparturePlace = PlaceCategory.Airport;
            
            try
            {
                // Replaces the empty list with the service result. If the call throws, the
                // exception reaches the caller after the finally block closes the wait form.
                HotelPrices = BelteTixMain.rClient.GetHotelPackagePrices(_Request);
            }
            finally
            {
                BelteTixMain.Splash.CloseWaitForm();
            }
            return HotelPrices;
        }

        private void Search_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void Search_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the form.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Room types load asynchronously for a hotel id above 0. The wait form is shown after the
        /// call starts, and only if it is not already visible.
        /// rClient_GetHotelRoomTypelistCompleted closes it.
        /// </summary>
        private void hotelSearchLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            var HotelId = System.Convert.ToInt32(this.hotelSearchLookUpEdit.EditValue);
            if (HotelId > 0)
            {
                BelteTixMain.rClient.GetHotelRoomTypelistAsync(HotelId, rClient_GetHotelRoomTypelistCompleted);
                if (!BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.ShowWaitForm();
                }
            }
            else
            {
                // A hotel id of 0 or less, for example after the reset button, empties the room
                // type source so that no list from an earlier hotel is offered.
                this.hotelRoomTypesBindingSource.DataSource = "";
            }

        }

        /// <summary>
        /// Binds the loaded room types, then closes the wait form only if it is showing, so the
        /// callback does not try to close a form that is not open.
        /// </summary>
        void rClient_GetHotelRoomTypelistCompleted(List<HotelRoomType> e)
        {
            this.hotelRoomTypesBindingSource.DataSource = e;

            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }

        }


        private void Search_Load(object sender, EventArgs e)
        {
            // Sale date defaults to today, so the sale date check passes unless the user clears
            // it. The base currency defaults to BelteTixMain.RenlatorParamater.LocalCurrId.
            FormExtensions.localize(this, false, this.Name);
            this.saleDateEdit.DateTime = DateTime.Today;
            this.lookUpEdit1.EditValue = BelteTixMain.RenlatorParamater.LocalCurrId;
        }

        /// <summary>
        /// When a begin date is set, this recomputes the night count from end minus begin and
        /// copies the begin date into check-in (dateEdit1).
        /// </summary>
        private void beginDateDateEdit_EditValueChanged(object sender, EventArgs e)
        {
            var BeginDate = this.beginDateDateEdit.DateTime;

            if (BeginDate != new DateTime(1, 1, 1))
            {

                // For example, begin June 1 and end June 8 give 7. While the end date is unset,
                // the difference is negative, so calcEdit1 keeps its old value.
                double _Days = (this.endDateDateEdit.DateTime - this.beginDateDateEdit.DateTime).TotalDays;

                if (_Days > 0) this.calcEdit1.EditValue = _Days;
                this.dateEdit1.DateTime = this.beginDateDateEdit.DateTime;

            }


        }

        /// <summary>
        /// Moves the end date to begin plus the night count. For example, June 1 plus 7 gives June
        /// 8. A count of 0 or less, an empty editor or an unset begin date leaves the end date as
        /// it is.
        /// </summary>
        private void calcEdit1_EditValueChanged(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty((this.calcEdit1.EditValue ?? "").ToString()) && this.beginDateDateEdit.DateTime != new DateTime(1, 1, 1))
            {
                var Days = Convert.ToDouble(this.calcEdit1.EditValue.ToString());

                if (Days > 0) this.endDateDateEdit.EditValue = this.beginDateDateEdit.DateTime.AddDays(Days);
            }

        }

        /// <summary>
        /// Only when both dates are set does this update the night count and copy the end date into
        /// check-out (dateEdit2). Otherwise check-out keeps its old value.
        /// </summary>
        private void endDateDateEdit_EditValueChanged(object sender, EventArgs e)
        {
            var endData = this.endDateDateEdit.DateTime;

            if (endData != new DateTime(1, 1, 1) && this.beginDateDateEdit.DateTime != new DateTime(1, 1, 1))
            {
                double _Days = (this.endDateDateEdit.DateTime - this.beginDateDateEdit.DateTime).TotalDays;

                if (_Days > 0) this.calcEdit1.EditValue = _Days;

                this.dateEdit2.DateTime = this.endDateDateEdit.DateTime;
            }
        }

        /// <summary>
        /// Unchecking disables the arrival transfer editor and sets it to 0, which ReturnPrice then
        /// sends as ArrivalServiceTypeID.
        /// </summary>
        private void chArrTransfer_CheckedChanged(object sender, EventArgs e)
        {
            if (chArrTransfer.Checked)
            {
                this.searchLookUpEdit4.Enabled = true;
            }
            else
            {
                this.searchLookUpEdit4.Enabled = false;
                this.searchLookUpEdit4.EditValue = 0;
            }
        }

        /// <summary>
        /// Unchecking disables the departure transfer editor and sets it to 0, which ReturnPrice
        /// then sends as DepartureTransferTypeId.
        /// </summary>
        private void chDepTransfer_CheckedChanged(object sender, EventArgs e)
        {
            if (chDepTransfer.Checked)
            {
                this.searchLookUpEdit5.Enabled = true;
            }
            else
            {
                this.searchLookUpEdit5.Enabled = false;
                this.searchLookUpEdit5.EditValue = 0;
            }
        }

        private void checkEdit1_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Books the focused hotel row with the flight that came inside it. The passenger counts
        /// are read from the editors at click time, not from the earlier search request, so editing
        /// them after searching changes the reservation.
        /// </summary>
        private void barButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
        {
            var m = (HotelPriceItem)this.bandedGridView1.GetFocusedRow();

            if (m != null)
            {
                int OperatorId = System.Convert.ToInt32(this.operatorSearchLookUpEdit.EditValue);
                PackageReservationItem2 _Item = new PackageReservationItem2();


                _Item.Adult = Convert.ToInt32(this.paxCalcEdit.EditValue);
                _Item.Child = Convert.ToInt32(this.childsCalcEdit.EditValue);
                _Item.BoardId = m.BoardId;
                _Item.CheckinDate = this.dateEdit1.DateTime;
                _Item.CheckOutDate = this.dateEdit2.DateTime;
                // The begin and end dates are both filled from the check-in and check-out editors,
                // not from beginDateDateEdit and endDateDateEdit.
                _Item.BeginDate = this.dateEdit1.DateTime;
                _Item.EndDate = this.dateEdit2.DateTime;
                _Item.ContractId = m.ContractId;
                _Item.HotelId = m.HotelId;
                _Item.HotelRoomTypeId = m.HotelRoomTypeId;
                _Item.OperatorId = OperatorId;

                _Item.Return = m.Flight.Return;
                _Item.Departure = m.Flight.Departure;
                _Item.InsuranceId = m.Flight.InsuranceId;




                _Item.Customers = new List<WebCustomer>();

                
                _Item.Price = m.CurrencyPrice;

                // Adds placeholder passengers with negative RecIds: adults get -1, -2 and so on,
                // children get -9, -18 and so on. For example, 2 adults and 2 children give -1,
                // -2, -9 and -18.
                for (int i = 1; i<= _Item.Adult;i++)
                {
                    WebCustomer _Customer = new WebCustomer();

                    _Customer.RecId = i*-1;
                    _Customer.Title = "Mr";
                    _Customer.FirstName = "FirstName";
                    _Customer.LastName = "LastName";

                    _Item.Customers.Add(_Customer);
                }

                for (int i = 1; i <= _Item.Child; i++)
                {
                    WebCustomer _Customer = new WebCustomer();

                    _Customer.RecId = i *-9;
                    _Customer.Title = "Chd";
                    _Customer.FirstName = "FirstName";
                    _Customer.LastName = "LastName";

                    _Item.Customers.Add(_Customer);
                }

                // PackageCustomerAdd gets this form as OpenedForm and the built item as
                // Reservation. ShowDialog blocks until it closes.
                var ServiceEntryForm = new PackageCustomerAdd()
                {
                    OpenedForm = this,
                    Reservation = _Item
                };

                ServiceEntryForm.ShowDialog();

                


             
            }
        }

        /// <summary>
        /// A right-click on a row of the main grid focuses that row, so the menu acts on it. It
        /// then shows only barButtonItem2 in the shared popupMenu1.
        /// </summary>
        private void bandedGridView1_MouseDown(object sender, MouseEventArgs e)
        {
            DevExpress.XtraGrid.Views.BandedGrid.BandedGridView eView = sender as DevExpress.XtraGrid.Views.BandedGrid.BandedGridView;
            if (eView == null) return;
            var info = eView.CalcHitInfo(new Point(e.X, e.Y));

            if ((e.Button & MouseButtons.Right) != 0 && info.InRow)
            {
                eView.FocusedRowHandle = info.RowHandle;

                barButtonItem2.Visibility = BarItemVisibility.Always;
                barButtonItem3.Visibility = BarItemVisibility.Never;

                popupMenu1.ShowPopup(Control.MousePosition);

            }
        }

        /// <summary>
        /// This resets every search editor. Dates and child ages become null, so they read back as
        /// empty dates and as no age entered.
        /// </summary>
        private void simpleButton3_Click(object sender, EventArgs e)
        {
            this.hotelRoomTypeSearchLookUpEdit.EditValue = 0;
            this.boardSearch.EditValue = 0;
            this.hotelSearchLookUpEdit.EditValue = 0;
            this.starSearchLookUpEdit.EditValue = 0;
            this.paxCalcEdit.EditValue = 0;
            this.childsCalcEdit.EditValue = 0;
            this.childAge1CalcEdit.EditValue = null;
            this.childAge2CalcEdit.EditValue = null;
            this.childAge3CalcEdit.EditValue = null;
            this.childAge4CalcEdit.EditValue = null;
            this.childAge5CalcEdit.EditValue = null;
            this.calcEdit2.EditValue = null;
            this.operatorSearchLookUpEdit.EditValue = 0;
            this.searchLookUpEdit3.EditValue = 0;
            this.searchLookUpEdit6.EditValue = 0;
            this.saleDateEdit.EditValue = null;
            this.lookUpEdit1.EditValue = 0;
            this.beginDateDateEdit.EditValue = null;
            this.endDateDateEdit.EditValue = null;
            this.searchLookUpEdit7.EditValue = 0;
            this.calcEdit1.EditValue = 0;
            this.dateEdit1.EditValue = null;
            this.dateEdit2.EditValue = null;
        }

        /// <summary>
        /// The same as the main grid handler, but it shows only barButtonItem3, the
        /// alternative-flight booking.
        /// </summary>
        private void bandedGridView2_MouseDown(object sender, MouseEventArgs e)
        {
            DevExpress.XtraGrid.Views.BandedGrid.BandedGridView eView = sender as DevExpress.XtraGrid.Views.BandedGrid.BandedGridView;
            if (eView == null) return;
            var info = eView.CalcHitInfo(new Point(e.X, e.Y));

            if ((e.Button & MouseButtons.Right) != 0 && info.InRow)
            {
                eView.FocusedRowHandle = info.RowHandle;

                barButtonItem3.Visibility = BarItemVisibility.Always;
                barButtonItem2.Visibility = BarItemVisibility.Never;

                popupMenu1.ShowPopup(Control.MousePosition);

            }
        }

        /// <summary>
        /// Needs both a focused hotel row from bandedGridView1 and a focused alternative flight
        /// from the focused view of gridControl1. If either is null, nothing happens.
        /// </summary>
        private void barButtonItem3_ItemClick(object sender, ItemClickEventArgs e)
        {
            var m1 = (HotelPriceItem)this.bandedGridView1.GetFocusedRow();
            var m2 = (AlternativeFlight)this.gridControl1.FocusedView.GetFocusedRow();
                




            if (m1 != null && m2 !=null)
            {

                int OperatorId = System.Convert.ToInt32(this.operatorSearchLookUpEdit.EditValue);
                PackageReservationItem2 _Item = new PackageReservationItem2();


                _Item.Adult = Convert.ToInt32(this.paxCalcEdit.EditValue);
                _Item.Child = Convert.ToInt32(this.childsCalcEdit.EditValue);
                _Item.BoardId = m1.BoardId;
                _Item.CheckinDate = this.dateEdit1.DateTime;
                _Item.CheckOutDate = this.dateEdit2.DateTime;
                _Item.BeginDate = this.dateEdit1.DateTime;
                _Item.EndDate = this.dateEdit2.DateTime;
                _Item.ContractId = m1.ContractId;
                _Item.HotelId = m1.HotelId;
                _Item.HotelRoomTypeId = m1.HotelRoomTypeId;
                _Item.OperatorId = OperatorId;

                _Item.Return = m1.Flight.Return;
                _Item.Departure = m1.Flight.Departure;
                _Item.InsuranceId = m1.Flight.InsuranceId;




                _Item.Customers = new List<WebCustomer>();

                // This overwrites the flights taken from m1 a few lines above, so the alternative
                // flight's legs and its package price win, while InsuranceId still comes from m1.
                _Item.Departure = m2.Departure;
                _Item.Return = m2.Return;
                _Item.Price = m2.PackagePrice;
                // Only this path sets CurrencyId on the reservation, from the base currency
                // editor.
                _Item.CurrencyId = System.Convert.ToInt32(this.lookUpEdit1.EditValue);
                // Builds the same placeholder passengers as barButtonItem2_ItemClick.
                for (int i = 1; i <= _Item.Adult; i++)
                {
                    WebCustomer _Customer = new WebCustomer();

                    _Customer.RecId = i * -1;
                    _Customer.Title = "Mr";
                    _Customer.FirstName = "FirstName";
                    _Customer.LastName = "LastName";

                    _Item.Customers.Add(_Customer);
                }

                for (int i = 1; i <= _Item.Child; i++)
                {
                    WebCustomer _Customer = new WebCustomer();

                    _Customer.RecId = i * -9;
                    _Customer.Title = "Chd";
                    _Customer.FirstName = "FirstName";
                    _Customer.LastName = "LastName";

                    _Item.Customers.Add(_Customer);
                }

                var ServiceEntryForm = new PackageCustomerAdd()
                {
                    OpenedForm = this,
                    Reservation = _Item
                };

                ServiceEntryForm.ShowDialog();

            }
        }

        /// <summary>
        /// Disposes the components container only when disposing is true, that is when called from
        /// Dispose() rather than from a finalizer. The base form then releases its own resources.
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
