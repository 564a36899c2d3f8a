// BelteTix.Data.IntContract: record of the program's own data model, as the screens and the Web API use it.
using System;
using System.Collections.Generic;
namespace BelteTix.Data
{
    /// <summary>
    /// Builds a contract from nested parts: boards, rooms with their accommodations and periods,
    /// releases, currency, hotel and season. None of the list members has an initializer, so
    /// Boards, Releases and Rooms are null until assigned.
    /// </summary>
    public class IntContract
    {
        public int AccType { get; set; }
        public List<IntBoard> Boards { get; set; }
        public int ChildCalc { get; set; }
        public IntCurrency Currency { get; set; }
        public decimal CurrencyRateType { get; set; }
        public decimal ExchangeRateType { get; set; }
        public IntHotel Hotel { get; set; }
        public int MinStayDay { get; set; }
        public int OptionDay { get; set; }
        public int PaymentDay { get; set; }
        public byte? QuotaType { get; set; }
        public int RecId { get; set; }
        public List<IntContractRelease> Releases { get; set; }
        public string Remark { get; set; }
        public List<IntContractRoom> Rooms { get; set; }
        public int RoundType { get; set; }
        public IntSeason Season { get; set; }
        /// <summary>
        /// Either bound of the stay and valid date ranges can be null, and nothing here checks that
        /// a Begin date is not after its End date.
        /// </summary>
        public DateTime? StayDateBegin { get; set; }
        public DateTime? StayDateEnd { get; set; }
        public DateTime? ValidDateBegin { get; set; }
        public DateTime? ValidDateEnd { get; set; }
    }
}
