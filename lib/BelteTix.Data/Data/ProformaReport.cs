// BelteTix.Data.ProformaReport: record of the program's own data model, as the screens and the Web API use it.
using System;
using System.Collections.Generic;
namespace BelteTix.Data
{
    /// <summary>
    /// Only auto-properties, with no logic.
    /// </summary>
    public class ProformaReport
    {
        /// <summary>
        /// The stay dates are nullable, but Adult and Child are plain ints that read as 0 when
        /// unset.
        /// </summary>
        public DateTime? CheckinDate { get; set; }
        public DateTime? CheckoutDate { get; set; }
        public string HotelName { get; set; }
        public string OperatorName { get; set; }
        public string RoomType { get; set; }
        public string Board { get; set; }
        public int Adult { get; set; }
        public int Child { get; set; }
        public string Guests { get; set; }
        public OperatorLogo OperatorLogo { get; set; }
        public int OptionDay { get; set; }
        public int PaymentDay { get; set; }
        /// <summary>
        /// The three lists have no initializer and stay null until assigned.
        /// </summary>
        public List<ProformaDetail> ProformaDetailList { get; set; }
        public List<ProformaDetailTotals> ProformaDetTotals { get; set; }
        public List<ProformaPayment> ProformaPaymentList { get; set; }
        /// <summary>
        /// ProformaTotal is an IEnumerable rather than a list, so it may be a deferred query that
        /// runs again on each enumeration.
        /// </summary>
        public IEnumerable<ProformaTotals> ProformaTotal { get; set; }
        public int RecId { get; set; }
        public string Voucher { get; set; }
    }
}
