/*
 * Runs a dynamic package price search on a form. ReturnPrice checks the on-screen criteria, builds
 * a FligtPriceRequest and calls the shared web client's SearchDynamicPackage while a wait form is
 * shown; it returns an empty list when any check fails. Date handlers keep the begin date, end
 * date and night count in step, and copy begin and end into the check-in and check-out editors
 * that the request reads. Choosing a hotel loads its room types asynchronously, and the completion
 * callback closes the wait form. Double-clicking a result row reruns the search in detail mode and
 * opens a detail form, while cell drawing colours rows by their remarks.
 */
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using BelteTix.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using BelteTix.WebApiClient;
using DevExpress.XtraGrid.Views.Base;

namespace BelteTix
{
    public partial class SearchDynamicPackage : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Returns the service's offers for the criteria on the form, or the empty list created
        /// below when a check fails. Each failed check shows a localized message, focuses the
        /// editor at fault and returns at once, so a caller can't tell a failed check from a search
        /// with no results. Checks run in a fixed order: operator, sale date, begin date, end date,
        /// adult count, then each required child age.
        /// </summary>
        private List<PriceList> ReturnPrice(bool detail)
        {
            List<PriceList> model = new List<PriceList>();

            // Convert.ToInt32 turns an empty (null) lookup into 0, so 0 means not chosen in the
            // operator and adult checks below.
            int operatorId = Convert.ToInt32(operatorSearchLookUpEdit.EditValue);
            int regionId = Convert.ToInt32(regionSearchLookUpEdit.EditValue);
            int arrivalId = Convert.ToInt32(searchLookUpEdit3.EditValue);
            int departureId = Convert.ToInt32(searchLookUpEdit6.EditValue);

            int baseCurrencyId = Convert.ToInt32(searchLookUpEdit1.EditValue);
            int exchangeCurrencyId = Convert.ToInt32(searchLookUpEdit2.EditValue);
            int mainClassId = Convert.ToInt32(searchLookUpEdit7.EditValue);
            DateTime beginDate = beginDateDateEdit.DateTime;
            DateTime saleDate = saleDateEdit.DateTime;
            if (operatorId == 0)
            {
                MessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Operator Giriniz...", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
                operatorSearchLookUpEdit.Focus();
                return model;
            }
            // The code treats 1 Jan 0001 (DateTime.MinValue) as no date entered; the same test is
            // used for the begin and end dates and in the date handlers.
            if (saleDate == new DateTime(0001, 01, 01))
            {
                MessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Satış Tarihi giriniz...", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
                saleDateEdit.Focus();
                return model;
            }
            if (beginDate == new DateTime(0001, 01, 01))
            {
                MessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Başlangıç Tarihi giriniz...", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
                beginDateDateEdit.Focus();
                return model;
            }
            DateTime endDate = endDateDateEdit.DateTime;
            if (endDate == new DateTime(0001, 01, 01))
            {
                MessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Bitiş Tarihi giriniz...", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
                endDateDateEdit.Focus();
                return model;
            }


            int hotelRoomTypeId = Convert.ToInt32(hotelRoomTypeSearchLookUpEdit.EditValue);
            int boardId = Convert.ToInt32(boardSearch.EditValue);

            int hotelId = Convert.ToInt32(hotelSearchLookUpEdit.EditValue);
            int starId = Convert.ToInt32(starSearchLookUpEdit.EditValue);

            int paxId = Convert.ToInt32(paxCalcEdit.EditValue);
            int childId = Convert.ToInt32(childsCalcEdit.EditValue);
            // Ages default to -1 rather than 0 when empty, because 0 is a real age and would
            // otherwise be sent as a child.
            int child1Id = Convert.ToInt32(childAge1CalcEdit.EditValue ?? -1);
            int child2Id = Convert.ToInt32(childAge2CalcEdit.EditValue ?? -1);
            int child3Id = Convert.ToInt32(childAge3CalcEdit.EditValue ?? -1);
            int child4Id = Convert.ToInt32(childAge4CalcEdit.EditValue ?? -1);
            int child5Id = Convert.ToInt32(childAge5CalcEdit.EditValue ?? -1);
            int child6Id = Convert.ToInt32(calcEdit2.EditValue ?? -1);
            int saleTypeId = Convert.ToInt32(radioGroup1.EditValue);
            List<int> stars = new List<int>();
            if (starId > 0)
                stars.Add(starId);


            // Age boxes past the child count are forced to -1 so that leftover ages are dropped:
            // with childId 2 and ages 5, 9 and 3 in the first three boxes, only 5 and 9 remain.
            if (childId < 1)
            {
                child1Id = -1;
            }
            if (childId < 2)
            {
                child2Id = -1;
            }
            if (childId < 3)
            {
                child3Id = -1;
            }
            if (childId < 4)
            {
                child4Id = -1;
            }
            if (childId < 5)
            {
                child5Id = -1;
            }
            if (childId < 6)
            {
                child6Id = -1;
            }
            int arrivalTransferType = Convert.ToInt32(searchLookUpEdit4.EditValue);
            int departureTransferType = Convert.ToInt32(searchLookUpEdit5.EditValue);
            // Collects the remaining ages in box order; for childId 2 with ages 5 and 0 the list
            // is [5, 0], since 0 passes the > -1 test.
            List<int> childs = new List<int>();
            if (child1Id > -1)
                childs.Add(child1Id);
            if (child2Id > -1)
                childs.Add(child2Id);
            if (child3Id > -1)
                childs.Add(child3Id);
            if (child4Id > -1)
                childs.Add(child4Id);
            if (child5Id > -1)
                childs.Add(child5Id);
            if (child6Id > -1)
                childs.Add(child6Id);
            // A zero or empty adult count stops the search, even when children are given.
            if (paxId == 0)
            {
                MessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Kişi Sayısı giriniz...", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
                paxCalcEdit.Focus();
                return model;
            }
            // Slots are checked in order, so only the first missing age is reported; with childId
            // 3 and the second box empty, the message names the 2nd child.
            if (childId > 0)
            {
                // An age box is -1 here when it was left empty or the edit itself held -1.
                if (childId >= 1 && child1Id == -1)
                {
                    MessageBox.Show(BelteTixMain.kelimeKontrol(Name, "1.Çocuk yaşını giriniz...", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    childAge1CalcEdit.Focus();
                    return model;
                }
                if (childId >= 2 && child2Id == -1)
                {
                    MessageBox.Show(BelteTixMain.kelimeKontrol(Name, "2.Çocuk yaşını giriniz...", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    childAge2CalcEdit.Focus();
                    return model;
                }
                if (childId >= 3 && child3Id == -1)
                {
                    MessageBox.Show(BelteTixMain.kelimeKontrol(Name, "3.Çocuk yaşını giriniz...", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    childAge3CalcEdit.Focus();
                    return model;
                }
                if (childId >= 4 && child4Id == -1)
                {
                    MessageBox.Show(BelteTixMain.kelimeKontrol(Name, "4.Çocuk yaşını giriniz...", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    childAge4CalcEdit.Focus();
                    return model;
                }
                if (childId >= 5 && child5Id == -1)
                {
                    MessageBox.Show(BelteTixMain.kelimeKontrol(Name, "5.Çocuk yaşını giriniz...", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    childAge5CalcEdit.Focus();
                    return model;
                }
                if (childId >= 6 && child6Id == -1)
                {
                    MessageBox.Show(BelteTixMain.kelimeKontrol(Name, "6.Çocuk yaşını giriniz...", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    calcEdit2.Focus();
                    return model;
                }
            }


            int rateId = 0;


            // In detail mode the search is narrowed to the row the user clicked. rateId, board and
            // room type are filled from the row but are not placed in the request, which has no
            // field for them: the double click picks the row's offer from the result.
            if (detail)
            {
                // The focused row is the one that was double-clicked; if no row is focused, the
                // form's own criteria are used unchanged.
                PriceList justClicked = (PriceList)grdFlightPrices.GetFocusedRow();
                if (justClicked != null)
                {
                    // GetValueOrDefault(0) turns a row with no operator into 0, the same value an
                    // empty operator lookup gives.
                    operatorId = justClicked.OperatorId.GetValueOrDefault(0);
                    rateId = justClicked.RecId;
                    hotelId = justClicked.HotelId;
                    boardId = justClicked.BoardId;
                    hotelRoomTypeId = justClicked.HotelRoomTypeId.GetValueOrDefault(0);

                }
            }
            // The wait form is shown only after validation, so early returns never leave it open.
            // It is closed again when the service call returns or throws.
            BelteTixMain.Splash.ShowWaitForm();
            // Child is the raw count and Childs the collected ages; they agree in size because of
            // the blanking and the age checks above.
            var request = new FligtPriceRequest();
            request.BeginDate = beginDate;
            request.EndDate = endDate;
            request.OperatorId = operatorId;
            request.SaleDate = saleDate;
            request.Child = childId;
            request.Adult = paxId;
            request.HotelId = hotelId;
            request.ArrivalId = arrivalId;
            request.DepartureId = departureId;
            request.Childs = childs;
            // The currency sent comes from lookUpEdit1, not from the base or exchange currency
            // lookups read earlier.
            request.BaseCurrencyId = Convert.ToInt32(lookUpEdit1.EditValue);
            // Both transfer flags are set to true; a transfer switched off by its checkbox reaches
            // the service as a zero type id, because the checkbox handlers reset the lookup to 0.
            request.IsArrivalTransfer = true;
            request.IsDepartureTransfer = true;
            request.ArrivalServiceTypeID = Convert.ToInt32(searchLookUpEdit4.EditValue);
            request.DepartureTransferTypeId = Convert.ToInt32(searchLookUpEdit5.EditValue);
            request.SaleType = saleTypeId;
            request.MainClassId = mainClassId;
            // Check-in and check-out come from dateEdit1 and dateEdit2, which the begin and end
            // date handlers fill. They therefore follow BeginDate and EndDate unless they are
            // edited separately.
            request.CheckinDate = dateEdit1.DateTime;
            request.CheckOutDate = dateEdit2.DateTime;
            try
            {
                // A failing call throws past the finally block, so the caller gets the exception,
                // not an empty list.
                model = BelteTixMain.rClient.SearchDynamicPackage(request);
            }
            finally
            {
                BelteTixMain.Splash.CloseWaitForm();
            }
            return model;
        }

        private void Search_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
        }

        private void Search_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                Close();
            }
        }
        /// <summary>
        /// Loads the chosen hotel's room types in the background. The wait form is shown after the
        /// call starts and is closed by the completion callback. The visibility check keeps a
        /// second wait form from opening when one is already showing.
        /// </summary>
        private void hotelSearchLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            int hotelId = Convert.ToInt32(hotelSearchLookUpEdit.EditValue);
            if (hotelId > 0)
            {
                BelteTixMain.rClient.GetHotelRoomTypelistAsync(hotelId, rClient_GetHotelRoomTypelistCompleted);
                if (!BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.ShowWaitForm();
                }
            }
            else
            {
                // No hotel (0 or empty) replaces the room type source with an empty value, so room
                // types of a hotel chosen earlier do not stay listed.
                hotelRoomTypesBindingSource.DataSource = "";
            }
        }
        /// <summary>
        /// Completion callback for the room type load: binds the returned list and closes the wait
        /// form only if one is visible, so nothing else happens when none is showing.
        /// </summary>
        void rClient_GetHotelRoomTypelistCompleted(List<HotelRoomType> e)
        {
            hotelRoomTypesBindingSource.DataSource = e;
            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }
        }


        private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Opens a print preview of the result grid control.
            grdControlFlightSearchPackage.ShowPrintPreview();
        }

        private void Search_Load(object sender, EventArgs e)
        {
            this.localize(false, Name);
            // Because the sale date defaults to today, the sale date check in ReturnPrice fails
            // only if the user clears it.
            saleDateEdit.DateTime = DateTime.Today;
        }

        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            // A double click on a row runs a full priced search in detail mode and opens the
            // detail form with the first offer returned for the row's board and room type (the
            // request carries neither). Nothing opens if validation fails or no such offer comes
            // back.
            PriceList row = (PriceList)grdFlightPrices.GetFocusedRow();
            if (row != null)
            {
                // Filters to the clicked row's board and room type. HotelRoomTypeId is nullable,
                // so a row with no room type matches only offers that also have none.
                var result = ReturnPrice(true).Where(r => r.BoardId == row.BoardId && r.HotelRoomTypeId == row.HotelRoomTypeId).ToList();
                if (result.Any())
                {
                    SearchDetail f = new SearchDetail();
                    f.Owner = this;
                    // Only the first matching offer's Detail is shown, in a form owned by this
                    // one.
                    f.Show(result[0].Detail, 0);
                }
            }
        }

        /// <summary>
        /// With a begin date on the 10th and an end date on the 17th, the night count becomes 7.
        /// When no end date is set the difference is negative, so the count is left as it is.
        /// Setting calcEdit1 raises its own handler, which works out the same end date again.
        /// </summary>
        private void beginDateDateEdit_EditValueChanged(object sender, EventArgs e)
        {
            DateTime beginDateTIme = beginDateDateEdit.DateTime;
            if (beginDateDateEdit.DateTime != new DateTime(0001, 01, 01))
            {
                double day = (endDateDateEdit.DateTime - beginDateDateEdit.DateTime).TotalDays;
                if (day > 0)
                    calcEdit1.EditValue = day;
                // Copies the begin date into the check-in editor that the request reads.
                dateEdit1.DateTime = beginDateDateEdit.DateTime;
            }
        }

        /// <summary>
        /// Moves the end date to the begin date plus the night count: a begin date on the 1st with
        /// 5 nights gives the 6th. The ?? guard lets an emptied editor through without a null
        /// reference, and a zero or negative count leaves the end date alone.
        /// </summary>
        private void calcEdit1_EditValueChanged(object sender, EventArgs e)
        {
            DateTime beginDateTIme = beginDateDateEdit.DateTime;
            if (!string.IsNullOrEmpty((calcEdit1.EditValue ?? "").ToString()) && beginDateDateEdit.DateTime != new DateTime(0001, 01, 01))
            {
                double day = Convert.ToDouble((calcEdit1.EditValue).ToString());
                if (day > 0)
                    endDateDateEdit.EditValue = beginDateDateEdit.DateTime.AddDays(day);
            }
        }

        /// <summary>
        /// Needs both dates. Recomputes the night count from them and copies the end date into the
        /// check-out editor, which is therefore not updated while the begin date is empty.
        /// </summary>
        private void endDateDateEdit_EditValueChanged(object sender, EventArgs e)
        {
            DateTime begin = endDateDateEdit.DateTime;
            if (endDateDateEdit.DateTime != new DateTime(0001, 01, 01) && beginDateDateEdit.DateTime != new DateTime(0001, 01, 01))
            {
                double day = (endDateDateEdit.DateTime -
                beginDateDateEdit.DateTime).TotalDays;
                if (day > 0)
                    calcEdit1.EditValue = day;
                dateEdit2.DateTime = endDateDateEdit.DateTime;
            }
        }

        /// <summary>
        /// Colours every cell of a row by the row's remarks. The checks run in order and each one
        /// overwrites the last, so a release remark wins over a quota remark, which wins over a
        /// stop sale: a row with stop sale and quota remarks is drawn OrangeRed.
        /// </summary>
        private void gridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            PriceList model = (PriceList)grdFlightPrices.GetRow(e.RowHandle);
            if (model != null)
            {
                if (!string.IsNullOrEmpty(model.StopSaleRemark))
                {
                    e.Appearance.BackColor = Color.Tomato;
                }
                if (!string.IsNullOrEmpty(model.QuotaRemark))
                {
                    e.Appearance.BackColor = Color.OrangeRed;
                }
                if (!string.IsNullOrEmpty(model.ReleaseRemark))
                {
                    e.Appearance.BackColor = Color.Azure;
                }
            }
        }

        /// <summary>
        /// Unchecking disables the arrival transfer lookup and resets it to 0, and ReturnPrice then
        /// sends 0 as the arrival service type.
        /// </summary>
        private void chArrTransfer_CheckedChanged(object sender, EventArgs e)
        {
            if (chArrTransfer.Checked)
            {
                searchLookUpEdit4.Enabled = true;
            }
            else
            {
                searchLookUpEdit4.Enabled = false;
                searchLookUpEdit4.EditValue = 0;
            }
        }

        /// <summary>
        /// Unchecking disables the departure transfer lookup and resets it to 0, and ReturnPrice
        /// then sends 0 as the departure transfer type.
        /// </summary>
        private void chDepTransfer_CheckedChanged(object sender, EventArgs e)
        {
            if (chDepTransfer.Checked)
            {
                searchLookUpEdit5.Enabled = true;
            }
            else
            {
                searchLookUpEdit5.Enabled = false;
                searchLookUpEdit5.EditValue = 0;
            }
        }
        /// <summary>
        /// Disposes the components container only on an explicit dispose, then lets the base form
        /// release its own resources.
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
