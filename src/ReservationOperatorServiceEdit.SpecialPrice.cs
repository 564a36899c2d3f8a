/*
 * Merges edited invoice calculation rows into the reservation detail being edited and records
 * which special buy and sale prices apply. Each incoming row is matched by RecId against
 * oReservationDetail.InvoiceCalcControls and either updates that row or, when unmatched and
 * carrying PrivatePrice 1, is appended. Rows with ServiceType 1 and PrivatePrice 1 also set the
 * reservation's BuyAmount (BuySale 0) or Amount (BuySale 1). The resulting flags, packet lists and
 * currency ids stay on the form as fields.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Media;
using System.Windows.Forms;
using Dll_Modul_RenlatorTask;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraSplashScreen;
using BelteTix;
using BelteTix.Data;
using Renlator.Library;

#endregion

namespace BelteTix
{
    public partial class ReservationOperatorServiceEdit : XtraForm
    {
        public void ApplySpecialPrice(List<InvoiceCalcControl> oListe, List<ResDailyDetail> oDaily, List<int> specialBuyPacket, List<int> specialSalePacket)
        {
            // Reset the flags so a previous call's result does not carry over; with an empty
            // oListe all three stay false and specialDailyDetail stays an empty list.
            ozelfiyatAlis = false;
            ozelfiyatSatis = false;
            PriceCalc = false;
            specialDailyDetail = new List<ResDailyDetail>();
            if (oListe.Any())
            {
                specialDailyDetail = oDaily;
                // Night counts come from whole days between check-in and check-out, e.g. checking
                // in on the 10th and out on the 13th gives 3.
                var buyDay = ((DateTime) oReservationDetail.BuyCheckOutDate - (DateTime) oReservationDetail.BuyCheckinDate).Days;
                var saleDay = ((DateTime) oReservationDetail.SaleCheckOutDate - (DateTime) oReservationDetail.SaleCheckinDate).Days;

                SpecialBuyPacket = specialBuyPacket;
                SpecialSalePacket = specialSalePacket;

                foreach (var item in oListe)
                {
                    // A result of -1 means the row is not yet in the reservation and goes to the
                    // append branch below.
                    var index = oReservationDetail.InvoiceCalcControls.FindIndex(r => r.RecId == item.RecId);
                    if (index > -1)
                    {
                        // A row of ServiceType 4 or above with a zero PrivatePrice is marked
                        // Deleted instead of being updated, and none of the later steps run for
                        // it.
                        if (item.PrivatePrice == 0 && item.ServiceType >= 4)
                        {
                            oReservationDetail.InvoiceCalcControls[index].State = State.Deleted;
                            continue;
                        }

                        oReservationDetail.InvoiceCalcControls[index].Amount = item.Amount;
                        oReservationDetail.InvoiceCalcControls[index].CurrencyAmount = item.CurrencyAmount;
                        oReservationDetail.InvoiceCalcControls[index].PrivatePrice = item.PrivatePrice;
                        oReservationDetail.InvoiceCalcControls[index].DailyPrice = item.DailyPrice;
                        oReservationDetail.InvoiceCalcControls[index].CurrencyId = item.CurrencyId ?? 0;
                        // Any row whose PrivatePrice is not 1 gets PaymentType 2 and its
                        // DailyPrice cleared, overriding the value copied just above.
                        if (item.PrivatePrice != 1)
                        {
                            oReservationDetail.InvoiceCalcControls[index].PaymentType = 2;
                            oReservationDetail.InvoiceCalcControls[index].DailyPrice = (byte) 0;
                        }

                        // Only rows already carrying a positive RecId are marked Updated; rows
                        // with RecId 0 or below keep whatever state they had.
                        if (oReservationDetail.InvoiceCalcControls[index].RecId > 0)
                        {
                            oReservationDetail.InvoiceCalcControls[index].State = State.Updated;
                        }

                        if (item.ServiceType == 1)
                        {
                            if (item.PrivatePrice == 1 && item.BuySale == 0)
                            {
                                if (SpecialBuyPacket.Any())
                                {
                                    oReservationDetail.InvoiceCalcControls[index].PacketSelected = true;
                                }

                                ozelfiyatAlis = true;
                                // The incoming row's PaymentType decides the total; 1 multiplies
                                // by nights, e.g. Amount 50 with buyDay 3 gives BuyAmount 150,
                                // otherwise Amount is used as is.
                                if (item.PaymentType == 1)
                                {
                                    oReservationDetail.BuyAmount = item.Amount * buyDay;
                                }
                                else
                                {
                                    oReservationDetail.BuyAmount = item.Amount;
                                }

                                // A null CurrencyId on the row is stored as 0.
                                specialBuyCurrencyId = item.CurrencyId ?? 0;
                            }

                            if (item.PrivatePrice == 1 && item.BuySale == 1)
                            {
                                if (SpecialSalePacket.Any())
                                {
                                    oReservationDetail.InvoiceCalcControls[index].PacketSelected = true;
                                }

                                ozelfiyatSatis = true;
                                if (item.PaymentType == 1)
                                {
                                    // Same rule as the buy side but using the sale stay length,
                                    // e.g. Amount 80 with saleDay 2 gives 160.
                                    oReservationDetail.Amount = item.Amount * saleDay;
                                }
                                else
                                {
                                    oReservationDetail.Amount = item.Amount;
                                }

                                specialSaleCurrencyId = item.CurrencyId ?? 0;
                            }
                        }
                    }
                    else
                    {
                        // Unmatched rows are kept only when PrivatePrice is 1; all others are
                        // dropped without being added.
                        if (item.PrivatePrice == 1)
                        {
                            if (item.ServiceType == 1)
                            {
                                if (item.PrivatePrice == 1 && item.BuySale == 0)
                                {
                                    ozelfiyatAlis = true;

                                    oReservationDetail.BuyAmount = item.Amount;

                                    if (item.PaymentType == 1)
                                    {
                                        oReservationDetail.BuyAmount = item.Amount * buyDay;
                                    }
                                    else
                                    {
                                        oReservationDetail.BuyAmount = item.Amount;
                                    }

                                    specialBuyCurrencyId = item.CurrencyId ?? 0;
                                }

                                if (item.PrivatePrice == 1 && item.BuySale == 1)
                                {
                                    ozelfiyatSatis = true;
                                    oReservationDetail.Amount = item.Amount;
                                    if (item.PaymentType == 1)
                                    {
                                        oReservationDetail.Amount = item.Amount * saleDay;
                                    }
                                    else
                                    {
                                        oReservationDetail.Amount = item.Amount;
                                    }

                                    specialSaleCurrencyId = item.CurrencyId ?? 0;
                                }
                            }

                            // A new row is flagged as packet-selected when the packet list for its
                            // side (buy for BuySale 0, sale for BuySale 1) has any entries.
                            if (item.BuySale == 0 && SpecialBuyPacket.Any())
                            {
                                item.PacketSelected = true;
                            }

                            if (item.BuySale == 1 && specialSalePacket.Any())
                            {
                                item.PacketSelected = true;
                            }

                            // New rows without a stored id are marked Added; rows that arrive with
                            // a positive RecId are appended with their state unchanged.
                            if (item.RecId <= 0)
                            {
                                item.State = State.Added;
                            }

                            oReservationDetail.InvoiceCalcControls.Add(item);
                        }
                    }
                }

                // PriceCalc becomes true only when no row in the reservation has PrivatePrice
                // above zero; rows marked Deleted above are still counted by this check.
                if (!oReservationDetail.InvoiceCalcControls.Any(r => r.PrivatePrice > 0))
                {
                    PriceCalc = true;
                }
            }

            // Focus is moved to the room lookup whether or not any rows were applied.
            lkpRoom.Focus();
        }
    }
}
