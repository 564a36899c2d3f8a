// Types of the program's own data model that the report screens read from the Web API:
// the rows each report computes from the stored data.
using System;

namespace BelteTix.Data
{
    /// <summary>A reservation detail as the voucher list shows it.</summary>
    public class HotelVoucherRow
    {
        public int ReservationId { get; set; }
        public int ReservationDetailId { get; set; }
        public string Voucher { get; set; }
        public string OperatorName { get; set; }
        public string HotelName { get; set; }
        public string RoomType { get; set; }
        public string Board { get; set; }
        public DateTime? CheckinDate { get; set; }
        public DateTime? CheckOutDate { get; set; }
        public int Nights { get; set; }
        public double Adult { get; set; }
        public int Child { get; set; }
        public int Baby { get; set; }
        public string Guests { get; set; }
        public string Remark { get; set; }
    }
    /// <summary>A priced reservation detail: sale and buy amounts in their currencies and in the local one.</summary>
    public class ReservationPriceRow
    {
        public int ReservationId { get; set; }
        public int ReservationDetailId { get; set; }
        public string Voucher { get; set; }
        public string OperatorName { get; set; }
        public string HotelName { get; set; }
        public DateTime? CheckinDate { get; set; }
        public DateTime? CheckOutDate { get; set; }
        public int Nights { get; set; }
        public double Pax { get; set; }
        public decimal SaleAmount { get; set; }
        public string SaleCurrency { get; set; }
        public decimal BuyAmount { get; set; }
        public string BuyCurrency { get; set; }
        public decimal SaleLocal { get; set; }
        public decimal BuyLocal { get; set; }
        public decimal Profit { get; set; }
    }

