// Stand-in for the company's Web API service: the open invoice lines of the payments and collections
// screen (PayRecControlList), done on the local store.
using System;
using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;

namespace BelteTix.WebApiClient
{
    public partial class RestClient
    {
        /// <summary>The invoice lines (InvoiceCalcControl) of one side (cancel: 0 payments = buy side,
        /// 1 collections = sale side) with what is paid on each (its CollectPayments). Filters applied:
        /// the line id, check-in and check-out dates, hotel, operator, currency, the vouchers (comma
        /// list), the record dates, a document number that a payment of the line carries and the kind of
        /// booking (onlyTransfer: 0 reservations, 1 transfer-only bookings, else both).</summary>
        public List<PayRecControl> GetPayRecCalcList(DateTime checkinBegin, DateTime checkinEnd, DateTime checkoutBegin, DateTime checkoutEnd, int regionId, int hotelGroupId, int operatorGroupId, int personel, int payRecId, string resNo, int currencyId, short cancel, DateTime invoiceBegin, DateTime invoiceEnd, string invoiceNo, bool packetFilter, DateTime payBegin, DateTime payEnd, string hotelCodeBegin, string hotelCodeEnd, string resStatus, int selectedIndex, DateTime recBegin, DateTime recEnd, byte group, object p26, string payProcess, string p28, string p29, string p30, bool c31, string p32, bool c33, int onlyTransfer, bool c35, bool c36)
        {
            var vouchers = (resNo ?? "").Split(',').Select(v => v.Trim()).Where(v => v != "").ToList();
            var rows = new List<PayRecControl>();
            foreach (var (c, d, r, onlyTransferId) in PayRecLines(onlyTransfer).Where(x => (payRecId <= 0 || x.c.RecId == payRecId) && (x.c.BuySale ?? 0) == cancel && (currencyId <= 0 || x.c.CurrencyId == currencyId)))
            {
                int operatorId = r.OperatorId ?? 0;
                if (!Within(d.CheckinDate, checkinBegin, checkinEnd) || !Within(d.CheckOutDate, checkoutBegin, checkoutEnd)) continue;
                if (recBegin.Year > 1 && !Within(d.RecordDate ?? r.RecordDate, recBegin, recEnd)) continue;
                if (regionId > 0 && (d.HotelId ?? 0) != regionId) continue;
                if (personel > 0 && operatorId != personel) continue;
                if (vouchers.Count > 0 && !vouchers.Contains(r.Voucher ?? "")) continue;
                var payments = Rows<CollectPayment>(Eq("CollectPaymentId", c.RecId), Eq("Deleted", 0));
                if (!string.IsNullOrWhiteSpace(invoiceNo) && !payments.Any(p => p.DocumentNo == invoiceNo.Trim())) continue;
                rows.Add(PayRecRow(c, d, r, payments, invoiceNo, onlyTransferId));
            }
            return rows;
        }

        /// <summary>One invoice line as the screen shows it (null when the line or its reservation
        /// detail is gone): what the payment dialogs check an amount against.</summary>
        public PayRecControl GetPayRecControl(int recId)
        {
            var (c, d, r, onlyTransferId) = PayRecLines(2).FirstOrDefault(x => x.c.RecId == recId);
            if (c == null) return null;
            return PayRecRow(c, d, r, Rows<CollectPayment>(Eq("CollectPaymentId", c.RecId), Eq("Deleted", 0)), null, onlyTransferId);
        }

        /// <summary>The invoice lines of the kind of booking (0 reservations, 1 transfer-only bookings, else both): a
        /// reservation's with its detail (the lines that name it by ResDetailId) and reservation; a transfer-only
        /// booking's (kept in the booking, as its special price stores them) with the booking as a detail (its
        /// dates and guests, counted by title) of a reservation (its id, voucher and operator), and its id.</summary>
        IEnumerable<(InvoiceCalcControl c, ReservationDetail d, Reservation r, int onlyTransferId)> PayRecLines(int onlyTransfer)
        {
            if (onlyTransfer != 1)
                foreach (var d in Rows<ReservationDetail>())
                    foreach (var c in d.InvoiceCalcControls ?? new List<InvoiceCalcControl>())
                        yield return (c, d, ById<Reservation>(d.ReservationId ?? 0) ?? new Reservation(), 0);
            if (onlyTransfer != 0)
                foreach (var o in Rows<OnlyTransfer>())
                {
                    var (adult, child, baby) = GuestsByTitle((o.OnlyTransferCustomers ?? new List<OnlyTransferCustomer>()).Where(g => g.Deleted == 0).Select(g => (g.Customer ?? ById<Customer>(g.CustomerId ?? 0))?.Titler));
                    var d = new ReservationDetail { CheckinDate = o.BeginDate, CheckOutDate = o.EndDate, RecordDate = o.RecordDate, Adult = adult, Child = child, Baby = baby };
                    foreach (var c in o.InvoiceCalcControls ?? new List<InvoiceCalcControl>())
                        yield return (c, d, new Reservation { RecId = o.RecId, Voucher = o.Voucher, OperatorId = o.OperatorId }, o.RecId);
                }
        }

