// BelteTix.Data.InvoiceCalc: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    /// <summary>
    /// A plain property bag with no base type and no logic. Each pair of foreign-currency and local
    /// amount fields, such as AccomAmount and AccomLocalAmount or ExtraAmount and ExtraLocalAmount,
    /// is filled independently, and nothing here keeps the pair consistent with a rate.
    /// </summary>
    public class InvoiceCalc
    {
        public double AccomAmount { get; set; }
        public double AccomLocalAmount { get; set; }
        public double AccommDiscAmount { get; set; }
        public double AccommDiscLocalAmount { get; set; }
        public AccommodationType AccommodationType { get; set; }
        public double Amount { get; set; }
        /// <summary>
        /// The arrival and departure transfer prices and their currencies are nullable.
        /// ArrivalTransferRate and DepartureTransferRate are plain doubles and read 0 when unset.
        /// </summary>
        public double? ArrivalTransferLocalPrice { get; set; }
        public double? ArrivalTransferPrice { get; set; }
        public int? ArrivalTransferPriceCurrency { get; set; }
        public double ArrivalTransferRate { get; set; }
        public int BoardId { get; set; }
        /// <summary>
        /// CheckinDate, CheckOutDate and SaleDate are non-nullable, so an unset value reads
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime CheckinDate { get; set; }
        public DateTime CheckOutDate { get; set; }
        public string Code3 { get; set; }
        public double CurrencyAmount { get; set; }
        public int? CurrencyId { get; set; }
        public double? DepartureTransferLocalPrice { get; set; }
        public double? DepartureTransferPrice { get; set; }
        public int? DepartureTransferPriceCurrency { get; set; }
        public double DepartureTransferRate { get; set; }
        public double ExtraAmount { get; set; }
        public int ExtraCurr { get; set; }
        public int ExtraCurrencyId { get; set; }
        public double ExtraLocalAmount { get; set; }
        public double HandlingAmount { get; set; }
        public int HandlingCurr { get; set; }
        public double HandlingLocalAmount { get; set; }
        public double HotelExtraAmount { get; set; }
        public int HotelExtraCurr { get; set; }
        public double HotelExtraLocalAmount { get; set; }
        public int HotelId { get; set; }
        public int? hotelRoomTypeId { get; set; }
        public int InvCount { get; set; }
        public double InvoiceAmount { get; set; }
        public double InvoiceDiffAmount { get; set; }
        public double InvoiceDiffLocalAmount { get; set; }
        /// <summary>
        /// InvoiceLocalAmount and LocalAmount are int while their neighbours are double. A double
        /// assigned to them needs an explicit cast, which in C# truncates toward zero, so 12.9
        /// becomes 12.
        /// </summary>
        public int InvoiceLocalAmount { get; set; }
        /// <summary>
        /// KbAmount, KbLocalAmount and ReturnInvoiceLocalAmount are sbyte, which holds only -128 to
        /// 127; an unchecked cast of 200 wraps to -56.
        /// </summary>
        public sbyte KbAmount { get; set; }
        public sbyte KbLocalAmount { get; set; }
        public int LocalAmount { get; set; }
        public int OnlyTransferId { get; set; }
        public string PacketNames { get; set; }
        public int RecId { get; set; }
        public string Remark { get; set; }
        public sbyte ReturnInvoiceLocalAmount { get; set; }
        public DateTime SaleDate { get; set; }
        public double TransferAmount { get; set; }
        public int? TransferCurr { get; set; }
        public double TransferLocalAmount { get; set; }
        public int? TransferPrice { get; set; }
        public double TrfDiscAmount { get; set; }
        public double TrfDiscLocalAmount { get; set; }
        public string Voucher { get; set; }
    }
}
