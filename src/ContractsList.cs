/*
 * Builds the rows of a contract list over a date range. Rows fetches the hotel, season and
 * currency lists once, then maps each contract of the asked period to a Row, swapping its ids for
 * names and codes. The constructor hands the base class each Row property name with its caption,
 * and FirstBegin and FirstEnd set the opening period.
 */
using System;
using System.Collections;
using System.Linq;

namespace BelteTix
{
    /// <summary>The contract list (Kontrat Listesi): the contracts whose stay period falls in the
    /// period asked, with their hotel, season and currency, to look over or send to Excel.</summary>
    public class ContractsList : DateRangeList
    {
        /// <summary>A contract as the list shows it.</summary>
        public class Row
        {
            public int RecId { get; set; }
            public string Hotel { get; set; }
            public string Season { get; set; }
            public string Currency { get; set; }
            public DateTime? StayDateBegin { get; set; }
            public DateTime? StayDateEnd { get; set; }
            public string Remark { get; set; }
            public string RecordUser { get; set; }
        }

        /// <summary>
        /// Each pair's first item names a Row property, covering all eight in the order they are
        /// declared.
        /// </summary>
        public ContractsList() : base("ContractsList", "Kontrat Listesi",
            ("RecId", "No"), ("Hotel", "Otel"), ("Season", "Sezon"), ("Currency", "Döviz"), ("StayDateBegin", "Başlangıç"), ("StayDateEnd", "Bitiş"), ("Remark", "Açıklama"), ("RecordUser", "Kaydeden"))
        {
        }

        /// <summary>The period shown first: this year.</summary>
        protected override DateTime FirstBegin => new DateTime(DateTime.Today.Year, 1, 1);
        protected override DateTime FirstEnd => new DateTime(DateTime.Today.Year, 12, 31);

        protected override IList Rows(DateTime begin, DateTime end)
        {
            // The three lookup lists are fetched once per call, not once per contract.
            var hotels = BelteTixMain.rClient.GetHotellist();
            var seasons = BelteTixMain.rClient.GetSeasonlist();
            var currencies = BelteTixMain.rClient.GetCurrencylist();
            // A contract id with no match in its lookup list leaves that column null. OrderBy puts
            // rows with a null Hotel first, and ties are sorted by StayDateBegin.
            return BelteTixMain.rClient.GetContractsOfPeriod(begin, end).Select(c => new Row
            {
                RecId = c.RecId,
                Hotel = hotels.FirstOrDefault(h => h.RecId == c.HotelId)?.HotelName,
                Season = seasons.FirstOrDefault(s => s.RecId == c.SeasonId)?.Code,
                Currency = currencies.FirstOrDefault(x => x.RecId == c.CurrencyId)?.CurencyCode,
                StayDateBegin = c.StayDateBegin, StayDateEnd = c.StayDateEnd, Remark = c.Remark, RecordUser = c.RecordUser
            }).OrderBy(r => r.Hotel).ThenBy(r => r.StayDateBegin).ToList();
        }
    }
}
