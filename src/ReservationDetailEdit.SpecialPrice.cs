/*
 * Merges a list of special-price invoice lines into the current reservation detail's invoice
 * controls. From the main-service lines it also sets the reservation's buy and sale totals,
 * currencies and due dates. Lines already present, matched by RecId, are overwritten or marked
 * deleted. Unmatched lines are appended only when their private price is 1. Form-level flags
 * (ozelfiyatAlis, ozelfiyatSatis, PriceCalc) and the packet and daily-detail lists are reset and
 * refilled for the rest of the form to read.
 */
using DevExpress.XtraEditors;
using BelteTix.Data;
using BelteTix.Framework;
using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;

namespace BelteTix
{
    public partial class ReservationDetailEdit : XtraForm
    {
        /// <summary>
        /// BDueDate and SDueDate are written only for lines that already exist in the reservation,
        /// while BDueDatevar and SDueDatevar are stored on every call, even when oListe is empty.
        /// </summary>
        public void ApplySpecialPrice(List<InvoiceCalcControl> oListe, List<ResDailyDetail> oDaily,
            List<int> specialBuyPacket, List<int> specialSalePacket, DateTime BDueDate, DateTime SDueDate,
            bool BDueDatevar, bool SDueDatevar)
        {
            // These flags are cleared on each call, so no special-price state survives from an
            // earlier call. Each becomes true only when a main-service private-price line for its
            // side is processed.
            ozelfiyatAlis = false;
            ozelfiyatSatis = false;
            PriceCalc = false;

            BDueDateisSpecial = BDueDatevar;
            SDueDateisSpecial = SDueDatevar;
            // With an empty oListe, specialDailyDetail stays a new empty list and no invoice
            // control is touched. The packet lists are not replaced in that case.
            specialDailyDetail = new List<ResDailyDetail>();
            if (oListe.Any())
            {
                specialDailyDetail = oDaily;
                // The night count comes from check-out minus check-in, so a four-night stay gives
                // 4. Both dates must be set, because .Value throws on a null date.
                short buyDays = (short)(oReservationDetail.BuyCheckOutDate.Value - oReservationDetail.BuyCheckinDate.Value).Days;
                short saleDays = (short)(oReservationDetail.SaleCheckOutDate.Value - oReservationDetail.SaleCheckinDate.Value).Days;
                SpecialBuyPacket = specialBuyPacket;
                SpecialSalePacket = specialSalePacket;

                foreach (var item in oListe)
                {
                    // -1 means the line is not yet in the reservation, which sends it to the
                    // append branch below.
                    int indexControl = oReservationDetail.InvoiceCalcControls.FindIndex(r => r.RecId == item.RecId);
                    if (indexControl > -1)
                    {
                        //Alt servis ozel fiyatının gerekli olmadıgı guncel taarıf ile kontrol edildi.
                        if (item.PrivatePrice == 0 && item.ServiceType >= 4)
                        {
                            oReservationDetail.InvoiceCalcControls[indexControl].State = State.Deleted;
                            continue;
                        }
                        oReservationDetail.InvoiceCalcControls[indexControl].Amount = item.Amount;
                        oReservationDetail.InvoiceCalcControls[indexControl].CurrencyAmount = item.CurrencyAmount;
                        oReservationDetail.InvoiceCalcControls[indexControl].PrivatePrice = item.PrivatePrice;


                        oReservationDetail.InvoiceCalcControls[indexControl].DailyPrice = item.DailyPrice;
                        oReservationDetail.InvoiceCalcControls[indexControl].CurrencyId = item.CurrencyId ?? 0;
                        oReservationDetail.InvoiceCalcControls[indexControl].DiscountPercent = item.DiscountPercent;
                        // Packet selection follows the discount here, but both steps below can
                        // override it.
                        if (item.DiscountPercent > 0)
                        {
                            oReservationDetail.InvoiceCalcControls[indexControl].PacketSelected = true;
                        }
                        else
                        {
                            oReservationDetail.InvoiceCalcControls[indexControl].PacketSelected = false;
                        }

                        // Any line whose private price is not 1 is reset to PaymentType 2 with no
                        // daily price, discount or packet. The DailyPrice and DiscountPercent just
                        // copied are therefore discarded for such lines.
                        if (item.PrivatePrice != 1)
                        {
                            oReservationDetail.InvoiceCalcControls[indexControl].PaymentType = 2;
                            oReservationDetail.InvoiceCalcControls[indexControl].DailyPrice = 0;
                            oReservationDetail.InvoiceCalcControls[indexControl].PacketSelected = false;
                            oReservationDetail.InvoiceCalcControls[indexControl].DiscountPercent = 0;
                        }
                        // Only rows with a positive RecId are marked Modified; other rows keep
                        // their current State.
                        if (oReservationDetail.InvoiceCalcControls[indexControl].RecId > 0)
                        {
                            oReservationDetail.InvoiceCalcControls[indexControl].State = State.Modified;
                        }


                        // This branch handles the main service (type 1) on the buy side. With
                        // PaymentType 1 the amount is per night, so Amount 50 over 4 buyDays gives
                        // BuyAmount 200; otherwise Amount is the total.
                        if (item.ServiceType == 1 && item.PrivatePrice == 1 && item.BuySale == 0)
                        {
                            if (SpecialBuyPacket.Any())
                            {
                                oReservationDetail.InvoiceCalcControls[indexControl].PacketSelected = true;
                            }
                            ozelfiyatAlis = true;
                            if (item.PaymentType == 1)
                            {
                                //Price+4  Typefinal colDailyPrice gridinde alt servislerde belirlenen fiyat ile carpılmıyor. O nedenle manuel carpıyoruz
                                oReservationDetail.BuyAmount = item.Amount * buyDays;
                            }
                            else
                            {
                                oReservationDetail.BuyAmount = item.Amount;
                            }
                            specialBuyCurrencyId = item.CurrencyId ?? 0;

                            oReservationDetail.BuyDueDate = BDueDate;
                        }
                        // The sale side mirrors the buy side, writing oReservationDetail.Amount
                        // from saleDays and setting SaleDueDate.
                        if (item.ServiceType == 1 && item.PrivatePrice == 1 && item.BuySale == 1)
                        {
                            if (SpecialSalePacket.Any())
                            {
                                oReservationDetail.InvoiceCalcControls[indexControl].PacketSelected = true;
                            }
                            ozelfiyatSatis = true;
                            if (item.PaymentType == 1)
                            {
                                oReservationDetail.Amount = item.Amount * saleDays;
                            }
                            else
                            {
                                oReservationDetail.Amount = item.Amount;
                            }
                            specialSaleCurrencyId = item.CurrencyId ?? 0;
                            oReservationDetail.SaleDueDate = SDueDate;
                        }
                    }
                    else
                    {
                        // Unmatched lines are appended only when their private price is 1; all
                        // others are ignored. Unlike the matched branch, this path writes no due
                        // dates.
                        if (item.PrivatePrice == 1)
                        {
                            if (item.PrivatePrice == 1 && item.ServiceType == 1 && item.BuySale == 0)
                            {
                                ozelfiyatAlis = true;
                                // The plain amount is set first and then replaced by the per-night
                                // product when PaymentType is 1.
                                oReservationDetail.BuyAmount = item.Amount;
                                if (item.PaymentType == 1)
                                {
                                    //Price+4  Typefinal colDailyPrice gridinde alt servislerde belirlenen fiyat ile carpılmıyor. O nedenle manuel carpıyoruz
                                    oReservationDetail.BuyAmount = item.Amount * buyDays;
                                }
                                specialBuyCurrencyId = item.CurrencyId ?? 0;
                            }
                            if (item.PrivatePrice == 1 && item.ServiceType == 1 && item.BuySale == 1)
                            {
                                ozelfiyatSatis = true;
                                oReservationDetail.Amount = item.Amount;
                                if (item.PaymentType == 1)
                                {
                                    //Price+4  Typefinal colDailyPrice gridinde alt servislerde belirlenen fiyat ile carpılmıyor. O nedenle manuel carpıyoruz
                                    oReservationDetail.Amount = item.Amount * saleDays;
                                }
                                specialSaleCurrencyId = item.CurrencyId ?? 0;
                            }

                            // Here packet selection is set on the new item itself, based on
                            // whether the packet list for its side has entries.
                            if (item.BuySale == 0 && specialBuyPacket.Any())
                            {
                                item.PacketSelected = true;
                            }
                            if (item.BuySale == 1 && specialSalePacket.Any())
                            {
                                item.PacketSelected = true;
                            }

                            // A RecId of zero or less marks the line New. A positive RecId keeps
                            // the item's own State.
                            if (!(item.RecId > 0))
                            {
                                item.State = State.New;
                            }

                            oReservationDetail.InvoiceCalcControls.Add(item);
                        }
                    }
                }

                // Any() also counts rows marked Deleted, since deletion only changes State. So
                // PriceCalc is true only when no row at all carries a private price.
                if (!oReservationDetail.InvoiceCalcControls.Any(r => r.PrivatePrice > 0))
                {
                    PriceCalc = true;
                }

            }
            // Focus moves to the room lookup whether or not any lines were applied.
            lkpRoom.Focus();
        }
    }
}
