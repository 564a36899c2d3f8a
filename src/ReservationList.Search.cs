/*
 * Runs a reservation search for whichever tab page of the form is selected. It reads the filter
 * controls, rejects inverted date ranges and searches with nothing to narrow them, calls
 * BelteTixMain.rClient and binds the result to that tab's binding source. An empty date picker
 * becomes the bound 1900-01-01 or 2099-12-31, so an unfiltered range is still sent as concrete
 * dates, and "no date chosen" is detected by comparing against those same values. The second tab
 * also builds an operator id list from market, operator and group choices, filters the result by
 * print state and fills in minimum-stay data from contract records. Results land in the fields
 * oReservationList, oReservationDetailList and oReservationCustomerList.
 */
using DevExpress.XtraEditors;
using BelteTix.Data;
using Renlator.Library.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class ReservationList : XtraForm
    {
        /// <summary>
        /// Each of the three blocks below is tied to one tab page and tests the selection on its
        /// own. A validation failure ends the whole method with return, before any wait cursor or
        /// splash form is shown.
        /// </summary>
        public void datayenile()
        {
            // First tab: the voucher-level search through GetReservations.
            if (xtraTabControl1.SelectedTabPage == xtraTabPage1)
            {
                // The fallback values are the exact values compared at the "nothing chosen" check
                // further down, so a date deliberately set to one of them counts as unset there.
                DateTime checkingbegin = dtVoucherChckinBgn.EditValue == null ? new DateTime(1900, 1, 1) : (DateTime)dtVoucherChckinBgn.EditValue;
                DateTime checkinend = dtVoucherChckinEnd.EditValue == null ? new DateTime(2099, 12, 31) : (DateTime)dtVoucherChckinEnd.EditValue;
                DateTime checkoutbegin = dtVoucherChckOutBgn.EditValue == null ? new DateTime(1900, 1, 1) : (DateTime)dtVoucherChckOutBgn.EditValue;
                DateTime checkoutend = dtVoucherChckOutEnd.EditValue == null ? new DateTime(2099, 12, 31) : (DateTime)dtVoucherChckOutEnd.EditValue;
                DateTime recordbegin = dtVoucherRcrdBgn.EditValue == null ? new DateTime(1900, 1, 1) : (DateTime)dtVoucherRcrdBgn.EditValue;
                DateTime recordend = dtVoucherRcrdEnd.EditValue == null ? new DateTime(2099, 12, 31) : (DateTime)dtVoucherRcrdEnd.EditValue;
                // Convert.ToInt32 turns a null EditValue into 0, and that 0 is passed to the
                // service as mrkId.
                int mrkId = Convert.ToInt32(lookUpEdit4.EditValue);

                // The checked items' value string is passed to GetReservations unchanged.
                string resType = checkedComboBoxEdit2.EditValue.ToString();
                int groupId = Convert.ToInt32(searchLookUpEdit12.EditValue);
                // The checked values arrive as one comma-separated string. RemoveEmptyEntries
                // makes an empty selection give an empty quotaType list instead of a failed parse
                // of "". For example, "1,3" gives [1, 3].
                string[] quotaTypeStr = checkedComboBoxEdit8.EditValue.ToString().Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                List<int> quotaType = new();
                foreach (string s in quotaTypeStr)
                {
                    quotaType.Add(Convert.ToInt32(s));
                }

                // These checks run after every value has been read. Each failure shows a message
                // and returns before any service call.
                if (checkingbegin > checkinend)
                {
                    XtraMessageBox.Show("Giriş Bitiş Tarihi Giriş başlangıç Tarihinden küçük olamaz.");
                    return;
                }

                if (checkoutbegin > checkoutend)
                {
                    XtraMessageBox.Show("Çıkış Bitiş Tarihi Çıkış başlangıç Tarihinden küçük olamaz.");
                    return;
                }

                if (recordbegin > recordend)
                {
                    XtraMessageBox.Show("Kayıt Bitiş Tarihi Kayıt başlangıç Tarihinden küçük olamaz.");
                    return;
                }

                // opid stays 0 when the operator lookup is empty. Only a positive id enters
                // operatorList, but opid itself is what the "nothing chosen" test below checks.
                int opid = 0;

                List<int> operatorList = new();
                if (operatorSearchLookUpEdit.EditValue.ToString() != string.Empty)
                {
                    opid = Convert.ToInt32(operatorSearchLookUpEdit.EditValue);
                    if (opid > 0)
                        operatorList.Add(opid);
                }

                // A chosen group expands to every operator in BelteTixMain.operatorList with that
                // OperatorGroupId, skipping ids already present. For example, operator 7 picked
                // and group 2 holding 5, 7 and 9 gives [7, 5, 9].
                if (groupId > 0)
                {
                    var groups = BelteTixMain.operatorList
                        .Where(r => r.OperatorGroupId == groupId
                        && !operatorList.Contains(r.RecId)
                        )
                        .Select(r => r.RecId)
                        .ToList();

                    if (groups.Any())
                        operatorList.AddRange(groups);
                }

                // Refuses a search with all six dates at their fallbacks, opid 0 and blank voucher
                // text. A group, market or quota choice alone does not pass this test, because
                // only opid is checked.
                if (checkingbegin == new DateTime(1900, 1, 1) && checkinend == new DateTime(2099, 12, 31) &&
                        checkoutbegin == new DateTime(1900, 1, 1) && checkoutend == new DateTime(2099, 12, 31) &&
                        recordbegin == new DateTime(1900, 1, 1) && recordend == new DateTime(2099, 12, 31) &&
                        opid == 0 &&
                        string.IsNullOrEmpty(txtVoucher.Text.Trim()))
                {
                    XtraMessageBox.Show("Tarih alanları yada operator,voucher alanlarından biri girilmelidir");
                    return;
                }

                // The wait cursor and splash appear only after validation, so the early returns
                // above have nothing to undo.
                Cursor = Cursors.WaitCursor;
                BelteTixMain.Splash.ShowWaitForm();
                // The voucher text goes to the service untrimmed. checkEdit1 and checkEdit6 are
                // passed as plain flags.
                oReservationList = BelteTixMain.rClient.GetReservations(checkingbegin, checkinend, checkoutbegin, checkoutend, recordbegin, recordend, txtVoucher.Text, resType, checkEdit1.Checked, operatorList, mrkId, checkEdit6.Checked, quotaType);
                // ReservationCustomerRefresh runs only when rows came back. The binding source is
                // assigned after the splash closes in either case.
                if (oReservationList.Any())
                {
                    ReservationCustomerRefresh();
                }
                BelteTixMain.Splash.CloseWaitForm();
                Cursor = Cursors.Default;
                ReservationbindingSource.DataSource = oReservationList;
            }

            // Second tab: the detail-level search through a GetReservationDetailRequest.
            if (xtraTabControl1.SelectedTabPage == xtraTabPage2)
            {
                // Drops the focused row (handle -1) and re-enables both detail grids. This happens
                // even if validation below returns early.
                gridView4.FocusedRowHandle = -1;
                gridControl6.RefreshDataSource();
                gridControlReservationDetail.Enabled = true;
                gridControl6.Enabled = true;

                // Eleven FilterDateInfo ranges are filled from picker pairs, using the same
                // fallback dates as the first tab.
                FilterDateInfo checkingDate = new();
                FilterDateInfo checkoutDate = new();
                FilterDateInfo recordDate = new();

                FilterDateInfo confirmDate = new();
                FilterDateInfo buySaleDate = new();
                FilterDateInfo confirmeDate = new();
                FilterDateInfo opConfirmeDate = new();

                FilterDateInfo arrivalDate = new();
                FilterDateInfo depertureDate = new();
                FilterDateInfo stayDate = new();
                FilterDateInfo updateInfoDate = new();

                checkingDate.BeginDate = dtHotelChckinBgn.EditValue == null ? new DateTime(1900, 1, 1) : (DateTime)dtHotelChckinBgn.EditValue;
                checkingDate.EndDate = dtHotelChckinEnd.EditValue == null ? new DateTime(2099, 12, 31) : (DateTime)dtHotelChckinEnd.EditValue;
                checkoutDate.BeginDate = dtHotelChckOutBgn.EditValue == null ? new DateTime(1900, 1, 1) : (DateTime)dtHotelChckOutBgn.EditValue;
                checkoutDate.EndDate = dtHotelChckOutEnd.EditValue == null ? new DateTime(2099, 12, 31) : (DateTime)dtHotelChckOutEnd.EditValue;
                recordDate.BeginDate = dtHotelRcrBegin.EditValue == null ? new DateTime(1900, 1, 1) : (DateTime)dtHotelRcrBegin.EditValue;
                recordDate.EndDate = dtHotelRcrdEnd.EditValue == null ? new DateTime(2099, 12, 31) : (DateTime)dtHotelRcrdEnd.EditValue;
                updateInfoDate.BeginDate = updatebegin.EditValue == null ? new DateTime(1900, 1, 1) : (DateTime)updatebegin.EditValue;
                updateInfoDate.EndDate = updateend.EditValue == null ? new DateTime(2099, 12, 31) : (DateTime)updateend.EditValue;

                // For these pickers the higher-numbered control is the begin value and the
                // lower-numbered one is the end value. The stay range below follows the same
                // pattern with dateEdit10 and dateEdit9.
                confirmDate.BeginDate = dateEdit4.EditValue == null ? new DateTime(1900, 1, 1) : (DateTime)dateEdit4.EditValue;
                confirmDate.EndDate = dateEdit3.EditValue == null ? new DateTime(2099, 12, 31) : (DateTime)dateEdit3.EditValue;
                buySaleDate.BeginDate = dateEdit2.EditValue == null ? new DateTime(1900, 1, 1) : (DateTime)dateEdit2.EditValue;
                buySaleDate.EndDate = dateEdit1.EditValue == null ? new DateTime(2099, 12, 31) : (DateTime)dateEdit1.EditValue;

                confirmeDate.BeginDate = dateEdit5.EditValue == null ? new DateTime(1900, 1, 1) : (DateTime)dateEdit5.EditValue;
                confirmeDate.EndDate = dateEdit6.EditValue == null ? new DateTime(2099, 12, 31) : (DateTime)dateEdit6.EditValue;
                opConfirmeDate.BeginDate = dateEdit7.EditValue == null ? new DateTime(1900, 1, 1) : (DateTime)dateEdit7.EditValue;
                opConfirmeDate.EndDate = dateEdit8.EditValue == null ? new DateTime(2099, 12, 31) : (DateTime)dateEdit8.EditValue;

                arrivalDate.BeginDate = dtHoteArrivalBegin.EditValue == null ? new DateTime(1900, 1, 1) : (DateTime)dtHoteArrivalBegin.EditValue;
                arrivalDate.EndDate = dtHotelArrivalEnd.EditValue == null ? new DateTime(2099, 12, 31) : (DateTime)dtHotelArrivalEnd.EditValue;
                depertureDate.BeginDate = dtHotelDepartureBegin.EditValue == null ? new DateTime(1900, 1, 1) : (DateTime)dtHotelDepartureBegin.EditValue;
                depertureDate.EndDate = dtHotelDepartureEnd.EditValue == null ? new DateTime(2099, 12, 31) : (DateTime)dtHotelDepartureEnd.EditValue;
                stayDate.BeginDate = dateEdit10.EditValue == null ? new DateTime(1900, 1, 1) : (DateTime)dateEdit10.EditValue;
                stayDate.EndDate = dateEdit9.EditValue == null ? new DateTime(2099, 12, 31) : (DateTime)dateEdit9.EditValue;

                // Moves these two end dates to 23:59:59 of the same day, so entries stamped during
                // the last picked day still fall inside. A midnight value on the fallback day
                // becomes 2099-12-31 23:59:59. The other ranges keep their end values as picked.
                opConfirmeDate.EndDate = opConfirmeDate.EndDate?.AddHours(23).AddMinutes(59).AddSeconds(59);
                confirmeDate.EndDate = confirmeDate.EndDate?.AddHours(23).AddMinutes(59).AddSeconds(59);

                // These strings are sent in the request as they are. Only recSrc tolerates a null
                // EditValue, through ?? "".
                string syt = searchLookUpEdit6.EditValue.ToString();
                string reservationType = checkedComboBoxEdit1.EditValue.ToString();
                string recSrc = ((checkedComboBoxEdit6.EditValue ?? "")).ToString();
                string conf = checkedComboBoxEdit3.EditValue.ToString();
                string opconf = checkedComboBoxEdit4.EditValue.ToString();

                int rcrID = Convert.ToInt32(searchLookUpEdit1.EditValue);
                int brdid = Convert.ToInt32(searchLookUpEdit2.EditValue);
                int htrmid = Convert.ToInt32(searchLookUpEdit3.EditValue);

                string balon = checkedComboBoxEdit7.EditValue.ToString();
                // Split without RemoveEmptyEntries, so an empty selection yields one "" entry.
                // That entry is then looked up like any other.
                string[] packetTyupStr = checkedComboBoxEdit5.EditValue.ToString().Split(',');

                // Two parallel comma lists built from oPacketTypeList: packet type ids and packet
                // styles.
                string packetStr = string.Empty;
                string packetStleStr = string.Empty;

                int categoryId = Convert.ToInt32(searchLookUpEdit15.EditValue);
                // Ids equal to 0 are removed after parsing, so only real group ids take part in
                // the group expansion further down.
                List<int> groupIds = OpGroupCheckedCombo.EditValue.ToString().StringToList(',');
                groupIds.RemoveAll(p => p == 0);

                int subRgnId = Convert.ToInt32(searchLookUpEdit9.EditValue);
                int rgnId = Convert.ToInt32(searchLookUpEdit10.EditValue);
                int mainRgnId = Convert.ToInt32(searchLookUpEdit11.EditValue);

                int htlGroupId = Convert.ToInt32(OtelGrplookUpEdit1.EditValue);
                int regGroupId = Convert.ToInt32(lookUpEdit2.EditValue);
                int subRegionGroupId = Convert.ToInt32(lookUpEdit3.EditValue);
                int quotaType = Convert.ToInt32(lookUpEdit5.EditValue);

                int buyComp = Convert.ToInt32(searchLookUpEdit13.EditValue);
                int freeRoomBuy = Convert.ToInt32(searchLookUpEdit16.EditValue);
                int freeRoomSale = Convert.ToInt32(searchLookUpEdit7.EditValue);
                int saleComp = Convert.ToInt32(searchLookUpEdit14.EditValue);

                // Convert.ToString of a null EditValue is "", which splits into [""]. The removal
                // below turns that into an empty market list.
                List<string> marketList = Convert.ToString(marketChckEdit.EditValue).Split(',').ToList();
                int operatorGroupId = Convert.ToInt32(lookUpEdit1.EditValue);
                string recId = txtRecId.Text;
                // Each entry is trimmed, upper-cased and matched against Remark. A match with
                // PacketStyle 0 adds only its RecId, a positive style adds both the RecId and the
                // style, and a negative style adds nothing. For example, types (RecId 4, style 0)
                // and (RecId 6, style 2) give packetStr "4,6" and packetStleStr "2".
                foreach (string pt in packetTyupStr)
                {
                    PacketTypeInfo pah = oPacketTypeList.Where(r => r.Remark == pt.Trim().ToUpper()).FirstOrDefault();
                    if (pah != null)
                    {
                        if (pah.PacketStyle > 0)
                        {
                            packetStleStr = packetStleStr + pah.PacketStyle.ToString() + ",";
                            packetStr = packetStr + pah.RecId + ",";
                        }
                        if (pah.PacketStyle == 0)
                            packetStr = packetStr + pah.RecId + ",";
                    }
                }

                // Drops the trailing comma that each append leaves.
                if (!string.IsNullOrEmpty(packetStleStr))
                {
                    packetStleStr = packetStleStr.TrimEnd(',');
                }
                if (!string.IsNullOrEmpty(packetStr))
                {
                    packetStr = packetStr.TrimEnd(',');
                }
                // Only the check-in, record, check-out and stay ranges are checked for order here.
                // The update, confirm, buy-sale, arrival and departure ranges are not.
                if (checkingDate.EndDate < checkingDate.BeginDate)
                {
                    XtraMessageBox.Show("Giriş Bitiş Tarihi Giriş başlangıç Tarihinden küçük olamaz.");
                    return;
                }

                if (recordDate.EndDate < recordDate.BeginDate)
                {
                    XtraMessageBox.Show("Kayıt Bitiş Tarihi Kayıt başlangıç Tarihinden küçük olamaz.");
                    return;
                }

                if (checkoutDate.EndDate < checkoutDate.BeginDate)
                {
                    XtraMessageBox.Show("Çıkış Bitiş Tarihi Çıkış başlangıç Tarihinden küçük olamaz.");
                    return;
                }

                if (stayDate.EndDate < stayDate.BeginDate)
                {
                    XtraMessageBox.Show("Konaklama Bitiş Tarihi konaklama başlangıç Tarihinden küçük olamaz.");
                    return;
                }

                int opId = 0;

                // opId comes from searchLookUpEdit4, which is a different control from the one the
                // first tab reads. A null EditValue is treated as empty through ?? "".
                if (((searchLookUpEdit4.EditValue ?? "")).ToString() != string.Empty)
                {
                    opId = Convert.ToInt32(searchLookUpEdit4.EditValue);
                }

                List<int> operatorList = new();

                // Removes blank entries so that marketList.Any() below reflects real market
                // choices.
                marketList.RemoveAll(r => r == "");

                foreach (var marketStr in marketList)
                {
                    if (string.IsNullOrEmpty(marketStr))
                        continue;

                    int marketId = Convert.ToInt32(marketStr);

                    // Each market adds the operators of BelteTixMain.operatorList that belong to
                    // it, without repeats.
                    var operatorsFromMarket = BelteTixMain.operatorList
                        .Where(r => r.MarketId == marketId
                        && !operatorList.Contains(r.RecId)
                        )
                        .Select(r => r.RecId)
                        .ToList();

                    if (operatorsFromMarket.Any())
                        operatorList.AddRange(operatorsFromMarket);
                }

                // When markets were chosen but no operator belongs to any of them, -1 is added so
                // the list is not empty. An empty list would otherwise look like no operator
                // filter at all.
                if (marketList.Any() && !operatorList.Any())
                {
                    operatorList.Add(-1);
                }


                // opId is appended after the market expansion without a duplicate check, so it may
                // appear twice. It may also sit next to a -1 marker.
                if (opId > 0)
                    operatorList.Add(opId);


                // OperatorGroupId is nullable and null is mapped to -1, so operators without a
                // group match only if -1 were among groupIds. The earlier removal excludes only 0.
                if (groupIds.Count > 0)
                {
                    var grpOperatorList = BelteTixMain.operatorList
                        .Where(r => groupIds.Contains(r.OperatorGroupId ?? -1)
                        && !operatorList.Contains(r.RecId)
                        )
                        .Select(r => r.RecId)
                        .ToList();

                    if (grpOperatorList.Any())
                    {
                        operatorList.AddRange(grpOperatorList);
                    }
                    else
                    {
                        //gridOperator grubuna göre çekildiğine bakıyor. Operatöre göre grup seçilirken hiç Operatör bulunamadığında tüm rezyeasyonları getiriyordu Bunu engellemek için -1 ile filtreleme yapıyoruz
                        operatorList.Add(-1);
                    }
                }

                // A stricter "nothing chosen" test than the first tab's. It also requires the
                // update and stay ranges unset, an empty operator list, no hotel (rcrID), no
                // record number and no voucher text. The confirm, buy-sale, arrival and departure
                // ranges do not count as criteria here.
                if (checkingDate.BeginDate == new DateTime(1900, 1, 1) && checkingDate.EndDate == new DateTime(2099, 12, 31) &&
                    checkoutDate.BeginDate == new DateTime(1900, 1, 1) && checkoutDate.EndDate == new DateTime(2099, 12, 31) &&
                    recordDate.BeginDate == new DateTime(1900, 1, 1) && recordDate.EndDate == new DateTime(2099, 12, 31) &&
                    updateInfoDate.BeginDate == new DateTime(1900, 1, 1) && updateInfoDate.EndDate == new DateTime(2099, 12, 31) &&
                    stayDate.BeginDate == new DateTime(1900, 1, 1) && stayDate.EndDate == new DateTime(2099, 12, 31) &&
                    !operatorList.Any() &&
                    rcrID == 0 && opId == 0 &&
                    string.IsNullOrEmpty(recId) &&
                    string.IsNullOrEmpty(VouchertextEdit1.Text.Trim()))
                {
                    XtraMessageBox.Show("Tarih alanları yada otel,operator,voucher alanlarından biri girilmelidir");
                    return;
                }

                // The splash is shown only if not already visible and is closed later only if
                // visible, so a splash left open elsewhere is reused rather than shown twice.
                this.Cursor = Cursors.WaitCursor;
                if (!BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.ShowWaitForm();
                }

                // Ticking checkEdit3 forces checkEdit2 on. As a result, IsThereProductExeptDetail
                // is never sent as true while IsProductReservation is false.
                if (checkEdit3.Checked)
                {
                    checkEdit2.Checked = true;
                }

                // Eğer seçili ise bu uçuşa ait tüm rezervasyonlar getiriliyor.
                int flightId = 0;
                // flightId stays 0 unless the lookup holds a non-DBNull value and shows non-empty
                // text.
                if (!Convert.IsDBNull(flightsearchlookup.EditValue) && !string.IsNullOrEmpty(flightsearchlookup.Text))
                {
                    flightId = Convert.ToInt32(flightsearchlookup.EditValue);
                }

                // Normalizes the voucher box: pieces are stripped of tabs and CRLF, trimmed,
                // collected into vList and written back as one comma list. For example, "A1,
                // B2\r\n,," becomes vList [A1, B2] and text "A1,B2".
                VouchertextEdit1.Text = VouchertextEdit1.Text.TrimEnd(',');
                string vouchers = "";
                var ss = VouchertextEdit1.Text.Split(',');
                List<string> vList = new();
                foreach (var s in ss)
                {
                    if (!string.IsNullOrEmpty(s))
                    {
                        vouchers = vouchers + s.Replace("\t", "").Replace("\r\n", "").Trim() + ",";
                        vList.Add(s.Replace("\t", "").Replace("\r\n", "").Trim());
                    }
                }
                vouchers = vouchers.TrimEnd(',');
                VouchertextEdit1.Text = vouchers;
                // RecordNo, OrderId and GroupName have single quotes removed. directBuy and
                // directSale carry the combo SelectedIndex, which is -1 when nothing is selected.
                // CalculateStatus maps the check box to 1 or 0.
                GetReservationDetailRequest getReservationDetailRequest = new()
                {
                    checkin = checkingDate,
                    checkOut = checkoutDate,
                    record = recordDate,
                    update = updateInfoDate,
                    boardId = brdid,
                    hotelRoomTypeId = htrmid,
                    hotelRecID = rcrID,
                    reservationType = reservationType,
                    operatorIdList = operatorList,
                    VoucherList = vList,
                    saleDate = confirmDate,
                    buySaleDate = buySaleDate,
                    htConfirme = conf,
                    opConfirme = opconf,
                    htConfirmeDate = confirmeDate,
                    opConfirmeDate = opConfirmeDate,
                    packetType = packetStr,
                    packetStle = packetStleStr,
                    stayDateInfo = stayDate,
                    recordSource = recSrc,
                    username = syt,
                    balon = balon,
                    subRegionId = subRgnId,
                    hotelGroupId = htlGroupId,
                    operatorGroupId = operatorGroupId,
                    regionId = rgnId,
                    mainRegionId = mainRgnId,
                    regionGroupId = regGroupId,
                    subRegionGroup = subRegionGroupId,
                    specialPrice = chSpecialPrice.Checked,
                    buyComp = buyComp,
                    saleComp = saleComp,
                    directBuy = directbuycomboBox.SelectedIndex,
                    directSale = directsalecomboBox.SelectedIndex,
                    RecordNo = recId.Replace("'", ""),
                    ActionBuy = chActionBuy.Checked,
                    ActionSale = chActionSale.Checked,
                    CategoryId = categoryId,
                    VoucherArrivalDate = arrivalDate,
                    VoucherDepartureDate = depertureDate,
                    IsProductReservation = checkEdit2.Checked,
                    IsThereProductExeptDetail = checkEdit3.Checked,
                    QuotaType = quotaType,
                    OrderId = textEdit3.Text.Replace("'", ""),
                    GroupName = txtGroupName.Text.Replace("'", ""),
                    FreeRoomBuy = freeRoomBuy,
                    FreeRoomSale = freeRoomSale,
                    CalculateStatus = (checkEdit16.Checked == true ? 1 : 0),
                    FlightId = flightId,
                };


                // Replaces the previous detail list entirely with the new service result.
                oReservationDetailList = BelteTixMain.rClient.GetReservationDetail(getReservationDetailRequest);

                // Print-state filtering happens on the client after the fetch: index 1 keeps
                // exported rows, index 2 keeps non-exported rows, and any other index keeps
                // everything.
                if (cmbPrintState.SelectedIndex == 1)
                {
                    oReservationDetailList = oReservationDetailList
                        .Where(p => p.ExportState)
                        .ToList();
                }
                if (cmbPrintState.SelectedIndex == 2)
                {
                    oReservationDetailList = oReservationDetailList
                        .Where(p => !p.ExportState)
                        .ToList();
                }

                if (oReservationDetailList.Any())
                {
                    // The distinct buy contract ids of the result, with a missing id collapsing to
                    // 0. One service call fetches min-stay records for all of them.
                    List<int> contractIds = oReservationDetailList.GroupBy(p => p.BuyInvContractId.GetValueOrDefault()).Select(s => s.Key).ToList();
                    List<ContractMinStay> minstayinfos = BelteTixMain.rClient.GetContractMinStaysForReservation(contractIds);
                    if (minstayinfos.Any())
                    {
                        foreach (ReservationDetailInfo rdii in oReservationDetailList)
                        {
                            // For each row, it looks for min-stay periods of its contract that
                            // cover the check-in date. An entry whose ConMinStayRooms lists the
                            // row's room type is preferred, and otherwise the first entry that
                            // does not list it is used. A row with no covering period keeps the
                            // MinStay value it came with.
                            if (minstayinfos.Any(p => p.ContractId == rdii.BuyInvContractId && p.BeginDate <= rdii.CheckinDate && p.EndDate >= rdii.CheckinDate))
                            {
                                List<ContractMinStay> items = minstayinfos.Where(p => p.ContractId == rdii.BuyInvContractId && p.BeginDate <= rdii.CheckinDate && p.EndDate >= rdii.CheckinDate).ToList();
                                ContractMinStay item = items.Where(p => p.ConMinStayRooms.Any(x => x.RoomTypeId == rdii.HotelRoomTypeId)).FirstOrDefault();

                                if (item == null)
                                {
                                    item = items.Where(p => !p.ConMinStayRooms.Any(x => x.RoomTypeId == rdii.HotelRoomTypeId)).FirstOrDefault();
                                }
                                if (item != null)
                                {
                                    rdii.MinStay = item.MinStay;
                                }
                            }

                            // MinStay is cleared to null when the stay meets it, so only
                            // shortfalls keep a value. For example, check-in day 1 and check-out
                            // day 4 is 3 nights: a MinStay of 5 stays, while a MinStay of 3
                            // becomes null.
                            if (rdii.MinStay > 0)
                            {
                                int daycount = (rdii.CheckOutDate.GetValueOrDefault() - rdii.CheckinDate.GetValueOrDefault()).Days;
                                if (daycount >= rdii.MinStay)
                                {
                                    rdii.MinStay = null;
                                }
                            }
                        }
                    }
                    else
                    {
                        // With no min-stay records for any contract, every row gets 0 instead of
                        // keeping its own value.
                        oReservationDetailList.ForEach(p => p.MinStay = 0);
                    }
                }



                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }

                this.Cursor = System.Windows.Forms.Cursors.Default;
                ReserDetailbindingSource.DataSource = oReservationDetailList;

                // Collects vouchers typed in the box that are absent from the shown rows,
                // comparing trimmed values. Because this runs after the print-state filter, a
                // voucher removed by that filter is reported as missing too.
                List<string> rdList = new List<string>();
                rdList = oReservationDetailList.Select(p => p.Voucher.Trim()).ToList();
                List<string> almayanList = vList.Where(p => !rdList.Contains(p.Trim())).ToList();

                // The customer detail collection is cleared either way. It is reloaded through
                // HotelCustomerRefresh only when rows exist, and otherwise its grid is just
                // redrawn.
                if (oReservationDetailList.Any())
                {
                    CustomerInfoDetail.Clear();
                    HotelCustomerRefresh();
                }
                else
                {
                    CustomerInfoDetail.Clear();
                    gridControl6.RefreshDataSource();
                }

                if (almayanList.Any())
                {
                    // The missing vouchers are listed comma-separated, with the caption taken from
                    // BelteTixMain.kelimeKontrol for this form's Name.
                    XtraMessageBox.Show(almayanList.ListToString(','), BelteTixMain.kelimeKontrol(Name, "Bulunmayan Voucherlar"), System.Windows.Forms.MessageBoxButtons.OK);
                }
            }

            // Third tab: the customer-level search through GetDetailCustomer.
            if (xtraTabControl1.SelectedTabPage == xtraTabPage3)
            {
                DateTime checkingbegin = dtCstChckinBgn.EditValue == null ? new DateTime(1900, 1, 1) : (DateTime)dtCstChckinBgn.EditValue;
                DateTime checkinend = dtCstChckinEnd.EditValue == null ? new DateTime(2099, 12, 31) : (DateTime)dtCstChckinEnd.EditValue;
                DateTime checkoutbegin = dtCstChckOutBgn.EditValue == null ? new DateTime(1900, 1, 1) : (DateTime)dtCstChckOutBgn.EditValue;
                DateTime checkoutend = dtcstChckOutEnd.EditValue == null ? new DateTime(2099, 12, 31) : (DateTime)dtcstChckOutEnd.EditValue;
                DateTime recordbegin = dtCstRcrdBgn.EditValue == null ? new DateTime(1900, 1, 1) : (DateTime)dtCstRcrdBgn.EditValue;
                DateTime recordend = dtCstRcrdEnd.EditValue == null ? new DateTime(2099, 12, 31) : (DateTime)dtCstRcrdEnd.EditValue;

                if (checkinend < checkingbegin)
                {
                    XtraMessageBox.Show("Giriş Bitiş Tarihi Giriş başlangıç Tarihinden küçük olamaz.");
                    return;
                }
                if (recordend < recordbegin)
                {
                    XtraMessageBox.Show("Kayıt Bitiş Tarihi Kayıt başlangıç Tarihinden küçük olamaz.");
                    return;
                }
                if (checkoutend < checkoutbegin)
                {
                    XtraMessageBox.Show("Çıkış Bitiş Tarihi Çıkış başlangıç Tarihinden küçük olamaz.");
                    return;
                }

                // mrkId stays 0 when searchLookUpEdit5 is empty or null, and the ?? "0" keeps the
                // conversion from seeing null.
                int mrkId = 0;
                if (((searchLookUpEdit5.EditValue ?? "")).ToString() != string.Empty)
                {
                    mrkId = Convert.ToInt32(searchLookUpEdit5.EditValue ?? "0");
                }

                // Refuses a search with all dates at their fallbacks, no market and blank
                // textEdit2. The other customer text fields do not count as criteria here.
                if (checkingbegin == new DateTime(1900, 1, 1) && checkinend == new DateTime(2099, 12, 31) &&
                       checkoutbegin == new DateTime(1900, 1, 1) && checkoutend == new DateTime(2099, 12, 31) &&
                       recordbegin == new DateTime(1900, 1, 1) && recordend == new DateTime(2099, 12, 31) &&
                        mrkId == 0 &&
                       string.IsNullOrEmpty(textEdit2.Text.Trim()))
                {
                    System.Windows.Forms.MessageBox.Show("Tarih alanları yada operator,voucher alanlarından biri girilmelidir");
                    return;
                }
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                BelteTixMain.Splash.ShowWaitForm();

                // textEdit2 is trimmed with its single quotes removed, while the other text fields
                // and the birth date are passed raw. One argument is always an empty string.
                oReservationCustomerList = BelteTixMain.rClient.GetDetailCustomer(checkingbegin, checkinend, checkoutbegin, checkoutend, recordbegin, recordend, AditextEdit1.Text, SoyaditextEdit1.Text, TCtextEdit1.Text, BirtDatetextEdit2.DateTime, passtextEdit1.Text, PassSerNotextEdit1.Text, "", mrkId, textEdit2.Text.Trim().Replace("'", ""));

                // This tab closes the splash without checking visibility, unlike the second tab.
                BelteTixMain.Splash.CloseWaitForm();
                this.Cursor = System.Windows.Forms.Cursors.Default;
                ResCustomer.DataSource = oReservationCustomerList;
            }
        }
    }
}
