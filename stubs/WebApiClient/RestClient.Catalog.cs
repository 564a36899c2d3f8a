// Stand-in for the company's Web API service: the contract catalogue (the contracts chosen for the
// catalogue, their price lines by room, board, period and pax, and the hotels' promotions), done on
// the local store.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix.WebApiClient
{
    public partial class RestClient
    {
        /// <summary>The contracts of the side for the hotels, season, currency and operators (a contract
        /// naming no operator is for all) whose stay dates meet the dates; taxCompany 0 keeps the
        /// unpublished, 1 the published, any other all. Each as its id (RecId) and its hotel (ErrorType,
        /// and as text in Message).</summary>
        public List<returnMessage> GetContractIdByHotel(List<int> hotelIds, List<int> operatorIds, int buySale, DateTime beginDate, DateTime endDate, int seasonId, int currencyId, int taxCompany)
            => Rows<Contract>(In("HotelId", hotelIds), Eq("BuySale", buySale), Opt("SeasonId", seasonId), Opt("CurrencyId", currencyId), Period("BeginDate", "EndDate", beginDate, endDate))
                .Where(c => taxCompany != 0 && taxCompany != 1 || c.IsApplyForWeb == (taxCompany == 1))
                .Where(c => operatorIds == null || operatorIds.Count == 0 || !Any<ContractOperatorList>(Eq("ContractId", c.RecId)) || Any<ContractOperatorList>(Eq("ContractId", c.RecId), In("OperatorId", operatorIds)))
                .OrderBy(c => c.HotelId).ThenBy(c => c.RecId)
                .Select(c => Msg(c.HotelId ?? 0, S(c, "HotelId"), c.RecId)).ToList();

        /// <summary>The catalogue lines of a contract: one per room type, accommodation and price period,
        /// with the hotel's names, the contract's main board and currency, the accommodation's night
        /// price (BasicRoomPrice), the period's base, double room price (Price), its release (days, from
        /// the release's first day) and quota, and the room type's standard or family kind (StdFam).</summary>
        public List<ContractExcelRep> GetContractExcelRep(int contractId, List<int> operatorIds, int format)
        {
            var c = ById<Contract>(contractId);
            if (c == null)
                return new List<ContractExcelRep>();
            var hotel = ById<Hotel>(c.HotelId ?? 0);
            var board = Rows<BoardCost>(Eq("ContractId", c.RecId)).OrderByDescending(b => b.MainBoard).Select(b => ById<Board>(b.BoardId ?? 0)).FirstOrDefault(b => b != null);
            var category = ById<HotelCategory>(hotel?.HotelCategoryId ?? 0);
            var region = ById<Region>(hotel?.RegionId ?? 0);
            var currency = ById<Currency>(c.CurrencyId ?? 0);
            var lines = new List<ContractExcelRep>();
            foreach (var room in Rows<ContractRoomType>(Eq("ContractId", c.RecId)).OrderBy(r => r.RecId))
            {
                var hotelRoom = ById<HotelRoomType>(room.HotelRoomTypeId ?? 0);
                var roomType = ById<RoomType>(hotelRoom?.RoomTypeId ?? 0);
                var accommodations = (room.AccommodationTypes ?? new List<AccommodationType>()).OrderBy(a => a.Child ?? 0).ThenBy(a => a.Adult).ToList();
                foreach (var acc in accommodations)
                    foreach (var period in (room.ContractPeriods ?? new List<ContractPeriod>()).OrderBy(p => p.BeginDate))
                    {
                        var (release, quota) = PeriodAllotment(c.RecId, room.HotelRoomTypeId ?? 0, period.BeginDate);
                        lines.Add(new ContractExcelRep
                        {
                            RecId = c.RecId, Sira = accommodations.IndexOf(acc), AccType = c.AccType, MinStayDay = c.MinStayDay,
                            HotelName = hotel?.HotelName, HCategory = category?.Code, RegionName = region?.RegionName,
                            CurencyCode = currency?.CurencyCode, ParaBirimi = currency?.CurencyCode,
                            BoardId = board?.RecId ?? 0, BoardCode = board?.Code, BoardName = board?.Remark ?? board?.Code,
                            RoomTypeId = room.HotelRoomTypeId, Code = roomType?.Code, Remark = hotelRoom?.Remark ?? roomType?.Remark,
                            ContractRemark2 = c.ContractRemark, ContractDate = c.ContractDate ?? DateTime.MinValue, ContractDateEnd = c.ContractDateEnd ?? DateTime.MinValue,
                            AcType = AccommodationLabel(acc), KonTip = "Konaklama",
                            BeginDate = period.BeginDate ?? DateTime.MinValue, EndDate = period.EndDate ?? DateTime.MinValue,
                            Period = Day(period.BeginDate) + "-" + Day(period.EndDate),
                            BasicRoomPrice = (decimal)NightPrice(c, period, acc), Price = (decimal)(period.BasicRoomPrice ?? 0),
                            Release = release?.DayNumber?.ToString(), ReleaseDate = release?.BeginDate ?? DateTime.MinValue, Quota = quota?.ToString(), StdFam = roomType?.StdFam,
                        });
                    }
            }
            return lines;
        }

        /// <summary>The price lines of the contracts of the side for the hotels, season, currency and
        /// operators whose stay dates meet the dates (record dates in [begRecord, finRecord]): one per
        /// contract, room type, accommodation and period, with the period's base, the accommodation's
        /// factor and addition and its own price and addition stored for the period (RoomPriceRP, ValueRP),
        /// the period's release days and quota, the contract's rounding, the room type's standard or family
        /// kind (StdFam) and the main board by its name (the screens find the board in their list by it).</summary>
        public List<SpoExcelObject> GetContractExcel(DateTime beginDate, DateTime endDate, List<int> hotel, List<int> op_list, int season, int currency_id, short buysale, DateTime UpdateDate, DateTime CreateDate, DateTime begRecord, DateTime finRecord)
        {
            var lines = new List<SpoExcelObject>();
            var contracts = Rows<Contract>(In("HotelId", hotel), Opt("SeasonId", season), Opt("CurrencyId", currency_id), Eq("BuySale", buysale), Period("BeginDate", "EndDate", beginDate, endDate), Dates("RecordDate", begRecord, finRecord))
                .Where(c => op_list == null || op_list.Count == 0 || !Any<ContractOperatorList>(Eq("ContractId", c.RecId)) || Any<ContractOperatorList>(Eq("ContractId", c.RecId), In("OperatorId", op_list)));
            foreach (var c in contracts)
            {
                var h = ById<Hotel>(c.HotelId ?? 0);
                var board = Rows<BoardCost>(Eq("ContractId", c.RecId)).OrderByDescending(b => b.MainBoard).Select(b => ById<Board>(b.BoardId ?? 0)).FirstOrDefault(b => b != null);
                foreach (var room in Rows<ContractRoomType>(Eq("ContractId", c.RecId)).OrderBy(r => r.RecId))
                {
                    var hotelRoom = ById<HotelRoomType>(room.HotelRoomTypeId ?? 0);
                    foreach (var period in (room.ContractPeriods ?? new List<ContractPeriod>()).OrderBy(p => p.BeginDate))
                        foreach (var acc in room.AccommodationTypes ?? new List<AccommodationType>())
                        {
                            var stored = (acc.ContractRoomPrices ?? new List<ContractRoomPrice>()).FirstOrDefault(x => x.ContractPeriodId == period.RecId);
                            var (release, quota) = PeriodAllotment(c.RecId, room.HotelRoomTypeId ?? 0, period.BeginDate);
                            var line = new SpoExcelObject
                            {
                                RecId = c.RecId, HotelId = c.HotelId ?? 0, HotelName = h?.HotelName, HotelCode = h?.HotelCode, CurrencyId = c.CurrencyId,
                                RoomType = hotelRoom?.Remark, StdFam = ById<RoomType>(hotelRoom?.RoomTypeId ?? 0)?.StdFam ?? 0, Board = board?.Remark, BoardRemark = board?.Remark, Remark = c.Remark, MarketRemark = c.MarketRemark, RoundType = c.RoundType,
                                PeriodId = period.RecId, BeginDate = period.BeginDate ?? DateTime.MinValue, EndDate = period.EndDate ?? DateTime.MinValue, BasicRoomPrice = period.BasicRoomPrice,
                                AccId = acc.RecId, Adult = (int)acc.Adult, Child = acc.Child ?? 0, Multiplier = acc.Multiplier, Value = acc.Value,
                                RoomPriceRP = stored?.RoomPrice, ValueRP = stored?.Value, Release = release?.DayNumber, Quota = quota ?? 0,
                                RecordDate = c.RecordDate, UpdateDate = c.UpdateDate,
                            };
                            for (var i = 1; i <= 6; i++)
                            {
                                Set(line, $"Child{i}Begin", Convert.ToByte(V(acc, $"Child{i}Begin") ?? 0));
                                Set(line, $"Child{i}End", Convert.ToByte(V(acc, $"Child{i}End") ?? 0));
                            }
                            lines.Add(line);
                        }
                }
            }
            return lines;
        }

        /// <summary>The hotel's promotions of the side and season on sale on the date (for the operators
        /// asked, a packet naming none being for all), each with its kind as the catalogue names it, its
        /// free days ("BeginDay-EndDay=FreeDay", comma-separated) and its rooms' remarks ("All" when it names none).</summary>
        public List<ContractRepAction> GetContractExcelCatalogPacketDetail(int hotelId, int seasonId, List<int> operatorIds, int buySale, DateTime date)
            => Rows<Packet>(Eq("HotelId", hotelId), Opt("SeasonId", seasonId), Eq("BuySale", buySale), Period("SalesDateBegin", "SalesDateEnd", date, date))
                .Where(p => operatorIds == null || operatorIds.Count == 0 || (p.PacketOperatorLists ?? new List<PacketOperatorList>()).Count == 0 || p.PacketOperatorLists.Any(o => operatorIds.Contains((int)N(o, "OperatorId"))))
                .Select(p =>
                {
                    var action = Copy<ContractRepAction>(p);
                    action.PacketId = p.RecId;
                    action.ActionType = PacketKinds.TryGetValue(p.PacketType ?? -1, out var kind) ? kind : "";
                    action.PacketRemark = p.Remark;
                    action.HotelName = ById<Hotel>(hotelId)?.HotelName;
                    action.days = string.Join(",", (p.PacketFreeDays ?? new List<PacketFreeDay>()).Select(f => f.BeginDay + "-" + f.EndDay + "=" + f.FreeDay));
                    var rooms = (p.PacketRoomTypes ?? new List<PacketRoomType>()).Select(r => ById<HotelRoomType>(r.HotelRoomTypeId ?? 0)?.Remark).Where(r => r != null).ToList();
                    action.rooms = rooms.Count > 0 ? string.Join(",", rooms) : "All";
                    return action;
                }).ToList();

        /// <summary>The packet kinds (PacketType as the packet list opens them: special offer, early booking,
        /// kick back, day promotion, other) as the catalogue writes them.</summary>
        static readonly Dictionary<int, string> PacketKinds = new Dictionary<int, string>
        {
            { 0, "NORMAL ACTION" }, { 1, "EARLY BOOKING" }, { 2, "KICK BACK" }, { 3, "DAY PROMOTION" }, { 4, "OTHER" },
        };

        /// <summary>An accommodation as the catalogue labels it: SNG, DBL, TRP, QDLP or nADL for the adults,
        /// "+n" for the children.</summary>
        static string AccommodationLabel(AccommodationType a)
        {
            var adults = (int)a.Adult;
            var label = adults == 1 ? "SNG" : adults == 2 ? "DBL" : adults == 3 ? "TRP" : adults == 4 ? "QDLP" : adults + "ADL";
            return (a.Child ?? 0) > 0 ? label + "+" + a.Child : label;
        }

        /// <summary>The contract's release and quota of the hotel room on the day (a price period's first day): the first
        /// release and the quotas whose dates hold it and that name the room or none; the quota is their sum (null when none).</summary>
        (ContractRelease release, int? quota) PeriodAllotment(int contractId, int hotelRoomTypeId, DateTime? day)
        {
            var release = Rows<ContractRelease>(Eq("ContractId", contractId), Period("BeginDate", "EndDate", day, day)).OrderBy(r => r.BeginDate)
                .FirstOrDefault(r => (r.ConReleaseRooms?.Count ?? 0) == 0 || r.ConReleaseRooms.Any(x => x.RoomTypeId == hotelRoomTypeId));
            var quotas = Rows<ContractQuota>(Eq("ContractId", contractId), Period("BeginDate", "EndDate", day, day)).Where(q => QuotaHasRoom(q, hotelRoomTypeId)).ToList();
            return (release, quotas.Count > 0 ? quotas.Sum(q => q.Quota ?? 0) : (int?)null);
        }

        static string Day(DateTime? d) => d?.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture) ?? "";
    }
}
