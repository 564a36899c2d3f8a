// Records of the program's own data model that the tour, ticket, customer, product and
// reservation-tool screens of the main window keep or show through the Web API.
using System;

namespace BelteTix.Data
{
    /// <summary>One side (buy 0, sale 1) of a reservation line against the invoices matched to it.</summary>
    public class ResInvoiceRow
    {
        public int ReservationDetailId { get; set; }
        public string Voucher { get; set; }
        public int HotelId { get; set; }
        public DateTime? CheckinDate { get; set; }
        public DateTime? CheckOutDate { get; set; }
        public byte BuySale { get; set; }
        public double Amount { get; set; }
        public double InvoicedAmount { get; set; }
        public double Difference { get; set; }
        public string InvoiceNos { get; set; }
        public bool Control { get; set; }
        public bool Lock { get; set; }
    }

    /// <summary>A reservation line whose price a calculation changed (or could not find).</summary>
    public class ResCalcRow
    {
        public int ReservationDetailId { get; set; }
        public string Voucher { get; set; }
        public int HotelId { get; set; }
        public DateTime? CheckinDate { get; set; }
        public DateTime? CheckOutDate { get; set; }
        public double OldBuyAmount { get; set; }
        public double NewBuyAmount { get; set; }
        public double OldSaleAmount { get; set; }
        public double NewSaleAmount { get; set; }
        public string Message { get; set; }
    }

    /// <summary>A card payment taken through the virtual POS.</summary>
    public class VirtualPayment
    {
        public int RecId { get; set; }
        public DateTime PaymentDate { get; set; }
        public string Voucher { get; set; }
        public string CardHolder { get; set; }
        public decimal Amount { get; set; }
        public int CurrencyId { get; set; }
        public string ProvisionNo { get; set; }
        public bool Success { get; set; }
        public string Remark { get; set; }
    }

    /// <summary>A kind of customer event to follow (a birthday, an anniversary...) and how many days before it is announced.</summary>
    public class CustomerEventSetting
    {
        public int RecId { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public int DaysBefore { get; set; }
        public string Message { get; set; }
    }

    /// <summary>An event of a customer to follow up.</summary>
    public class CustomerEventTrack
    {
        public int RecId { get; set; }
        public int CustomerId { get; set; }
        public int EventSettingId { get; set; }
        public DateTime EventDate { get; set; }
        public bool Done { get; set; }
        public string Remark { get; set; }
    }

    /// <summary>A message exchanged with a customer over the messaging line.</summary>
    public class CustomerMessage
    {
        public int RecId { get; set; }
        public int CustomerId { get; set; }
        public string Phone { get; set; }
        public string Message { get; set; }
        public DateTime MessageDate { get; set; }
        public bool Answered { get; set; }
    }

    /// <summary>A contact with a customer: when, about what, what was said.</summary>
    public class CustomerTracking
    {
        public int RecId { get; set; }
        public int CustomerId { get; set; }
        public DateTime TrackDate { get; set; }
        public string Subject { get; set; }
        public string Remark { get; set; }
    }

    /// <summary>A notice shown to the B2B agencies (all, or one operator) in its dates.</summary>
    public class B2BNotification
    {
        public int RecId { get; set; }
        public int OperatorId { get; set; }
        public string Title { get; set; }
        public string Message { get; set; }
        public DateTime BeginDate { get; set; }
        public DateTime EndDate { get; set; }
    }

    /// <summary>A tour's announcement text for the guides and the sale points in its dates.</summary>
    public class TourAnnouncement
    {
        public int RecId { get; set; }
        public int TourId { get; set; }
        public DateTime BeginDate { get; set; }
        public DateTime EndDate { get; set; }
        public string Remark { get; set; }
    }

    /// <summary>Whether a tour may be sold in a region in the dates.</summary>
    public class TourSalePermit
    {
        public int RecId { get; set; }
        public int TourId { get; set; }
        public int SubRegionId { get; set; }
        public DateTime BeginDate { get; set; }
        public DateTime EndDate { get; set; }
        public bool Permit { get; set; }
    }

    /// <summary>A stock movement of a service bought from a supplier (in positive, out negative).</summary>
    public class ServiceStock
    {
        public int RecId { get; set; }
        public int ServiceId { get; set; }
        public int SupplierId { get; set; }
        public DateTime StockDate { get; set; }
        public int Quantity { get; set; }
        public string Remark { get; set; }
    }

    /// <summary>A tour packet sold to B2B agencies: its tours, dates and price.</summary>
    public class B2BTourPacket
    {
        public int RecId { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public string TourIds { get; set; }
        public DateTime BeginDate { get; set; }
        public DateTime EndDate { get; set; }
        public decimal Price { get; set; }
        public int CurrencyId { get; set; }
        public bool OnSale { get; set; }
    }

    /// <summary>A customer of a ticket, with the ticket's tour, date and hotel.</summary>
    public class TourCustomerRow
    {
        public int TicketId { get; set; }
        public string Serial { get; set; }
        public int? TicketNo { get; set; }
        public int TourId { get; set; }
        public DateTime? TourDate { get; set; }
        public int HotelId { get; set; }
        public string Room { get; set; }
        public string Voucher { get; set; }
        public string CustomerName { get; set; }
        public DateTime? BirthDate { get; set; }
        public bool Cancelled { get; set; }
    }

    /// <summary>Whether a service (tour charge) of a tour date has been arranged with its supplier.</summary>
    public class TourServiceFollow
    {
        public int RecId { get; set; }
        public int TourDateId { get; set; }
        public int TourChargeId { get; set; }
        public bool Arranged { get; set; }
        public string Remark { get; set; }
    }

    /// <summary>A service of a tour date to follow: the tour charge, its supplier, the pax and whether it is arranged.</summary>
    public class TourServiceRow
    {
        public int TourDateId { get; set; }
        public int TourId { get; set; }
        public DateTime? TourDate { get; set; }
        public int TourChargeId { get; set; }
        public int ServiceId { get; set; }
        public int SupplierId { get; set; }
        public int Pax { get; set; }
        public bool Arranged { get; set; }
        public string Remark { get; set; }
    }

    /// <summary>A reservation's sale amount against what was collected for it.</summary>
    public class ReservationCollectRow
    {
        public int ReservationId { get; set; }
        public string Voucher { get; set; }
        public DateTime? BeginDate { get; set; }
        public int OperatorId { get; set; }
        public double SaleAmount { get; set; }
        public double Collected { get; set; }
        public double Balance { get; set; }
    }
}