    /// <summary>Sales, costs and profit (local currency) of the reservations of one group (a hotel, an
    /// operator, a market, a day, a region, a reservation...).</summary>
    public class RevenueRow
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public int Reservations { get; set; }
        public int Rooms { get; set; }
        public double Pax { get; set; }
        public int RoomNights { get; set; }
        public decimal Sale { get; set; }
        public decimal Cost { get; set; }
        public decimal Profit { get; set; }
        public decimal ProfitPercent { get; set; }
    }

    /// <summary>A guest's arrival or departure transfer that has no price.</summary>
    public class TransferWithoutPriceRow
    {
        public string Voucher { get; set; }
        public string OperatorName { get; set; }
        public string HotelName { get; set; }
        public string Guest { get; set; }
        public string Direction { get; set; }
        public DateTime? TransferDate { get; set; }
        public DateTime? CheckinDate { get; set; }
        public DateTime? CheckOutDate { get; set; }
    }

    /// <summary>The hotel's confirmed and unconfirmed rooms.</summary>
    public class HotelConfirmRow
    {
        public string HotelName { get; set; }
        public int Rooms { get; set; }
        public int Confirmed { get; set; }
        public int Unconfirmed { get; set; }
        public decimal ConfirmedPercent { get; set; }
    }

    /// <summary>One stay of a voucher that has more than one.</summary>
    public class DuplicateVoucherRow
    {
        public string Voucher { get; set; }
        public string OperatorName { get; set; }
        public string HotelName { get; set; }
        public DateTime? CheckinDate { get; set; }
        public DateTime? CheckOutDate { get; set; }
        public int Stays { get; set; }
    }

    /// <summary>One day's price of a reservation detail.</summary>
    public class DailyAmountRow
    {
        public string Voucher { get; set; }
        public string HotelName { get; set; }
        public DateTime? StayDate { get; set; }
        public string Kind { get; set; }
        public decimal Amount { get; set; }
        public string Currency { get; set; }
    }

    /// <summary>A guest with age, stay and reservation.</summary>
    public class GuestAgeRow
    {
        public string Guest { get; set; }
        public int? Age { get; set; }
        public DateTime? BirthDate { get; set; }
        public string HotelName { get; set; }
        public string Voucher { get; set; }
        public string OperatorName { get; set; }
        public DateTime? CheckinDate { get; set; }
        public DateTime? CheckOutDate { get; set; }
    }

    /// <summary>A hotel's guests counted by age group.</summary>
    public class AgeGroupRow
    {
        public string HotelName { get; set; }
        public int Baby { get; set; }
        public int Child { get; set; }
        public int Adult { get; set; }
        public int Elderly { get; set; }
        public int Total { get; set; }
    }

    /// <summary>A priced extra service of a reservation detail.</summary>
    public class ExtraServiceRow
    {
        public string Voucher { get; set; }
        public string HotelName { get; set; }
        public DateTime? CheckinDate { get; set; }
        public string Extra { get; set; }
        public string Kind { get; set; }
        public decimal Amount { get; set; }
        public string Currency { get; set; }
    }

    /// <summary>A collection due from an operator or a payment due to a hotel.</summary>
    public class PayColPlanRow
    {
        public DateTime DueDate { get; set; }
        public string Kind { get; set; }
        public string Party { get; set; }
        public string Voucher { get; set; }
        public decimal Amount { get; set; }
        public string Currency { get; set; }
        public decimal LocalAmount { get; set; }
    }

    /// <summary>A hotel invoice matched to a reservation detail.</summary>
    public class HotelInvoiceRow
    {
        public string InvoiceNo { get; set; }
        public DateTime? InvoiceDate { get; set; }
        public string HotelName { get; set; }
        public string Voucher { get; set; }
        public DateTime? CheckinDate { get; set; }
        public decimal Amount { get; set; }
        public string Currency { get; set; }
        public decimal LocalAmount { get; set; }
        public bool Controlled { get; set; }
    }

    /// <summary>A packet of a hotel contract.</summary>
    public class PacketListRow
    {
        public int ContractId { get; set; }
        public int PacketId { get; set; }
        public string HotelName { get; set; }
        public string Season { get; set; }
        public string BuySale { get; set; }
        public DateTime? ContractBegin { get; set; }
        public DateTime? ContractEnd { get; set; }
        public string PacketName { get; set; }
        public DateTime? StayDateBegin { get; set; }
        public DateTime? StayDateEnd { get; set; }
        public DateTime? SalesDateBegin { get; set; }
        public DateTime? SalesDateEnd { get; set; }
        public double Percent { get; set; }
    }

    /// <summary>A contract quota's rooms on one day: the quota, the rooms sold and those left.</summary>
    public class QuotaDayRow
    {
        public string HotelName { get; set; }
        public string RoomTypes { get; set; }
        public DateTime Date { get; set; }
        public int Quota { get; set; }
        public int Sold { get; set; }
        public int Remaining { get; set; }
    }

    /// <summary>A reservation sold for the days of a stop sale after the stop was declared.</summary>
    public class StopSaleSoldRow
    {
        public string HotelName { get; set; }
        public DateTime? StopBegin { get; set; }
        public DateTime? StopEnd { get; set; }
        public DateTime DeclareDate { get; set; }
        public string Voucher { get; set; }
        public string OperatorName { get; set; }
        public DateTime? CheckinDate { get; set; }
        public DateTime? CheckOutDate { get; set; }
        public DateTime? SaleDate { get; set; }
    }

    /// <summary>A request for more rooms than a hotel's quota gives: a run of days on which the rooms sold
    /// of a quota's room types exceed it (QuotaTempList confirms it; QuotaControlForm marks its days).</summary>
    public class TempQuota
    {
        public int RecId { get; set; }
        public int HotelId { get; set; }
        public string HotelName { get; set; }
        public int RoomTypeId { get; set; }
        public string RoomTypes { get; set; }
        public DateTime BeginDate { get; set; }
        public DateTime EndDate { get; set; }
        public int Quota { get; set; }
        public int Sold { get; set; }
        public int Extra { get; set; }
        public bool Confirmed { get; set; }
        public string ConfirmUser { get; set; }
        public DateTime? ConfirmDate { get; set; }
    }
    /// <summary>A ticket as the tour reports show it.</summary>
    public class TicketReportRow
    {
        public int TicketId { get; set; }
        public int? TicketNo { get; set; }
        public string Serial { get; set; }
        public string TourName { get; set; }
        public DateTime? TourDate { get; set; }
        public string Month { get; set; }
        public DateTime SalesDate { get; set; }
        public string GuideName { get; set; }
        public string HotelName { get; set; }
        public string OperatorName { get; set; }
        public int Adult { get; set; }
        public int Child { get; set; }
        public int Baby { get; set; }
        public int Pax { get; set; }
        public int Free { get; set; }
        public decimal Amount { get; set; }
        public string Currency { get; set; }
        public decimal LocalAmount { get; set; }
    }

    /// <summary>A tour's customer with the ticket, stay and guide.</summary>
    public class TourCustListRow
    {
        public string TourName { get; set; }
        public DateTime? TourDate { get; set; }
        public int? TicketNo { get; set; }
        public string Customer { get; set; }
        public int? Age { get; set; }
        public DateTime? BirthDate { get; set; }
        public string PassNo { get; set; }
        public string HotelName { get; set; }
        public string Room { get; set; }
        public string Voucher { get; set; }
        public string OperatorName { get; set; }
        public string GuideName { get; set; }
        public DateTime PickUpTime { get; set; }
        public DateTime CheckInDate { get; set; }
        public DateTime CheckOutDate { get; set; }
    }

    /// <summary>A payment collected on a ticket.</summary>
    public class GuideCollectRow
    {
        public string GuideName { get; set; }
        public int? TicketNo { get; set; }
        public string TourName { get; set; }
        public DateTime? TourDate { get; set; }
        public DateTime DocumentDate { get; set; }
        public string DocumentNo { get; set; }
        public decimal Amount { get; set; }
        public string Currency { get; set; }
        public decimal LocalAmount { get; set; }
    }

    /// <summary>Tickets, people, amounts of one group (a tour, a guide, a seller, a team...).</summary>
    public class TourStatisticRow
    {
        public string Name { get; set; }
        public int Tickets { get; set; }
        public int Adult { get; set; }
        public int Child { get; set; }
        public int Baby { get; set; }
        public int Pax { get; set; }
        public int CancelledPax { get; set; }
        public decimal Amount { get; set; }
        public decimal PerPax { get; set; }
        public int Members { get; set; }
        public int InfoPax { get; set; }
        public decimal Conversion { get; set; }
    }

    /// <summary>The ticket numbers of a guide's ticket book (serial): the range used and the numbers
    /// missing from it.</summary>
    public class TicketBookRow
    {
        public string GuideName { get; set; }
        public string Serial { get; set; }
        public int FirstNo { get; set; }
        public int LastNo { get; set; }
        public int Used { get; set; }
        public int Missing { get; set; }
        public string MissingNumbers { get; set; }
    }

    /// <summary>A supplier's cost on a ticket.</summary>
    public class SupplierCostRow
    {
        public string SupplierName { get; set; }
        public string ServiceName { get; set; }
        public DateTime ServiceDate { get; set; }
        public int? TicketNo { get; set; }
        public int Adult { get; set; }
        public int Child { get; set; }
        public decimal Amount { get; set; }
        public string Currency { get; set; }
        public decimal LocalAmount { get; set; }
        public decimal InvoiceAmount { get; set; }
        public bool Invoiced { get; set; }
    }

    /// <summary>A guide's info meeting at a hotel.</summary>
    public class GuideInfoRow
    {
        public DateTime InfoDate { get; set; }
        public string GuideName { get; set; }
        public string HotelName { get; set; }
        public DateTime ArrivalDate { get; set; }
        public int InfoType { get; set; }
        public int Pax { get; set; }
    }

    /// <summary>A change of a stored ticket.</summary>
    public class TicketLogRow
    {
        public DateTime ActionDate { get; set; }
        public string UserCode { get; set; }
        public int TicketId { get; set; }
        public int? TicketNo { get; set; }
        public string FieldName { get; set; }
        public string OldValue { get; set; }
        public string NewValue { get; set; }
    }

    /// <summary>A change of any stored record.</summary>
    public class ActionLogRow
    {
        public DateTime ActionDate { get; set; }
        public string UserCode { get; set; }
        public string TableName { get; set; }
        public int RecId { get; set; }
        public string FieldName { get; set; }
        public string OldValue { get; set; }
        public string NewValue { get; set; }
        public string PcName { get; set; }
    }

    /// <summary>A tour date's limit and the people sold on it.</summary>
    public class TourLimitRow
    {
        public string TourName { get; set; }
        public DateTime TourDate { get; set; }
        public string SubRegion { get; set; }
        public int Limit { get; set; }
        public int Sold { get; set; }
        public int Remaining { get; set; }
    }

    /// <summary>A tour's (or tour date's) income, costs and profit in the local currency.</summary>
    public class TourRevenueRow
    {
        public string TourName { get; set; }
        public DateTime? TourDate { get; set; }
        public int Tickets { get; set; }
        public int Pax { get; set; }
        public decimal Income { get; set; }
        public decimal TicketCost { get; set; }
        public decimal VehicleCost { get; set; }
        public decimal Profit { get; set; }
    }

    /// <summary>A vehicle job: the vehicle's seats and the people on it.</summary>
    public class VehicleOccupancyRow
    {
        public DateTime Date { get; set; }
        public string Vehicle { get; set; }
        public string Plate { get; set; }
        public string Job { get; set; }
        public int Capacity { get; set; }
        public int Pax { get; set; }
        public int Empty { get; set; }
        public decimal Occupancy { get; set; }
    }

    /// <summary>A guest's arrival or departure flight.</summary>
    public class FlightCustomerRow
    {
        public string Direction { get; set; }
        public DateTime? Date { get; set; }
        public string FlightCode { get; set; }
        public string Guest { get; set; }
        public string HotelName { get; set; }
        public string Voucher { get; set; }
        public string OperatorName { get; set; }
    }

    /// <summary>A transfer price line: the route, the validity and the price of a pax range.</summary>
    public class TransferPriceRow
    {
        public string From { get; set; }
        public string To { get; set; }
        public string BuySale { get; set; }
        public DateTime ValidBegin { get; set; }
        public DateTime? ValidEnd { get; set; }
        public int PaxBegin { get; set; }
        public int PaxEnd { get; set; }
        public decimal Price { get; set; }
    }

    /// <summary>A vehicle job and its passenger notification (UETDS) state.</summary>
    public class UetdsControlRow
    {
        public int TourVehicleId { get; set; }
        public DateTime BeginDate { get; set; }
        public string Vehicle { get; set; }
        public string Plate { get; set; }
        public string Driver { get; set; }
        public string GuideName { get; set; }
        public int Pax { get; set; }
        public bool Notified { get; set; }
        public bool DontSend { get; set; }
        public string State { get; set; }
    }

    /// <summary>A document the mobile application uploaded to the service (a photo of a voucher, a
    /// receipt...), with its file.</summary>
    public class StoredDocument
    {
        public int RecId { get; set; }
        public string FileName { get; set; }
        public string DocumentType { get; set; }
        public string Remark { get; set; }
        public string Voucher { get; set; }
        public DateTime RecordDate { get; set; }
        public string RecordUser { get; set; }
        public byte[] Content { get; set; }
    }

    /// <summary>The cheapest price a hotel's contracts give a stay starting on a day.</summary>
    public class SearchAnalyseRow
    {
        public string HotelName { get; set; }
        public DateTime CheckinDate { get; set; }
        public int Nights { get; set; }
        public int Adult { get; set; }
        public decimal Price { get; set; }
        public string Currency { get; set; }
        public int Offers { get; set; }
    }
}