        static bool Within(DateTime? date, DateTime begin, DateTime end) => date == null || (date.Value.Date >= begin.Date && date.Value.Date <= end.Date);

        /// <summary>One screen line: the invoice amounts, the reservation it belongs to, the sums of
        /// its payments (EB payments, ProcessType 1, apart) and, on an accommodation line, its side's early-booking rate (EarlyBookingRate).</summary>
        PayRecControl PayRecRow(InvoiceCalcControl c, ReservationDetail d, Reservation r, List<CollectPayment> payments, string invoiceNo, int onlyTransferId)
        {
            var last = payments.Where(p => string.IsNullOrWhiteSpace(invoiceNo) || p.DocumentNo == invoiceNo.Trim()).OrderBy(p => p.DocumentDate).LastOrDefault();
            return new PayRecControl
            {
                RecId = c.RecId, BuySale = (byte?)c.BuySale, CurrencyId = c.CurrencyId ?? 0, CurrencyAmount = c.CurrencyAmount ?? 0,
                Amount = c.Amount, LocalAmount = c.LocalAmount, OriginalAmount = c.Amount, TotAmount = (decimal)(c.Amount ?? 0),
                Lock = c.Lock, PaymentLock = c.Lock,
                // The services a line does not carry are 0 (the screen subtracts and adds them).
                TransferAmount = 0, TransferLocalAmount = 0, ExtraAmount = 0, ExtraLocalAmount = 0, HotelExtraAmount = 0, HotelExtraLocalAmount = 0, HandlingAmount = 0, HandlingLocalAmount = 0, InvoiceDiffAmount = 0,
                ResId = r.RecId, OnlyTransferId = onlyTransferId > 0 ? onlyTransferId : (int?)null, Voucher = r.Voucher, OperatorId = r.OperatorId, HotelId = d.HotelId,
                CheckinDate = d.CheckinDate ?? DateTime.MinValue, CheckOutDate = d.CheckOutDate ?? DateTime.MinValue,
                Adult = d.Adult, Child = d.Child, Baby = d.Baby,
                MAmount = payments.Where(p => p.ProcessType != 1).Sum(p => p.Amount),
                MAmountEB = payments.Where(p => p.ProcessType == 1).Sum(p => p.Amount),
                DocumentNo = last?.DocumentNo,
                EBRate = c.ServiceType != 1 ? 0 : EarlyBookingRate(d, c.BuySale ?? 0, r.OperatorId ?? 0),
            };
        }

        /// <summary>The percent (PacketPercent) of the early-booking packet that priced a night of the stay's side (the night's PacketId);
        /// a side with no nights (priced on the line card, which keeps the summed price) takes that of the early-booking packet its stay
        /// price applies for the operator on the side's sale date (SidePrice: buy BuySaleDate, sale SaleDate).</summary>
        double EarlyBookingRate(ReservationDetail d, int buySale, int operatorId)
        {
            var packetIds = (d.ResDailyDetails ?? new List<ResDailyDetail>()).Where(n => (n.BuySale ?? 0) == buySale).Select(n => n.PacketId).ToList();
            if (packetIds.Count == 0)
                packetIds = (SidePrice(d, buySale, operatorId, buySale == 0 ? d.BuySaleDate : d.SaleDate)?.Detail ?? new List<PriceListDetail>()).Select(n => n.PacketId).ToList();
            return packetIds.Select(id => ById<Packet>(id ?? 0)).FirstOrDefault(p => p?.PacketType == EarlyBookingPacket)?.PacketPercent ?? 0;
        }
    }
}
