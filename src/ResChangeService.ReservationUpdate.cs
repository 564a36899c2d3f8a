/*
 * Applies one bulk change to every reservation loaded in oReservations. The editors' values are
 * gathered into a single ReservationSourceInfo, which is shared by all bookings and partly
 * rewritten for each one. A value of 0, -1, an empty string or 1900-01-01 means "keep the
 * booking's own value". The code then decides whether prices must be recalculated and loads room
 * types if needed. For each booking it merges the new values with the old ones, checks locks,
 * invoice redirects, room, sale date and contracts, and sends the update through
 * rClient.UpdateReservationChangedService. Skipped or failed bookings are added to
 * ReservationErrors, which is shown in a ResCalcErros form at the end.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using BelteTix.Data;
using BelteTix.Framework;
using BelteTix.Samo.Data;

namespace BelteTix
{
    public partial class ResChangeService : XtraForm
    {
        /// <summary>
        /// Click handler for the bulk update. It works in place on oReservations, so the grid shows
        /// each booking's new values and its UpdateDescription once the run ends.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            // Nothing happens unless the user answers Yes; on No, ReservationErrors and the grid
            // are left as they were.
            if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Filtrelenen rezervasyonlar \n yeni değerlere göre güncellenecektir devam edilsin mi?"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {

                // Cleared before any check so that the error form opened at the end lists only
                // this run's problems.
                ReservationErrors.Clear();

                // Convert.ToInt32 turns a null EditValue into 0, so an empty lookup gives 0, which
                // later means "keep the booking's own hotel, board or room".
                int HotelId = Convert.ToInt32(searchLookUpEdit7.EditValue);
                int BoardId = Convert.ToInt32(searchLookUpEdit6.EditValue);
                int roomId = Convert.ToInt32(searchLookUpEdit5.EditValue);

                // 1900-01-01 marks an empty date editor; every later date decision compares
                // against this exact value to tell "no new date" from a chosen one.
                DateTime SatisTarihi = dateEdit5.EditValue == null ? new DateTime(1900, 1, 1) : (DateTime)dateEdit5.EditValue;
                DateTime AlisTarihi = dateEdit12.EditValue == null ? new DateTime(1900, 1, 1) : (DateTime)dateEdit12.EditValue;
                DateTime CheckinDate = dateEdit9.EditValue == null ? new DateTime(1900, 1, 1) : (DateTime)dateEdit9.EditValue;
                DateTime CheckOutDate = dateEdit8.EditValue == null ? new DateTime(1900, 1, 1) : (DateTime)dateEdit8.EditValue;
                string HotelRemark = textEdit5.Text;
                string ReservationRemark = textEdit7.Text;
                string TransferRemark = textEdit6.Text;

                var Code1 = textEdit10.Text;
                var Code2 = textEdit9.Text;
                var Code3 = textEdit8.Text;

                // i holds the shift direction: one combo text gives 1, the other gives -1, and any
                // other text leaves 0, which makes the shift 0 days.
                int i = 0, dateserviceAdd = 0;
                if (comboBoxEdit2.Text == "ileriye al") i = 1;
                if (comboBoxEdit2.Text == "geriye al") i = -1;

                // Shift in days, signed by direction; for example, a spin value of 3 with the -1
                // text gives -3, and an empty spin gives 0.
                dateserviceAdd = Convert.ToInt32(spinEdit1.EditValue ?? 0) * i;

                bool PriceCalc = false;

                // A new hotel needs both a board and a room, because both must exist in that
                // hotel. A separate message is shown for each missing one and nothing is updated.
                if (HotelId > 0 && (BoardId == 0 || roomId == 0))
                {
                    if (roomId == 0)
                        XtraMessageBox.Show("oda seçmediniz");
                    if (BoardId == 0)
                        XtraMessageBox.Show("pansiyon seçmediniz");
                }
                else
                {
                    // One object carries the requested changes for every booking; RecId,
                    // RoomTypeId, PriceCalc and the transfer-changed flags on it are overwritten
                    // inside the loop for each booking.
                    var ReservationSourceInfo = new ReservationSourceInfo();

                    ReservationSourceInfo.HotelId = HotelId;
                    ReservationSourceInfo.HotelRemark = HotelRemark;
                    ReservationSourceInfo.TransferRemark = TransferRemark;
                    ReservationSourceInfo.ReservationRemark = ReservationRemark;
                    ReservationSourceInfo.RecId = 0;
                    ReservationSourceInfo.BoardId = BoardId;
                    ReservationSourceInfo.SaleDate = SatisTarihi;
                    ReservationSourceInfo.BuySaleDate = AlisTarihi;
                    ReservationSourceInfo.RoomTypeId = roomId;
                    ReservationSourceInfo.IsBuyChange = chBuy.Checked;
                    ReservationSourceInfo.IsSaleChange = chSale.Checked;
                    ReservationSourceInfo.OnlyInvoiceChange = checkEditOnlyInvoice.Checked;
                    ReservationSourceInfo.Code1 = Code1;
                    ReservationSourceInfo.Code2 = Code2;
                    ReservationSourceInfo.Code3 = Code3;
                    ReservationSourceInfo.CheckinDate = CheckinDate;
                    ReservationSourceInfo.CheckOutDate = CheckOutDate;
                    ReservationSourceInfo.SpoCode = spoText.Text;
                    ReservationSourceInfo.PacketCode = pktText.Text;
                    ReservationSourceInfo.Passive = ce_Passive.Checked;
                    // Empty transfer, service type and invoice lookups become -1, the "unchanged"
                    // value tested at the checks further down.
                    ReservationSourceInfo.ArrivalServiceType = (int)(lookUpEdit13.EditValue ?? -1);
                    ReservationSourceInfo.DepartureServiceType = (int)(lookUpEdit14.EditValue ?? -1);
                    ReservationSourceInfo.ArrivalTransfer = (int)(lkpArrivalTransfer.EditValue ?? -1);
                    ReservationSourceInfo.DepartureTransfer = (int)(lkpDepartureTransfer.EditValue ?? -1);
                    ReservationSourceInfo.BuyInvoice = (int)(lkpBuyInvoice.EditValue ?? -1);
                    ReservationSourceInfo.SaleInvoice = (int)(lkpSaleInvoice.EditValue ?? -1);
                    ReservationSourceInfo.CancelPrivatePriceForBuy = chkSpecialPriceBuy1.Checked;
                    ReservationSourceInfo.CancelPrivatePriceForSale = chkSpecialPriceSale1.Checked;
                    // A status of 0 means "keep the booking's status"; only a non-zero value is
                    // written onto bookings in the loop.
                    ReservationSourceInfo.ReservationStatus = (int)lookUpEdit2.EditValue;

                    // SelectedIndex is -1 when nothing is picked; only values above 0 change a
                    // booking's type, so index 0 also means "keep".
                    ReservationSourceInfo.ReservationType = comboBoxEdit3.SelectedIndex;

                    // Prices are recalculated when any of these is true: a hotel, board or room
                    // was chosen, any of the four dates was set, a date-shift box was ticked, or
                    // an invoice or transfer lookup equals 1. For example, setting only a new
                    // check-out date gives PriceCalc true.
                    if (HotelId == 0 &&
                        BoardId == 0 &&
                        roomId == 0 &&
                        AlisTarihi == new DateTime(1900, 1, 1) &&
                        SatisTarihi == new DateTime(1900, 1, 1) &&
                        CheckinDate == new DateTime(1900, 1, 1) &&
                        CheckOutDate == new DateTime(1900, 1, 1) &&
                        checkEdit1.Checked == false &&
                        checkEdit2.Checked == false &&
                        ReservationSourceInfo.BuyInvoice != 1 &&
                        ReservationSourceInfo.SaleInvoice != 1 &&
                        ReservationSourceInfo.DepartureTransfer != 1 &&
                        ReservationSourceInfo.ArrivalTransfer != 1)
                    {
                        PriceCalc = false;
                    }
                    else
                    {
                        PriceCalc = true;
                    }

                    // Cancelling special buy or sale prices also needs a new price, so either box
                    // forces recalculation.
                    if (chkSpecialPriceBuy1.Checked || chkSpecialPriceSale1.Checked)
                    {
                        PriceCalc = true;
                    }

                    // If there is nothing to recalculate and every remark, code, SPO, packet,
                    // invoice, transfer, service, status, passive and type field is empty or
                    // unchanged, the run stops here. It stops before the wait cursor and progress
                    // bar appear, so there is nothing to restore.
                    if (!PriceCalc &&
                     string.IsNullOrEmpty(HotelRemark) &&
                        string.IsNullOrEmpty(ReservationRemark) &&
                        string.IsNullOrEmpty(TransferRemark) &&
                        checkEdit1.Checked == false &&
                        string.IsNullOrEmpty(spoText.Text) &&
                        string.IsNullOrEmpty(pktText.Text) &&
                        checkEdit2.Checked == false &&
                        string.IsNullOrEmpty(Code1) &&
                        string.IsNullOrEmpty(Code2) &&
                        string.IsNullOrEmpty(Code3) &&
                        ReservationSourceInfo.BuyInvoice == -1 &&
                        ReservationSourceInfo.SaleInvoice == -1 &&
                        ReservationSourceInfo.ArrivalTransfer == -1 &&
                        ReservationSourceInfo.DepartureTransfer == -1 &&
                        ReservationSourceInfo.ArrivalServiceType == -1 &&
                        ReservationSourceInfo.DepartureServiceType == -1 &&
                        ReservationSourceInfo.ReservationStatus == 0 &&
                        ReservationSourceInfo.Passive != true &&
                        ReservationSourceInfo.ReservationType <= 0)
                    {
                        XtraMessageBox.Show("Güncelleme bilgisi seçmediniz");
                        return;
                    }

                    ReservationSourceInfo.PriceCalc = PriceCalc;
                    ReservationSourceInfo.Ballon = (byte)(chBallon.Checked ? 1 : 0);

                    // The progress bar gets one step per booking and is stepped before the checks,
                    // so skipped bookings count too.
                    Cursor = Cursors.WaitCursor;
                    BelteTixMain.oProgressBar.Show();
                    BelteTixMain.oProgressBar.Maximum =   oReservations.Count;
                    BelteTixMain.oProgressBar.Step = 1;

                    // Room types are only loaded when a room is chosen; otherwise the list stays
                    // empty and the lookup in the loop returns 0.
                    List<HotelRoomType> roomTypes = new List<HotelRoomType>();

                    // With no new hotel, the chosen room must be matched in each booking's own
                    // hotel, so room types are fetched for every distinct HotelId among the loaded
                    // bookings.
                    if (HotelId == 0 && roomId > 0)
                    {
                        var hotelids = oReservations.GroupBy(r => r.HotelId)
                            .Select(r => r.Key.Value).ToList();

                         
                        if (hotelids.Any())
                        {
                            roomTypes = BelteTixMain.rClient.GetHotelRoomTypes(hotelids);
                        }
                    }
                    else
                    {
                        // With a new hotel, only that hotel's room types are needed.
                        if (HotelId>0 && roomId>0)
                        {
                            roomTypes= BelteTixMain.rClient.GetHotelRoomTypelist(HotelId);
                        }
                        
                    }

                    // Clears old descriptions so that every booking shows only the outcome of this
                    // run.
                    oReservations.ForEach(r => r.UpdateDescription = string.Empty);

                    foreach (var item in oReservations)
                    {
                        // These three values are written before any check, so they stay on the
                        // booking in the grid even when it is skipped later.
                        item.IsCalculateLater = checkEdit4.Checked;
                        if (ReservationSourceInfo.ReservationStatus != 0)
                            item.ReservationStatus = ReservationSourceInfo.ReservationStatus;
                        if (ReservationSourceInfo.ReservationType > 0)
                            item.ReservationType = (byte)ReservationSourceInfo.ReservationType;
                        BelteTixMain.oProgressBar.PerformStep();

                        // Each resolved value falls back to the booking's own value when the form
                        // value is 0; for example, a HotelId of 0 and a booking in hotel 12 give
                        // checkHotelId 12.
                        int checkHotelId = ReservationSourceInfo.HotelId != 0 ? ReservationSourceInfo.HotelId : item.HotelId.GetValueOrDefault();
                        var newBoardId = ReservationSourceInfo.BoardId != 0 ? ReservationSourceInfo.BoardId : item.BoardId.GetValueOrDefault();
                        var newRoomTypeId = roomId != 0 ? roomId : item.RoomTypeId.GetValueOrDefault();
                        var newReservationType = ReservationSourceInfo.ReservationType > 0 ? (byte)ReservationSourceInfo.ReservationType : item.ReservationType;
                        

                        // The booking's current stay dates are used when no new date was chosen;
                        // the shift is applied to these resolved dates later.
                        DateTime CheckInDate = CheckinDate == new DateTime(1900, 1, 1) ? item.CheckinDate.Value : CheckinDate;
                        DateTime CheckOutdate = CheckOutDate == new DateTime(1900, 1, 1) ? item.CheckOutDate.Value : CheckOutDate;
                     
                        // ReservationSourceInfo is one object shared by all bookings, so these flags
                        // are reset for each booking before they are evaluated.
                        ReservationSourceInfo.IsTransferChanged = false;
                        ReservationSourceInfo.IsArrivalTransferChanged = false;
                        ReservationSourceInfo.IsDepartureTransferChanged = false;
                        // Choosing any new date counts as a transfer change, before the actual
                        // dates are compared.
                        if (CheckinDate != new DateTime(1900, 1, 1) || CheckOutDate != new DateTime(1900, 1, 1))
                        {
                            ReservationSourceInfo.IsTransferChanged = true;
                        }

                        // Transfer and service-type choices are copied only to bookings that are
                        // not sale-locked. The -1 "unchanged" value is copied as well.
                        if(item.SaleLock == false)
                        {
                            item.ArrivalTransferCheck = ReservationSourceInfo.ArrivalTransfer;
                            item.DepartureTransferCheck = ReservationSourceInfo.DepartureTransfer;
                            item.ArrivalServiceType = ReservationSourceInfo.ArrivalServiceType;
                            item.DepartureServiceType = ReservationSourceInfo.DepartureServiceType;
                        }

                        // An invoice value of -1 keeps the booking's current invoice setting.
                        item.BuyInvoice = ReservationSourceInfo.BuyInvoice == -1 ? item.BuyInvoice : ReservationSourceInfo.BuyInvoice;
                        item.SaleInvoice = ReservationSourceInfo.SaleInvoice == -1 ? item.SaleInvoice : ReservationSourceInfo.SaleInvoice;

                        if (item.BuyLock == true && item.SaleLock == true &&
                            (ReservationSourceInfo.BuyInvoice != -1 || ReservationSourceInfo.SaleInvoice != -1))
                        {
                            item.UpdateDescription = "Rezervasyon kitlenmiş";
                            ReservationErrors.Add(new ReservationPriceCalcError
                            {
                                Description = item.UpdateDescription,
                                HotelId = item.HotelId.GetValueOrDefault(),
                                OperatorId = item.OperatorId.GetValueOrDefault(),
                                ErrorType = 1,
                                VoucherNo = item.Voucher
                            });

                            var unlock = BelteTixMain.rClient.UpdateReservationLockUser(0, 0, BelteTixMain.bizimUser.UserCode, item.Voucher, false, false);
                            continue;
                        }

                        // The shift is added to the resolved date; for example, a new check-in
                        // date of the 10th with the box ticked and a shift of +2 gives the 12th.
                        if (checkEdit1.Checked)
                        {
                            CheckInDate = CheckInDate.AddDays(dateserviceAdd);
                        }
                        if (checkEdit2.Checked)
                        {
                            CheckOutdate = CheckOutdate.AddDays(dateserviceAdd);
                        }

                        if (item.HotelId != checkHotelId || item.CheckinDate != CheckInDate)
                        {
                            ReservationSourceInfo.IsTransferChanged = true;
                            ReservationSourceInfo.IsArrivalTransferChanged = true;
                        }
                        // Same comparison for the departure side, using the resolved check-out
                        // date.
                        if (item.HotelId != checkHotelId || item.CheckOutDate != CheckOutdate)
                        {
                            ReservationSourceInfo.IsTransferChanged = true;
                            ReservationSourceInfo.IsDepartureTransferChanged = true;
                        }

                        // Sale-locked bookings never report a general transfer change, but their
                        // arrival and departure flags keep the values set above.
                        if (item.SaleLock == true)
                        {
                            ReservationSourceInfo.IsTransferChanged = false;
                        }

                        // The new dates are put on the booking before the price checks, so a
                        // booking skipped below still shows the new dates in the grid.
                        item.CheckinDate = CheckInDate;
                        item.CheckOutDate = CheckOutdate;
                        int newRoomTypeIdHotel = 0;

                        // Checks that a recalculated price is possible: invoice redirects, locks,
                        // room, sale date, and buy and sale contracts with their occupancy.
                        if (PriceCalc)
                        {
                            List<byte?> mcChildAges = new List<byte?>();
                            // c1 to c6 hold up to six child ages for the occupancy check; -1 marks
                            // an empty slot.
                            int c1 = -1, c2 = -1, c3 = -1, c4 = -1, c5 = -1, c6 = -1, countChild = 0;
                            
                            // A buy hotel that differs from the booking's hotel blocks
                            // recalculation. The comparison uses the booking's current HotelId,
                            // not the new one.
                            if (item.BuyHotelId.GetValueOrDefault(0)>0 && item.HotelId != item.BuyHotelId)
                            {
                                item.UpdateDescription = "Alış Fatura Yönlendirme yapılmış";
                                ReservationErrors.Add(new ReservationPriceCalcError
                                {
                                    Description = item.UpdateDescription,
                                    HotelId = item.HotelId.GetValueOrDefault(),
                                    OperatorId = item.OperatorId.GetValueOrDefault(),
                                    ErrorType = 1,
                                    VoucherNo = item.Voucher
                                });
                                var unlock = BelteTixMain.rClient.UpdateReservationLockUser(0, 0, BelteTixMain.bizimUser.UserCode, item.Voucher, false, false);
                                continue;
                            }
                            // Same check for the sale-side hotel.
                            if (item.SaleHotelId.GetValueOrDefault(0) > 0 && item.HotelId != item.SaleHotelId)
                            {
                                item.UpdateDescription = "Satış Fatura Yönlendirme yapılmış";
                                ReservationErrors.Add(new ReservationPriceCalcError
                                {
                                    Description = item.UpdateDescription,
                                    HotelId = item.HotelId.GetValueOrDefault(),
                                    OperatorId = item.OperatorId.GetValueOrDefault(),
                                    ErrorType = 1,
                                    VoucherNo = item.Voucher
                                });
                                var unlock = BelteTixMain.rClient.UpdateReservationLockUser(0, 0, BelteTixMain.bizimUser.UserCode, item.Voucher, false, false);
                                continue;
                            }

                            // Inside the recalculation path, a booking locked for both buy and
                            // sale is always skipped, whether or not an invoice change was asked
                            // for.
                            if (item.BuyLock == true && item.SaleLock == true)
                            {
                                item.UpdateDescription = "Rezervasyon kitlenmiş";
                                ReservationErrors.Add(new ReservationPriceCalcError
                                {
                                    Description = item.UpdateDescription,
                                    HotelId = item.HotelId.GetValueOrDefault(),
                                    OperatorId = item.OperatorId.GetValueOrDefault(),
                                    ErrorType = 1,
                                    VoucherNo = item.Voucher
                                });
                                var unlock = BelteTixMain.rClient.UpdateReservationLockUser(0, 0, BelteTixMain.bizimUser.UserCode, item.Voucher, false, false);
                                continue;
                            }

                            // With no new room, the booking's own hotel room type is reused. When
                            // roomId is 0, roomTypes is empty, so a booking without a room type
                            // falls to the else branch, gets 0 and is skipped as room not found.
                            if (roomId == 0 && item.RoomTypeId > 0)
                            {
                                ReservationSourceInfo.RoomTypeId = item.HotelRoomTypeId.GetValueOrDefault();
                                newRoomTypeIdHotel = item.HotelRoomTypeId.GetValueOrDefault();
                            }
                            else
                            {
                                // Finds the record of the chosen room type in the resolved hotel;
                                // FirstOrDefault gives 0 when that hotel has no such room.
                                newRoomTypeIdHotel = roomTypes.Where(r => r.HotelId == checkHotelId && r.RoomTypeId == roomId)
                                    .Select(r => r.RecId).FirstOrDefault();

                                ReservationSourceInfo.RoomTypeId = newRoomTypeIdHotel;

                                if (newRoomTypeIdHotel == 0)
                                {
                                    item.UpdateDescription = "Oda bulunamadı";
                                    ReservationErrors.Add(new ReservationPriceCalcError
                                    {
                                        Description = item.UpdateDescription,
                                        HotelId = checkHotelId,
                                        OperatorId = item.OperatorId.GetValueOrDefault(),
                                        ErrorType = 1,
                                        VoucherNo = item.Voucher
                                    });
                                    var unlock = BelteTixMain.rClient.UpdateReservationLockUser(0, 0, BelteTixMain.bizimUser.UserCode, item.Voucher, false, false);
                                    continue;
                                }
                            }

                            // Child ages are fetched only when the booking has children; otherwise
                            // the empty list leaves every age slot at -1.
                            if (item.Child > 0)
                            {
                                mcChildAges = BelteTixMain.rClient.ReservationChildInfo(item.RecId);
                            }

                            // The sale date and buy date fall back to the booking's own dates when
                            // no new date was chosen.
                            var CheckSaleDate = ReservationSourceInfo.SaleDate == new DateTime(1900, 1, 1)
                                ? item.SaleDate.Value
                                : ReservationSourceInfo.SaleDate;

                            var CheckBuyDate = ReservationSourceInfo.BuySaleDate == new DateTime(1900, 1, 1)
                                ? item.BuySaleDate.Value
                                : ReservationSourceInfo.BuySaleDate;

                            if (CheckSaleDate > item.CheckinDate)
                            {
                                item.UpdateDescription =
                                    "Satış tarihi konaklama tarihlerinden sonra olamaz";
                                ReservationErrors.Add(new ReservationPriceCalcError
                                {
                                    Description = item.UpdateDescription,
                                    HotelId = checkHotelId,
                                    OperatorId = item.OperatorId.GetValueOrDefault(),
                                    ErrorType = 1,
                                    VoucherNo = item.Voucher
                                });
                                var unlock = BelteTixMain.rClient.UpdateReservationLockUser(0, 0, BelteTixMain.bizimUser.UserCode, item.Voucher, false, false);
                                continue;
                            }
                            // The buy contract is checked only when AllowSaleContract is false or
                            // null, since GetValueOrDefault gives false for null.
                            if (!BelteTixMain.RenlatorParamater.AllowSaleContract.GetValueOrDefault())
                            {
                                List<int> newContractIds =
                                    BelteTixMain.rClient.GetContractId(0, item.OperatorId.GetValueOrDefault(),
                                        newBoardId, checkHotelId, newRoomTypeIdHotel, CheckInDate, CheckOutdate,
                                        CheckBuyDate);

                                if (!newContractIds.Any())
                                {
                                    item.UpdateDescription = "Alış Kontratı Bulunamadı";
                                    ReservationErrors.Add(new ReservationPriceCalcError
                                    {
                                        Description = item.UpdateDescription,
                                        HotelId = checkHotelId,
                                        OperatorId = item.OperatorId.GetValueOrDefault(),
                                        ErrorType = 1,
                                        VoucherNo = item.Voucher
                                    });
                                    var unlock = BelteTixMain.rClient.UpdateReservationLockUser(0, 0, BelteTixMain.bizimUser.UserCode, item.Voucher, false, false);
                                    continue;
                                }

                                // When several contracts match, the first id returned is used.
                                item.BuyContractId = (int)newContractIds[0];

                                // Ages are sorted ascending when BuyContractChild is 1, otherwise
                                // descending, and fill the slots in that order. For example, ages
                                // 4, 9 and 2 with ascending order give c1=2, c2=4, c3=9, with c4
                                // to c6 left at -1. Any ages past the sixth are not passed on.
                                if (mcChildAges.Any())
                                {
                                    var request = new List<byte?>();
                                    if (item.BuyContractChild == 1)
                                        request = mcChildAges.OrderBy(r => r).ToList();
                                    else
                                        request = mcChildAges.OrderByDescending(r => r).ToList();

                                    foreach (var mcch in request)
                                    {
                                        if (countChild == 0)
                                            c1 = mcch.GetValueOrDefault();
                                        if (countChild == 1)
                                            c2 = mcch.GetValueOrDefault();
                                        if (countChild == 2)
                                            c3 = mcch.GetValueOrDefault();
                                        if (countChild == 3)
                                            c4 = mcch.GetValueOrDefault();
                                        if (countChild == 4)
                                            c5 = mcch.GetValueOrDefault();
                                        if (countChild == 5)
                                            c6 = mcch.GetValueOrDefault();
                                        countChild++;
                                    }
                                }

                                // The occupancy check is passed today's date three times rather
                                // than the stay dates, together with the resolved hotel, room,
                                // contract, adults and the age slots.
                                var contractState = BelteTixMain.rClient.CheckContractAccState(DateTime.Today,
                                    DateTime.Today, DateTime.Today, checkHotelId, newRoomTypeIdHotel, item.BuyContractId,
                                    item.Adult.GetValueOrDefault(), item.Child.GetValueOrDefault(), c1, c2, c3, c4, c5,
                                    c6);

                                if (!contractState)
                                {
                                    item.UpdateDescription = "Alış Kontratı Konaklama bulunamadı";
                                    ReservationErrors.Add(new ReservationPriceCalcError
                                    {
                                        Description = item.UpdateDescription,
                                        HotelId = checkHotelId,
                                        OperatorId = item.OperatorId.GetValueOrDefault(),
                                        ErrorType = 1,
                                        VoucherNo = item.Voucher
                                    });
                                    var unlock = BelteTixMain.rClient.UpdateReservationLockUser(0, 0, BelteTixMain.bizimUser.UserCode, item.Voucher, false, false);
                                    continue;
                                }

                            }

                            // The sale contract lookup runs for every booking on this path; when
                            // nothing is found, only bookings with no ProductId are skipped.
                            List<int> newSaleContractIds =
                                BelteTixMain.rClient.GetContractId(1, item.OperatorId.GetValueOrDefault(), newBoardId,
                                    checkHotelId, newRoomTypeIdHotel, CheckInDate, CheckOutdate,
                                    CheckSaleDate);

                            if (!newSaleContractIds.Any() && item.ProductId.GetValueOrDefault() == 0)
                            {
                                item.UpdateDescription = "Satış Kontratı Bulunamadı";
                                ReservationErrors.Add(new ReservationPriceCalcError
                                {
                                    Description = item.UpdateDescription,
                                    HotelId = checkHotelId,
                                    OperatorId = item.OperatorId.GetValueOrDefault(),
                                    ErrorType = 1,
                                    VoucherNo = item.Voucher
                                });
                                var unlock = BelteTixMain.rClient.UpdateReservationLockUser(0, 0, BelteTixMain.bizimUser.UserCode, item.Voucher, false, false);
                                continue;
                            }
                            if (item.ProductId.GetValueOrDefault() == 0)
                            {
                                // countChild is reset while c1 to c6 keep the buy-side ages. Both
                                // loops read the same age list, so every filled slot is
                                // overwritten with the ages in sale-contract order.
                                countChild = 0;
                                item.SaleContractId = (int)newSaleContractIds[0];

                                if (mcChildAges.Any())
                                {
                                    var request = new List<byte?>();
                                    if (item.SaleContractChild == 1)
                                        request = mcChildAges.OrderBy(r => r).ToList();
                                    else
                                        request = mcChildAges.OrderByDescending(r => r).ToList();

                                    foreach (var mcch in request)
                                    {
                                        if (countChild == 0)
                                            c1 = mcch.GetValueOrDefault();
                                        if (countChild == 1)
                                            c2 = mcch.GetValueOrDefault();
                                        if (countChild == 2)
                                            c3 = mcch.GetValueOrDefault();
                                        if (countChild == 3)
                                            c4 = mcch.GetValueOrDefault();
                                        if (countChild == 4)
                                            c5 = mcch.GetValueOrDefault();
                                        if (countChild == 5)
                                            c6 = mcch.GetValueOrDefault();
                                        countChild++;
                                    }
                                }

                                var contractState = BelteTixMain.rClient.CheckContractAccState(
                                    DateTime.Today, DateTime.Today, DateTime.Today, checkHotelId, newRoomTypeIdHotel,
                                    item.SaleContractId, item.Adult.GetValueOrDefault(), item.Child.GetValueOrDefault(),
                                    c1, c2, c3, c4, c5, c6);

                                if (!contractState)
                                {
                                    item.UpdateDescription = "Satış Kontratı Konaklama bulunamadı";
                                    ReservationErrors.Add(new ReservationPriceCalcError
                                    {
                                        Description = item.UpdateDescription,
                                        HotelId = checkHotelId,
                                        OperatorId = item.OperatorId.GetValueOrDefault(),
                                        ErrorType = 1,
                                        VoucherNo = item.Voucher
                                    });
                                    var unlock = BelteTixMain.rClient.UpdateReservationLockUser(0, 0, BelteTixMain.bizimUser.UserCode, item.Voucher, false, false);
                                    continue;
                                }
                            }
                        }

                        // Booking types above 3 are never sent for price recalculation, even when
                        // PriceCalc is true.
                        ReservationSourceInfo.PriceCalc = item.ReservationType > 3 ? false : PriceCalc;
                        // Points the shared change object at this booking before it is sent.
                        ReservationSourceInfo.RecId = item.RecId;
                        // For hotel-confirmed states 1, 2 and 4, any change to hotel, dates,
                        // board, room or buy date resets confirmation to 3, unless checkEdit5 is
                        // ticked. The type is also set to 2. Hotel and date changes are taken
                        // from the per-booking transfer-change flags.
                        if ((item.HotelConfirme == 1 || item.HotelConfirme == 2 || item.HotelConfirme == 4) &&
                            !(!ReservationSourceInfo.IsArrivalTransferChanged &&
                             !ReservationSourceInfo.IsDepartureTransferChanged &&
                             newBoardId == item.BoardId.GetValueOrDefault() &&
                             newRoomTypeId == item.RoomTypeId.GetValueOrDefault() &&
                             (newRoomTypeIdHotel == 0 || newRoomTypeIdHotel == item.HotelRoomTypeId) &&
                             (ReservationSourceInfo.BuySaleDate == new DateTime(1900, 1, 1) || ReservationSourceInfo.BuySaleDate == item.BuySaleDate)))
                        {
                            // Ticking checkEdit5 keeps the current hotel confirmation, but the
                            // booking type is still set to 2.
                            if (checkEdit5.Checked == false)
                            {
                                item.HotelConfirme = 3;
                            }
                            item.ReservationType = 2;

                        }
                        // The booking is sent with its fields already changed above, together with
                        // the shared change object for this booking.
                        var result = BelteTixMain.rClient.UpdateReservationChangedService(item,
                            ReservationSourceInfo);

                        if (result.Message.ErrorType != 0)
                        {
                            ReservationErrors.Add(new ReservationPriceCalcError
                            {
                                Description = result.Message.Message,
                                HotelId = item.HotelId.GetValueOrDefault(),
                                OperatorId = item.OperatorId.GetValueOrDefault(),
                                ErrorType = 1,
                                VoucherNo = item.Voucher
                            });
                            item.UpdateDescription = result.Message.Message;
                        }
                        else
                        {
                            // On success, the resolved values are written back for the grid. Buy
                            // and sale hotels both become the resolved hotel, and the codes are
                            // copied as typed, so an empty box writes an empty string.
                            item.HotelId = checkHotelId;
                            item.RoomTypeId = newRoomTypeId;
                            item.BoardId = newBoardId;
                            item.NewBuyAmount = result.RowInfo.NewBuyAmount;
                            item.NewSaleAmount = result.RowInfo.NewSaleAmount;
                            item.UpdateDescription = result.Message.Message;
                            item.BuyHotelId = checkHotelId;
                            item.SaleHotelId = checkHotelId;
                            item.Code1 = Code1;
                            item.Code2 = Code2;
                            item.Code3 = Code3;
                            item.CheckOutDate = CheckOutdate;
                            item.CheckinDate = CheckInDate;
                            item.ReservationType = newReservationType;
                        }

                        // Normal end of each booking's pass, with the same
                        // UpdateReservationLockUser call that the skip paths make.
                        var unlock1 = BelteTixMain.rClient.UpdateReservationLockUser(0, 0, BelteTixMain.bizimUser.UserCode, item.Voucher, false, false);
                    }
                    // After the loop, the progress bar is closed, the cursor restored and the grid
                    // redrawn; grpYeni is disabled once a run has finished.
                    BelteTixMain.oProgressBar.Close();
                    Cursor = Cursors.Default;
                    gridControl4.RefreshDataSource();
                    grpYeni.Enabled = false;

                    // Errors from both the local checks and the server are shown together in one
                    // list owned by this form.
                    if (ReservationErrors.Any())
                    {
                        var frm = new ResCalcErros();
                        frm.Owner = this;
                        frm.Show(ReservationErrors, "Toplu Değişiklik Hata listesi");
                    }
                }

            }
        }
    }
}
