// Stand-in for the company's Web API service: the special offers' export rows (one per offer, room
// type, price period and pax mix, from the stored offer, its contract and its prices; one remark row
// per offer without prices when the export asks for those), done on the local store.
using System;
using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;

namespace BelteTix.WebApiClient
{
    public partial class RestClient
    {
        /// <summary>The offers of the side for the hotels, season, currency (the offer's, else its contract's)
        /// and operators (an offer naming none is for all) whose stay dates meet the dates, recorded and
        /// updated in the dates asked (ids: only those offers): per offer, room type, period and pax mix a row
        /// with the period's base, the pax mix's factor and addition, the period's own price for the pax mix
        /// (RoomPriceRP, ValueRP), the room type's standard or family kind (StdFam), the offer's rounding and sales dates, and its board by name (the offer's first,
        /// else the contract's main board). The export's controls (status) choose the offers with prices (none chosen, 0 or 99) and
        /// those without (2 or 99, the "Fiyatsız" choice): an offer without prices is one row dated 1999-01-01, the date the export
        /// reads as a remark without prices.</summary>
        List<SpoExcelObject> SpoExcelRows(DateTime beginDate, DateTime endDate, List<int> hotelIds, List<int> operatorIds, int seasonId, int currencyId, short buySale,
            DateTime recBegin, DateTime recEnd, DateTime updateBegin, DateTime updateEnd, List<int> spoIds, List<int> status)
        {
            status = status ?? new List<int>();
            bool priced = status.Count == 0 || status.Contains(0) || status.Contains(99), unpriced = status.Contains(2) || status.Contains(99);
            var lines = new List<SpoExcelObject>();
            var packets = Rows<Packet>(In("HotelId", hotelIds), Opt("SeasonId", seasonId), Eq("BuySale", buySale), In("RecId", spoIds),
                    Period("StayDateBegin", "StayDateEnd", beginDate, endDate), Dates("RecordDate", recBegin, recEnd), Dates("UpdateDate", updateBegin, updateEnd))
                .Where(p => operatorIds == null || operatorIds.Count == 0 || (p.PacketOperatorLists ?? new List<PacketOperatorList>()).Count == 0
                            || p.PacketOperatorLists.Any(o => operatorIds.Contains(o.OperatorId ?? 0)));
            foreach (var p in packets.OrderBy(p => p.HotelId).ThenBy(p => p.RecId))
            {
                var contract = ById<Contract>(p.ContractId ?? 0);
                var currency = p.CurrencyId ?? contract?.CurrencyId;
                if (currencyId > 0 && currency != currencyId)
                    continue;
                var h = ById<Hotel>(p.HotelId ?? 0);
                var board = (p.PacketBoardCosts ?? new List<PacketBoardCost>()).Select(b => ById<Board>(b.BoardCostId ?? 0))
                    .Concat(Rows<BoardCost>(Eq("ContractId", contract?.RecId ?? -1)).OrderByDescending(b => b.MainBoard).Select(b => ById<Board>(b.BoardId ?? 0)))
                    .FirstOrDefault(b => b != null);
                int before = lines.Count;
                foreach (var room in Rows<PacketSpoRoomType>(Eq("PacketId", p.RecId)).OrderBy(r => r.RecId))
                {
                    var hotelRoom = ById<HotelRoomType>(room.HotelRoomTypeId ?? 0);
                    var stdFam = ById<RoomType>(hotelRoom?.RoomTypeId ?? 0)?.StdFam ?? 0;
                    foreach (var period in (room.PacketPeriods ?? new List<PacketPeriod>()).OrderBy(x => x.BeginDate))
                    {
                        var prices = ById<PacketPeriod>(period.RecId)?.PacketRoomPrices ?? period.PacketRoomPrices ?? new List<PacketRoomPrice>();
                        foreach (var acc in room.PacketAccommodationTypes ?? new List<PacketAccommodationType>())
                        {
                            var own = prices.FirstOrDefault(x => x.PacketAccommodationTypeId == acc.RecId);
                            var line = new SpoExcelObject
                            {
                                RecId = p.RecId, HotelId = p.HotelId ?? 0, HotelName = h?.HotelName, HotelCode = h?.HotelCode, CurrencyId = currency,
                                RoomType = hotelRoom?.Remark, StdFam = stdFam, Board = board?.Remark, BoardRemark = board?.Remark, Remark = p.Remark, MarketRemark = p.MarketRemark,
                                Code1 = p.Code1, Code2 = p.Code2, Code3 = p.Code3, RoundType = p.RoundType,
                                SalesDateBegin = p.SalesDateBegin ?? DateTime.MinValue, SalesDateEnd = p.SalesDateEnd ?? DateTime.MinValue,
                                PeriodId = period.RecId, BeginDate = period.BeginDate ?? DateTime.MinValue, EndDate = period.EndDate ?? DateTime.MinValue, BasicRoomPrice = period.BasicRoomPrice,
                                AccId = acc.RecId, Adult = (int)acc.Adult, Child = acc.Child, Multiplier = own?.Multiplier ?? acc.Multiplier, Value = acc.Value,
                                RoomPriceRP = own?.RoomPrice, ValueRP = own?.Value, RecordDate = p.RecordDate, UpdateDate = p.UpdateDate ?? DateTime.MinValue,
                            };
                            for (var i = 1; i <= 6; i++)
                            {
                                Set(line, $"Child{i}Begin", V(acc, $"Child{i}Begin"));
                                Set(line, $"Child{i}End", V(acc, $"Child{i}End"));
                            }
                            lines.Add(line);
                        }
                    }
                }
                bool hasPrices = lines.Count > before;
                if (hasPrices && !priced)
                    lines.RemoveRange(before, lines.Count - before);
                if (!hasPrices && unpriced)
                    lines.Add(new SpoExcelObject { RecId = p.RecId, HotelId = p.HotelId ?? 0, HotelName = h?.HotelName, HotelCode = h?.HotelCode, CurrencyId = currency,
                        Board = board?.Remark, BoardRemark = board?.Remark, Remark = p.Remark, MarketRemark = p.MarketRemark, Code1 = p.Code1, Code2 = p.Code2, Code3 = p.Code3,
                        SalesDateBegin = p.SalesDateBegin ?? DateTime.MinValue, SalesDateEnd = p.SalesDateEnd ?? DateTime.MinValue,
                        BeginDate = new DateTime(1999, 1, 1), EndDate = new DateTime(1999, 1, 1), RecordDate = p.RecordDate, UpdateDate = p.UpdateDate ?? DateTime.MinValue });
            }
            return lines;
        }
    }
}
