/*
 * Turns the hotel price search form's controls into request objects and keeps the form's date
 * fields, room-type list and grid colouring in step. GetPriceParameter2 builds a PriceRequest and
 * GetPriceParameter builds a SearchHotelsRequest. Both read the same controls, stop at the first
 * missing input with an error message box and a focus move to that control, and return null so
 * callers can stop. CreateSearchParameters calls GetPriceParameter once per begin date and stay
 * length and then overwrites the dates. When detail is true, the focused PriceList row in
 * gridView1 replaces the operator, hotel, board and room type read from the controls.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using BelteTix.Data;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class SearchHotelPrice : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Builds a PriceRequest from the form, or returns null after showing a message for the
        /// first missing value. Checks run in a fixed order: stay days, operator, sale date, begin
        /// date, end date, person count, then child ages. So only the first problem is reported on
        /// each call.
        /// </summary>
        public PriceRequest GetPriceParameter2(bool detail)
        {
            int PlaceId, TypeId, HotelId, operatorId;
            DateTime BeginDate, SaleDate;
            operatorId = Convert.ToInt32(operatorSearchLookUpEdit.EditValue);
            PlaceId = Convert.ToInt32(regionSearchLookUpEdit.EditValue);
            TypeId = Convert.ToInt32(searchLookUpEdit1.EditValue);
            HotelId = Convert.ToInt32(searchLookUpEdit2.EditValue);

            BeginDate = this.beginDateDateEdit.DateTime;
            SaleDate = this.saleDateEdit.DateTime;
            // This method checks the stay-day range first, because BeginStayDay and EndStayDay
            // below call ToString on calcEdit3 and calcEdit4 and need both to be non-null.
            if (this.calcEdit3.EditValue == null || this.calcEdit4.EditValue == null)
            {
                MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Konaklama Gün Giriniz...", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            if (operatorId == 0)
            {
                MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Operator Giriniz...", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                operatorSearchLookUpEdit.Focus();
                return null;
            }
            // The code treats DateTime(1, 1, 1), which is DateTime.MinValue, as a date that was
            // not entered. The same test is used for the begin and end dates.
            if (SaleDate == new DateTime(1, 1, 1))
            {
                MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Satış Tarihi giriniz...", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                saleDateEdit.Focus();
                return null;
            }
            if (BeginDate == new DateTime(1, 1, 1))
            {
                MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Başlangıç Tarihi giriniz...", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                beginDateDateEdit.Focus();
                return null;
            }

            DateTime EndDate = this.endDateDateEdit.DateTime;
            if (EndDate == new DateTime(1, 1, 1))
            {
                MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Bitiş Tarihi giriniz...", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                endDateDateEdit.Focus();
                return null;
            }
            int HotelRoomTypeId, BoardId, hId, star, pax, childs, childAge1, childAge2, childAge3, childAge4, childAge5, childAge6, buySale;
            HotelRoomTypeId = Convert.ToInt32(hotelRoomTypeSearchLookUpEdit.EditValue);
            BoardId = Convert.ToInt32(boardSearch.EditValue);
            hId = Convert.ToInt32(hotelSearchLookUpEdit.EditValue);
            star = Convert.ToInt32(starSearchLookUpEdit.EditValue);
            pax = Convert.ToInt32(paxCalcEdit.EditValue);
            childs = Convert.ToInt32(childsCalcEdit.EditValue);
            // The ?? -1 turns an empty age control into -1, which marks "no age" from here on. An
            // entered age of 0 stays 0 and counts as a real age.
            childAge1 = Convert.ToInt32(childAge1CalcEdit.EditValue ?? -1);
            childAge2 = Convert.ToInt32(childAge2CalcEdit.EditValue ?? -1);
            childAge3 = Convert.ToInt32(childAge3CalcEdit.EditValue ?? -1);
            childAge4 = Convert.ToInt32(childAge4CalcEdit.EditValue ?? -1);
            childAge5 = Convert.ToInt32(childAge5CalcEdit.EditValue ?? -1);
            childAge6 = Convert.ToInt32(calcEdit2.EditValue ?? -1);
            buySale = Convert.ToInt32(this.radioGroup1.EditValue);

            List<int> star1 = new List<int>();
            if (star > 0) star1.Add(star);
            // Ages past the child count are reset to -1, so values left in unused controls never
            // reach the request. For example, childs = 2 with ages 5, 8 and 11 keeps only 5 and 8.
            if (childs < 1) childAge1 = -1;
            if (childs < 2) childAge2 = -1;
            if (childs < 3) childAge3 = -1;
            if (childs < 4) childAge4 = -1;
            if (childs < 5) childAge5 = -1;
            if (childs < 6) childAge6 = -1;
            int arrType = Convert.ToInt32(searchLookUpEdit4.EditValue);
            int depType = Convert.ToInt32(searchLookUpEdit5.EditValue);
            // Collects the remaining ages in control order. The list is filled before the pax and
            // age checks, but it is only used once those checks pass.
            List<int> childage1 = new List<int>();
            if (childAge1 > -1) childage1.Add(childAge1);
            if (childAge2 > -1) childage1.Add(childAge2);
            if (childAge3 > -1) childage1.Add(childAge3);
            if (childAge4 > -1) childage1.Add(childAge4);
            if (childAge5 > -1) childage1.Add(childAge5);
            if (childAge6 > -1) childage1.Add(childAge6);

            // A person count of 0, including an empty paxCalcEdit, which Convert turns into 0,
            // stops the request.
            if (pax == 0)
            {
                MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Kişi Sayısı giriniz...", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                paxCalcEdit.Focus();
                return null;
            }
            // Each of the first `childs` age controls must hold a value. With childs = 3 and only
            // the second age empty, the second-child message is shown and focus moves to
            // childAge2CalcEdit. Counts above 6 only check the six controls.
            if (childs != 0)
            {
                if (childs >= 1)
                {
                    if (childAge1 == -1)
                    {
                        MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "1.Çocuk yaşını giriniz...", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        childAge1CalcEdit.Focus();
                        return null;
                    }
                }
                if (childs >= 2)
                {
                    if (childAge2 == -1)
                    {
                        MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "2.Çocuk yaşını giriniz...", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        childAge2CalcEdit.Focus();
                        return null;
                    }
                }
                if (childs >= 3)
                {
                    if (childAge3 == -1)
                    {
                        MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "3.Çocuk yaşını giriniz...", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        childAge3CalcEdit.Focus();
                        return null;
                    }
                }
                if (childs >= 4)
                {
                    if (childAge4 == -1)
                    {
                        MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "4.Çocuk yaşını giriniz...", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        childAge4CalcEdit.Focus();
                        return null;
                    }
                }
                if (childs >= 5)
                {
                    if (childAge5 == -1)
                    {
                        MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "5.Çocuk yaşını giriniz...", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        childAge5CalcEdit.Focus();
                        return null;
                    }
                }
                if (childs >= 6)
                {
                    if (childAge6 == -1)
                    {
                        MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "6.Çocuk yaşını giriniz...", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        calcEdit2.Focus();
                        return null;
                    }
                }
            }

            int contractRecId = 0;

            int place = 0;
            BelteTix.Data.PlaceCategory placeType;
            // In detail mode the focused grid row supplies the operator, contract record, hotel,
            // board and room type. If no row is focused, the values from the controls stay.
            if (detail)
            {
                PriceList pl = (PriceList)gridView1.GetFocusedRow();
                if (pl != null)
                {
                    operatorId = pl.OperatorId.GetValueOrDefault(0);
                    contractRecId = pl.RecId;
                    hId = pl.HotelId;
                    BoardId = pl.BoardId;
                    HotelRoomTypeId = pl.HotelRoomTypeId.GetValueOrDefault(0);
                }
            }

            // Picks one place id and category. Later checks override earlier ones, in this order:
            // region, hotel, searchLookUpEdit1 (City), searchLookUpEdit2 (Country). For example,
            // region 5 with searchLookUpEdit2 = 9 gives place 9 as Country. If nothing is set, the
            // result is place 0 with Hotel.
            place = 0;
            placeType = PlaceCategory.Hotel;

            if (PlaceId > 0)
            {
                place = PlaceId;
                placeType = PlaceCategory.Region;
            }
            if (hId > 0)
            {
                place = hId;
                placeType = PlaceCategory.Hotel;
            }
            if (TypeId > 0)
            {
                place = TypeId;
                placeType = PlaceCategory.City;
            }
            if (HotelId > 0)
            {
                place = HotelId;
                placeType = PlaceCategory.Country;
            }

            // RoomTypes is always sent empty and TargetCurrencyId is always 0. The stay-day range
            // is parsed from the text of calcEdit3 and calcEdit4, which the first check guarantees
            // are non-null.
            PriceRequest searchParam = new PriceRequest
            {
                OperatorId = operatorId,
                BeginDate = BeginDate,
                EndDate = EndDate,
                PlaceId = place,
                Place = placeType,
                Stars = star1,
                IncludeDetail = detail,
                BuySale = buySale,
                SaleDate = SaleDate,
                IsStopSale = chkStop.Checked,
                IsRelase = chkRelease.Checked,
                IsQuota = chkKontenjan.Checked,
                IsHotelFuture = false,
                IsArrivalTransfer = chArrTransfer.Checked,
                IsDepartureTransfer = chDepTransfer.Checked,
                ArrivalTransferType = arrType,
                DepartureTransferType = depType,
                RoomTypes = new List<int>(),
                IsAvailable = this.chcAviable.Checked,
                TargetCurrencyId = 0,
                BeginStayDay = Convert.ToInt32(calcEdit3.EditValue.ToString()),
                EndStayDay = Convert.ToInt32(calcEdit4.EditValue.ToString()),
                IncludedInformations = false
            };

            // All travellers go into a single accommodation entry, and the child count and age
            // list come from the values validated above.
            searchParam.Accommodations.Add(new AccommodationRequest { Adult = (short)pax, Child = (short)childs, ChildAges = childage1 });
            return searchParam;
        }

        /// <summary>
        /// Expands the form into one SearchHotelsRequest per begin date and stay length. It returns
        /// an empty list when the stay-day range is missing, and a partial list if
        /// GetPriceParameter fails validation.
        /// </summary>
        public List<SearchHotelsRequest> CreateSearchParameters()
        {
            List<SearchHotelsRequest> searchParms = new List<SearchHotelsRequest>();
            DateTime bd = this.beginDateDateEdit.DateTime;
            DateTime ed = this.endDateDateEdit.DateTime;
            // The cast truncates partial days. If the end date is before the begin date, the count
            // is negative and the loop below adds nothing.
            int dateCount = (int)(ed - bd).TotalDays;
            int stayfrom, stayto;
            // Without both stay-day values there is no inner range to loop over, so the empty list
            // is returned after the message.
            if (this.calcEdit3.EditValue == null || this.calcEdit4.EditValue == null)
            {
                MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Konaklama Gün Giriniz...", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return searchParms;
            }
            stayfrom = Convert.ToInt32(calcEdit3.EditValue.ToString());
            stayto = Convert.ToInt32(calcEdit4.EditValue.ToString());
            // Begin dates run from bd through bd + dateCount inclusive, and stay lengths run from
            // stayfrom through stayto inclusive. For example, begin on the 1st, end on the 3rd and
            // stays 3 to 4 give 3 × 2 = 6 requests.
            for (int i = 0; i <= dateCount; i++)
                for (int j = stayfrom; j <= stayto; j++)
                {
                    // The controls are re-read and re-validated on every pass. A failure on the
                    // first pass shows one message and returns the empty list.
                    var param = GetPriceParameter(false);
                    if (param == null) return searchParms;
                    // The dates read by GetPriceParameter are replaced: begin is shifted by i
                    // days, and end is that begin plus j nights.
                    param.beginDate = bd.AddDays(i);
                    param.endDate = param.beginDate.AddDays(j);
                    searchParms.Add(param);
                }
            return searchParms;
        }
        /// <summary>
        /// Builds a SearchHotelsRequest with the same validation order as GetPriceParameter2,
        /// except that there is no stay-day check. Region, searchLookUpEdit1 and searchLookUpEdit2
        /// are sent as separate ids here instead of being collapsed into one place.
        /// </summary>
        public SearchHotelsRequest GetPriceParameter(bool detail)
        {
            int PlaceId, TypeId, HotelId, operatorId,pax;
            DateTime BeginDate, SaleDate;
            operatorId = Convert.ToInt32(operatorSearchLookUpEdit.EditValue);
            PlaceId = Convert.ToInt32(regionSearchLookUpEdit.EditValue);
            TypeId = Convert.ToInt32(searchLookUpEdit1.EditValue);
            HotelId = Convert.ToInt32(searchLookUpEdit2.EditValue);
            BeginDate = this.beginDateDateEdit.DateTime;
            SaleDate = this.saleDateEdit.DateTime;
            if (operatorId == 0)
            {
                MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Operator Giriniz...", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                operatorSearchLookUpEdit.Focus();
                return null;
            }
            if (SaleDate == new DateTime(1, 1, 1))
            {
                MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Satış Tarihi giriniz...", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                saleDateEdit.Focus();
                return null;
            }
            if (BeginDate == new DateTime(1, 1, 1))
            {
                MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Başlangıç Tarihi giriniz...", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                beginDateDateEdit.Focus();
                return null;
            }

            DateTime EndDate = this.endDateDateEdit.DateTime;
            if (EndDate == new DateTime(1, 1, 1))
            {
                MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Bitiş Tarihi giriniz...", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                endDateDateEdit.Focus();
                return null;
            }
            int HotelRoomTypeId, BoardId, hId, star, childs, childAge1, childAge2, childAge3, childAge4, childAge5, childAge6, buySale;
            HotelRoomTypeId = Convert.ToInt32(hotelRoomTypeSearchLookUpEdit.EditValue);
            BoardId = Convert.ToInt32(boardSearch.EditValue);
            hId = Convert.ToInt32(hotelSearchLookUpEdit.EditValue);
            star = Convert.ToInt32(starSearchLookUpEdit.EditValue);
            pax = Convert.ToInt32(paxCalcEdit.EditValue);
            childs = Convert.ToInt32(childsCalcEdit.EditValue);
            childAge1 = Convert.ToInt32(childAge1CalcEdit.EditValue ?? -1);
            childAge2 = Convert.ToInt32(childAge2CalcEdit.EditValue ?? -1);
            childAge3 = Convert.ToInt32(childAge3CalcEdit.EditValue ?? -1);
            childAge4 = Convert.ToInt32(childAge4CalcEdit.EditValue ?? -1);
            childAge5 = Convert.ToInt32(childAge5CalcEdit.EditValue ?? -1);
            childAge6 = Convert.ToInt32(calcEdit2.EditValue ?? -1);
            buySale = Convert.ToInt32(this.radioGroup1.EditValue);

            List<int> star1 = new List<int>();
            if (star > 0) star1.Add(star);
            if (childs < 1) childAge1 = -1;
            if (childs < 2) childAge2 = -1;
            if (childs < 3) childAge3 = -1;
            if (childs < 4) childAge4 = -1;
            if (childs < 5) childAge5 = -1;
            if (childs < 6) childAge6 = -1;
            int arrType = Convert.ToInt32(searchLookUpEdit4.EditValue);
            int depType = Convert.ToInt32(searchLookUpEdit5.EditValue);
            List<int> childage1 = new List<int>();
            if (childAge1 > -1) childage1.Add(childAge1);
            if (childAge2 > -1) childage1.Add(childAge2);
            if (childAge3 > -1) childage1.Add(childAge3);
            if (childAge4 > -1) childage1.Add(childAge4);
            if (childAge5 > -1) childage1.Add(childAge5);
            if (childAge6 > -1) childage1.Add(childAge6);

            if (pax == 0)
            {
                MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Kişi Sayısı giriniz...", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                paxCalcEdit.Focus();
                return null;
            }
            if (childs != 0)
            {
                if (childs >= 1)
                {
                    if (childAge1 == -1)
                    {
                        MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "1.Çocuk yaşını giriniz...", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        childAge1CalcEdit.Focus();
                        return null;
                    }
                }
                if (childs >= 2)
                {
                    if (childAge2 == -1)
                    {
                        MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "2.Çocuk yaşını giriniz...", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        childAge2CalcEdit.Focus();
                        return null;
                    }
                }
                if (childs >= 3)
                {
                    if (childAge3 == -1)
                    {
                        MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "3.Çocuk yaşını giriniz...", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        childAge3CalcEdit.Focus();
                        return null;
                    }
                }
                if (childs >= 4)
                {
                    if (childAge4 == -1)
                    {
                        MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "4.Çocuk yaşını giriniz...", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        childAge4CalcEdit.Focus();
                        return null;
                    }
                }
                if (childs >= 5)
                {
                    if (childAge5 == -1)
                    {
                        MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "5.Çocuk yaşını giriniz...", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        childAge5CalcEdit.Focus();
                        return null;
                    }
                }
                if (childs >= 6)
                {
                    if (childAge6 == -1)
                    {
                        MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "6.Çocuk yaşını giriniz...", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        calcEdit2.Focus();
                        return null;
                    }
                }
            }

            int contractRecId = 0;
            // As in GetPriceParameter2, the focused grid row overrides the operator, hotel, board
            // and room type. Its RecId becomes contractId.
            if (detail)
            {
                PriceList pl = (PriceList)gridView1.GetFocusedRow();
                if (pl != null)
                {
                    operatorId = pl.OperatorId.GetValueOrDefault(0);
                    contractRecId = pl.RecId;
                    hId = pl.HotelId;
                    BoardId = pl.BoardId;
                    HotelRoomTypeId = pl.HotelRoomTypeId.GetValueOrDefault(0);
                }
            }
            // SaleDate fills both buySaleDate and saleDate. The regionId, subRegionId and
            // mainRegionId fields come from regionSearchLookUpEdit, searchLookUpEdit1 and
            // searchLookUpEdit2 respectively. Fields with no matching control are set to fixed
            // zero, false, empty or null values.
            SearchHotelsRequest searchParam = new SearchHotelsRequest
            {
                operatorId = operatorId,
                regionId = PlaceId,
                beginDate = BeginDate,
                endDate = EndDate,
                hotelId = hId,
                star = star1,
                pax = pax,
                childs = childs,
                childInfo = childage1,
                includeDetail = detail,
                hotelRoomTypeId = HotelRoomTypeId,
                buySale = buySale,
                resDetailId = 0,
                buySaleDate = SaleDate,
                contractId = contractRecId,
                mainRegionId = HotelId,
                subRegionId = TypeId,
                adultAge = new List<short>(),
                usedPacket = null,
                contractId2 = 0,
                saleDate = SaleDate,
                honyMoon = 0,
                boardId = BoardId,
                stopSale = chkStop.Checked,
                release = chkRelease.Checked,
                quota = chkKontenjan.Checked,
                hotelFeature = false,
                boardType = 0,
                boardCost = false,
                arrTransfer = chArrTransfer.Checked,
                depTransfer = chDepTransfer.Checked,
                arrTransferType = arrType,
                depTransferType = depType,
                countryId = 0,
                stdFam = new List<int>(),
                customerRecord = false,
                roomTypes = new List<int>(),
                boards = null,
                handingFee = false,
                fromflightId = 0,
                toFlightId = 0,
                packetCode = String.Empty,
                spoCode = string.Empty,
                IsAvailable = this.chcAviable.Checked,
                TargetCurrencyId = 0,
                RealPax = 0,
                CalcChild = 0
            };
            return searchParam;
        }
        /// <summary>
        /// Shows the shared wait form, builds the request, and passes it to
        /// BelteTixMain.rClient.SearchHotelByObject.
        /// </summary>
        private List<PriceList> ReturnPrice(bool detail)
        {
            // The wait form is only opened if it is not already visible, so it is not opened twice
            // when another operation has it up.
            if (!BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.ShowWaitForm();
            }
            var f = GetPriceParameter(detail);
            // The wait form is closed on the validation-failure path too, so a message box never
            // leaves it hanging.
            if (f == null)
            {
                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }
                return null;
            }
            var task = BelteTixMain.rClient.SearchHotelByObject(f);
            // Closes the wait form after the SearchHotelByObject call.
            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }
            return null;
        }
        private void Search_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Hands gridControl1 to BelteTixMain.saveGrid under the form name, and Search_Load
            // passes the same name to loadGrid.
            BelteTixMain.saveGrid(this.Name, this.gridControl1);
        }

        private void Search_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the form, which also runs Search_FormClosing.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void hotelSearchLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            // A cleared or zero hotel selection converts to 0 and takes the else branch.
            int hotelId = Convert.ToInt32(hotelSearchLookUpEdit.EditValue);
            if (hotelId > 0)
            {
                // Room types load asynchronously. rClient_GetHotelRoomTypelistCompleted receives
                // the list and closes the wait form shown just below.
                BelteTixMain.rClient.GetHotelRoomTypelistAsync(hotelId, rClient_GetHotelRoomTypelistCompleted);
                if (!BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.ShowWaitForm();
                }
            }
            else
            {
                // With no hotel chosen, the room-type binding source is pointed at an empty string
                // so the room-type lookup shows nothing.
                this.hotelRoomTypesBindingSource.DataSource = "";
            }
        }

        void rClient_GetHotelRoomTypelistCompleted(List<HotelRoomType> e)
        {
            // Binds the returned room types and closes the wait form opened by
            // hotelSearchLookUpEdit_EditValueChanged.
            this.hotelRoomTypesBindingSource.DataSource = e;
            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }
        }

        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens the grid's print preview.
            gridControl1.ShowPrintPreview();

        }

        private void Search_Load(object sender, EventArgs e)
        {
            // Localizes the form first. The radio items are then rebuilt with kelimeKontrol
            // captions, and their values 1 and 0 are what buySale reads from radioGroup1.
            this.localize(false,this.Name);
            this.radioGroup1.Properties.Items.Clear();
            this.radioGroup1.Properties.Items.Add(new RadioGroupItem(1, BelteTixMain.kelimeKontrol(this.Name, "Satış", false)));
            this.radioGroup1.Properties.Items.Add(new RadioGroupItem(0, BelteTixMain.kelimeKontrol(this.Name, "Alış", false)));
            BelteTixMain.loadGrid(this.Name, this.gridControl1);

            // The sale date defaults to today, so the sale-date check passes unless the user
            // clears it.
            this.saleDateEdit.DateTime = DateTime.Today;
        }

        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            // Does nothing unless a row is focused. ReturnPrice(true) then reads that row through
            // its detail branch.
            var p = (PriceList)gridView1.GetFocusedRow();
            if (p != null)
            {
                List<PriceList> prices = ReturnPrice(true);
                if (prices != null && prices.Any())
                {
                    SearchDetail sd = new SearchDetail();
                    sd.Owner = this;                  
                    // Opens a SearchDetail owned by this form with the first price's Detail.
                    sd.Show(prices[0].Detail, 0);
                }
            }
        }

        private void beginDateDateEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Recomputes the night count in calcEdit1 from the current end date. For example,
            // begin on the 10th and end on the 15th give 5. A result of zero or less leaves
            // calcEdit1 unchanged.
            if (this.beginDateDateEdit.DateTime!= new DateTime(1, 1, 1))
            {
                double day = (this.endDateDateEdit.DateTime - this.beginDateDateEdit.DateTime).TotalDays;
                if (day > 0)  calcEdit1.EditValue = day;
            }
        }

        private void calcEdit1_EditValueChanged(object sender, EventArgs e)
        {
            // An empty or null value returns here.
            if (string.IsNullOrEmpty((this.calcEdit1.EditValue??"").ToString()))
            {
                return;
            }
            // Moves the end date to begin plus the entered night count. For example, begin on the
            // 10th with 4 nights gives an end date of the 14th.
            if (this.beginDateDateEdit.DateTime != null && this.beginDateDateEdit.DateTime != new DateTime(1, 1, 1))
            {
                
                // The value is parsed from its text, so a non-numeric entry would throw here.
                double day = Convert.ToDouble(this.calcEdit1.EditValue.ToString());
                if (day > 0)  endDateDateEdit.EditValue = this.beginDateDateEdit.DateTime.AddDays(day);
            }
        }

        private void endDateDateEdit_EditValueChanged(object sender, EventArgs e)
        {
            // The end-date handler mirrors the begin-date handler. Both dates must be set, and
            // only a positive difference updates calcEdit1.
            if (this.endDateDateEdit.DateTime != null && this.endDateDateEdit.DateTime != new DateTime(1, 1, 1) && this.beginDateDateEdit.DateTime != null)
            {
                if (this.beginDateDateEdit.DateTime!= new DateTime(1, 1, 1))
                {
                    double day = (this.endDateDateEdit.DateTime - this.beginDateDateEdit.DateTime).TotalDays;
                    if (day > 0)  calcEdit1.EditValue = day;
                }
            }
        }

        private void gridView1_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // Colours a cell by its row's remarks. Later checks overwrite earlier ones, so a row
            // with stop-sale, quota and release remarks ends up Azure. With only stop-sale and
            // quota remarks, it ends up OrangeRed.
            var p = (PriceList)gridView1.GetRow(e.RowHandle);
            if (p != null)
            {
                if (!string.IsNullOrEmpty(p.StopSaleRemark))
                {
                    e.Appearance.BackColor = Color.Tomato;
                }
                

                if (!string.IsNullOrEmpty(p.QuotaRemark))
                {
                    e.Appearance.BackColor = Color.OrangeRed;
                }
                
                if (!string.IsNullOrEmpty(p.ReleaseRemark))
                {
                    e.Appearance.BackColor = Color.Azure;
                }
            }
        }

        
    }
}
