/*
 * Validates, prepares and saves one reservation from a text integration import, then returns the
 * server's returnMessage. Type 22 records first pass a duplicate check that uses the CedokControl
 * list and a voucher lookup. Details and invoice remarks are then normalized, and saved details
 * are checked against the KilitLiRez cache and, when IsTransfer is set, against server lock and
 * match queries. The rest runs inside a retry loop, where recr.Type picks a preparation step
 * before BelteTixMain.rClient.UpdateReservation saves the reservation: contract quotas, customer
 * cleanup, nightly price rows with package discounts, prime invoice carry-over or a rebuild of
 * nightly rows. Failures go to AddError and the HataliKayitlar list, and the SummerNew, IsTransfer
 * and Tui fields switch optional steps.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Packet = BelteTix.Data.Packet;

namespace BelteTix
{
    public partial class TextIntegrationForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Changes orez in place while preparing it, so the caller's object keeps the added daily
        /// rows, nulled customers and recomputed totals afterwards. This method produces ErrorType
        /// 1 for a type 22 voucher that already exists on the server and ErrorType 3 for a locked
        /// or matched detail; other results come from the server's UpdateReservation reply. TuiId
        /// is used only after a successful save when Tui is set. orez.ReservationDetails must hold
        /// at least one item, because the lock check reads its first element.
        /// </summary>
        private BelteTix.Framework.returnMessage UpdateReservation(BelteTix.Data.Reservation orez, int TuiId)
        {
            // Set by the server lock and match queries further down. Both are reset to false
            // before that loop, and any true value ends the method with an error before the update
            // loop starts.
            bool isLocked;
            bool isMatched;

            BelteTix.Framework.returnMessage returnmessage;

            // Type 22 records are deduplicated within the session. CedokControl keeps each
            // reservation already seen, keyed by voucher together with the number of details.
            // Example: after a record with voucher V and 2 details, a second record with V and 2
            // details returns at once, while one with V and 3 details goes on.
            if (recr.Type == 22)
            {
                if (CedokControl.Any((BelteTix.Data.Reservation p) => p.Voucher == orez.Voucher && p.ReservationDetails.Count == orez.ReservationDetails.Count))
                {
                    // A duplicate gets a returnMessage from its default constructor. Nothing is
                    // logged or saved.
                    return new BelteTix.Framework.returnMessage();
                }
                // When this line is reached, no stored entry matches, so the reservation is
                // remembered before the server is asked. Because the add comes first, a repeat of
                // the same voucher and detail count returns at the check above, even when this
                // call ends with "Mevcut Kayıt".
                if (CedokControl.Count == 0 || !CedokControl.Any((BelteTix.Data.Reservation p) => p.Voucher == orez.Voucher && p.ReservationDetails.Count == orez.ReservationDetails.Count))
                {
                    CedokControl.Add(orez);
                    // Looks the voucher up on the server for the reservation's operator, passing 0
                    // when OperatorId is null. Any hit stops the import of this record with
                    // ErrorType 1 and RecId 0.
                    BelteTix.Data.Reservation reservationByVoucher = BelteTixMain.rClient.GetReservationByVoucher(orez.Voucher, orez.OperatorId.GetValueOrDefault());
                    if (reservationByVoucher != null)
                    {
                        return new BelteTix.Framework.returnMessage()
                        {
                            ErrorType = 1,
                            Message = "Mevcut Kayıt",
                            RecId = 0
                        };
                    }
                }
            }
            // Normalizes every detail before any lock check. Under SummerNew, saved details of
            // type 1 are switched, and invoice remarks are trimmed and clipped.
            foreach (BelteTix.Data.ReservationDetail reservationDetail in orez.ReservationDetails)
            {
                if (SummerNew)
                {
                    // Only details that already have a RecId, inside a reservation that already
                    // has a RecId, are touched. New details keep their type.
                    if (orez.RecId > 0)
                    {
                        if (reservationDetail.RecId > 0)
                        {
                            int? reservationType = (int?)reservationDetail.ReservationType;
                            // True only when ReservationType has a value equal to 1. Such a detail
                            // is marked Modified and moved to type 2, so it is sent as a change
                            // and not left as it was loaded.
                            if ((reservationType.GetValueOrDefault() == 1 ? (reservationType.HasValue ? 1 : 0) : 0) != 0 && reservationDetail.RecId > 0)
                            {
                                reservationDetail.State = BelteTix.Data.State.Modified;
                                reservationDetail.ReservationType = new byte?((byte)2);
                            }
                        }
                    }
                }
                // Details without invoice controls skip the remark cleanup.
                if (reservationDetail.InvoiceCalcControls != null)
                {
                    foreach (BelteTix.Data.InvoiceCalcControl invoiceCalcControl in reservationDetail.InvoiceCalcControls)
                    {
                        // A null Remark becomes an empty string, so the length test below never
                        // sees null.
                        invoiceCalcControl.Remark = (invoiceCalcControl.Remark ?? "").Trim();
                        // Remarks longer than 150 characters after trimming are cut to their first
                        // 150 characters. A 200-character remark keeps characters 0 to 149.
                        // Shorter remarks stay as trimmed.
                        if ((invoiceCalcControl.Remark ?? "").Trim().Length > 150)
                            invoiceCalcControl.Remark = invoiceCalcControl.Remark.Substring(0, 150);
                        else
                            invoiceCalcControl.Remark = (invoiceCalcControl.Remark ?? "").Trim();
                    }
                }
            }

            // Both flags start false for the lock scan. The update loop below also reads them.
            isLocked = false;
            isMatched = false;

            // Only the first detail's RecId decides whether the reservation is checked for locks.
            // An import whose first detail is new skips every lock check, even if later details
            // are saved ones.
            if (orez.ReservationDetails[0].RecId > 0)
            {
                for (int index = 0; index < orez.ReservationDetails.Count; ++index)
                {
                    int? type = (int?)recr.Type;
                    // Records of type 33 skip every lock and match check. The loop still runs but
                    // does nothing for them.
                    if (!((type.GetValueOrDefault() == 33 ? (type.HasValue ? 1 : 0) : 0) != 0))
                    {
                        // KilitLiRez holds detail RecIds already found locked or matched in this
                        // session, so a later record that touches the same detail fails here
                        // without another server call. The error is logged against the voucher and
                        // returned with the reservation's RecId.
                        if (KilitLiRez.Contains(orez.ReservationDetails[index].RecId))
                        {
                            BelteTix.Framework.returnMessage lockError = new BelteTix.Framework.returnMessage()
                            {
                                ErrorType = 3,
                                Message = string.Format("Voucher:{0}\r\nHata:Kapama veya Kilit", orez.Voucher),
                                RecId = orez.RecId
                            };
                            AddError(lockError.Message, orez.Voucher);
                            return lockError;
                        }

                        // The server queries run only when IsTransfer is set. Otherwise only the
                        // local KilitLiRez cache is checked.
                        if (IsTransfer)
                        {
                            // Once one detail is found locked, later details are not queried for
                            // locks again. Matches below work the same way, so each call adds at
                            // most one RecId per kind to KilitLiRez. Example: with details 10, 11
                            // and 12 where 11 is locked, IsReservationLock runs for 10 and 11
                            // only, while IsMatch still runs for all three unless one matches.
                            if (!isLocked)
                            {
                                isLocked = BelteTixMain.rClient.IsReservationLock(orez.ReservationDetails[index].RecId);
                                if (isLocked)
                                {
                                    KilitLiRez.Add(orez.ReservationDetails[index].RecId);
                                }
                            }
                            if (!isMatched)
                            {
                                // IsMatch is asked separately from the lock query, and a matched
                                // detail is cached in KilitLiRez like a locked one.
                                isMatched = BelteTixMain.rClient.IsMatch(orez.ReservationDetails[index].RecId);
                                if (isMatched)
                                {
                                    KilitLiRez.Add(orez.ReservationDetails[index].RecId);
                                }
                            }
                        }
                    }
                }
                // The error is raised only after the scan over all details. The message names the
                // voucher, not the detail that was locked or matched.
                if (isLocked || isMatched)
                {
                    BelteTix.Framework.returnMessage lockError = new BelteTix.Framework.returnMessage()
                    {
                        ErrorType = 3,
                        Message = string.Format("Voucher:{0}\r\nHata:Kapama veya Kilit", orez.Voucher),
                        RecId = orez.RecId
                    };
                    AddError(lockError.Message, orez.Voucher);
                    return lockError;
                }
            }
            // attempt counts exceptions thrown across the outer loop. updated records that
            // UpdateReservation returned ErrorType 0, so an exception in the follow-up calls does
            // not lead to a second save.
            int attempt = 0;
            bool updated = false;
            // If every attempt throws before the server call returns, the caller receives this
            // message, with ErrorType 0 and an empty Message.
            returnmessage = new BelteTix.Framework.returnMessage()
            {
                ErrorType = 0,
                Message = "",
                RecId = 0
            };
            // Outer retry loop: an exception raises attempt and tries again, up to 6 attempts in
            // all. Normal completion sets attempt to 6 and breaks out.
            while (attempt != 6)
            {
                try
                {
                    // Inner loop: a failed update that returns an error, without throwing, is
                    // tried again, up to 3 times. Each failure is logged, and the reservation is
                    // added to HataliKayitlar once.
                    for (int updateAttempt = 0; updateAttempt < 3; ++updateAttempt)
                    {
                        // isLocked and isMatched are always false here because any lock or match
                        // has already returned, so this branch always runs.
                        if (!isLocked && !isMatched)
                        {
                            // Type 2 only: each detail with a positive ContractId gets its
                            // contract's QuotaType copied into Quata. One GetContract call is made
                            // per such detail. A missing contract or a null QuotaType leaves Quata
                            // unchanged.
                            int? type = (int?)recr.Type;
                            if ((type.GetValueOrDefault() == 2 ? (type.HasValue ? 1 : 0) : 0) != 0)
                            {
                                foreach (BelteTix.Data.ReservationDetail reservationDetail in orez.ReservationDetails)
                                {
                                    if (reservationDetail.ContractId.GetValueOrDefault() > 0)
                                    {
                                        BelteTix.Data.Contract contract = BelteTixMain.rClient.GetContract(reservationDetail.ContractId.Value);
                                        if (contract != null)
                                        {
                                            if (contract.QuotaType.HasValue)
                                            {
                                                reservationDetail.Quata = contract.QuotaType;
                                            }
                                        }
                                    }
                                }
                            }
                            type = (int?)recr.Type;
                            int isType5Or40;
                            // isType5Or40 is 1 exactly when recr.Type is 5 or 40. It turns on the
                            // detail type switch and the customer cleanup below.
                            if (!((type.GetValueOrDefault() == 5 ? (type.HasValue ? 1 : 0) : 0) != 0))
                            {
                                type = (int?)recr.Type;
                                isType5Or40 = (type.GetValueOrDefault() == 40 ? (type.HasValue ? 1 : 0) : 0) != 0 ? 1 : 0;
                            }
                            else
                                isType5Or40 = 1;
                            if (isType5Or40 != 0)
                            {
                                // When a reservation has both details of type 4 and details of
                                // type 1, every type 1 detail becomes type 2. Without a type 4
                                // detail, type 1 details are left alone. ToList takes a snapshot
                                // before the types are changed.
                                if (orez.ReservationDetails.Any(c =>
                                {
                                    int? reservationType = (int?)c.ReservationType;
                                    return reservationType.GetValueOrDefault() == 4 & reservationType.HasValue;
                                }) && orez.ReservationDetails.Any(c =>
                                {
                                    int? reservationType = (int?)c.ReservationType;
                                    return reservationType.GetValueOrDefault() == 1 & reservationType.HasValue;
                                }))
                                    orez.ReservationDetails.Where<BelteTix.Data.ReservationDetail>(c =>
                                    {
                                        int? reservationType = (int?)c.ReservationType;
                                        return reservationType.GetValueOrDefault() == 1 & reservationType.HasValue;
                                    }).ToList<BelteTix.Data.ReservationDetail>().ForEach(c => c.ReservationType = new byte?((byte)2));
                                // Customers that already have a positive CustomerId lose their
                                // attached Customer object, at both detail level and reservation
                                // level, so only the id link is sent. Customers without an id keep
                                // the object.
                                foreach (BelteTix.Data.ReservationDetail reservationDetail in orez.ReservationDetails)
                                {
                                    foreach (BelteTix.Data.ReservationDetailCustomer reservationDetailCustomer in reservationDetail.ReservationDetailCustomers)
                                    {
                                        if (reservationDetailCustomer.CustomerId.GetValueOrDefault() > 0)
                                            reservationDetailCustomer.Customer = null;
                                    }
                                }
                                foreach (BelteTix.Data.ReservationCustomer reservationCustomer in orez.ReservationCustomers)
                                {
                                    if (reservationCustomer.CustomerId.GetValueOrDefault() > 0)
                                        reservationCustomer.Customer = null;
                                }
                                // Runs after the nulling above, so only customers that still have
                                // a Customer object are checked. A BirthDate of 1 January 1900
                                // counts as no birth date, and both BirthDate and Age are cleared.
                                // Any other date, or null, is kept.
                                foreach (BelteTix.Data.ReservationCustomer reservationCustomer in orez.ReservationCustomers)
                                {
                                    if (reservationCustomer.Customer != null)
                                    {
                                        DateTime? birthDate = reservationCustomer.Customer.BirthDate;
                                        DateTime dateTime = new DateTime(1900, 1, 1);
                                        if (birthDate.HasValue && birthDate.GetValueOrDefault() == dateTime)
                                        {
                                            reservationCustomer.Customer.BirthDate = new DateTime?();
                                            reservationCustomer.Customer.Age = new byte?();
                                        }
                                    }
                                }
                                // Applies the same birth date rule to the customers listed under
                                // each detail.
                                foreach (BelteTix.Data.ReservationDetail reservationDetail in orez.ReservationDetails)
                                {
                                    foreach (BelteTix.Data.ReservationDetailCustomer reservationDetailCustomer in reservationDetail.ReservationDetailCustomers)
                                    {
                                        if (reservationDetailCustomer.Customer != null)
                                        {
                                            DateTime? birthDate = reservationDetailCustomer.Customer.BirthDate;
                                            DateTime dateTime = new DateTime(1900, 1, 1);
                                            if (birthDate.HasValue && birthDate.GetValueOrDefault() == dateTime)
                                            {
                                                reservationDetailCustomer.Customer.BirthDate = new DateTime?();
                                                reservationDetailCustomer.Customer.Age = new byte?();
                                            }
                                        }
                                    }
                                }
                            }


                            type = (int?)recr.Type;
                            // Type 29 builds nightly buy and sale rows, plus package discount
                            // rows, for details that have no rows yet. It then rebuilds all totals
                            // from those rows.
                            if ((type.GetValueOrDefault() == 29 ? (type.HasValue ? 1 : 0) : 0) != 0)
                            {
                                foreach (BelteTix.Data.ReservationDetail rd in orez.ReservationDetails)
                                {
                                    // A null list is replaced with an empty one, so the detail
                                    // goes into the build branch below.
                                    if (rd.ResDailyDetails == null)
                                    {
                                        rd.ResDailyDetails = new List<BelteTix.Data.ResDailyDetail>();
                                    }
                                    // Details that already have daily rows are left exactly as
                                    // they are, including their Amount and BuyAmount. They still
                                    // count in the reservation totals summed after the loop.
                                    if (rd.ResDailyDetails.Count > 0)
                                    {

                                    }
                                    else
                                    {
                                        // The night count is the number of whole days between
                                        // check-in and check-out, so a stay from the 1st to the
                                        // 4th gives 3. Both dates are cast from nullable values,
                                        // so a missing date throws and the outer catch counts an
                                        // attempt.
                                        System.TimeSpan timeSpan = (System.DateTime)rd.CheckOutDate - (System.DateTime)rd.CheckinDate;
                                        int nightCount = Convert.ToInt32(timeSpan.Days);
                                        double nightlyBuyPrice = 0.0;
                                        double nightlySalePrice = 0.0;
                                        try
                                        {
                                            double? buyAmount = rd.BuyAmount;
                                            // The stored totals are spread evenly over the nights
                                            // and rounded to cents, half away from zero. Example:
                                            // a BuyAmount of 300 over 3 nights gives 100.00 per
                                            // night, and 100 over 3 nights gives 33.33. With zero
                                            // nights, the loops below add no rows.
                                            nightlyBuyPrice = Math.Round(buyAmount.GetValueOrDefault() / (double)nightCount, 2, MidpointRounding.AwayFromZero);
                                            double? amount = rd.Amount;
                                            nightlySalePrice = Math.Round(amount.GetValueOrDefault() / (double)nightCount, 2, MidpointRounding.AwayFromZero);
                                        }
                                        catch
                                        {
                                        }
                                        // Each night gets two rows: a buy row (BuySale 0) on
                                        // ContractId and a sale row (BuySale 1) on SaleContractId.
                                        // StayDate is check-in plus stayDay minus one, so night 1
                                        // falls on the check-in date. Both rows point to the
                                        // detail through ResDetailId, start in state New, and hold
                                        // the nightly price as both Amount and LoacalAmount.
                                        for (int stayDay = 1; stayDay <= nightCount; ++stayDay)
                                        {
                                            BelteTix.Data.ResDailyDetail buyDailyDetail = new BelteTix.Data.ResDailyDetail();
                                            buyDailyDetail.StayDay = new short?((short)stayDay);
                                            buyDailyDetail.StayDate = new DateTime?(Convert.ToDateTime(rd.CheckinDate).AddDays((double)(stayDay - 1)));
                                            buyDailyDetail.BuySale = new short?((short)0);
                                            buyDailyDetail.Amount = new double?(nightlyBuyPrice);
                                            buyDailyDetail.ContractId = rd.ContractId;
                                            buyDailyDetail.Extra = new int?(0);
                                            buyDailyDetail.ResDetailId = new int?(rd.RecId);
                                            buyDailyDetail.PacketId = new int?(0);
                                            buyDailyDetail.PacketType = new int?(0);
                                            buyDailyDetail.BasicRoomPrice = new double?(0.0);
                                            // For type 29 rows, the currency is the EUR entry of
                                            // BelteTixMain.currencyList, not the detail's own buy
                                            // or sale currency as used for types 31 and 34.
                                            buyDailyDetail.CurrencyId = new int?(BelteTixMain.currencyList.FirstOrDefault(c => c.CurencyCode == "EUR").RecId);
                                            buyDailyDetail.Rate = new double?(0.0);
                                            buyDailyDetail.LoacalAmount = new double?(nightlyBuyPrice);
                                            buyDailyDetail.State = BelteTix.Data.State.New;
                                            rd.ResDailyDetails.Add(buyDailyDetail);
                                            BelteTix.Data.ResDailyDetail saleDailyDetail = new BelteTix.Data.ResDailyDetail();
                                            saleDailyDetail.StayDay = new short?((short)stayDay);
                                            saleDailyDetail.StayDate = new DateTime?(Convert.ToDateTime(rd.CheckinDate).AddDays((double)(stayDay - 1)));
                                            saleDailyDetail.BuySale = new short?((short)1);
                                            saleDailyDetail.Amount = new double?(nightlySalePrice);
                                            saleDailyDetail.ResDetailId = new int?(rd.RecId);
                                            saleDailyDetail.ContractId = rd.SaleContractId;
                                            saleDailyDetail.Extra = new int?(0);
                                            saleDailyDetail.PacketId = new int?(0);
                                            saleDailyDetail.PacketType = new int?(0);
                                            saleDailyDetail.BasicRoomPrice = new double?(0.0);
                                            saleDailyDetail.CurrencyId = new int?(BelteTixMain.currencyList.FirstOrDefault(c => c.CurencyCode == "EUR").RecId);
                                            saleDailyDetail.Rate = new double?(0.0);
                                            saleDailyDetail.LoacalAmount = new double?(nightlySalePrice);
                                            saleDailyDetail.State = BelteTix.Data.State.New;
                                            rd.ResDailyDetails.Add(saleDailyDetail);
                                        }
                                        // Packages are loaded for both the buy contract and the
                                        // sale contract. A null contract id is passed as 0.
                                        List<BelteTix.Data.Packet> buyPackets = BelteTixMain.rClient.GeContractPacketList(rd.ContractId.GetValueOrDefault());
                                        List<BelteTix.Data.Packet> salePackets = BelteTixMain.rClient.GeContractPacketList(rd.SaleContractId.GetValueOrDefault());
                                        // Uses the first package that lists the reservation's
                                        // operator. Two operator ids match when both are null or
                                        // both hold the same value. If no package matches, no
                                        // package rows are added for that side.
                                        BelteTix.Data.Packet buyPacket = buyPackets.Where<BelteTix.Data.Packet>(p => p.PacketOperatorLists.Any(s =>
                                        {
                                            int? packetOperatorId = s.OperatorId;
                                            int? reservationOperatorId = orez.OperatorId;
                                            return packetOperatorId.GetValueOrDefault() == reservationOperatorId.GetValueOrDefault() & packetOperatorId.HasValue == reservationOperatorId.HasValue;
                                        })).FirstOrDefault<BelteTix.Data.Packet>();
                                        BelteTix.Data.Packet salePacket = salePackets.Where<BelteTix.Data.Packet>(p => p.PacketOperatorLists.Any(s =>
                                        {
                                            int? packetOperatorId = s.OperatorId;
                                            int? reservationOperatorId = orez.OperatorId;
                                            return packetOperatorId.GetValueOrDefault() == reservationOperatorId.GetValueOrDefault() & packetOperatorId.HasValue == reservationOperatorId.HasValue;
                                        })).FirstOrDefault<BelteTix.Data.Packet>();
                                        if (buyPacket != null)
                                        {
                                            // Buy-side invoice controls with ServiceType 1 are
                                            // flagged PacketSelected before the discount is worked
                                            // out.
                                            rd.InvoiceCalcControls.Where<BelteTix.Data.InvoiceCalcControl>(p =>
                                            {
                                                int? buySale = p.BuySale;
                                                if (buySale.GetValueOrDefault() == 0 & buySale.HasValue)
                                                {
                                                    int? serviceType = (int?)p.ServiceType;
                                                    return serviceType.GetValueOrDefault() == 1 & serviceType.HasValue;
                                                }
                                                return false;
                                            }).ToList<BelteTix.Data.InvoiceCalcControl>().ForEach(f => f.PacketSelected = new bool?(true));
                                            double packetAmount = 0.0;
                                            double? packetPercent;
                                            // The nightly package amount is chosen in this order.
                                            // First, PacketPercent of the nightly buy price. If
                                            // that is not set and RoomPax is 0, RoomPaxPercent of
                                            // the nightly price, or else the flat Amount.
                                            // Otherwise, RoomPaxPercent of the nightly price, or
                                            // else RoomPaxPrice times the adult count. Example: a
                                            // nightly price of 100.00 with PacketPercent 10 gives
                                            // 100 / 100 * 10 = 10.00.
                                            if (buyPacket.PacketPercent.GetValueOrDefault() > 0.0)
                                            {
                                                double percentBase = nightlyBuyPrice / 100.0;
                                                packetPercent = buyPacket.PacketPercent;
                                                double? percentAmount = packetPercent.HasValue ? new double?(percentBase * packetPercent.GetValueOrDefault()) : new double?();
                                                packetAmount = Math.Round(Convert.ToDouble(percentAmount), 2, MidpointRounding.AwayFromZero);
                                            }
                                            else if (buyPacket.RoomPax == 0)
                                            {
                                                // Here RoomPax is 0. A positive RoomPaxPercent again
                                                // means a share of the nightly buy price. Otherwise
                                                // the package's flat Amount is used per night,
                                                // without rounding.
                                                packetPercent = buyPacket.RoomPaxPercent;
                                                if (packetPercent.GetValueOrDefault() > 0.0)
                                                {
                                                    double percentBase = nightlyBuyPrice / 100.0;
                                                    packetPercent = buyPacket.RoomPaxPercent;
                                                    double? percentAmount = packetPercent.HasValue ? new double?(percentBase * packetPercent.GetValueOrDefault()) : new double?();
                                                    packetAmount = Math.Round(Convert.ToDouble(percentAmount), 2, MidpointRounding.AwayFromZero);
                                                }
                                                else
                                                {
                                                    packetPercent = buyPacket.Amount;
                                                    packetAmount = packetPercent.GetValueOrDefault();
                                                }
                                            }
                                            else
                                            {
                                                packetPercent = buyPacket.RoomPaxPercent;
                                                if (packetPercent.GetValueOrDefault() > 0.0)
                                                {
                                                    double percentBase = nightlyBuyPrice / 100.0;
                                                    packetPercent = buyPacket.RoomPaxPercent;
                                                    double? percentAmount = packetPercent.HasValue ? new double?(percentBase * packetPercent.GetValueOrDefault()) : new double?();
                                                    packetAmount = Math.Round(Convert.ToDouble(percentAmount), 2, MidpointRounding.AwayFromZero);
                                                }
                                                else
                                                {
                                                    // Per-person pricing: the adult count times
                                                    // RoomPaxPrice, rounded to cents. Example: 2 adults
                                                    // at 15.50 give 31.00 per night. Adult is read with
                                                    // .Value, so a detail without an adult count throws
                                                    // here and the outer catch counts an attempt.
                                                    double adultCount = (double)rd.Adult.Value;
                                                    packetPercent = buyPacket.RoomPaxPrice;
                                                    double roomPaxPrice = packetPercent.GetValueOrDefault();
                                                    packetAmount = Math.Round(adultCount * roomPaxPrice, 2, MidpointRounding.AwayFromZero);
                                                }
                                            }
                                            // Adds one negative buy row per night for the package.
                                            // Amount and LoacalAmount are the package amount times
                                            // minus one, and PacketId and PacketType come from the
                                            // package. Example: 3 nights with a 10.00 package add
                                            // three rows of -10.00.
                                            for (int stayDay = 1; stayDay <= nightCount; ++stayDay)
                                            {
                                                BelteTix.Data.ResDailyDetail resDailyDetail = new BelteTix.Data.ResDailyDetail();
                                                resDailyDetail.StayDay = new short?((short)stayDay);
                                                resDailyDetail.StayDate = new DateTime?(Convert.ToDateTime(rd.CheckinDate).AddDays((double)(stayDay - 1)));
                                                resDailyDetail.BuySale = new short?((short)0);
                                                resDailyDetail.Amount = new double?(packetAmount * -1.0);
                                                resDailyDetail.ContractId = rd.ContractId;
                                                resDailyDetail.Extra = new int?(0);
                                                resDailyDetail.ResDetailId = new int?(rd.RecId);
                                                resDailyDetail.PacketId = new int?(buyPacket.RecId);
                                                resDailyDetail.PacketType = buyPacket.PacketType;
                                                resDailyDetail.BasicRoomPrice = new double?(0.0);
                                                resDailyDetail.CurrencyId = new int?(BelteTixMain.currencyList.FirstOrDefault(c => c.CurencyCode == "EUR").RecId);
                                                resDailyDetail.Rate = new double?(0.0);
                                                resDailyDetail.LoacalAmount = new double?(packetAmount * -1.0);
                                                resDailyDetail.State = BelteTix.Data.State.New;
                                                rd.ResDailyDetails.Add(resDailyDetail);
                                            }
                                        }
                                        // The sale side repeats the same steps with the sale
                                        // package. BuySale 1 controls are flagged, the nightly
                                        // sale price is the base for percentages, and the negative
                                        // rows use SaleContractId.
                                        if (salePacket != null)
                                        {
                                            rd.InvoiceCalcControls.Where<BelteTix.Data.InvoiceCalcControl>(p =>
                                            {
                                                int? buySale = p.BuySale;
                                                if (buySale.GetValueOrDefault() == 1 & buySale.HasValue)
                                                {
                                                    int? serviceType = (int?)p.ServiceType;
                                                    return serviceType.GetValueOrDefault() == 1 & serviceType.HasValue;
                                                }
                                                return false;
                                            }).ToList<BelteTix.Data.InvoiceCalcControl>().ForEach(f => f.PacketSelected = new bool?(true));
                                            double packetAmount = 0.0;
                                            double? packetPercent;
                                            if (salePacket.PacketPercent.GetValueOrDefault() > 0.0)
                                            {
                                                double percentBase = nightlySalePrice / 100.0;
                                                packetPercent = salePacket.PacketPercent;
                                                double? percentAmount = packetPercent.HasValue ? new double?(percentBase * packetPercent.GetValueOrDefault()) : new double?();
                                                packetAmount = Math.Round(Convert.ToDouble(percentAmount), 2, MidpointRounding.AwayFromZero);
                                            }
                                            else if (salePacket.RoomPax == 0)
                                            {
                                                packetPercent = salePacket.RoomPaxPercent;
                                                if (packetPercent.GetValueOrDefault() > 0.0)
                                                {
                                                    double percentBase = nightlySalePrice / 100.0;
                                                    packetPercent = salePacket.RoomPaxPercent;
                                                    double? percentAmount = packetPercent.HasValue ? new double?(percentBase * packetPercent.GetValueOrDefault()) : new double?();
                                                    packetAmount = Math.Round(Convert.ToDouble(percentAmount), 2, MidpointRounding.AwayFromZero);
                                                }
                                                else
                                                {
                                                    packetPercent = salePacket.Amount;
                                                    packetAmount = packetPercent.GetValueOrDefault();
                                                }
                                            }
                                            else
                                            {
                                                packetPercent = salePacket.RoomPaxPercent;
                                                if (packetPercent.GetValueOrDefault() > 0.0)
                                                {
                                                    double percentBase = nightlySalePrice / 100.0;
                                                    packetPercent = salePacket.RoomPaxPercent;
                                                    double? percentAmount = packetPercent.HasValue ? new double?(percentBase * packetPercent.GetValueOrDefault()) : new double?();
                                                    packetAmount = Math.Round(Convert.ToDouble(percentAmount), 2, MidpointRounding.AwayFromZero);
                                                }
                                                else
                                                {
                                                    double adultCount = (double)rd.Adult.Value;
                                                    packetPercent = salePacket.RoomPaxPrice;
                                                    double roomPaxPrice = packetPercent.GetValueOrDefault();
                                                    packetAmount = Math.Round(adultCount * roomPaxPrice, 2, MidpointRounding.AwayFromZero);
                                                }
                                            }
                                            for (int stayDay = 1; stayDay <= nightCount; ++stayDay)
                                            {
                                                BelteTix.Data.ResDailyDetail resDailyDetail = new BelteTix.Data.ResDailyDetail();
                                                resDailyDetail.StayDay = new short?((short)stayDay);
                                                resDailyDetail.StayDate = new DateTime?(Convert.ToDateTime(rd.CheckinDate).AddDays((double)(stayDay - 1)));
                                                resDailyDetail.BuySale = new short?((short)1);
                                                resDailyDetail.Amount = new double?(packetAmount * -1.0);
                                                resDailyDetail.ContractId = rd.SaleContractId;
                                                resDailyDetail.Extra = new int?(0);
                                                resDailyDetail.ResDetailId = new int?(rd.RecId);
                                                resDailyDetail.PacketId = new int?(salePacket.RecId);
                                                resDailyDetail.PacketType = salePacket.PacketType;
                                                resDailyDetail.BasicRoomPrice = new double?(0.0);
                                                resDailyDetail.CurrencyId = new int?(BelteTixMain.currencyList.FirstOrDefault(c => c.CurencyCode == "EUR").RecId);
                                                resDailyDetail.Rate = new double?(0.0);
                                                resDailyDetail.LoacalAmount = new double?(packetAmount * -1.0);
                                                resDailyDetail.State = BelteTix.Data.State.New;
                                                rd.ResDailyDetails.Add(resDailyDetail);
                                            }
                                        }

                                        // Detail totals are replaced by the sums of their rows,
                                        // package rows included: Amount from the sale rows and
                                        // BuyAmount from the buy rows. Example: 3 nights at 100.00
                                        // with a 10.00 buy package give a BuyAmount of 300 - 30 =
                                        // 270.
                                        rd.Amount = rd.ResDailyDetails.Where<BelteTix.Data.ResDailyDetail>(p =>
                                        {
                                            int? buySale = p.BuySale;
                                            return buySale.GetValueOrDefault() == 1 & buySale.HasValue;
                                        }).Sum<BelteTix.Data.ResDailyDetail>(s => s.Amount);
                                        rd.BuyAmount = rd.ResDailyDetails.Where<BelteTix.Data.ResDailyDetail>(p =>
                                        {
                                            int? buySale = p.BuySale;
                                            return buySale.GetValueOrDefault() == 0 & buySale.HasValue;
                                        }).Sum<BelteTix.Data.ResDailyDetail>(s => s.Amount);
                                    }
                                }
                                // Reservation totals are then summed over every detail, including
                                // details skipped above. orez.Amount takes the buy totals and
                                // orez.SalePrice the sale totals. Null detail totals add nothing.
                                orez.Amount = orez.ReservationDetails.Sum<BelteTix.Data.ReservationDetail>(p => p.BuyAmount);
                                orez.SalePrice = orez.ReservationDetails.Sum<BelteTix.Data.ReservationDetail>(p => p.Amount);
                            }
                            // Starts as an empty container so the check after a successful save
                            // works for every type. Only type 31 replaces it with a server result.
                            BelteTix.Data.PrimeInvoiceContainer primeInvoiceContainer = new BelteTix.Data.PrimeInvoiceContainer();

                            type = (int?)recr.Type;
                            // Type 31 carries a saved detail's prime invoice over to the update.
                            // It also builds daily rows for details that have none, using each
                            // detail's own currencies.
                            if ((type.GetValueOrDefault() == 31 ? (type.HasValue ? 1 : 0) : 0) != 0)
                            {
                                foreach (BelteTix.Data.ReservationDetail reservationDetail in orez.ReservationDetails)
                                {
                                    if (reservationDetail.RecId > 0)
                                    {
                                        // Fetched for every saved detail, and each result
                                        // overwrites the one before. The container of the last
                                        // saved detail in the list is the one sent after the save,
                                        // and it may be null.
                                        primeInvoiceContainer = BelteTixMain.rClient.GetPrimeInvoice(reservationDetail.RecId);
                                        if (primeInvoiceContainer != null)
                                        {
                                            // The container is linked to the reservation's RecId
                                            // before it is sent back.
                                            primeInvoiceContainer.ResId = orez.RecId;
                                        }
                                    }

                                    if (reservationDetail.ResDailyDetails == null)
                                    {
                                        reservationDetail.ResDailyDetails = new List<BelteTix.Data.ResDailyDetail>();
                                    }
                                    // Saved daily rows are only marked Modified. Missing rows
                                    // are built the same way as for type 29 but without packages,
                                    // using the detail's own buy and sale currencies.
                                    if (reservationDetail.ResDailyDetails.Count > 0)
                                        reservationDetail.ResDailyDetails.ForEach(p => p.State = p.RecId > 0 ? BelteTix.Data.State.Modified : p.State);
                                    else
                                    {
                                        // The night count and the even split follow the same rules
                                        // as for type 29, including rounding to cents.
                                        System.TimeSpan timeSpan = (System.DateTime)reservationDetail.CheckOutDate - (System.DateTime)reservationDetail.CheckinDate;
                                        int nightCount = Convert.ToInt32(timeSpan.Days);
                                        double nightlyBuyPrice = 0.0;
                                        double nightlySalePrice = 0.0;
                                        try
                                        {
                                            double? buyAmount = reservationDetail.BuyAmount;
                                            nightlyBuyPrice = Math.Round(buyAmount.GetValueOrDefault() / (double)nightCount, 2, MidpointRounding.AwayFromZero);
                                            double? amount = reservationDetail.Amount;
                                            nightlySalePrice = Math.Round(amount.GetValueOrDefault() / (double)nightCount, 2, MidpointRounding.AwayFromZero);
                                        }
                                        catch
                                        {
                                        }
                                        for (int stayDay = 1; stayDay <= nightCount; ++stayDay)
                                        {
                                            BelteTix.Data.ResDailyDetail buyDailyDetail = new BelteTix.Data.ResDailyDetail();
                                            buyDailyDetail.StayDay = new short?((short)stayDay);
                                            buyDailyDetail.StayDate = new DateTime?(Convert.ToDateTime(reservationDetail.CheckinDate).AddDays((double)(stayDay - 1)));
                                            buyDailyDetail.BuySale = new short?((short)0);
                                            buyDailyDetail.Amount = new double?(nightlyBuyPrice);
                                            buyDailyDetail.ContractId = reservationDetail.ContractId;
                                            buyDailyDetail.Extra = new int?(0);
                                            buyDailyDetail.ResDetailId = new int?(reservationDetail.RecId);
                                            buyDailyDetail.PacketId = new int?(0);
                                            buyDailyDetail.PacketType = new int?(0);
                                            buyDailyDetail.BasicRoomPrice = new double?(0.0);
                                            // Buy rows use the detail's BuyCurrencyId and sale
                                            // rows its SaleCurrencyId, copied as they are, null
                                            // included.
                                            buyDailyDetail.CurrencyId = reservationDetail.BuyCurrencyId;
                                            buyDailyDetail.Rate = new double?(0.0);
                                            buyDailyDetail.LoacalAmount = new double?(nightlyBuyPrice);
                                            buyDailyDetail.State = BelteTix.Data.State.New;
                                            reservationDetail.ResDailyDetails.Add(buyDailyDetail);
                                            BelteTix.Data.ResDailyDetail saleDailyDetail = new BelteTix.Data.ResDailyDetail();
                                            saleDailyDetail.StayDay = new short?((short)stayDay);
                                            saleDailyDetail.StayDate = new DateTime?(Convert.ToDateTime(reservationDetail.CheckinDate).AddDays((double)(stayDay - 1)));
                                            saleDailyDetail.BuySale = new short?((short)1);
                                            saleDailyDetail.Amount = new double?(nightlySalePrice);
                                            saleDailyDetail.ResDetailId = new int?(reservationDetail.RecId);
                                            saleDailyDetail.ContractId = reservationDetail.SaleContractId;
                                            saleDailyDetail.Extra = new int?(0);
                                            saleDailyDetail.PacketId = new int?(0);
                                            saleDailyDetail.PacketType = new int?(0);
                                            saleDailyDetail.BasicRoomPrice = new double?(0.0);
                                            saleDailyDetail.CurrencyId = reservationDetail.SaleCurrencyId;
                                            saleDailyDetail.Rate = new double?(0.0);
                                            saleDailyDetail.LoacalAmount = new double?(nightlySalePrice);
                                            saleDailyDetail.State = BelteTix.Data.State.New;
                                            reservationDetail.ResDailyDetails.Add(saleDailyDetail);
                                        }
                                        // Detail totals are rebuilt from the new rows. With no
                                        // packages, each total equals the nightly price times the
                                        // night count, so an uneven split shows its rounding: 100
                                        // over 3 nights becomes 99.99.
                                        reservationDetail.Amount = reservationDetail.ResDailyDetails.Where<BelteTix.Data.ResDailyDetail>(p =>
                                        {
                                            int? buySale = p.BuySale;
                                            return buySale.GetValueOrDefault() == 1 & buySale.HasValue;
                                        }).Sum<BelteTix.Data.ResDailyDetail>(s => s.Amount);
                                        reservationDetail.BuyAmount = reservationDetail.ResDailyDetails.Where<BelteTix.Data.ResDailyDetail>(p =>
                                        {
                                            int? buySale = p.BuySale;
                                            return buySale.GetValueOrDefault() == 0 & buySale.HasValue;
                                        }).Sum<BelteTix.Data.ResDailyDetail>(s => s.Amount);
                                    }
                                }
                                // Reservation totals are summed as for type 29: orez.Amount from
                                // the buy totals and orez.SalePrice from the sale totals.
                                orez.Amount = orez.ReservationDetails.Sum<BelteTix.Data.ReservationDetail>(p => p.BuyAmount);
                                orez.SalePrice = orez.ReservationDetails.Sum<BelteTix.Data.ReservationDetail>(p => p.Amount);
                            }
                            type = (int?)recr.Type;
                            // Type 34 rebuilds the nightly buy and sale rows of every detail from
                            // its current BuyAmount and Amount. Saved rows are marked Deleted
                            // instead of being removed from the list.
                            if ((type.GetValueOrDefault() == 34 ? (type.HasValue ? 1 : 0) : 0) != 0)
                            {
                                foreach (BelteTix.Data.ReservationDetail reservationDetail in orez.ReservationDetails)
                                {
                                    if (reservationDetail.ResDailyDetails == null)
                                    {
                                        reservationDetail.ResDailyDetails = new List<BelteTix.Data.ResDailyDetail>();
                                    }
                                    type = (int?)reservationDetail.ReservationType;
                                    // Details whose ReservationType is above 2 get no new rows.
                                    // Unsaved rows are dropped, every saved row is marked Deleted,
                                    // and the detail's totals are not changed.
                                    if ((type.GetValueOrDefault() > 2 ? (type.HasValue ? 1 : 0) : 0) != 0)
                                    {
                                        reservationDetail.ResDailyDetails.RemoveAll(p => p.RecId <= 0);
                                        reservationDetail.ResDailyDetails.ForEach(p => p.State = BelteTix.Data.State.Deleted);
                                    }
                                    else
                                    {
                                        System.TimeSpan timeSpan = (System.DateTime)reservationDetail.CheckOutDate - (System.DateTime)reservationDetail.CheckinDate;
                                        int nightCount = Convert.ToInt32(timeSpan.Days);
                                        double nightlyBuyPrice = 0.0;
                                        try
                                        {
                                            double? buyAmount = reservationDetail.BuyAmount;
                                            // Only the buy price is split here. The sale price is
                                            // split after the buy rows are rebuilt. Example: a
                                            // BuyAmount of 100 over 3 nights gives 33.33 per
                                            // night.
                                            nightlyBuyPrice = Math.Round(buyAmount.GetValueOrDefault() / (double)nightCount, 2, MidpointRounding.AwayFromZero);
                                        }
                                        catch
                                        {
                                        }
                                        // Unsaved buy rows are removed from the list. Because
                                        // RemoveAll runs first, the filter below finds only saved
                                        // buy rows, which stay in the list marked Deleted. A row
                                        // with a null BuySale is neither removed nor marked.
                                        reservationDetail.ResDailyDetails.RemoveAll(p => p.RecId <= 0 && p.BuySale == 0);
                                        reservationDetail.ResDailyDetails.Where<BelteTix.Data.ResDailyDetail>(p =>
                                        {
                                            if (p.RecId >= 0)
                                            {
                                                int? buySale = p.BuySale;
                                                return buySale.GetValueOrDefault() == 0 & buySale.HasValue;
                                            }
                                            return false;
                                        }).ToList<BelteTix.Data.ResDailyDetail>().ForEach(s => s.State = BelteTix.Data.State.Deleted);
                                        // Adds one buy row per night on ContractId in
                                        // BuyCurrencyId, built like the type 31 rows.
                                        for (int stayDay = 1; stayDay <= nightCount; ++stayDay)
                                        {
                                            BelteTix.Data.ResDailyDetail resDailyDetail = new BelteTix.Data.ResDailyDetail();
                                            resDailyDetail.StayDay = new short?((short)stayDay);
                                            resDailyDetail.StayDate = new DateTime?(Convert.ToDateTime(reservationDetail.CheckinDate).AddDays((double)(stayDay - 1)));
                                            resDailyDetail.BuySale = new short?((short)0);
                                            resDailyDetail.Amount = new double?(nightlyBuyPrice);
                                            resDailyDetail.ContractId = reservationDetail.ContractId;
                                            resDailyDetail.Extra = new int?(0);
                                            resDailyDetail.ResDetailId = new int?(reservationDetail.RecId);
                                            resDailyDetail.PacketId = new int?(0);
                                            resDailyDetail.PacketType = new int?(0);
                                            resDailyDetail.BasicRoomPrice = new double?(0.0);
                                            resDailyDetail.CurrencyId = reservationDetail.BuyCurrencyId;
                                            resDailyDetail.Rate = new double?(0.0);
                                            resDailyDetail.LoacalAmount = new double?(nightlyBuyPrice);
                                            resDailyDetail.State = BelteTix.Data.State.New;
                                            // The last night takes the rounding difference, so the
                                            // rows add up to the stored total. Example: 100 over 3
                                            // nights gives 33.33 on nights 1 and 2, a remainder of
                                            // 100 - 99.99 = 0.01, and 33.34 on night 3.
                                            if (stayDay == nightCount)
                                            {
                                                double? amount = reservationDetail.BuyAmount;
                                                double remainder = Math.Round(amount.GetValueOrDefault() - nightlyBuyPrice * (double)nightCount, 2, MidpointRounding.AwayFromZero);
                                                resDailyDetail.Amount = new double?(nightlyBuyPrice + remainder);
                                                resDailyDetail.LoacalAmount = new double?(nightlyBuyPrice + remainder);
                                            }
                                            reservationDetail.ResDailyDetails.Add(resDailyDetail);
                                        }
                                        // Recalculated before the sale side so the buy total
                                        // reflects the new rows. The Deleted rows are still in the
                                        // list but are left out of this sum.
                                        reservationDetail.BuyAmount = reservationDetail.ResDailyDetails.Where<BelteTix.Data.ResDailyDetail>(p =>
                                        {
                                            int? buySale = p.BuySale;
                                            return p.State != BelteTix.Data.State.Deleted && buySale.GetValueOrDefault() == 0 & buySale.HasValue;
                                        }).Sum<BelteTix.Data.ResDailyDetail>(s => s.Amount);
                                        // The sale split uses reservationDetail.Amount as it
                                        // stands, because only BuyAmount has been recalculated so
                                        // far.
                                        double nightlySalePrice = 0.0;
                                        try
                                        {
                                            double? amount = reservationDetail.Amount;
                                            nightlySalePrice = Math.Round(amount.GetValueOrDefault() / (double)nightCount, 2, MidpointRounding.AwayFromZero);
                                        }
                                        catch
                                        {
                                        }
                                        // The sale side repeats the buy steps. Unsaved sale rows
                                        // are removed, saved ones are marked Deleted, and new rows
                                        // are added on SaleContractId in SaleCurrencyId.
                                        reservationDetail.ResDailyDetails.RemoveAll(p => p.RecId <= 0 && p.BuySale == 1);
                                        reservationDetail.ResDailyDetails.Where<BelteTix.Data.ResDailyDetail>(p =>
                                        {
                                            if (p.RecId >= 0)
                                            {
                                                int? buySale = p.BuySale;
                                                return buySale.GetValueOrDefault() == 1 & buySale.HasValue;
                                            }
                                            return false;
                                        }).ToList<BelteTix.Data.ResDailyDetail>().ForEach(s => s.State = BelteTix.Data.State.Deleted);
                                        for (int stayDay = 1; stayDay <= nightCount; ++stayDay)
                                        {
                                            BelteTix.Data.ResDailyDetail resDailyDetail = new BelteTix.Data.ResDailyDetail();
                                            resDailyDetail.StayDay = new short?((short)stayDay);
                                            resDailyDetail.StayDate = new DateTime?(Convert.ToDateTime(reservationDetail.CheckinDate).AddDays((double)(stayDay - 1)));
                                            resDailyDetail.BuySale = new short?((short)1);
                                            resDailyDetail.Amount = new double?(nightlySalePrice);
                                            resDailyDetail.ResDetailId = new int?(reservationDetail.RecId);
                                            resDailyDetail.ContractId = reservationDetail.SaleContractId;
                                            resDailyDetail.Extra = new int?(0);
                                            resDailyDetail.PacketId = new int?(0);
                                            resDailyDetail.PacketType = new int?(0);
                                            resDailyDetail.BasicRoomPrice = new double?(0.0);
                                            resDailyDetail.CurrencyId = reservationDetail.SaleCurrencyId;
                                            resDailyDetail.Rate = new double?(0.0);
                                            resDailyDetail.LoacalAmount = new double?(nightlySalePrice);
                                            resDailyDetail.State = BelteTix.Data.State.New;
                                            // The same remainder rule applies on the sale side. An
                                            // Amount of 200 over 3 nights gives 66.67, 66.67 and
                                            // then 66.66, because 200 - 200.01 rounds to -0.01.
                                            if (stayDay == nightCount)
                                            {
                                                double? amount = reservationDetail.Amount;
                                                double remainder = Math.Round(amount.GetValueOrDefault() - nightlySalePrice * (double)nightCount, 2, MidpointRounding.AwayFromZero);
                                                resDailyDetail.Amount = new double?(nightlySalePrice + remainder);
                                                resDailyDetail.LoacalAmount = new double?(nightlySalePrice + remainder);
                                            }
                                            reservationDetail.ResDailyDetails.Add(resDailyDetail);
                                        }
                                        // Deleted rows are left out of the sum, so Amount equals
                                        // the stored sale total again, now spread over the new
                                        // rows.
                                        reservationDetail.Amount = reservationDetail.ResDailyDetails.Where<BelteTix.Data.ResDailyDetail>(p =>
                                        {
                                            int? buySale = p.BuySale;
                                            return p.State != BelteTix.Data.State.Deleted && buySale.GetValueOrDefault() == 1 & buySale.HasValue;
                                        }).Sum<BelteTix.Data.ResDailyDetail>(s => s.Amount);
                                    }
                                }
                                // Reservation totals come from all details, as for the other
                                // types. Details above type 2 add their unchanged totals.
                                orez.Amount = orez.ReservationDetails.Sum<BelteTix.Data.ReservationDetail>(p => p.BuyAmount);
                                orez.SalePrice = orez.ReservationDetails.Sum<BelteTix.Data.ReservationDetail>(p => p.Amount);
                                // Clears the ReservationDetail reference of every daily row in
                                // every detail before the save, including rows marked Deleted.
                                foreach (BelteTix.Data.ReservationDetail reservationDetail in orez.ReservationDetails)
                                {
                                    foreach (BelteTix.Data.ResDailyDetail resDailyDetail in reservationDetail.ResDailyDetails)
                                        resDailyDetail.ReservationDetail = null;
                                }
                            }

                            // The one save call per inner pass. It receives orez with every change
                            // made above, and its reply becomes the method's result.
                            returnmessage = BelteTixMain.rClient.UpdateReservation(orez);
                            if (returnmessage.ErrorType == 0)
                            {
                                // Set before the follow-up calls, so an exception in them ends the
                                // outer loop instead of saving again.
                                updated = true;
                                type = (int?)recr.Type;
                                if ((type.GetValueOrDefault() == 31 ? (type.HasValue ? 1 : 0) : 0) != 0)
                                {
                                    // For type 31, the carried-over prime invoice is sent only
                                    // when it exists and has at least one match or collected
                                    // payment. An empty container is not sent.
                                    if (primeInvoiceContainer != null && (primeInvoiceContainer.Matches.Any<BelteTix.Data.InvoiceMatch>() || primeInvoiceContainer.Collects.Any<BelteTix.Data.CollectPayment>()))
                                    {
                                        BelteTixMain.rClient.UpdatePrimeInvoice(primeInvoiceContainer);
                                    }
                                }
                                type = (int?)recr.Type;
                                // For types 5 and 40, the saved reservation is loaded again by the
                                // RecId the server returned, and the first result replaces the
                                // local orez.
                                if (type == 5 || type == 40)
                                {
                                    orez = GetAllRezervationsX(new List<int>() { returnmessage.RecId }).FirstOrDefault<BelteTix.Data.Reservation>();
                                }

                                // When Tui is set, each successful save passes TuiId, the saved
                                // RecId and recr.FilePath to GetTuiReservation.
                                if (Tui)
                                {
                                    BelteTixMain.rClient.GetTuiReservation(TuiId, returnmessage.RecId, recr.FilePath);
                                }
                                // Leaves the inner loop after a success. attempt is then set to 6
                                // and the outer loop ends.
                                break;
                            }
                            // A rejected save is logged with the server's message. The next inner
                            // pass repeats the type steps on the already changed orez: type 29 and
                            // 31 details now have rows and are not rebuilt, while type 34 details
                            // are rebuilt again.
                            AddError(returnmessage.Message, orez.Voucher);
                            // HataliKayitlar never gets duplicates, so a reservation that fails
                            // three times is listed once.
                            if (!HataliKayitlar.Contains(orez))
                                HataliKayitlar.Add(orez);
                        }
                        else
                            break;
                    }
                    // Reached after a success or after three rejected saves. After three
                    // rejections, returnmessage holds the last one.
                    attempt = 6;
                }
                catch (Exception ex)
                {
                    // An exception counts as one of six attempts. The full stack trace is logged
                    // for the voucher, and unless the update already succeeded, the whole update,
                    // rebuild steps included, runs again on the same object.
                    ++attempt;
                    // Passing true asks for file and line information, which appears in the logged
                    // text when debug symbols are available.
                    StackTrace stackTrace = new StackTrace(ex, true);
                    AddError(stackTrace.ToString(), orez.Voucher);
                    if (updated)
                        break;
                    if (!HataliKayitlar.Contains(orez))
                        HataliKayitlar.Add(orez);
                    continue;
                }
                // Reached only when the try block finishes normally, because the catch always
                // leaves by break or continue.
                break;
            }
            // Returns the last server reply, or the default ErrorType 0 message if no reply came.
            // If a follow-up call threw after a successful save, it returns that successful reply.
            return returnmessage;
        }
    }
}
