// BelteTix.Data.TourCalcControl: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    /// <summary>
    /// Number types are mixed here: the Col amounts and PaymentDiff are decimal, while NetPrice,
    /// TourPrice and Discount are double. C# has no implicit conversion between decimal and double,
    /// so comparing them needs an explicit cast.
    /// </summary>
    public class TourCalcControl
    {
        public decimal? ColAmount { get; set; }
        public int ColCurrencyId { get; set; }
        public decimal? ColRate { get; set; }
        public int Currency { get; set; }
        public bool hide { get; set; }
        public double? NetPrice { get; set; }
        public decimal PaymentDiff { get; set; }
        public int RecId { get; set; }
        /// <summary>
        /// Adult and Child are int?, while Baby and the cancel counts are not. Lifted operators
        /// make Adult + Child + Baby null when either nullable is null (2 + null + 1 gives null),
        /// so totals need ?? or GetValueOrDefault.
        /// </summary>
        public int? Adult { get; set; }
        public int? Child { get; set; }
        public int Baby { get; set; }
        public int CancelAdult { get; set; }
        public int CancelChild { get; set; }
        public int CancelBaby { get; set; }
        public int? Free { get; set; }
        public string ColVoucherNo { get; set; }
        public int? TicketNo { get; set; }
        public string Serial { get; set; }
        public int? Guide { get; set; }
        public int? ChiefGuide { get; set; }
        public int? Hotel { get; set; }
        public int? Operator { get; set; }
        public DateTime? TourDate { get; set; }
        public DateTime SalesDate { get; set; }
        public string Customers { get; set; }
        public string Suppliers { get; set; }
        public string Voucher { get; set; }
        public double Discount { get; set; }
        public double? TourPrice { get; set; }
        public string Code1 { get; set; }
        public string Code2 { get; set; }
        public string Code3 { get; set; }
        public DateTime? RecordDate { get; set; }
        public string RecordUser { get; set; }
        public DateTime? UpdateDate { get; set; }
        public string UpdateUser { get; set; }
    }
}
