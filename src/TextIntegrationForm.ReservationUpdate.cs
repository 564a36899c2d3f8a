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
        /// Imports one parsed reservation into the back office and returns the service result; an
        /// empty message with ErrorType 0 means nothing was done or the update succeeded. The
        /// record type in recr.Type selects which rebuild steps run, and TuiId is only used when
        /// Tui is set.
        /// </summary>
        private BelteTix.Framework.returnMessage UpdateReservation(BelteTix.Data.Reservation orez, int TuiId)
        {
            bool flag1;
            bool flag2;

            int id;
            BelteTix.Framework.returnMessage returnmessage;

            // For type 22, a voucher already seen in this run with the same number of details is
            // skipped silently, so the same file row imported twice is not sent twice.
            if (recr.Type == 22)
            {
                // The match is on voucher and detail count together, so a repeat of a voucher with
                // a different number of details still goes on.
                if (CedokControl.Any((BelteTix.Data.Reservation p) => p.Voucher == orez.Voucher && p.ReservationDetails.Count == orez.ReservationDetails.Count))
                {
                    returnmessage = new BelteTix.Framework.returnMessage();
                    return returnmessage;
                }
                // This condition is always true once the check above has not returned, so every
                // type 22 reservation that reaches here is added to CedokControl before the server
                // lookup.
                if (CedokControl.Count == 0 || !CedokControl.Any((BelteTix.Data.Reservation p) => p.Voucher == orez.Voucher && p.ReservationDetails.Count == orez.ReservationDetails.Count))
                {
                    // The reservation is recorded before the server lookup, so a later duplicate
                    // in the same run is caught locally even when the server already holds it.
                    CedokControl.Add(orez);
                    // A voucher that already exists on the server for this operator is reported
                    // with ErrorType 1 and not updated. A missing OperatorId is looked up as 0.
                    BelteTix.Data.Reservation reservationByVoucher = BelteTixMain.rClient.GetReservationByVoucher(orez.Voucher, orez.OperatorId.GetValueOrDefault());
                    if (reservationByVoucher != null)
                    {
                        BelteTix.Framework.returnMessage _returnMessage = new BelteTix.Framework.returnMessage()
                        {
                            ErrorType = 1,
                            Message = "Mevcut Kayıt",
                            RecId = 0
                        };
                        returnmessage = _returnMessage;
                        return returnmessage;
                    }
                }
            }
            // Normalisation pass over every detail before any lock checks; it runs for all record
            // types.
            foreach (BelteTix.Data.ReservationDetail reservationDetail in (IEnumerable<BelteTix.Data.ReservationDetail>)orez.ReservationDetails)
            {
                // With SummerNew set, details of an already saved reservation that still carry
                // type 1 are switched to type 2 and marked Modified, so the server stores the
                // change of type.
                if (SummerNew)
                {
                    if (orez.RecId > 0)
                    {
                        if (reservationDetail.RecId > 0)
                        {
                            int? reservationType = (int?)reservationDetail.ReservationType;
                            id = 1;
                            // This is true only when ReservationType has a value equal to 1; a
                            // null type is left alone.
                            if ((reservationType.GetValueOrDefault() == id ? (reservationType.HasValue ? 1 : 0) : 0) != 0 && reservationDetail.RecId > 0)
                            {
                                reservationDetail.State = BelteTix.Data.State.Modified;
                                reservationDetail.ReservationType = new byte?((byte)2);
                            }
                        }
                    }
                }
                if (reservationDetail.InvoiceCalcControls != null)
                {
                    foreach (BelteTix.Data.InvoiceCalcControl invoiceCalcControl in (IEnumerable<BelteTix.Data.InvoiceCalcControl>)reservationDetail.InvoiceCalcControls)
                    {
                        // Remarks are trimmed and cut to 150 characters; a null remark becomes
                        // empty. The length is checked after trimming, so surrounding spaces do
                        // not count.
                        invoiceCalcControl.Remark = (invoiceCalcControl.Remark ?? "").Trim();
                        if ((invoiceCalcControl.Remark ?? "").Trim().Length > 150)
                            invoiceCalcControl.Remark = invoiceCalcControl.Remark.Substring(0, 150);
                        else
                            invoiceCalcControl.Remark = (invoiceCalcControl.Remark ?? "").Trim();
                    }
                }
            }

            flag1 = false;
            flag2 = false;

            // Lock and match checks only apply when the first detail is already saved; a new
            // reservation skips them. An empty detail list throws here.
            if (orez.ReservationDetails[0].RecId > 0)
            {
                for (int index = 0; index < orez.ReservationDetails.Count; ++index)
                {
                    int? type = (int?)recr.Type;
                    id = 33;
                    // Type 33 records bypass the lock and match checks entirely.
                    if (!((type.GetValueOrDefault() == id ? (type.HasValue ? 1 : 0) : 0) != 0))
                    {
                        // KilitLiRez holds detail ids already found locked or matched earlier in
                        // this run, so a repeat is rejected without another server call.
                        if (KilitLiRez.Contains(orez.ReservationDetails[index].RecId))
                        {
                            BelteTix.Framework.returnMessage _returnMessage = new BelteTix.Framework.returnMessage()
                            {
                                ErrorType = 3,
                                Message = string.Format("Voucher:{0}\r\nHata:Kapama veya Kilit", orez.Voucher),
                                RecId = orez.RecId
                            };
                            AddError(_returnMessage.Message, orez.Voucher);
                            returnmessage = _returnMessage;
                            return returnmessage;
                        }

                        // Server lock and match queries run only when IsTransfer is set. Each
                        // query stops being asked once it has found one hit, but the loop still
                        // visits every detail.
                        if (IsTransfer)
                        {
                            if (!flag1)
                            {
                                flag1 = BelteTixMain.rClient.IsReservationLock(orez.ReservationDetails[index].RecId);
                                if (flag1)
                                {
                                    // A locked or matched id is cached so later reservations
                                    // sharing it are rejected by the check above.
                                    KilitLiRez.Add(orez.ReservationDetails[index].RecId);
                                }
                            }
                            if (!flag2)
                            {
                                flag2 = BelteTixMain.rClient.IsMatch(orez.ReservationDetails[index].RecId);
                                if (flag2)
                                {
                                    KilitLiRez.Add(orez.ReservationDetails[index].RecId);
                                }
                            }
                        }
                    }
                }
                // Any lock or match on any detail rejects the whole reservation with ErrorType 3
                // and records the error for the voucher.
                if (flag1 || flag2)
                {
                    BelteTix.Framework.returnMessage _returnMessage = new BelteTix.Framework.returnMessage()
                    {
                        ErrorType = 3,
                        Message = string.Format("Voucher:{0}\r\nHata:Kapama veya Kilit", orez.Voucher),
                        RecId = orez.RecId
                    };
                    AddError(_returnMessage.Message, orez.Voucher);
                    returnmessage = _returnMessage;
                    return returnmessage;
                }
            }
            // Default result if nothing below sets one.
            int index1 = 0;
            bool updated = false;
            returnmessage = new BelteTix.Framework.returnMessage()
            {
                ErrorType = 0,
                Message = "",
                RecId = 0
            };
            // Outer retry loop: an exception raises index1 and tries again, up to 6 attempts in
            // all. Normal completion sets index1 to 6 and breaks out.
            while (index1 != 6)
            {
                try
                {
                    // Inner loop: a failed update that returns an error, without throwing, is
                    // tried again, up to 3 times. Each failure is logged, and the reservation is
                    // added to HataliKayitlar once.
                    for (int index2 = 0; index2 < 3; ++index2)
                    {
                        // flag1 and flag2 are always false here because any lock or match has
                        // already returned, so this branch always runs.
                        if (!flag1 && !flag2)
                        {
                            int? type = (int?)recr.Type;
                            id = 2;
                            // Type 2: the quota type of the buy contract is copied onto each
                            // detail. Details with no contract, a missing contract, or a contract
                            // without a quota type keep their current value.
                            if ((type.GetValueOrDefault() == id ? (type.HasValue ? 1 : 0) : 0) != 0)
                            {
                                foreach (BelteTix.Data.ReservationDetail reservationDetail in (IEnumerable<BelteTix.Data.ReservationDetail>)orez.ReservationDetails)
                                {
                                    id = reservationDetail.ContractId.GetValueOrDefault();
                                    if (id > 0)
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
                            id = 5;
                            int isType5Or40;
                            if (!((type.GetValueOrDefault() == id ? (type.HasValue ? 1 : 0) : 0) != 0))
                            {
                                type = (int?)recr.Type;
                                id = 40;
                                isType5Or40 = (type.GetValueOrDefault() == id ? (type.HasValue ? 1 : 0) : 0) != 0 ? 1 : 0;
                            }
                            else
                                isType5Or40 = 1;
                            // Types 5 and 40 clean up the reservation before the update.
                            if (isType5Or40 != 0)
                            {
                                // When a reservation mixes type 4 and type 1 details, every type 1
                                // detail becomes type 2. A reservation holding only type 1 details
                                // is left unchanged.
                                if (orez.ReservationDetails.Any((Func<BelteTix.Data.ReservationDetail, bool>)(c =>
                                {
                                    int? reservationType = (int?)c.ReservationType;
                                    int num = 4;
                                    return reservationType.GetValueOrDefault() == num & reservationType.HasValue;
                                })) && orez.ReservationDetails.Any((Func<BelteTix.Data.ReservationDetail, bool>)(c =>
                                {
                                    int? reservationType = (int?)c.ReservationType;
                                    int num = 1;
                                    return reservationType.GetValueOrDefault() == num & reservationType.HasValue;
                                })))
                                    orez.ReservationDetails.Where<BelteTix.Data.ReservationDetail>((Func<BelteTix.Data.ReservationDetail, bool>)(c =>
                                    {
                                        int? reservationType = (int?)c.ReservationType;
                                        int num = 1;
                                        return reservationType.GetValueOrDefault() == num & reservationType.HasValue;
                                    })).ToList<BelteTix.Data.ReservationDetail>().ForEach((Action<BelteTix.Data.ReservationDetail>)(c => c.ReservationType = new byte?((byte)2)));
                                foreach (BelteTix.Data.ReservationDetail reservationDetail in (IEnumerable<BelteTix.Data.ReservationDetail>)orez.ReservationDetails)
                                {
                                    // Customer objects are cleared where a CustomerId is already
                                    // set, so only the id is sent and the linked customer is not
                                    // saved again from import data.
                                    foreach (BelteTix.Data.ReservationDetailCustomer reservationDetailCustomer in (IEnumerable<BelteTix.Data.ReservationDetailCustomer>)reservationDetail.ReservationDetailCustomers)
                                    {
                                        id = reservationDetailCustomer.CustomerId.GetValueOrDefault();
                                        if (id > 0)
                                            reservationDetailCustomer.Customer = (BelteTix.Data.Customer)null;
                                    }
                                }
                                foreach (BelteTix.Data.ReservationCustomer reservationCustomer in (IEnumerable<BelteTix.Data.ReservationCustomer>)orez.ReservationCustomers)
                                {
                                    id = reservationCustomer.CustomerId.GetValueOrDefault();
                                    if (id > 0)
                                        reservationCustomer.Customer = (BelteTix.Data.Customer)null;
                                }
                                // A birth date of 1900-01-01 is treated as unknown: both birth
                                // date and age are cleared. Only customers still attached after
                                // the step above, those without an id, reach this check.
                                foreach (BelteTix.Data.ReservationCustomer reservationCustomer in (IEnumerable<BelteTix.Data.ReservationCustomer>)orez.ReservationCustomers)
                                {
                                    if (reservationCustomer.Customer != null)
                                    {
                                        DateTime? birthDate = reservationCustomer.Customer.BirthDate;
                                        DateTime dateTime = new DateTime(1900, 1, 1);
                                        if (birthDate.HasValue && birthDate.GetValueOrDefault() == dateTime)
                                        {
                                            BelteTix.Data.Customer customer1 = reservationCustomer.Customer;
                                            customer1.BirthDate = new DateTime?();
                                            BelteTix.Data.Customer customer2 = reservationCustomer.Customer;
                                            customer2.Age = new byte?();
                                        }
                                    }
                                }
                                foreach (BelteTix.Data.ReservationDetail reservationDetail in (IEnumerable<BelteTix.Data.ReservationDetail>)orez.ReservationDetails)
                                {
                                    foreach (BelteTix.Data.ReservationDetailCustomer reservationDetailCustomer in (IEnumerable<BelteTix.Data.ReservationDetailCustomer>)reservationDetail.ReservationDetailCustomers)
                                    {
                                        if (reservationDetailCustomer.Customer != null)
                                        {
                                            DateTime? birthDate = reservationDetailCustomer.Customer.BirthDate;
                                            DateTime dateTime = new DateTime(1900, 1, 1);
                                            if (birthDate.HasValue && birthDate.GetValueOrDefault() == dateTime)
                                            {
                                                BelteTix.Data.Customer customer1 = reservationDetailCustomer.Customer;
                                                customer1.BirthDate = new DateTime?();
                                                BelteTix.Data.Customer customer2 = reservationDetailCustomer.Customer;
                                                customer2.Age = new byte?();
                                            }
                                        }
                                    }
                                }
                            }


                            type = (int?)recr.Type;
                            id = 29;
                            // Type 29 builds daily price rows, only for details that have none
                            // yet. A detail that already has daily rows is left untouched,
                            // including its amounts.
                            if ((type.GetValueOrDefault() == id ? (type.HasValue ? 1 : 0) : 0) != 0)
                            {
                                foreach (BelteTix.Data.ReservationDetail rd in (IEnumerable<BelteTix.Data.ReservationDetail>)orez.ReservationDetails)
                                {
                                    if (rd.ResDailyDetails == null)
                                    {
                                        rd.ResDailyDetails = new List<BelteTix.Data.ResDailyDetail>();
                                    }
                                    if (rd.ResDailyDetails.Count > 0)
                                    {

                                    }
                                    else
                                    {
                                        // The night count is the number of whole days between
                                        // check-in and check-out; both dates must have a value or
                                        // the cast throws. For example, check-in on the 1st and
                                        // check-out on the 8th gives 7 nights.
                                        System.TimeSpan timeSpan = (System.DateTime)rd.CheckOutDate - (System.DateTime)rd.CheckinDate;
                                        int int32 = Convert.ToInt32(timeSpan.Days);
                                        double num1 = 0.0;
                                        double num2 = 0.0;
                                        try
                                        {
                                            double? buyAmount = rd.BuyAmount;
                                            // Per-night price rounded to 2 decimals. For example,
                                            // 1000 over 7 nights gives 142.86 per night, so the
                                            // rebuilt total is 1000.02. With 0 nights the division
                                            // gives Infinity, no exception is thrown, and no rows
                                            // are made.
                                            num1 = Math.Round(buyAmount.GetValueOrDefault() / (double)int32, 2, MidpointRounding.AwayFromZero);
                                            double? amount = rd.Amount;
                                            num2 = Math.Round(amount.GetValueOrDefault() / (double)int32, 2, MidpointRounding.AwayFromZero);
                                        }
                                        catch
                                        {
                                        }
                                        // One buy row (BuySale 0) and one sale row (BuySale 1) for
                                        // each night, all in EUR. The currency lookup throws if
                                        // the EUR entry is missing from the list.
                                        for (int index3 = 1; index3 <= int32; ++index3)
                                        {
                                            BelteTix.Data.ResDailyDetail _resDailyDetail = new BelteTix.Data.ResDailyDetail();
                                            _resDailyDetail.StayDay = new short?((short)index3);
                                            _resDailyDetail.StayDate = new DateTime?(Convert.ToDateTime((object)rd.CheckinDate).AddDays((double)(index3 - 1)));
                                            _resDailyDetail.BuySale = new short?((short)0);
                                            _resDailyDetail.Amount = new double?(num1);
                                            _resDailyDetail.ContractId = rd.ContractId;
                                            _resDailyDetail.Extra = new int?(0);
                                            _resDailyDetail.ResDetailId = new int?(rd.RecId);
                                            _resDailyDetail.PacketId = new int?(0);
                                            _resDailyDetail.PacketType = new int?(0);
                                            _resDailyDetail.BasicRoomPrice = new double?(0.0);
                                            _resDailyDetail.CurrencyId = new int?(BelteTixMain.currencyList.FirstOrDefault((Func<BelteTix.Data.Currency, bool>)(c => c.CurencyCode == "EUR")).RecId);
                                            _resDailyDetail.Rate = new double?(0.0);
                                            _resDailyDetail.LoacalAmount = new double?(num1);
                                            _resDailyDetail.State = BelteTix.Data.State.New;
                                            rd.ResDailyDetails.Add(_resDailyDetail);
                                            BelteTix.Data.ResDailyDetail resDailyDetail = new BelteTix.Data.ResDailyDetail();
                                            resDailyDetail.StayDay = new short?((short)index3);
                                            resDailyDetail.StayDate = new DateTime?(Convert.ToDateTime((object)rd.CheckinDate).AddDays((double)(index3 - 1)));
                                            resDailyDetail.BuySale = new short?((short)1);
                                            resDailyDetail.Amount = new double?(num2);
                                            resDailyDetail.ResDetailId = new int?(rd.RecId);
                                            resDailyDetail.ContractId = rd.SaleContractId;
                                            resDailyDetail.Extra = new int?(0);
                                            resDailyDetail.PacketId = new int?(0);
                                            resDailyDetail.PacketType = new int?(0);
                                            resDailyDetail.BasicRoomPrice = new double?(0.0);
                                            resDailyDetail.CurrencyId = new int?(BelteTixMain.currencyList.FirstOrDefault((Func<BelteTix.Data.Currency, bool>)(c => c.CurencyCode == "EUR")).RecId);
                                            resDailyDetail.Rate = new double?(0.0);
                                            resDailyDetail.LoacalAmount = new double?(num2);
                                            resDailyDetail.State = BelteTix.Data.State.New;
                                            rd.ResDailyDetails.Add(resDailyDetail);
                                        }
                                        // Package lists are loaded for the buy contract and the
                                        // sale contract. The first package linked to this
                                        // reservation's operator applies to each side; operator
                                        // ids match only when both are null or both are equal.
                                        List<BelteTix.Data.Packet> source1 = BelteTixMain.rClient.GeContractPacketList(rd.ContractId.GetValueOrDefault());
                                        List<BelteTix.Data.Packet> source2 = BelteTixMain.rClient.GeContractPacketList(rd.SaleContractId.GetValueOrDefault());
                                        BelteTix.Data.Packet packet1 = ((IEnumerable<BelteTix.Data.Packet>)source1.Where<BelteTix.Data.Packet>((Func<BelteTix.Data.Packet, bool>)(p => p.PacketOperatorLists.Any((Func<BelteTix.Data.PacketOperatorList, bool>)(s =>
                                        {
                                            int? operatorId1 = s.OperatorId;
                                            int? operatorId2 = orez.OperatorId;
                                            return operatorId1.GetValueOrDefault() == operatorId2.GetValueOrDefault() & operatorId1.HasValue == operatorId2.HasValue;
                                        }))))).FirstOrDefault<BelteTix.Data.Packet>();
                                        BelteTix.Data.Packet packet2 = ((IEnumerable<BelteTix.Data.Packet>)source2.Where<BelteTix.Data.Packet>((Func<BelteTix.Data.Packet, bool>)(p => p.PacketOperatorLists.Any((Func<BelteTix.Data.PacketOperatorList, bool>)(s =>
                                        {
                                            int? operatorId1 = s.OperatorId;
                                            int? operatorId2 = orez.OperatorId;
                                            return operatorId1.GetValueOrDefault() == operatorId2.GetValueOrDefault() & operatorId1.HasValue == operatorId2.HasValue;
                                        }))))).FirstOrDefault<BelteTix.Data.Packet>();
                                        if (packet1 != null)
                                        {
                                            // When a buy-side package applies, the buy
                                            // room-service invoice lines (BuySale 0, ServiceType
                                            // 1) are marked as package-selected.
                                            rd.InvoiceCalcControls.Where<BelteTix.Data.InvoiceCalcControl>((Func<BelteTix.Data.InvoiceCalcControl, bool>)(p =>
                                            {
                                                int? buySale = (int?)p.BuySale;
                                                if (buySale.GetValueOrDefault() == 0 & buySale.HasValue)
                                                {
                                                    int? serviceType = (int?)p.ServiceType;
                                                    return serviceType.GetValueOrDefault() == 1 & serviceType.HasValue;
                                                }
                                                return false;
                                            })).ToList<BelteTix.Data.InvoiceCalcControl>().ForEach((Action<BelteTix.Data.InvoiceCalcControl>)(f => f.PacketSelected = new bool?(true)));
                                            double packetAmount = 0.0;
                                            double? packetPercent;
                                            // The buy discount per night comes from the first rule
                                            // that applies, in this order: PacketPercent of the
                                            // nightly buy price, then RoomPaxPercent of the
                                            // nightly price, then a fixed Amount when RoomPax is
                                            // 0, otherwise RoomPaxPrice times the adult count. For
                                            // example, 10% of 142.86 gives 14.29.
                                            if (packet1.PacketPercent.GetValueOrDefault() > 0.0)
                                            {
                                                double percentBase = num1 / 100.0;
                                                packetPercent = packet1.PacketPercent;
                                                double? nullable1 = packetPercent.HasValue ? new double?(percentBase * packetPercent.GetValueOrDefault()) : new double?();
                                                packetAmount = Math.Round(Convert.ToDouble((object)nullable1), 2, MidpointRounding.AwayFromZero);
                                            }
                                            else if (packet1.RoomPax == 0)
                                            {
                                                packetPercent = packet1.RoomPaxPercent;
                                                if (packetPercent.GetValueOrDefault() > 0.0)
                                                {
                                                    double percentBase = num1 / 100.0;
                                                    packetPercent = packet1.RoomPaxPercent;
                                                    double? nullable1 = packetPercent.HasValue ? new double?(percentBase * packetPercent.GetValueOrDefault()) : new double?();
                                                    packetAmount = Math.Round(Convert.ToDouble((object)nullable1), 2, MidpointRounding.AwayFromZero);
                                                }
                                                else
                                                {
                                                    packetPercent = packet1.Amount;
                                                    packetAmount = packetPercent.GetValueOrDefault();
                                                }
                                            }
                                            else
                                            {
                                                packetPercent = packet1.RoomPaxPercent;
                                                if (packetPercent.GetValueOrDefault() > 0.0)
                                                {
                                                    double percentBase = num1 / 100.0;
                                                    packetPercent = packet1.RoomPaxPercent;
                                                    double? nullable1 = packetPercent.HasValue ? new double?(percentBase * packetPercent.GetValueOrDefault()) : new double?();
                                                    packetAmount = Math.Round(Convert.ToDouble((object)nullable1), 2, MidpointRounding.AwayFromZero);
                                                }
                                                else
                                                {
                                                    // The adult count must have a value here or .Value
                                                    // throws.
                                                    double num3 = (double)rd.Adult.Value;
                                                    packetPercent = packet1.RoomPaxPrice;
                                                    double num4 = packetPercent.GetValueOrDefault();
                                                    packetAmount = Math.Round(num3 * num4, 2, MidpointRounding.AwayFromZero);
                                                }
                                            }
                                            // The discount is added as one negative row for each
                                            // night, tagged with the package, so the sum of the
                                            // rows gives the net price.
                                            for (int index3 = 1; index3 <= int32; ++index3)
                                            {
                                                BelteTix.Data.ResDailyDetail resDailyDetail = new BelteTix.Data.ResDailyDetail();
                                                resDailyDetail.StayDay = new short?((short)index3);
                                                resDailyDetail.StayDate = new DateTime?(Convert.ToDateTime((object)rd.CheckinDate).AddDays((double)(index3 - 1)));
                                                resDailyDetail.BuySale = new short?((short)0);
                                                resDailyDetail.Amount = new double?(packetAmount * -1.0);
                                                resDailyDetail.ContractId = rd.ContractId;
                                                resDailyDetail.Extra = new int?(0);
                                                resDailyDetail.ResDetailId = new int?(rd.RecId);
                                                resDailyDetail.PacketId = new int?(packet1.RecId);
                                                resDailyDetail.PacketType = packet1.PacketType;
                                                resDailyDetail.BasicRoomPrice = new double?(0.0);
                                                resDailyDetail.CurrencyId = new int?(BelteTixMain.currencyList.FirstOrDefault((Func<BelteTix.Data.Currency, bool>)(c => c.CurencyCode == "EUR")).RecId);
                                                resDailyDetail.Rate = new double?(0.0);
                                                resDailyDetail.LoacalAmount = new double?(packetAmount * -1.0);
                                                resDailyDetail.State = BelteTix.Data.State.New;
                                                rd.ResDailyDetails.Add(resDailyDetail);
                                            }
                                        }
                                        // The sale side uses the same rules on the nightly sale
                                        // price and the sale contract's package.
                                        if (packet2 != null)
                                        {
                                            rd.InvoiceCalcControls.Where<BelteTix.Data.InvoiceCalcControl>((Func<BelteTix.Data.InvoiceCalcControl, bool>)(p =>
                                            {
                                                int? buySale = (int?)p.BuySale;
                                                if (buySale.GetValueOrDefault() == 1 & buySale.HasValue)
                                                {
                                                    int? serviceType = (int?)p.ServiceType;
                                                    return serviceType.GetValueOrDefault() == 1 & serviceType.HasValue;
                                                }
                                                return false;
                                            })).ToList<BelteTix.Data.InvoiceCalcControl>().ForEach((Action<BelteTix.Data.InvoiceCalcControl>)(f => f.PacketSelected = new bool?(true)));
                                            double packetAmount = 0.0;
                                            double? packetPercent;
                                            if (packet2.PacketPercent.GetValueOrDefault() > 0.0)
                                            {
                                                double percentBase = num2 / 100.0;
                                                packetPercent = packet2.PacketPercent;
                                                double? nullable1 = packetPercent.HasValue ? new double?(percentBase * packetPercent.GetValueOrDefault()) : new double?();
                                                packetAmount = Math.Round(Convert.ToDouble((object)nullable1), 2, MidpointRounding.AwayFromZero);
                                            }
                                            else if (packet2.RoomPax == 0)
                                            {
                                                packetPercent = packet2.RoomPaxPercent;
                                                if (packetPercent.GetValueOrDefault() > 0.0)
                                                {
                                                    double percentBase = num2 / 100.0;
                                                    packetPercent = packet2.RoomPaxPercent;
                                                    double? nullable1 = packetPercent.HasValue ? new double?(percentBase * packetPercent.GetValueOrDefault()) : new double?();
                                                    packetAmount = Math.Round(Convert.ToDouble((object)nullable1), 2, MidpointRounding.AwayFromZero);
                                                }
                                                else
                                                {
                                                    packetPercent = packet2.Amount;
                                                    packetAmount = packetPercent.GetValueOrDefault();
                                                }
                                            }
                                            else
                                            {
                                                packetPercent = packet2.RoomPaxPercent;
                                                if (packetPercent.GetValueOrDefault() > 0.0)
                                                {
                                                    double percentBase = num2 / 100.0;
                                                    packetPercent = packet2.RoomPaxPercent;
                                                    double? nullable1 = packetPercent.HasValue ? new double?(percentBase * packetPercent.GetValueOrDefault()) : new double?();
                                                    packetAmount = Math.Round(Convert.ToDouble((object)nullable1), 2, MidpointRounding.AwayFromZero);
                                                }
                                                else
                                                {
                                                    double num3 = (double)rd.Adult.Value;
                                                    packetPercent = packet2.RoomPaxPrice;
                                                    double num4 = packetPercent.GetValueOrDefault();
                                                    packetAmount = Math.Round(num3 * num4, 2, MidpointRounding.AwayFromZero);
                                                }
                                            }
                                            for (int index3 = 1; index3 <= int32; ++index3)
                                            {
                                                BelteTix.Data.ResDailyDetail resDailyDetail = new BelteTix.Data.ResDailyDetail();
                                                resDailyDetail.StayDay = new short?((short)index3);
                                                resDailyDetail.StayDate = new DateTime?(Convert.ToDateTime((object)rd.CheckinDate).AddDays((double)(index3 - 1)));
                                                resDailyDetail.BuySale = new short?((short)1);
                                                resDailyDetail.Amount = new double?(packetAmount * -1.0);
                                                resDailyDetail.ContractId = rd.SaleContractId;
                                                resDailyDetail.Extra = new int?(0);
                                                resDailyDetail.ResDetailId = new int?(rd.RecId);
                                                resDailyDetail.PacketId = new int?(packet2.RecId);
                                                resDailyDetail.PacketType = packet2.PacketType;
                                                resDailyDetail.BasicRoomPrice = new double?(0.0);
                                                resDailyDetail.CurrencyId = new int?(BelteTixMain.currencyList.FirstOrDefault((Func<BelteTix.Data.Currency, bool>)(c => c.CurencyCode == "EUR")).RecId);
                                                resDailyDetail.Rate = new double?(0.0);
                                                resDailyDetail.LoacalAmount = new double?(packetAmount * -1.0);
                                                resDailyDetail.State = BelteTix.Data.State.New;
                                                rd.ResDailyDetails.Add(resDailyDetail);
                                            }
                                        }

                                        // The detail totals are recalculated from the rows, so
                                        // they now include the package discounts and the rounding
                                        // drift of the nightly prices.
                                        rd.Amount = rd.ResDailyDetails.Where<BelteTix.Data.ResDailyDetail>((Func<BelteTix.Data.ResDailyDetail, bool>)(p =>
                                        {
                                            int? buySale = (int?)p.BuySale;
                                            return buySale.GetValueOrDefault() == 1 & buySale.HasValue;
                                        })).Sum<BelteTix.Data.ResDailyDetail>((Func<BelteTix.Data.ResDailyDetail, double?>)(s => s.Amount));
                                        rd.BuyAmount = rd.ResDailyDetails.Where<BelteTix.Data.ResDailyDetail>((Func<BelteTix.Data.ResDailyDetail, bool>)(p =>
                                        {
                                            int? buySale = (int?)p.BuySale;
                                            return buySale.GetValueOrDefault() == 0 & buySale.HasValue;
                                        })).Sum<BelteTix.Data.ResDailyDetail>((Func<BelteTix.Data.ResDailyDetail, double?>)(s => s.Amount));
                                    }
                                }
                                // The reservation's buy total (Amount) and sale total (SalePrice)
                                // are the sums of the detail totals.
                                orez.Amount = orez.ReservationDetails.Sum<BelteTix.Data.ReservationDetail>((Func<BelteTix.Data.ReservationDetail, double?>)(p => p.BuyAmount));
                                orez.SalePrice = orez.ReservationDetails.Sum<BelteTix.Data.ReservationDetail>((Func<BelteTix.Data.ReservationDetail, double?>)(p => p.Amount));
                            }
                            // Stays empty unless type 31 replaces it. It is kept until after the
                            // update so the invoice data can be sent again.
                            BelteTix.Data.PrimeInvoiceContainer primeInvoiceContainer = new BelteTix.Data.PrimeInvoiceContainer();

                            type = (int?)recr.Type;
                            id = 31;
                            // Type 31 fetches the prime invoice data for each saved detail and
                            // points it at the reservation. Only the last detail's result is kept,
                            // and a null result from a later detail replaces an earlier one.
                            if ((type.GetValueOrDefault() == id ? (type.HasValue ? 1 : 0) : 0) != 0)
                            {
                                foreach (BelteTix.Data.ReservationDetail reservationDetail in (IEnumerable<BelteTix.Data.ReservationDetail>)orez.ReservationDetails)
                                {
                                    id = reservationDetail.RecId;
                                    if (id > 0)
                                    {
                                        primeInvoiceContainer = BelteTixMain.rClient.GetPrimeInvoice(reservationDetail.RecId);
                                        if (primeInvoiceContainer != null)
                                        {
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
                                        reservationDetail.ResDailyDetails.ForEach((Action<BelteTix.Data.ResDailyDetail>)(p => p.State = p.RecId > 0 ? BelteTix.Data.State.Modified : p.State));
                                    else
                                    {
                                        System.TimeSpan timeSpan = (System.DateTime)reservationDetail.CheckOutDate - (System.DateTime)reservationDetail.CheckinDate;
                                        int int32 = Convert.ToInt32(timeSpan.Days);
                                        double num1 = 0.0;
                                        double num2 = 0.0;
                                        try
                                        {
                                            double? buyAmount = reservationDetail.BuyAmount;
                                            num1 = Math.Round(buyAmount.GetValueOrDefault() / (double)int32, 2, MidpointRounding.AwayFromZero);
                                            double? amount = reservationDetail.Amount;
                                            num2 = Math.Round(amount.GetValueOrDefault() / (double)int32, 2, MidpointRounding.AwayFromZero);
                                        }
                                        catch
                                        {
                                        }
                                        for (int index3 = 1; index3 <= int32; ++index3)
                                        {
                                            BelteTix.Data.ResDailyDetail _resDailyDetail = new BelteTix.Data.ResDailyDetail();
                                            _resDailyDetail.StayDay = new short?((short)index3);
                                            _resDailyDetail.StayDate = new DateTime?(Convert.ToDateTime((object)reservationDetail.CheckinDate).AddDays((double)(index3 - 1)));
                                            _resDailyDetail.BuySale = new short?((short)0);
                                            _resDailyDetail.Amount = new double?(num1);
                                            _resDailyDetail.ContractId = reservationDetail.ContractId;
                                            _resDailyDetail.Extra = new int?(0);
                                            _resDailyDetail.ResDetailId = new int?(reservationDetail.RecId);
                                            _resDailyDetail.PacketId = new int?(0);
                                            _resDailyDetail.PacketType = new int?(0);
                                            _resDailyDetail.BasicRoomPrice = new double?(0.0);
                                            _resDailyDetail.CurrencyId = reservationDetail.BuyCurrencyId;
                                            _resDailyDetail.Rate = new double?(0.0);
                                            _resDailyDetail.LoacalAmount = new double?(num1);
                                            _resDailyDetail.State = BelteTix.Data.State.New;
                                            reservationDetail.ResDailyDetails.Add(_resDailyDetail);
                                            BelteTix.Data.ResDailyDetail resDailyDetail = new BelteTix.Data.ResDailyDetail();
                                            resDailyDetail.StayDay = new short?((short)index3);
                                            resDailyDetail.StayDate = new DateTime?(Convert.ToDateTime((object)reservationDetail.CheckinDate).AddDays((double)(index3 - 1)));
                                            resDailyDetail.BuySale = new short?((short)1);
                                            resDailyDetail.Amount = new double?(num2);
                                            resDailyDetail.ResDetailId = new int?(reservationDetail.RecId);
                                            resDailyDetail.ContractId = reservationDetail.SaleContractId;
                                            resDailyDetail.Extra = new int?(0);
                                            resDailyDetail.PacketId = new int?(0);
                                            resDailyDetail.PacketType = new int?(0);
                                            resDailyDetail.BasicRoomPrice = new double?(0.0);
                                            resDailyDetail.CurrencyId = reservationDetail.SaleCurrencyId;
                                            resDailyDetail.Rate = new double?(0.0);
                                            resDailyDetail.LoacalAmount = new double?(num2);
                                            resDailyDetail.State = BelteTix.Data.State.New;
                                            reservationDetail.ResDailyDetails.Add(resDailyDetail);
                                        }
                                        reservationDetail.Amount = reservationDetail.ResDailyDetails.Where<BelteTix.Data.ResDailyDetail>((Func<BelteTix.Data.ResDailyDetail, bool>)(p =>
                                        {
                                            int? buySale = (int?)p.BuySale;
                                            int num = 1;
                                            return buySale.GetValueOrDefault() == num & buySale.HasValue;
                                        })).Sum<BelteTix.Data.ResDailyDetail>((Func<BelteTix.Data.ResDailyDetail, double?>)(s => s.Amount));
                                        reservationDetail.BuyAmount = reservationDetail.ResDailyDetails.Where<BelteTix.Data.ResDailyDetail>((Func<BelteTix.Data.ResDailyDetail, bool>)(p =>
                                        {
                                            int? buySale = (int?)p.BuySale;
                                            int num = 0;
                                            return buySale.GetValueOrDefault() == num & buySale.HasValue;
                                        })).Sum<BelteTix.Data.ResDailyDetail>((Func<BelteTix.Data.ResDailyDetail, double?>)(s => s.Amount));
                                    }
                                }
                                orez.Amount = orez.ReservationDetails.Sum<BelteTix.Data.ReservationDetail>((Func<BelteTix.Data.ReservationDetail, double?>)(p => p.BuyAmount));
                                orez.SalePrice = orez.ReservationDetails.Sum<BelteTix.Data.ReservationDetail>((Func<BelteTix.Data.ReservationDetail, double?>)(p => p.Amount));
                            }
                            type = (int?)recr.Type;
                            id = 34;
                            // Type 34 rebuilds the daily rows from the current detail totals.
                            if ((type.GetValueOrDefault() == id ? (type.HasValue ? 1 : 0) : 0) != 0)
                            {
                                foreach (BelteTix.Data.ReservationDetail reservationDetail in (IEnumerable<BelteTix.Data.ReservationDetail>)orez.ReservationDetails)
                                {
                                    if (reservationDetail.ResDailyDetails == null)
                                    {
                                        reservationDetail.ResDailyDetails = new List<BelteTix.Data.ResDailyDetail>();
                                    }
                                    type = (int?)reservationDetail.ReservationType;
                                    id = 2;
                                    // Details with a type above 2 lose their unsaved rows, and
                                    // their saved rows are marked Deleted, so the stay produces no
                                    // prices. Their totals are left as they are.
                                    if ((type.GetValueOrDefault() > id ? (type.HasValue ? 1 : 0) : 0) != 0)
                                    {
                                        reservationDetail.ResDailyDetails.RemoveAll((Predicate<BelteTix.Data.ResDailyDetail>)(p => p.RecId <= 0));
                                        reservationDetail.ResDailyDetails.ForEach((Action<BelteTix.Data.ResDailyDetail>)(p => p.State = BelteTix.Data.State.Deleted));
                                    }
                                    else
                                    {
                                        System.TimeSpan timeSpan = (System.DateTime)reservationDetail.CheckOutDate - (System.DateTime)reservationDetail.CheckinDate;
                                        int int32 = Convert.ToInt32(timeSpan.Days);
                                        double num1 = 0.0;
                                        try
                                        {
                                            double? buyAmount = reservationDetail.BuyAmount;
                                            num1 = Math.Round(buyAmount.GetValueOrDefault() / (double)int32, 2, MidpointRounding.AwayFromZero);
                                        }
                                        catch
                                        {
                                        }
                                        // Unsaved buy rows are removed outright; saved ones are
                                        // marked Deleted so the server removes them.
                                        reservationDetail.ResDailyDetails.RemoveAll((Predicate<BelteTix.Data.ResDailyDetail>)(p => p.RecId <= 0 && (int?)p.BuySale == 0));
                                        reservationDetail.ResDailyDetails.Where<BelteTix.Data.ResDailyDetail>((Func<BelteTix.Data.ResDailyDetail, bool>)(p =>
                                        {
                                            // The check is RecId >= 0, so a row with RecId 0 would
                                            // also be marked Deleted, but the removal just before
                                            // has already dropped every row at 0 or below.
                                            if (p.RecId >= 0)
                                            {
                                                int? buySale = (int?)p.BuySale;
                                                int num = 0;
                                                return buySale.GetValueOrDefault() == num & buySale.HasValue;
                                            }
                                            return false;
                                        })).ToList<BelteTix.Data.ResDailyDetail>().ForEach((Action<BelteTix.Data.ResDailyDetail>)(s => s.State = BelteTix.Data.State.Deleted));
                                        for (int index3 = 1; index3 <= int32; ++index3)
                                        {
                                            BelteTix.Data.ResDailyDetail resDailyDetail = new BelteTix.Data.ResDailyDetail();
                                            resDailyDetail.StayDay = new short?((short)index3);
                                            resDailyDetail.StayDate = new DateTime?(Convert.ToDateTime((object)reservationDetail.CheckinDate).AddDays((double)(index3 - 1)));
                                            resDailyDetail.BuySale = new short?((short)0);
                                            resDailyDetail.Amount = new double?(num1);
                                            resDailyDetail.ContractId = reservationDetail.ContractId;
                                            resDailyDetail.Extra = new int?(0);
                                            resDailyDetail.ResDetailId = new int?(reservationDetail.RecId);
                                            resDailyDetail.PacketId = new int?(0);
                                            resDailyDetail.PacketType = new int?(0);
                                            resDailyDetail.BasicRoomPrice = new double?(0.0);
                                            resDailyDetail.CurrencyId = reservationDetail.BuyCurrencyId;
                                            resDailyDetail.Rate = new double?(0.0);
                                            resDailyDetail.LoacalAmount = new double?(num1);
                                            resDailyDetail.State = BelteTix.Data.State.New;
                                            // The last night takes the rounding remainder so the
                                            // rows add up to the total. For example, 1000 over 7
                                            // nights gives 142.86 for six nights and 142.84 for
                                            // the last.
                                            if (index3 == int32)
                                            {
                                                double? amount = reservationDetail.BuyAmount;
                                                double num2 = Math.Round(amount.GetValueOrDefault() - num1 * (double)int32, 2, MidpointRounding.AwayFromZero);
                                                resDailyDetail.Amount = new double?(num1 + num2);
                                                resDailyDetail.LoacalAmount = new double?(num1 + num2);
                                            }
                                            reservationDetail.ResDailyDetails.Add(resDailyDetail);
                                        }
                                        // Recalculated before the sale side so the buy total
                                        // reflects the new rows. The Deleted rows are still in the
                                        // list but are left out of this sum.
                                        reservationDetail.BuyAmount = reservationDetail.ResDailyDetails.Where<BelteTix.Data.ResDailyDetail>((Func<BelteTix.Data.ResDailyDetail, bool>)(p =>
                                        {
                                            int? buySale = (int?)p.BuySale;
                                            int num = 0;
                                            return p.State != BelteTix.Data.State.Deleted && buySale.GetValueOrDefault() == num & buySale.HasValue;
                                        })).Sum<BelteTix.Data.ResDailyDetail>((Func<BelteTix.Data.ResDailyDetail, double?>)(s => s.Amount));
                                        double num5 = 0.0;
                                        try
                                        {
                                            double? amount = reservationDetail.Amount;
                                            num5 = Math.Round(amount.GetValueOrDefault() / (double)int32, 2, MidpointRounding.AwayFromZero);
                                        }
                                        catch
                                        {
                                        }
                                        // The sale side gets the same rebuild and remainder rule,
                                        // using the sale total and the sale currency.
                                        reservationDetail.ResDailyDetails.RemoveAll((Predicate<BelteTix.Data.ResDailyDetail>)(p => p.RecId <= 0 && (int?)p.BuySale == 1));
                                        reservationDetail.ResDailyDetails.Where<BelteTix.Data.ResDailyDetail>((Func<BelteTix.Data.ResDailyDetail, bool>)(p =>
                                        {
                                            if (p.RecId >= 0)
                                            {
                                                int? buySale = (int?)p.BuySale;
                                                int num = 1;
                                                return buySale.GetValueOrDefault() == num & buySale.HasValue;
                                            }
                                            return false;
                                        })).ToList<BelteTix.Data.ResDailyDetail>().ForEach((Action<BelteTix.Data.ResDailyDetail>)(s => s.State = BelteTix.Data.State.Deleted));
                                        for (int index3 = 1; index3 <= int32; ++index3)
                                        {
                                            BelteTix.Data.ResDailyDetail resDailyDetail = new BelteTix.Data.ResDailyDetail();
                                            resDailyDetail.StayDay = new short?((short)index3);
                                            resDailyDetail.StayDate = new DateTime?(Convert.ToDateTime((object)reservationDetail.CheckinDate).AddDays((double)(index3 - 1)));
                                            resDailyDetail.BuySale = new short?((short)1);
                                            resDailyDetail.Amount = new double?(num5);
                                            resDailyDetail.ResDetailId = new int?(reservationDetail.RecId);
                                            resDailyDetail.ContractId = reservationDetail.SaleContractId;
                                            resDailyDetail.Extra = new int?(0);
                                            resDailyDetail.PacketId = new int?(0);
                                            resDailyDetail.PacketType = new int?(0);
                                            resDailyDetail.BasicRoomPrice = new double?(0.0);
                                            resDailyDetail.CurrencyId = reservationDetail.SaleCurrencyId;
                                            resDailyDetail.Rate = new double?(0.0);
                                            resDailyDetail.LoacalAmount = new double?(num5);
                                            resDailyDetail.State = BelteTix.Data.State.New;
                                            if (index3 == int32)
                                            {
                                                double? amount = reservationDetail.Amount;
                                                double num2 = Math.Round(amount.GetValueOrDefault() - num5 * (double)int32, 2, MidpointRounding.AwayFromZero);
                                                resDailyDetail.Amount = new double?(num5 + num2);
                                                resDailyDetail.LoacalAmount = new double?(num5 + num2);
                                            }
                                            reservationDetail.ResDailyDetails.Add(resDailyDetail);
                                        }
                                        reservationDetail.Amount = reservationDetail.ResDailyDetails.Where<BelteTix.Data.ResDailyDetail>((Func<BelteTix.Data.ResDailyDetail, bool>)(p =>
                                        {
                                            int? buySale = (int?)p.BuySale;
                                            int num = 1;
                                            return p.State != BelteTix.Data.State.Deleted && buySale.GetValueOrDefault() == num & buySale.HasValue;
                                        })).Sum<BelteTix.Data.ResDailyDetail>((Func<BelteTix.Data.ResDailyDetail, double?>)(s => s.Amount));
                                    }
                                }
                                orez.Amount = orez.ReservationDetails.Sum<BelteTix.Data.ReservationDetail>((Func<BelteTix.Data.ReservationDetail, double?>)(p => p.BuyAmount));
                                orez.SalePrice = orez.ReservationDetails.Sum<BelteTix.Data.ReservationDetail>((Func<BelteTix.Data.ReservationDetail, double?>)(p => p.Amount));
                                foreach (BelteTix.Data.ReservationDetail reservationDetail in (IEnumerable<BelteTix.Data.ReservationDetail>)orez.ReservationDetails)
                                {
                                    // The back-reference from each daily row to its detail is
                                    // cleared before sending, leaving only the detail-to-row link.
                                    foreach (BelteTix.Data.ResDailyDetail resDailyDetail in (IEnumerable<BelteTix.Data.ResDailyDetail>)reservationDetail.ResDailyDetails)
                                        resDailyDetail.ReservationDetail = (BelteTix.Data.ReservationDetail)null;
                                }
                            }

                            // A non-zero ErrorType is treated as failure and causes a retry
                            // through the inner loop.
                            returnmessage = BelteTixMain.rClient.UpdateReservation(orez);
                            if (returnmessage.ErrorType == 0)
                            {
                                updated = true;
                                type = (int?)recr.Type;
                                id = 31;
                                if ((type.GetValueOrDefault() == id ? (type.HasValue ? 1 : 0) : 0) != 0)
                                {
                                    // The invoice data is sent again only when it has matches or
                                    // collections to carry over.
                                    if (primeInvoiceContainer != null && (primeInvoiceContainer.Matches.Any<BelteTix.Data.InvoiceMatch>() || primeInvoiceContainer.Collects.Any<BelteTix.Data.CollectPayment>()))
                                    {
                                        BelteTix.Framework.returnMessage _returnMessage = BelteTixMain.rClient.UpdatePrimeInvoice(primeInvoiceContainer);
                                    }
                                }
                                type = (int?)recr.Type;
                                if (type == 5 || type == 40)
                                {
                                    // Types 5 and 40 reload the saved reservation, so the voucher
                                    // used in any later error message comes from the stored copy.
                                    orez = GetAllRezervationsX(new List<int>() { returnmessage.RecId }).FirstOrDefault<BelteTix.Data.Reservation>();
                                }

                                if (Tui)
                                {
                                    // The Tui link is recorded with the new reservation id and the
                                    // source file path.
                                    BelteTixMain.rClient.GetTuiReservation(TuiId, returnmessage.RecId, recr.FilePath);
                                }
                                break;
                            }
                            AddError(returnmessage.Message, orez.Voucher);
                            if (!HataliKayitlar.Contains(orez))
                                HataliKayitlar.Add(orez);
                        }
                        else
                            break;
                    }
                    // Reached when the inner loop ends without an exception, after success or
                    // three failed updates; it ends the retry loop.
                    index1 = 6;
                }
                catch (Exception ex)
                {
                    // An exception counts as one of six attempts. The full stack trace is logged
                    // for the voucher, and unless the update already succeeded, the whole update,
                    // rebuild steps included, runs again on the same object.
                    ++index1;
                    StackTrace stackTrace = new StackTrace(ex, true);
                    AddError(stackTrace.ToString(), orez.Voucher);
                    if (updated)
                        break;
                    if (!HataliKayitlar.Contains(orez))
                        HataliKayitlar.Add(orez);
                    continue;
                }
                break;
            }
            return returnmessage;
        }
    }
}
