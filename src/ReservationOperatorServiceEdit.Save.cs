/*
 * Saves the service line being edited on this form. It commits bound edits and copies the base
 * hotel, date, room, board and contract fields into the buy and sale fields. For ServiceType 1,
 * the hotel path, it also runs blocking checks and warnings, a quota dialog, a release-based
 * option date and a stop-sale prompt. It then rebuilds the ReservationDetailCustomers rows from
 * Custom and compares oReservationDetail with the snapshot orjDetail to reset confirmation states
 * and set the book (buy side) and htup (sale side) recalculation flags. Hotel lines are priced
 * through GetHotelPrices or from special prices in InvoiceCalcControls, with missing prices
 * clearing daily rows, while ServiceType 2, 3 and 4 fetch flight, insurance and transfer prices
 * instead. It ends by setting saved, handing the detail to an opening ReservationOperatorEdit and
 * closing the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BelteTix.Data;
using BelteTix.WebApiClient;


namespace BelteTix
{
    public partial class ReservationOperatorServiceEdit : XtraForm
    {
        /// <summary>
        /// Runs as one pass over shared form state. Blocking checks show a message and return,
        /// which leaves the form open, but changes already written to oReservationDetail or oRes
        /// stay in place, such as the copied buy and sale fields, a widened reservation period or a
        /// new BuyDueDate. Checks that only warn show a message and let the save continue. Nothing
        /// is sent to storage here: rows are only flagged Added, Modified or Deleted, and the
        /// result is handed back to the opening form.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            #region KontrolKayıt
            // EndEdit pushes pending binding values into oReservationDetail, and Validate raises
            // the form's validation so the checks below read what the user typed. Moving focus to
            // textEdit2 leaves the active editor so its value is committed too. If these steps ran
            // after the copies below, the copies would take stale values.
            ReservationBindingSource.EndEdit();
            this.Validate();
            textEdit2.Focus();

            // vnz holds the selected customers in ascending Yas order. It later feeds
            // ReturnChildAge, the flight update loop and the adult Ages list, so that age order
            // carries into every use.
            List<PCustomer> vnz = Custom.Where(r => r.check == true).Select(r => r).OrderBy(r => r.Yas).ToList();
            // The buy fields are overwritten from the base fields on every save, so earlier Buy
            // values do not survive. BuyOperatorId comes from the parent reservation oRes rather
            // than from the detail.
            oReservationDetail.BuyHotelId = oReservationDetail.HotelId;
            oReservationDetail.BuyCheckinDate = oReservationDetail.CheckinDate;
            oReservationDetail.BuyCheckOutDate = oReservationDetail.CheckOutDate;
            oReservationDetail.BuyRoomTypeId = oReservationDetail.RoomTypeId;
            oReservationDetail.BuyBoardId = oReservationDetail.BoardId;
            oReservationDetail.BuyAccommodationType = oReservationDetail.AccommodationType;
            oReservationDetail.BuyChild = oReservationDetail.Child;
            oReservationDetail.BuyInvContractId = oReservationDetail.ContractId;
            oReservationDetail.BuyOperatorId = oRes.OperatorId;

            //SATIŞ KONT BİLGİSİ
            oReservationDetail.SaleHotelId = oReservationDetail.HotelId;
            // The sale fields get the same base values as the buy fields, so right after this
            // block the buy and sale keys agree. A change to a base field therefore also shows up
            // in the buy and sale comparisons against orjDetail further down, unless orjDetail
            // already held that value.
            oReservationDetail.SaleCheckinDate = oReservationDetail.CheckinDate;
            oReservationDetail.SaleCheckOutDate = oReservationDetail.CheckOutDate;
            oReservationDetail.SaleRoomTypeId = oReservationDetail.RoomTypeId;
            oReservationDetail.SaleBoardId = oReservationDetail.BoardId;
            oReservationDetail.SaleAccommodationType = oReservationDetail.AccommodationType;
            oReservationDetail.SaleChild = oReservationDetail.Child;
            oReservationDetail.SaleInvContractId = oReservationDetail.ContractId;
            oReservationDetail.SaleOperatorId = oRes.OperatorId;

            // The validation, quota, release and stop-sale steps run only for ServiceType 1. Other
            // service types go straight to building the customer rows.
            if (ServiceType == 1)
            {
                List<CodeCaption> Kdtip = BelteTixMain.codeCaptionList.Where(cl => cl.TableName == formName && cl.Forced == 1).ToList();
                // KntAlsc is the KontratAlis entry whose RecId equals the buy contract id, which
                // was just copied from ContractId. FirstOrDefault yields null when nothing
                // matches, and that case is turned into a blocking message further down.
                ContractRemarkId KntAlsc = KontratAlis.Where(r => r.RecId == oReservationDetail.BuyInvContractId).FirstOrDefault();
                ContractRemarkId KntStsc = OtherContract2.Where(r => r.RecId == oReservationDetail.SaleInvContractId).FirstOrDefault();

                // A null HotelId counts as zero through ?? 0, so both a missing and a zero hotel
                // stop the save.
                if ((oReservationDetail.HotelId ?? 0) == 0 || (oReservationDetail.BuyHotelId ?? 0) == 0)
                {
                    DialogResult dreResult = XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Otel Seçiniz", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // dtRez1 and dtRez2 bound the reservation period. A stay start outside that range,
                // or a stay end after dtRez2, raises a Yes/No question. Yes moves oRes.BeginDate
                // back or oRes.EndDate forward to the detail's dates. For example, with dtRez1 on
                // the 10th and a stay from the 8th, BeginDate becomes the 8th. No changes nothing
                // here, and the later check against oRes.BeginDate and EndDate can then stop the
                // save.
                if ((dtStyBeg.DateTime < dtRez1 || dtStyBeg.DateTime > dtRez2) || dtStyEnd.DateTime > dtRez2)
                {
                    if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Konaklama  tarihleri rezervasyon tarihleri arasında olmalı... \n\r Rezervasyon  tarihi de güncellensin mi?", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        if (dtStyBeg.DateTime < dtRez1)
                        {
                            oRes.BeginDate = oReservationDetail.CheckinDate;
                        }
                        if (dtStyEnd.DateTime > dtRez2)
                        {
                            oRes.EndDate = oReservationDetail.CheckOutDate;
                        }
                    }
                }
                // SaleDate and BuySaleDate are read through .Value, so both must hold a value
                // before this line. Only the date part is compared: a sale at 14:00 on the 5th
                // with check-in on the 5th passes, while a sale on the 6th stops the save.
                if (oReservationDetail.SaleDate.Value.Date > oReservationDetail.CheckinDate ||
                oReservationDetail.BuySaleDate.Value.Date > oReservationDetail.CheckinDate)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Satış  tarihleri rezervasyon tarihlerinden önce olmalı...", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // new DateTime(1, 1, 1) is DateTime.MinValue and is treated here as no date
                // chosen, so a blank start or end of stay stops the save.
                if (dtStyBeg.DateTime == new DateTime(1, 1, 1) || dtStyEnd.DateTime == new DateTime(1, 1, 1))
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Konaklama  tarihi Seçiniz...", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // An end before the start stops the save. Equal start and end dates pass this
                // test.
                if (dtStyEnd.DateTime < dtStyBeg.DateTime)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Konaklama bitiş tarihi başlangıç tarihinden büyük olamaz...", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // Room type must be non-null and non-zero on both the base and buy fields.
                if ((oReservationDetail.RoomTypeId ?? 0) == 0 || (oReservationDetail.BuyRoomTypeId ?? 0) == 0)
                {
                    DialogResult dreResult = XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Oda Tipi Seçiniz", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // The board follows the same rule as the room type: null or zero on either field
                // stops the save.
                if ((oReservationDetail.BoardId ?? 0) == 0 || (oReservationDetail.BuyBoardId ?? 0) == 0)
                {
                    DialogResult dreResult = XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Pansiyon Seçiniz", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // Unlike the earlier prompt, this check blocks. It runs after any widening of
                // oRes.BeginDate and EndDate, so a check-in or check-out outside the reservation
                // period stops here only if the user declined the widening. A null date on either
                // side makes the comparison false, so it passes.
                if (oReservationDetail.CheckinDate < oRes.BeginDate ||
                    oReservationDetail.CheckOutDate > oRes.EndDate)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Giriş tarihleri Reservation Tarihleri Arasında Olmalı", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // At least one entry of Custom must have check set, otherwise nobody would stay in
                // the room.
                if (Custom.Where(r => r.check == true).Any() == false)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Konaklayacak kişiler seçilmedi", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // A null or zero AccommodationType stops the save.
                if ((oReservationDetail.AccommodationType ?? 0) == 0)
                {
                    DialogResult dreResult = XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Oda seçiniz", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // A null or zero ContractId stops the save. The buy contract id copied from it is
                // what KntAlsc was looked up by.
                if ((oReservationDetail.ContractId ?? 0) == 0)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Alış kontratı Bulunamadı", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // Only an existing detail (RecId above zero) with ReservationType 3 triggers the
                // AnyInvoiceMatch call. A true answer stops the save, and new details skip the
                // call.
                if (oReservationDetail.RecId > 0 && oReservationDetail.ReservationType == 3)
                {
                    if (BelteTixMain.rClient.AnyInvoiceMatch(oReservationDetail.RecId))
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Rezervasyon için Fatura kapatma yapılmış iptal edilemez", false), BelteTixMain.kelimeKontrol(this.Name, "Uyarı", false), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                // When the CheckAccCount parameter is 1, the number of selected customers whose
                // Titler contains "Mr" (which also matches "Mrs") must equal AccommodationType
                // times RoomNumber. Nulls count as 0. For example, AccommodationType 2 and
                // RoomNumber 2 need exactly 4 such customers, and 3 stops the save.
                if (BelteTixMain.RenlatorParamater.CheckAccCount == 1)
                {
                    int dgr = oReservationDetail.AccommodationType.GetValueOrDefault(0);
                    int sty = oReservationDetail.RoomNumber.GetValueOrDefault(0);
                    int gut = Custom.Where(r => r.check == true && r.Titler.Contains("Mr")).Count();
                    if (dgr * sty != gut)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Oda konaklamasında tutarsızlık var!", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }

                // A missing buy contract entry stops the save, so from here on KntAlsc is not
                // null.
                if (KntAlsc == null)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Fatura hesaplama bölümünde hata var", false), BelteTixMain.kelimeKontrol(this.Name, "Uyarı", false), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (KntAlsc != null)
                {
                    // PaymentDay picks the base date for BuyDueDate. With 0 it is BuyCheckinDate
                    // plus OptionDay, with 1 it is BuyCheckOutDate plus OptionDay, and with 2 it
                    // is the day before BuyCheckOutDate. A null OptionDay counts as 0, and
                    // negative or other values leave BuyDueDate as it was. For example, PaymentDay
                    // 1, check-out on the 20th and OptionDay 7 give the 27th.
                    if (KntAlsc.PaymentDay > -1)
                    {
                        switch (KntAlsc.PaymentDay)
                        {
                            case 0:
                                oReservationDetail.BuyDueDate = oReservationDetail.BuyCheckinDate.Value.AddDays(KntAlsc.OptionDay.GetValueOrDefault(0));
                                break;
                            case 1:
                                oReservationDetail.BuyDueDate = oReservationDetail.BuyCheckOutDate.Value.AddDays(KntAlsc.OptionDay.GetValueOrDefault(0));
                                break;
                            case 2:
                                oReservationDetail.BuyDueDate = oReservationDetail.BuyCheckOutDate.Value.AddDays(-1);
                                break;
                            default:
                                break;
                        }
                    }
                }

                // A null Adult makes this test false, so the adult checks below, including the
                // blocking CntRoom checks, are skipped when Adult is null or 0.
                if (oReservationDetail.Adult > 0)
                {
                    if (KntAlsc != null)
                    {
                        // This test and the next two only warn: the message shows and the save
                        // continues. This one fires when the contract's AccType is 1 and no
                        // selected customer has Titler "Mrs".
                        if (!Custom.Where(r => r.check == true && r.Titler == "Mrs").Any() && KntAlsc.AccType == 1)
                        {
                            DialogResult fax = XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Sadece Bay konaklayamaz", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }

                        // Fires when AccType is 2 and someone is selected but none of them is "Mr"
                        // or "Mrs".
                        if (!Custom.Where(r => r.check == true && (r.Titler == "Mr" || r.Titler == "Mrs")).Any() && Custom.Where(r => r.check == true).Count() > 0 && KntAlsc.AccType == 2)
                        {
                            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Sadece çocuk konaklayamaz", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        }
                        // The stay length is read from spDay.EditValue through its string form. A
                        // null value becomes 0, and text that is not a number makes
                        // Convert.ToInt16 throw a FormatException. A stay shorter than MinStayDay
                        // only warns.
                        if (KntAlsc.MinStayDay > Convert.ToInt16((spDay.EditValue ?? 0).ToString()))
                        {
                            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Konaklama gün sayısı kontrattaki minimum gün sayısından daha az olamaz!", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    // CntRoom must exist and contain a row whose Adult equals the detail's Adult
                    // (null counts as 0). Without a match, or with CntRoom null, the save stops
                    // with one of two messages.
                    if (CntRoom != null)
                    {
                        if (!CntRoom.Where(r =>
                           r.Adult == (oReservationDetail.Adult ?? 0)).Any())
                        {
                            DialogResult pxt = XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Otel kontratında yetişkin konaklaması bulunamadı", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;

                        }
                    }
                    else
                    {
                        DialogResult fxt = XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Otel kontrat bulunamadı", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }
                // The child occupancy check against CntRoom only warns, and nothing is checked
                // when CntRoom is null.
                if (oReservationDetail.Child > 0)
                {
                    if (CntRoom != null)
                    {

                        if (!CntRoom.Where(r =>
                           r.Child == (oReservationDetail.Child ?? 0)).Any())
                        {
                            DialogResult por = XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Otel kontratında çocuk konaklaması bulunamadı", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        }
                    }
                }

                // For ReservationStatus 2, answering Yes sets the base, buy and sale check-out to
                // three days after each check-in, for example check-in on the 10th gives check-out
                // on the 13th. These new dates are not checked again against the reservation
                // period.
                if (oReservationDetail.ReservationStatus == 2)
                {
                    if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "No Show uygulansın mı? (Konaklama günü 3 gün olacaktır) ", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        oReservationDetail.CheckOutDate = oReservationDetail.CheckinDate.Value.AddDays(3);
                        oReservationDetail.BuyCheckOutDate = oReservationDetail.BuyCheckinDate.Value.AddDays(3);
                        oReservationDetail.SaleCheckOutDate = oReservationDetail.SaleCheckinDate.Value.AddDays(3);

                    }
                }
                #endregion
                #region Kontenjan Kontrol
                bool up1 = true;
                int rno = 0;
                if (ServiceType == 1)
                {
                    // Quota is checked on the buy side, using room type 9 when BuyRoomTypeId is
                    // null. OperatorId, BuyCheckinDate and BuyCheckOutDate are read through .Value
                    // and must be set.
                    List<ContractQuotaControl> qec = BelteTixMain.rClient.CheckResQuota(rno, oReservationDetail.BuyRoomTypeId ?? 9, oReservationDetail.BuyCheckinDate.Value, oReservationDetail.BuyCheckOutDate.Value, oRes.OperatorId.Value, oReservationDetail.BuyAccommodationType.GetValueOrDefault());

                    if (qec.Any())
                    {
                        // A row needs confirmation when its Remark is "Kontenjan", RoomNumber
                        // minus Quota is zero or less, and RoomNumber or GroupType is positive.
                        // For example, RoomNumber 5 and Quota 5 give 0 and open the
                        // ResGuaranteQuota dialog with the whole list, while Quota 3 gives 2 and
                        // does not. Any dialog result other than OK cancels the save.
                        if (qec.Where(r => r.Remark == "Kontenjan" && r.RoomNumber - r.Quota <= 0 && (r.RoomNumber > 0 || r.GroupType > 0)).Any())
                        {
                            ResGuaranteQuota pm = new ResGuaranteQuota();
                            pm.oQuota = qec;
                            if (pm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            {
                                up1 = true;
                            }
                            else
                            {
                                up1 = false;
                                return;
                            }
                        }
                    }
                }
                if (ServiceType == 1)
                {
                    // A negative ReleaseAny result leaves OptionDate unchanged. Otherwise the
                    // value is negated and added to the buy check-in, so OptionDate falls that
                    // many days earlier. For example, 7 with check-in on the 20th gives the 13th,
                    // and 0 gives the check-in date itself.
                    int re = BelteTixMain.rClient.ReleaseAny(oReservationDetail.BuyCheckinDate.Value, oReservationDetail.BuyCheckOutDate.Value, oReservationDetail.BuyRoomTypeId.GetValueOrDefault(0), oReservationDetail.BuyInvContractId.GetValueOrDefault(0));

                    if (re < 0) { }
                    else
                    {
                        re = re * -1;
                        oReservationDetail.OptionDate = oReservationDetail.BuyCheckinDate.Value.AddDays(re);
                    }
                }
                #endregion
                #region Stop Sale Kontrol
                // Stop sale is queried from check-in up to the day before check-out, so the
                // checked range covers the nights stayed. The .Value reads on RoomTypeId, BoardId
                // and BuyAccommodationType rely on the earlier null-or-zero checks. A non-null
                // result means a stop sale exists, and the user either continues or aborts.
                StopSaleByDate ssl = BelteTixMain.rClient.StopSaleAny(oRes.OperatorId.Value, oReservationDetail.HotelId ?? -1, oReservationDetail.CheckinDate.Value, oReservationDetail.CheckOutDate.Value.AddDays(-1), oReservationDetail.RoomTypeId.Value, oReservationDetail.BuyAccommodationType.Value, 0, oReservationDetail.BoardId.Value);
                if (ssl != null)
                {
                    if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Checkin tarihlerinde stop sale var devam edilsin mi?", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {

                    }
                    else
                    {
                        return;
                    }
                }
                // HtConfirmeDate is stamped only when the original hotel confirmation was set and
                // differs from the current one.
                if (orjDetail.HtConfirme != null && orjDetail.HtConfirme != oReservationDetail.HtConfirme)
                    oReservationDetail.HtConfirmeDate = DateTime.Now;
            }
            #endregion
            #region RERVATION DETAIL KAYIT
            // The handler is detached so the many property writes below do not raise
            // oReservationDetail_PropertyChanged. It is attached again only on the path that
            // returns at the child-count question. On the other paths the form closes.
            oReservationDetail.PropertyChanged -= new PropertyChangedEventHandler(oReservationDetail_PropertyChanged);
            // For a new detail the customer row list is replaced, and every selected entry of
            // Custom becomes a row in Added state.
            if (islem == islemTipi.Yeni)
            {
                oReservationDetail.ReservationDetailCustomers = new List<ReservationDetailCustomer>();
                string dlk = string.Empty;
                foreach (PCustomer rdc in Custom)
                {
                    if (rdc.check)
                    {
                        ReservationDetailCustomer ln = new ReservationDetailCustomer();
                        ln.ReservationDetailId = oReservationDetail.RecId;
                        ln.State = State.Added;
                        // The row id is made non-positive: a negative CustomerID is kept and a
                        // positive one is negated. For example, 42 becomes -42 and -3 stays -3.
                        // Such rows are recognised later by RecId <= 0, and OrderNumber records
                        // the id so the Custom entry can be matched to its row.
                        ln.RecId = rdc.CustomerID < 0 ? rdc.CustomerID : (rdc.CustomerID * -1);
                        ln.CustomerId = rdc.CustomerID;
                        ln.Customer = rdc.customer;
                        ln.SrcFlightId = rdc.SrcFlightId;
                        ln.SrcHotelId = rdc.SrcHotelId;
                        ln.SrcRegionId = rdc.SrcRegionId;
                        ln.SrcTransfer = rdc.SrcTransfer;
                        ln.TrgFlightId = rdc.TrgFlightId;
                        ln.TrgHotelId = rdc.TrgHotelId;
                        ln.TrgRegionId = rdc.TrgRegionId;
                        ln.TrgTransfer = rdc.TrgTransfer;
                        ln.TrgTransferDate = rdc.TrgTransferDate;
                        ln.SrcTransferDate = rdc.SrcTransferDate;
                        ln.SrcTransferType = rdc.SrcTransferType;
                        ln.TrgTransferType = rdc.TrgTransferType;
                        rdc.OrderNumber = ln.RecId;                        
                        oReservationDetail.ReservationDetailCustomers.Add(ln);
                    }
                }

                oReservationDetail.State = State.Added;
                oReservationDetail.Hotel = null;
                // The (int) cast needs lkpRoom.EditValue to hold a boxed int. A null or other type
                // there throws. HotelRoomType is null when no Htype entry has that RecId.
                oReservationDetail.HotelRoomType = Htype.Where(r => r.RecId == (int)lkpRoom.EditValue).FirstOrDefault();
                oReservationDetail.AccommodationType1 = null;

            }
            else
            {
                // Rows with RecId <= 0 were added in memory by an earlier pass and were never
                // stored. Dropping them first lets the loop below re-create them without
                // duplicates.
                oReservationDetail.State = State.Modified;
                oReservationDetail.ReservationDetailCustomers.RemoveAll(r => r.RecId <= 0);
                string dlk = string.Empty;
                int chg = 0;
                foreach (PCustomer rdc in Custom)
                {
                    // A Custom entry with RecIdID <= 0 has no stored row. If selected, it gets a
                    // new Added row built the same way as for a new detail, and if unselected it
                    // is ignored.
                    if (rdc.RecIdID <= 0)
                    {
                        if (rdc.check)
                        {
                            ReservationDetailCustomer ln = new ReservationDetailCustomer();
                            ln.ReservationDetailId = oReservationDetail.RecId;
                            ln.State = State.Added;
                            ln.RecId = rdc.CustomerID < 0 ? rdc.CustomerID : (rdc.CustomerID * -1);
                            ln.CustomerId = rdc.CustomerID;
                            ln.Customer = rdc.customer;
                            ln.SrcFlightId = rdc.SrcFlightId;
                            ln.SrcHotelId = rdc.SrcHotelId;
                            ln.SrcRegionId = rdc.SrcRegionId;
                            ln.SrcTransfer = rdc.SrcTransfer;
                            ln.TrgFlightId = rdc.TrgFlightId;
                            ln.TrgHotelId = rdc.TrgHotelId;
                            ln.TrgRegionId = rdc.TrgRegionId;
                            ln.TrgTransfer = rdc.TrgTransfer;
                            ln.TrgTransferDate = rdc.TrgTransferDate;
                            ln.SrcTransferDate = rdc.SrcTransferDate;
                            ln.SrcTransferType = rdc.SrcTransferType;
                            ln.TrgTransferType = rdc.TrgTransferType;
                            oReservationDetail.ReservationDetailCustomers.Add(ln);
                            rdc.OrderNumber = ln.RecId;
                        }
                    }
                    else
                    {
                        // Stored rows are matched by RecId equal to RecIdID, and FindIndex gives
                        // -1 when none matches. An unselected customer's row is flagged Deleted
                        // but kept in the list, so the deletion can still be carried.
                        chg = oReservationDetail.ReservationDetailCustomers.FindIndex(c => c.RecId == rdc.RecIdID);
                        if (!rdc.check)
                        {
                            if (chg > -1)
                            {
                                oReservationDetail.ReservationDetailCustomers[chg].State = State.Deleted;
                                if (rdc.RecIdID <= 0)
                                {
                                    oReservationDetail.ReservationDetailCustomers.RemoveAt(chg);
                                }
                            }
                        }
                        else
                        {
                            // A selected customer's row gets the current flight, hotel, region and
                            // transfer values. Its State becomes Modified only when its RecId is
                            // positive, so a row still in Added state keeps that state.
                            oReservationDetail.ReservationDetailCustomers[chg].SrcFlightId = rdc.SrcFlightId;
                            oReservationDetail.ReservationDetailCustomers[chg].SrcHotelId = rdc.SrcHotelId;
                            oReservationDetail.ReservationDetailCustomers[chg].Customer = rdc.customer;
                            oReservationDetail.ReservationDetailCustomers[chg].SrcRegionId = rdc.SrcRegionId;
                            oReservationDetail.ReservationDetailCustomers[chg].SrcTransfer = rdc.SrcTransfer;
                            oReservationDetail.ReservationDetailCustomers[chg].TrgFlightId = rdc.TrgFlightId;
                            oReservationDetail.ReservationDetailCustomers[chg].TrgHotelId = rdc.TrgHotelId;
                            oReservationDetail.ReservationDetailCustomers[chg].TrgRegionId = rdc.TrgRegionId;
                            oReservationDetail.ReservationDetailCustomers[chg].TrgTransfer = rdc.TrgTransfer;
                            oReservationDetail.ReservationDetailCustomers[chg].TrgTransferDate = rdc.TrgTransferDate;
                            oReservationDetail.ReservationDetailCustomers[chg].SrcTransferDate = rdc.SrcTransferDate;                            
                            if (oReservationDetail.ReservationDetailCustomers[chg].RecId > 0)
                            {
                                oReservationDetail.ReservationDetailCustomers[chg].State = State.Modified;
                            }
                            oReservationDetail.ReservationDetailCustomers[chg].SrcTransferType = rdc.SrcTransferType;                            
                            oReservationDetail.ReservationDetailCustomers[chg].TrgTransferType = rdc.TrgTransferType;
                            rdc.OrderNumber = oReservationDetail.ReservationDetailCustomers[chg].RecId;
                        }
                    }
                }
            }
            // OpConfirmeDate is stamped whenever the operator confirmation differs from the
            // snapshot, including when one side is null.
            if (orjDetail.OpConfirme != oReservationDetail.OpConfirme)
                oReservationDetail.OpConfirmeDate = DateTime.Now;
            // book marks that the buy price must be recomputed, and htup marks the same for the
            // sale price. Both start false and are set by the comparisons below. The child-count
            // question can clear both, and non-hotel services clear book.
            bool book = false;
            bool htup = false;

            if (ServiceType == 1)
            {
                // For hotel lines with an original HtConfirme, a change of ReservationType resets
                // both confirmations. The hotel value comes from the hotelList entry for
                // BuyHotelId (0 if its Confirme is null, 5 if the hotel is not found). The
                // operator value comes from the operatorList entry (5 if its Confirme is null or
                // the operator is not found). Both dates are set to now and PrintState to 2.
                if (orjDetail.HtConfirme != null)
                {
                    if (orjDetail.ReservationType != oReservationDetail.ReservationType)
                    {
                        Hotel Htl = BelteTixMain.hotelList.Where(r => r.RecId == oReservationDetail.BuyHotelId).FirstOrDefault();
                        if (Htl != null)
                            oReservationDetail.HtConfirme = Htl.Confirme ?? 0;
                        else
                        {
                            oReservationDetail.HtConfirme = 5;
                        }
                        oReservationDetail.HtConfirmeDate = DateTime.Now;
                        oReservationDetail.PrintState = 2;
                        #region RezDetayKayit
                        Operator Ops = BelteTixMain.operatorList.Where(r => r.RecId == (oRes.OperatorId ?? 0)).FirstOrDefault();
                        if (Ops != null)
                            oReservationDetail.OpConfirme = Ops.Confirme ?? 5;
                        else
                        {
                            oReservationDetail.OpConfirme = 5;
                        }
                        oReservationDetail.OpConfirmeDate = DateTime.Now;
                        #endregion
                    }
                }
            }
            // A change away from a positive original hotel clears WebHotelRemark.
            if (orjDetail.HotelId > 0 && orjDetail.HotelId > 0 && (orjDetail.HotelId != oReservationDetail.HotelId))
            {
                oReservationDetail.WebHotelRemark = string.Empty;
            }
            // An empty then-branch means the listed base fields are unchanged. If any of them
            // differs, an existing detail whose original HtConfirme was 1, 2 or 4 has its hotel
            // confirmation reset from hotelList as above and PrintState set to 2. ReservationType
            // becomes 2 when the hotel itself is unchanged. New details (State Added) skip this.
            if (orjDetail.HotelId == oReservationDetail.HotelId &&
            orjDetail.CheckinDate == oReservationDetail.CheckinDate &&
            orjDetail.CheckOutDate == oReservationDetail.CheckOutDate &&
            orjDetail.BoardId == oReservationDetail.BoardId &&
            orjDetail.RoomTypeId == oReservationDetail.RoomTypeId &&
            orjDetail.BuySaleDate == oReservationDetail.BuySaleDate &&
            orjDetail.AccommodationType == oReservationDetail.AccommodationType &&
            orjDetail.Baby == oReservationDetail.Baby &&
            orjDetail.Child == oReservationDetail.Child &&
            orjDetail.RoomNumber == oReservationDetail.RoomNumber)
            {

            }
            else
            {
                if (oReservationDetail.State != State.Added && (orjDetail.HtConfirme == 1 || orjDetail.HtConfirme == 2 || orjDetail.HtConfirme == 4))
                {
                    Hotel Htl = BelteTixMain.hotelList.Where(r => r.RecId == oReservationDetail.BuyHotelId).FirstOrDefault();
                    if (Htl != null)
                        oReservationDetail.HtConfirme = Htl.Confirme ?? 0;
                    else
                    {
                        oReservationDetail.HtConfirme = 5;
                    }
                    oReservationDetail.HtConfirmeDate = DateTime.Now;
                    if (orjDetail.HotelId == oReservationDetail.HotelId)
                        oReservationDetail.ReservationType = 2;

                    oReservationDetail.PrintState = 2;
                }
            }

            // Any difference in the buy-side fields sets book. This includes BuyHotelComp with
            // nulls counted as 0, the packet and spo codes, the operator and the room count.
            if (orjDetail.BuyHotelId == oReservationDetail.BuyHotelId &&
            orjDetail.BuyCheckinDate == oReservationDetail.BuyCheckinDate &&
            orjDetail.BuyCheckOutDate == oReservationDetail.BuyCheckOutDate &&
            orjDetail.BuyBoardId == oReservationDetail.BuyBoardId &&
            (oReservationDetail.BuyHotelComp ?? 0) == (orjDetail.BuyHotelComp ?? 0) &&

            orjDetail.BuyRoomTypeId == oReservationDetail.BuyRoomTypeId &&
            orjDetail.BuySaleDate == oReservationDetail.BuySaleDate &&
            orjDetail.BuyAccommodationType == oReservationDetail.BuyAccommodationType &&
            orjDetail.Baby == oReservationDetail.Baby &&
            orjDetail.BuyOperatorId == oReservationDetail.BuyOperatorId &&
            orjDetail.BuyChild == oReservationDetail.BuyChild &&
            orjDetail.RoomNumber == oReservationDetail.RoomNumber &&
            orjDetail.PacketCode == oReservationDetail.PacketCode &&
            orjDetail.SpoCode == oReservationDetail.SpoCode)
            {

            }
            else
            {
                book = true;
            }


            // Any used or unused packet forces both recomputes. BuyDefaultPacket and
            // SaleDefaultPacket are stored as 1 or 0 in BuyPacketSelect and SalePacketSelect.
            if (PacketUsed.Any() || PacketUnUsed.Any())
            {

                book = true;
                htup = true;
                if (BuyDefaultPacket)
                {
                    oReservationDetail.BuyPacketSelect = 1;

                }
                else
                {
                    oReservationDetail.BuyPacketSelect = 0;
                }
                if (SaleDefaultPacket)
                {
                    oReservationDetail.SalePacketSelect = 1;

                }
                else
                {
                    oReservationDetail.SalePacketSelect = 0;
                }
            }

            // A change of the sale date or SaleInvoice requires a new sale price, and a change of
            // the buy date or BuyInvoice requires a new buy price.
            if (orjDetail.SaleDate != oReservationDetail.SaleDate || orjDetail.SaleInvoice != oReservationDetail.SaleInvoice)
            {
                htup = true;
            }
            if (orjDetail.BuySaleDate != oReservationDetail.BuySaleDate || orjDetail.BuyInvoice != oReservationDetail.BuyInvoice)
            {
                book = true;
            }
            // Any difference in the sale-side fields sets htup. For an existing detail whose
            // original OpConfirme was 1, 2 or 4, the operator confirmation is also reset from
            // operatorList (5 when missing) and dated now.
            if (orjDetail.SaleHotelId == oReservationDetail.SaleHotelId &&
            orjDetail.SaleCheckinDate == oReservationDetail.SaleCheckinDate &&
            orjDetail.SaleCheckOutDate == oReservationDetail.SaleCheckOutDate &&
            orjDetail.SaleBoardId == oReservationDetail.SaleBoardId &&
            (oReservationDetail.SaleHotelComp ?? 0) == (orjDetail.SaleHotelComp ?? 0) &&
            orjDetail.SaleRoomTypeId == oReservationDetail.SaleRoomTypeId &&
            orjDetail.SaleAccommodationType == oReservationDetail.SaleAccommodationType &&
            orjDetail.Baby == oReservationDetail.Baby &&
            orjDetail.SaleOperatorId == oReservationDetail.SaleOperatorId &&
            orjDetail.SaleChild == oReservationDetail.SaleChild &&
            orjDetail.RoomNumber == oReservationDetail.RoomNumber &&
            orjDetail.PacketCode == oReservationDetail.PacketCode &&
            orjDetail.SpoCode == oReservationDetail.SpoCode)
            {

            }
            else
            {
                htup = true;
                if (oReservationDetail.State != State.Added && (orjDetail.OpConfirme == 1 || orjDetail.OpConfirme == 2 || orjDetail.OpConfirme == 4))
                {
                    Operator Ops = BelteTixMain.operatorList.Where(r => r.RecId == (oRes.OperatorId ?? 0)).FirstOrDefault();
                    if (Ops != null)
                        oReservationDetail.OpConfirme = Ops.Confirme ?? 5;
                    else
                    {
                        oReservationDetail.OpConfirme = 5;
                    }
                    oReservationDetail.OpConfirmeDate = DateTime.Now;
                }
            }
            // New details and a pending PriceCalc force both recomputes, whatever the comparisons
            // found.
            if (islem == islemTipi.Yeni)
            {
                htup = true;
                book = true;
            }
            if (PriceCalc)
            {
                htup = true;
                book = true;
            }
            bool mx = false;
            // The expected number of "Chd" or "Inf" customers is (Child + Baby) times RoomNumber,
            // with nulls counted as 0. For example, Child 1, Baby 0 and RoomNumber 2 expect 2. On
            // a mismatch, Yes clears both flags, zeroes both amounts and sets mx so the price rows
            // are wiped later. No re-attaches the handler and returns, keeping the changes made so
            // far.
            if (Custom.Where(r => r.check == true && (r.Titler == "Chd" || r.Titler == "Inf")).Count() != ((oReservationDetail.Child ?? 0) + (oReservationDetail.Baby ?? 0)) * (oReservationDetail.RoomNumber ?? 0))
            {
                if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Rezervasyonda çocuk konaklaması seçilmedi yinede devam edilsin mi?", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    book = false;
                    htup = false;
                    oReservationDetail.BuyAmount = 0;
                    oReservationDetail.Amount = 0;
                    mx = true;

                }
                else
                {
                    oReservationDetail.PropertyChanged += new PropertyChangedEventHandler(oReservationDetail_PropertyChanged);
                    return;
                }
            }

            // Only hotel lines keep book. Flight, insurance and transfer lines are priced in their
            // own blocks further down.
            if (ServiceType != 1)
            {
                book = false;
            }
            // This warning does not stop anything. It fires when a recompute is pending while a
            // special buy or sale price is set.
            if ((htup || book) && (ozelfiyatAlis || ozelfiyatSatis))
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Rezervasyona Özel Fiyat Girilmiş", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }
            if (ServiceType == 1)
            {
                int cpt = 1;
                List<short> Ages = new List<short>();
                List<CustomerPriceDetail> krr = new List<CustomerPriceDetail>();

                // For each selected customer, every ReservationCustomer of oRes holding the same
                // Customer gets the transfer and flight values. When the flights differ and that
                // customer is in another live, non-type-3 detail, the user is asked first, and No
                // skips that entry. Entries with matching flights are updated without a question.
                // A positive RecId marks the entry Modified.
                foreach (PCustomer rt in vnz)
                {
                    List<ReservationCustomer> oFlt = oRes.ReservationCustomers.Where(r => r.Customer == rt.customer).ToList();
                    foreach (ReservationCustomer flt in oFlt)
                    {
                        if (flt.SrcFlightId == rt.SrcFlightId && flt.TrgFlightId == rt.TrgFlightId) { }
                        else
                        {
                            bool prs = oRes.ReservationDetails.Where(rs => rs.ReservationDetailCustomers.Where(r => r.Customer == rt.customer).Any() && rs.State != State.Deleted && rs.ReservationType != 3 && rs.RecId != oReservationDetail.RecId).Any();
                            if (prs)
                            {
                                if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, rt.Name + " başka bir odası daha var \n uçuş bilgisi voucher ana ekranındaki kişilerde de güncellensin mi?", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {

                                }
                                else
                                {
                                    continue;
                                }
                            }
                        }
                        flt.SrcTransferDate = rt.SrcTransferDate;
                        flt.TrgTransferDate = rt.TrgTransferDate;
                        flt.SrcHotelId = rt.SrcHotelId;
                        flt.TrgHotelId = rt.TrgHotelId;
                        flt.SrcTransfer = rt.SrcTransfer;
                        flt.TrgTransfer = rt.TrgTransfer;
                        flt.SrcFlightId = rt.SrcFlightId;
                        flt.TrgFlightId = rt.TrgFlightId;
                        flt.SrcTransferType = rt.SrcTransferType;
                        flt.TrgTransferType = rt.TrgTransferType;
                        if (flt.RecId > 0)
                            flt.State = State.Modified;
                    }
                    if ((rt.Titler == "Chd" && cpt <= (oReservationDetail.Child ?? 0)))
                    {

                    }
                    else
                    {
                        // Ages collects the Yas of each selected "Mr" or "Mrs" customer in vnz
                        // order. It is the adult age list for both the contract request and the
                        // special-price request.
                        if (rt.Titler == "Mr" || rt.Titler == "Mrs")
                            Ages.Add(rt.Yas);
                    }
                }

                List<PriceList> gr = new List<PriceList>();
                PriceList pr = new PriceList();
                PriceList pr2 = new PriceList();

                //Hesaplamalar

                Cursor = Cursors.WaitCursor;
                // Contract pricing runs only with no BuyHotelComp, no BuyLock, a positive buy
                // contract, no special buy price, BuyInvoice 1 and book set. In every other case
                // the else branch runs, and it acts only for a special buy price.
                if ((oReservationDetail.BuyHotelComp ?? 0) == 0 && BuyLock == false && oReservationDetail.BuyInvContractId > 0 && ozelfiyatAlis == false && oReservationDetail.BuyInvoice == 1 && book)
                {
                    int[] arr = ReturnChildAge(vnz, false, oReservationDetail.BuyChild ?? (short)0);

                    // pnt is the BoardCostId of the first buy-side KontratAlis entry for the buy
                    // board, or 0 when there is none.
                    int pnt = KontratAlis.Where(r => r.BuySale == 0 && r.BoardId == (oReservationDetail.BuyBoardId ?? 0)).Select(r => r.BoardCostId).FirstOrDefault();
                    int ptd = oReservationDetail.BuyAccommodationType.Value;


                    BuySale = false;
                    int tot = (oReservationDetail.BuyChild ?? (short)0) + (oReservationDetail.Baby ?? (short)0);
                    List<int> lst1 = new List<int>();
                    // When no unused packets exist or buy-side used packets exist, the request
                    // carries the ids of the buy-side used packets. Otherwise it carries a single
                    // -1. An empty list falls back to the packet ids of the stored buy daily rows
                    // when BuyPacketSelect is 1.
                    if (PacketUnUsed.Any() == false || PacketUsed.Where(r => r.BuySale == 0).Any())
                    {
                        lst1 = PacketUsed.Where(r => r.BuySale == 0).Select(r => r.RecId).ToList();
                    }
                    else
                    {
                        lst1 = new List<int>();
                        lst1.Add(-1);
                    }
                    if (lst1.Any() == false)
                    {
                        if (oReservationDetail.BuyPacketSelect == 1 && oReservationDetail.ResDailyDetails.Any())
                            lst1 = oReservationDetail.ResDailyDetails.Where(r => r.BuySale == 0 && r.PacketId > 0).Select(r => r.PacketId.Value).ToList();

                    }
                    // pax comes from the buy accommodation type, and childs counts BuyChild plus
                    // Baby. Both buySaleDate and saleDate take BuySaleDate, and hotelId uses the
                    // base HotelId.
                    SearchHotelsRequest gtr = new SearchHotelsRequest();
                    gtr.operatorId = oReservationDetail.BuyOperatorId ?? 0;
                    gtr.beginDate = oReservationDetail.BuyCheckinDate.Value;
                    gtr.endDate = oReservationDetail.BuyCheckOutDate.Value;
                    gtr.hotelId = oReservationDetail.HotelId ?? 0;
                    gtr.pax = ptd;
                    gtr.childs = tot;
                    gtr.childInfo = arr.ToList();
                    gtr.includeDetail = true;
                    gtr.hotelRoomTypeId = oReservationDetail.BuyRoomTypeId ?? 0;
                    gtr.buySale = 0;
                    gtr.resDetailId = oReservationDetail.RecId;
                    gtr.buySaleDate = oReservationDetail.BuySaleDate.Value;
                    gtr.contractId = oReservationDetail.BuyInvContractId ?? 0;
                    gtr.adultAge = Ages;
                    gtr.usedPacket = lst1;
                    gtr.saleDate = oReservationDetail.BuySaleDate.Value;
                    gtr.boardId = oReservationDetail.BuyBoardId ?? 0;
                    gtr.boardType = pnt;
                    gtr.boardCost = true;
                    gtr.customerRecord = true;
                    gtr.packetCode = oReservationDetail.PacketCode;
                    gtr.spoCode = oReservationDetail.SpoCode;
                    gtr.IsOutgoingPrice = true;
                    SearchHotelsRequest srch = gtr;
                    gr = BelteTixMain.rClient.GetHotelPrices(srch);

                    if (gr != null)
                    {
                        double? totalBuy = 0;
                        foreach (PriceList np in gr)
                        {
                            #region KrokiPx
                            // Each price list's SpoRemark, when present, is shown before its
                            // customer prices are applied.
                            if (!string.IsNullOrEmpty(np.SpoRemark))
                            {
                                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, np.SpoRemark, false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            // Type 1 prices go to every live row whose Titler contains "Mr". Type
                            // 2 prices go to the child or infant row at kon.index after ordering
                            // those rows by Age, so kon.index must be below the number of such
                            // rows.
                            foreach (CustomerPriceDetail kon in np.PriceCustomer)
                            {
                                if (kon.Type == 1)
                                {
                                    List<ReservationDetailCustomer> lgt = oReservationDetail.ReservationDetailCustomers.Where(r => r.State != State.Deleted && r.Customer.Titler.Contains("Mr")).ToList();
                                    foreach (ReservationDetailCustomer mes in lgt)
                                    {
                                        mes.BuyAmount = kon.Price;
                                        mes.BuyPacketExt = kon.PacketExtraPrice;
                                    }
                                }
                                if (kon.Type == 2)
                                {
                                    List<ReservationDetailCustomer> vdt = oReservationDetail.ReservationDetailCustomers.Where(r => r.State != State.Deleted && (r.Customer.Titler == "Chd" || r.Customer.Titler == "Inf")).OrderBy(r => r.Customer.Age).ToList();
                                    vdt[kon.index].BuyAmount = kon.Price;
                                    vdt[kon.index].BuyPacketExt = kon.PacketExtraPrice;
                                }
                            }

                            // Amounts come back per room and are multiplied by RoomNumber before
                            // summing. For example, 100 with 2 rooms becomes 200. RoomNumber.Value
                            // must be set.
                            foreach (PriceListDetail pxt in np.Detail)
                            {
                                pxt.Amount = pxt.Amount * (oReservationDetail.RoomNumber.Value);
                                pxt.LocalAmount = pxt.LocalAmount * (oReservationDetail.RoomNumber.Value);
                            }
                            
                            if (np.Detail != null)
                            {
                                // totalBuy adds the non-extra rows (Extra 0) of every price list.
                                // PacketRemark ends up as the last list's value.
                                totalBuy += np.Detail.Where(r => r.Extra == 0).Sum(r => r.Amount ?? 0);
                                oReservationDetail.PacketRemark = np.PacketRemark;
                            }

                            // With exactly one price list, stored buy daily rows whose ContractId
                            // does not appear in that list's details are flagged Deleted.
                            if (gr.Count == 1)
                                oReservationDetail.ResDailyDetails.Where(r => r.BuySale == 0 && !np.Detail.Any(s => s.ContractId == r.ContractId)).ToList().ForEach(r => r.State = State.Deleted);

                            CreatePriceDetail(np, 0);
                            #endregion
                        }
                        // Amount is the buy total plus the first list's HotelMarkupPrice, with
                        // null counted as 0. For example, a buy total of 400 and a markup of 40
                        // give 440. Markup and commission are also taken from the first list.
                        oReservationDetail.BuyAmount = totalBuy;
                        oReservationDetail.Amount = totalBuy + (gr[0].HotelMarkupPrice ?? 0);

                        oReservationDetail.MarkupPrice = gr[0].HotelMarkupPrice;
                        oReservationDetail.CommissionPrice = gr[0].CommisionPrice;
                    }
                    else
                    {
                        // A null price result sets BuyAmount to 0, which with book set leads to
                        // the missing-buy-price cleanup below.
                        oReservationDetail.BuyAmount = 0;
                    }
                }
                else
                {
                    BuySale = false;
                    // The special buy price path requires ozelfiyatAlis, no BuyLock and a
                    // ReservationType other than 3. Otherwise no buy rows are produced here.
                    if (ozelfiyatAlis && BuyLock == false && oReservationDetail.ReservationType != 3)
                    {
                        int[] czt = ReturnChildAge(vnz, false, oReservationDetail.BuyChild ?? (short)0);
                        List<short> Ages2 = new List<short>();
                        // Ages2 holds the same child ages as czt, converted to short for
                        // GetSpecialPrice.
                        for (int i = 0; i < czt.Count(); i++)
                        {
                            Ages2.Add((short)czt[i]);
                        }

                        pr.RecId = oReservationDetail.ContractId.Value;
                        pr.Price = oReservationDetail.BuyAmount;
                        pr.ContractPrice = oReservationDetail.Amount;
                        // nt is the number of whole days between the buy dates. For example,
                        // check-in on the 10th and check-out on the 14th give 4 nights. The
                        // per-night splits below divide by it.
                        short nt = (short)(oReservationDetail.BuyCheckOutDate.Value - oReservationDetail.BuyCheckinDate.Value).Days;
                        pr.Detail = new List<PriceListDetail>();
                        // mghc is the day before check-in, so the row for stay day i is dated mghc
                        // plus i. Day 1 falls on the check-in date itself.
                        DateTime mghc = oReservationDetail.CheckinDate.Value.AddDays(-1);

                        // ldt is the PaymentType of the first special buy control, or 0 when there
                        // is none. The flat split below reads it.
                        byte ldt = oReservationDetail.InvoiceCalcControls.Where(r =>
                                        r.PrivatePrice == 1 &&
                                        r.ServiceType == 1 &&
                                        r.BuySale == 0
                                    ).Select(r => r.PaymentType.Value).FirstOrDefault();

                        // With a packet-selected special control, the nightly base is BuyAmount
                        // divided by nt, for example 500 over 5 nights gives 100. An edited
                        // control (State not Unchanged) replaces it with its own Amount.
                        // Otherwise, when buy daily rows without a packet exist, their sum divided
                        // by nt is used.
                        if (oReservationDetail.InvoiceCalcControls.Where(r =>
                                        r.PrivatePrice == 1 &&
                                        r.ServiceType == 1 &&
                                        r.BuySale == 0 && r.PacketSelected == true).Any())
                        {
                            double HtBuyAmount = (oReservationDetail.BuyAmount ?? 0) / nt;


                            if (oReservationDetail.InvoiceCalcControls.Where(r =>
                                      r.PrivatePrice == 1 &&
                                      r.ServiceType == 1 &&
                                      r.BuySale == 0 && r.PacketSelected == true && r.State != State.Unchanged).Any())
                            {

                                double vbr = oReservationDetail.InvoiceCalcControls.Where(r =>
                                      r.PrivatePrice == 1 &&
                                      r.ServiceType == 1 &&
                                      r.BuySale == 0
                                  ).Select(r => r.Amount ?? 0).FirstOrDefault();
                                HtBuyAmount = vbr;
                            }
                            else
                            {
                                if (oReservationDetail.ResDailyDetails.Any(r => r.BuySale == 0 && r.PacketId == 0))
                                {
                                    HtBuyAmount = oReservationDetail.ResDailyDetails.Where(r => r.BuySale == 0 && r.PacketId == 0).Sum(r => r.Amount) ?? 0;
                                    HtBuyAmount = HtBuyAmount / nt;
                                }
                            }

                            // Sap carries day-by-day amounts from specialDailyDetail only when a
                            // daily-price special control exists. Otherwise an empty list is
                            // passed.
                            List<PriceListDetail> Sap = new List<PriceListDetail>();
                            if (oReservationDetail.InvoiceCalcControls.Where(r =>
                                       r.PrivatePrice == 1 &&
                                       r.ServiceType == 1 &&
                                       r.BuySale == 0 && r.DailyPrice == 1).Any())
                                Sap = CreateContractPriceForCalculate(specialDailyDetail, 0);
                            else
                            {
                                Sap = new List<PriceListDetail>();
                            }
                            PriceList bs2 = BelteTixMain.rClient.GetSpecialPrice(oReservationDetail.BuyCheckinDate.Value, oReservationDetail.BuyCheckOutDate.Value, HtBuyAmount, Sap, SpecialBuyPacket, Ages, Ages2, 0);

                            // pcs is GetSpecialPrice's Price divided by nt when a control has
                            // PaymentType 1, and the whole Price otherwise. It is then written
                            // into the Amount of every special buy control.
                            double pcs = 0;

                            if (oReservationDetail.InvoiceCalcControls.Where(r =>
                                       r.PrivatePrice == 1 &&
                                       r.ServiceType == 1 &&
                                       r.BuySale == 0 && r.PaymentType == 1).Any())
                            {
                                double amm3 = (bs2.Price / nt) ?? 0;
                                pcs = amm3;
                            }
                            else
                            {
                                pcs = bs2.Price ?? 0;
                            }

                            foreach (var rdc in oReservationDetail.InvoiceCalcControls)
                            {
                                if (rdc.PrivatePrice == 1 && rdc.ServiceType == 1 && rdc.BuySale == 0)
                                {
                                    rdc.Amount = pcs;
                                }
                            }


                            //Tekil -- Konaklama-- Alış - Ayrıntı
                            foreach (PriceListDetail pr1 in bs2.Detail)
                            {
                                // Each returned row is copied as a buy row under the detail's
                                // ContractId and the special buy currency. LocalAmount is set
                                // equal to Amount, and the row's packet id is kept, with null
                                // becoming 0.
                                PriceListDetail pr2x = new PriceListDetail();
                                pr2x.BuySale = "0";
                                pr2x.ContractId = oReservationDetail.ContractId.Value;
                                pr2x.Order = 0;
                                pr2x.PacketId = pr1.PacketId ?? 0;
                                pr2x.Rate = 0;
                                pr2x.StayDay = pr1.StayDay;
                                pr2x.CurrencyId = specialBuyCurrencyId;
                                pr2x.Amount = pr1.Amount;
                                pr2x.LocalAmount = pr1.Amount;
                                pr2x.StayDate = pr1.StayDate;
                                pr2x.Extra = pr1.Extra;
                                pr.Detail.Add(pr2x);
                            }
                        }
                        else
                        {
                            // Without a packet-selected control but with a daily-price control,
                            // specialDailyDetail is filled from the stored buy daily rows without
                            // a packet when it is empty or holds no buy rows. It is then converted
                            // and copied as buy rows with PacketId 0.
                            if (oReservationDetail.InvoiceCalcControls.Where(r =>
                                  r.PrivatePrice == 1 &&
                                  r.ServiceType == 1 &&
                                  r.BuySale == 0 && r.DailyPrice == 1).Any())
                            {
                                if (specialDailyDetail == null || !specialDailyDetail.Any())
                                {
                                    specialDailyDetail = new List<ResDailyDetail>();
                                    specialDailyDetail.AddRange(
                                        oReservationDetail.ResDailyDetails.Where(
                                            r => r.BuySale == 0 && r.PacketId == 0).ToList());
                                }
                                else
                                {
                                    if (!specialDailyDetail.Any(r => r.BuySale == 0))
                                    {
                                        specialDailyDetail.AddRange(
                                      oReservationDetail.ResDailyDetails.Where(
                                          r => r.BuySale == 0 && r.PacketId == 0).ToList());
                                    }
                                }
                                var rsd = CreateContractPriceForCalculate(specialDailyDetail, 0);

                                foreach (PriceListDetail re in rsd)
                                {
                                    PriceListDetail yr = new PriceListDetail();
                                    yr.BuySale = "0";
                                    yr.ContractId = oReservationDetail.ContractId.Value;

                                    yr.Order = 0;
                                    yr.PacketId = 0;
                                    yr.Rate = 0;
                                    yr.StayDay = re.StayDay;
                                    yr.CurrencyId = specialBuyCurrencyId;
                                    yr.Amount = re.Amount;
                                    yr.LocalAmount = re.Amount;
                                    yr.StayDate = re.StayDate;
                                    yr.Extra = re.Extra;
                                    pr.Detail.Add(yr);
                                }
                            }
                            else
                            {
                                // Otherwise a flat price is spread over the nights. ttt comes from
                                // the first special buy control. With ldt 1, ttt is nightly and
                                // BuyAmount becomes ttt times nt. Otherwise ttt is a total, split
                                // by nt. For example, ttt 300 over 3 nights gives three rows of
                                // 100.
                                double ttt =
                                        oReservationDetail.InvoiceCalcControls.Where(
                                           r =>
                                           r.PrivatePrice == 1 &&
                                           r.ServiceType == 1 &&
                                           r.BuySale == 0
                                       ).Select(r => r.Amount ?? 0).FirstOrDefault();
                                if (ldt == 1)
                                    oReservationDetail.BuyAmount = ttt * nt;
                                else
                                    ttt = ttt / nt;
                                for (short i = 1; i <= nt; i++)
                                {
                                    PriceListDetail row = new PriceListDetail();
                                    row.BuySale = "0";
                                    row.ContractId = oReservationDetail.ContractId.Value;
                                    row.Order = 0;
                                    row.PacketId = 0;
                                    row.Rate = 0;
                                    row.StayDay = i;
                                    row.CurrencyId = specialBuyCurrencyId;
                                    row.Amount = ttt;
                                    row.LocalAmount = ttt;
                                    row.StayDate = mghc.AddDays(i);
                                    

                                    pr.Detail.Add(row);
                                }
                            }
                        }
                        BuySale = false;
                        // pr was created above, so this branch runs. BuyAmount is then recomputed
                        // as the sum of rows whose Extra is not 1, replacing any value set
                        // earlier. Each customer row's SaleAmount is zeroed, and live rows whose
                        // Titler starts with "Mr" get an equal share: 600 over 2 adults gives 300
                        // each.
                        if (pr != null)
                        {
                            CreatePriceDetail(pr, 0);
                            oReservationDetail.BuyAmount = (double)pr.Detail.Where(r => r.Extra != 1).Sum(r => r.Amount.Value);
                            foreach (ReservationDetailCustomer wr in oReservationDetail.ReservationDetailCustomers)
                            {
                                wr.SaleAmount = 0;
                                if (wr.State != State.Deleted && wr.Customer.Titler.StartsWith("Mr"))
                                {
                                    wr.BuyAmount = oReservationDetail.BuyAmount / oReservationDetail.Adult;
                                }
                            }
                        }
                    }
                }
                // The price list is emptied once its values have been copied into the detail.
                if (gr != null)
                    gr.Clear();
                Cursor = Cursors.Default;
                // After the user accepted a child-count mismatch, amounts and customer amounts are
                // zeroed and unsaved daily rows are removed. An existing detail has its stored
                // daily rows flagged Deleted, while a new detail loses its sale rows outright.
                if (mx == true)
                {
                    oReservationDetail.BuyAmount = 0;
                    oReservationDetail.Amount = 0;
                    oReservationDetail.ResDailyDetails.RemoveAll(r => r.RecId <= 0);
                    oReservationDetail.ReservationDetailCustomers.ForEach(r => r.BuyAmount = 0);
                    oReservationDetail.ReservationDetailCustomers.ForEach(r => r.SaleAmount = 0);
                    if (oReservationDetail.RecId > 0)
                    {
                        if (oReservationDetail.ResDailyDetails.Any(r => r.RecId > 0))
                        {
                            oReservationDetail.ResDailyDetails.Where(
                            r => r.RecId > 0).ToList().
                            ForEach(r =>
                            r.State = State.Deleted);
                        }
                    }
                    else
                    {
                        oReservationDetail.ResDailyDetails.RemoveAll(r => r.BuySale == 1);
                    }
                }
                // A ReservationType 3 line keeps no unsaved daily rows.
                if (oReservationDetail.ReservationType == 3)
                {
                    oReservationDetail.ResDailyDetails.RemoveAll(r => r.RecId <= 0);
                }

                #region Kurs Sıfır Güncelle
                string rzr = string.Empty;
                // A sale recompute that ended at 0, without SaleHotelComp, adds a message and
                // clears the sale side. An existing detail with stored sale rows has all sale rows
                // flagged Deleted, otherwise only sale rows with RecId 0 are removed. A new detail
                // loses all sale rows, and customer sale amounts are zeroed.
                if ((oReservationDetail.Amount ?? 0) == 0 && htup)
                {
                    if ((oReservationDetail.SaleHotelComp ?? 0) == 0)
                    {
                        oReservationDetail.Amount = 0;
                        rzr = " Satış Fiyatı Bulunamadı \n ";
                        if (oReservationDetail.RecId > 0)
                        {
                            if (oReservationDetail.ResDailyDetails.Any(r => r.BuySale == 1 && r.RecId > 0))
                            {
                                oReservationDetail.ResDailyDetails.Where(r => r.BuySale == 1).ToList().ForEach(r => r.State = State.Deleted);
                            }
                            else
                            {
                                oReservationDetail.ResDailyDetails.RemoveAll(r => r.BuySale == 1 && r.RecId == 0);
                            }
                        }
                        else
                        {
                            oReservationDetail.ResDailyDetails.RemoveAll(r => r.BuySale == 1);
                        }

                        oReservationDetail.ReservationDetailCustomers.ForEach(r => r.SaleAmount = 0);
                    }
                }
                // The same rule applies to the buy side when book is set. Its message text is
                // appended to rzr so both can appear in one box.
                if ((oReservationDetail.BuyAmount ?? 0) == 0 && book)
                {
                    if ((oReservationDetail.BuyHotelComp ?? 0) == 0)
                    {
                        oReservationDetail.BuyAmount = 0;
                        rzr = rzr + " Alış Fiyatı Bulunamadı \n ";

                        if (oReservationDetail.RecId > 0)
                        {
                            if (oReservationDetail.ResDailyDetails.Any(r => r.BuySale == 0 && r.RecId > 0))
                            {
                                oReservationDetail.ResDailyDetails.Where(r => r.BuySale == 0).ToList().ForEach(r => r.State = State.Deleted);
                            }
                            else
                            {
                                oReservationDetail.ResDailyDetails.RemoveAll(r => r.BuySale == 0);
                            }
                        }
                        else
                        {
                            oReservationDetail.ResDailyDetails.RemoveAll(r => r.BuySale == 0);
                        }

                        oReservationDetail.ReservationDetailCustomers.ForEach(r => r.BuyAmount = 0);
                    }
                }

                // With BuyInvoice null or 0 and book set, the buy total and customer buy amounts
                // are zeroed. Only stored buy rows are flagged Deleted, and unsaved ones stay.
                if ((oReservationDetail.BuyInvoice ?? 0) == 0 && book)
                {
                    oReservationDetail.BuyAmount = 0;
                    oReservationDetail.ResDailyDetails.Where(r => r.BuySale == 0 && r.RecId > 0).ToList().ForEach(r => r.State = State.Deleted);
                    oReservationDetail.ReservationDetailCustomers.ForEach(r => r.BuyAmount = 0);
                }

                // With SaleInvoice null or 0 and htup set, the sale side is cleared in the same
                // way.
                if ((oReservationDetail.SaleInvoice ?? 0) == 0 && htup)
                {
                    oReservationDetail.Amount = 0;
                    oReservationDetail.ResDailyDetails.Where(r => r.BuySale == 1 && r.RecId > 0).ToList().ForEach(r => r.State = State.Deleted);
                    oReservationDetail.ReservationDetailCustomers.ForEach(r => r.SaleAmount = 0);
                }
                #endregion
                // rzr collects both missing-price texts, so a single message reports either or
                // both.
                if (!string.IsNullOrEmpty(rzr))
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, rzr, false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }

            // Flight pricing uses FlightDate as both begin and end, so FlightDate must be set. The
            // first result supplies both contract ids, the buy amount, the markup and commission,
            // and Amount as ArrivalPrice plus FlightMarkupPrice. An empty result leaves the
            // amounts unchanged, but the dates still collapse to FlightDate.
            if (ServiceType == 2)
            {
                int[] arr2 = ReturnChildAge(vnz, false, oReservationDetail.BuyChild ?? (short)0);
                int pnt2 = KontratAlis.Where(r => r.BuySale == 0 && r.BoardId == (oReservationDetail.BuyBoardId ?? 0)).Select(r => r.BoardCostId).FirstOrDefault();
                int ptd2 = oReservationDetail.Adult.Value;
                BuySale = false;
                int tot2 = (oReservationDetail.BuyChild ?? (short)0) + (oReservationDetail.Baby ?? (short)0);


                FligtPriceRequest fprq = new FligtPriceRequest();
                fprq.BeginDate = oReservationDetail.FlightDate.Value;
                fprq.EndDate = oReservationDetail.FlightDate.Value;
                fprq.FlightId = oReservationDetail.FlightId.GetValueOrDefault();
                fprq.OperatorId = oRes.OperatorId.GetValueOrDefault();
                fprq.SaleDate = oReservationDetail.BuySaleDate.Value;
                fprq.Child = tot2;
                fprq.Adult = ptd2;
                fprq.ArrivalId = oReservationDetail.ArrivalId.GetValueOrDefault();
                fprq.DepartureId = oReservationDetail.DepartureId.GetValueOrDefault();
                fprq.Childs = arr2.ToList();
                fprq.BaseCurrencyId = 0;
                fprq.IsArrivalTransfer = true;
                fprq.IsDepartureTransfer = true;
                fprq.SaleType = 0;
                fprq.MainClassId = oReservationDetail.MainClassId.GetValueOrDefault();

                List<FlightPriceList> gr = BelteTixMain.rClient.GetFlightPrices(fprq);
                if (gr.Any())
                {
                    oReservationDetail.BuyInvContractId = gr[0].ArrivalContractId;
                    oReservationDetail.SaleInvContractId = gr[0].ArrivalContractId;
                    oReservationDetail.BuyAmount = gr[0].ArrivalPrice;
                    oReservationDetail.MarkupPrice = gr[0].FlightMarkupPrice;
                    oReservationDetail.CommissionPrice = gr[0].CommisionPrice;
                    oReservationDetail.Amount = gr[0].ArrivalPrice + gr[0].FlightMarkupPrice;
                }
                oReservationDetail.CheckinDate = oReservationDetail.FlightDate;
                oReservationDetail.CheckOutDate = oReservationDetail.FlightDate;

                oReservationDetail.BuyCheckinDate = oReservationDetail.FlightDate;
                oReservationDetail.BuyCheckOutDate = oReservationDetail.FlightDate;

                oReservationDetail.SaleCheckinDate = oReservationDetail.FlightDate;
                oReservationDetail.SaleCheckOutDate = oReservationDetail.FlightDate;

            }
            // Insurance pricing spans the base check-in to check-out. A null result leaves amounts
            // and contracts unchanged, and the buy and sale dates are copied from the base dates
            // in either case.
            if (ServiceType == 3)
            {

                int[] arr2 = ReturnChildAge(vnz, false, oReservationDetail.BuyChild ?? (short)0);
                int pnt2 = KontratAlis.Where(r => r.BuySale == 0 && r.BoardId == (oReservationDetail.BuyBoardId ?? 0)).Select(r => r.BoardCostId).FirstOrDefault();
                int ptd2 = oReservationDetail.Adult.Value;
                BuySale = false;
                int tot2 = (oReservationDetail.BuyChild ?? (short)0) + (oReservationDetail.Baby ?? (short)0);


                FligtPriceRequest fprq = new FligtPriceRequest();
                fprq.BeginDate = oReservationDetail.CheckinDate.Value;
                fprq.EndDate = oReservationDetail.CheckOutDate.Value;

                fprq.FlightId = oReservationDetail.FlightId.GetValueOrDefault();
                fprq.OperatorId = oRes.OperatorId.GetValueOrDefault();
                fprq.SaleDate = oReservationDetail.BuySaleDate.Value;
                fprq.Child = tot2;
                fprq.Adult = ptd2;
                fprq.ArrivalId = oReservationDetail.ArrivalId.GetValueOrDefault();
                fprq.DepartureId = oReservationDetail.DepartureId.GetValueOrDefault();
                fprq.Childs = arr2.ToList();
                fprq.BaseCurrencyId = 0;
                fprq.IsArrivalTransfer = true;
                fprq.IsDepartureTransfer = true;
                fprq.SaleType = 0;
                fprq.MainClassId = oReservationDetail.MainClassId.GetValueOrDefault();

                FlightPriceList gr = BelteTixMain.rClient.GetInsurancePrices(fprq);

                if (gr != null)
                {
                    oReservationDetail.BuyInvContractId = gr.InsuranceId;
                    oReservationDetail.SaleInvContractId = gr.InsuranceId;
                    oReservationDetail.BuyAmount = gr.InsurancePrice;
                    oReservationDetail.MarkupPrice = gr.InsuranceMarkupPrice;
                    oReservationDetail.CommissionPrice = gr.CommisionPrice;
                    oReservationDetail.Amount = gr.InsurancePrice + gr.InsuranceMarkupPrice;


                }

                oReservationDetail.BuyCheckinDate = oReservationDetail.CheckinDate;
                oReservationDetail.BuyCheckOutDate = oReservationDetail.CheckOutDate;

                oReservationDetail.SaleCheckinDate = oReservationDetail.CheckinDate;
                oReservationDetail.SaleCheckOutDate = oReservationDetail.CheckOutDate;
            }

            // Transfer pricing sends one leg from ArrivalId to DepartureId on the check-in date,
            // with the selected customers attached.
            if (ServiceType == 4)
            {


                int[] arr2 = ReturnChildAge(vnz, false, oReservationDetail.BuyChild ?? (short)0);

                int pnt2 = KontratAlis.Where(r => r.BuySale == 0 && r.BoardId == (oReservationDetail.BuyBoardId ?? 0)).Select(r => r.BoardCostId).FirstOrDefault();
                int ptd2 = oReservationDetail.Adult.Value;
                BuySale = false;
                int tot2 = (oReservationDetail.BuyChild ?? (short)0) + (oReservationDetail.Baby ?? (short)0);

                TransferPriceRequest tr = new TransferPriceRequest();

                tr.Departure = new TransferItem();
                tr.Departure.FromId = oReservationDetail.ArrivalId.GetValueOrDefault();
                tr.Departure.ToId = oReservationDetail.DepartureId.GetValueOrDefault();
                tr.Departure.TransferDate = oReservationDetail.CheckinDate.GetValueOrDefault();
                tr.Departure.TransferTypeId = oReservationDetail.TransferTypeId.GetValueOrDefault();

                tr.OperatorId = oRes.OperatorId.GetValueOrDefault();
                
                // Age is sent as null for a "Mr" or "Mrs" customer whose Yas is 0, and as Yas cast
                // to byte otherwise. A birth date before 1900 is sent as null.
                tr.Customers = Custom.Where(r => r.check == true).Select(r => new WebCustomer
                {
                    Age = r.Titler.Contains("Mr") && r.Yas == 0 ? (byte?)null : (byte)r.Yas,
                    BirthDate = r.DogumTarih < new DateTime(1900, 1, 1) ? (DateTime?)null : r.DogumTarih,
                    Title = r.Titler,
                    FirstName = r.Name
                }).ToList();

                TransferPriceInfo gr = BelteTixMain.rClient.GetTransferPriceForWeb(tr);
                if (gr != null)
                {
                    // The transfer result sets ContractId as well as both invoice contract ids,
                    // plus SupplierId, markup and commission. BuyAmount comes from Amount and
                    // Amount from Price. All dates are then set to the check-in date, whether or
                    // not a result came back.
                    oReservationDetail.ContractId = gr.DepartureContractId;
                    oReservationDetail.BuyInvContractId = gr.DepartureContractId;
                    oReservationDetail.SaleInvContractId = gr.DepartureContractId;
                    oReservationDetail.MarkupPrice = gr.DepartureMarkup;
                    oReservationDetail.CommissionPrice = gr.DepartureCommisionPrice;
                    oReservationDetail.SupplierId = gr.DepartureSupplierId;
                    oReservationDetail.BuyAmount = gr.Amount;
                    oReservationDetail.Amount = gr.Price;
                }

                oReservationDetail.CheckOutDate = oReservationDetail.CheckinDate;

                oReservationDetail.BuyCheckinDate = oReservationDetail.CheckinDate;
                oReservationDetail.BuyCheckOutDate = oReservationDetail.CheckinDate;

                oReservationDetail.SaleCheckinDate = oReservationDetail.CheckinDate;
                oReservationDetail.SaleCheckOutDate = oReservationDetail.CheckinDate;
            }
            #endregion
            // saved is set before the handoff. datayenile is called only when acanForm's runtime
            // type is exactly ReservationOperatorEdit, so a subclass of it would not receive the
            // detail.
            saved = true;
            if (acanForm.GetType() == typeof(ReservationOperatorEdit))
            {
                ((ReservationOperatorEdit)acanForm).datayenile(oReservationDetail);
            }
            // Closing ends the edit. The updated oReservationDetail has been handed to the opening
            // form, which holds it from here on.
            this.Close();
        }
    }
}
