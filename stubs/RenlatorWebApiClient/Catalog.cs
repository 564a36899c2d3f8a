// Stand-in for Renlator.WebApiClient's catalogue and code-list calls (AgencyApi, Modul.BaseDataSource,
// HotelService, BulkInsert, ValidationRules, MethodsStatic): each reads or writes the program's store
// through the session user's BelteTix.WebApiClient client.
using System;
using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;
using BelteTix.WebApiClient;

namespace Renlator.WebApiClient
{
    /// <summary>The agency's catalogue calls.</summary>
    public class AgencyApi
    {
        readonly RestClient client;

        public AgencyApi(AuthUser user)
        {
            client = user.Client;
        }

        /// <summary>The catalogue rows of a hotel (0: all) for the operator, market, price group and season
        /// (0: any) whose period shares a day with [begin, end]; isUsed 0 gives the unused rows, 1 the used, 2 both;
        /// combine picks sale rows, else buy rows; at most <paramref name="days"/> rows a hotel.</summary>
        public List<ContractCatalogResponse> ContractList(int operatorId, int hotelId, int marketId, int operatorGroupId, DateTime begin, DateTime end,
            int seasonId, byte isUsed, bool combine, int days)
        {
            var request = new ContractCatalogRequest
            {
                OperatorId = operatorId, HotelId = hotelId, MarketId = marketId, OperatorGroupId = operatorGroupId, BeginDate = begin, EndDate = end,
                SeasonId = seasonId, IsUsed = isUsed, Combine = combine, BuySale = (byte)(combine ? BuySale.Satış : BuySale.Alış)
            };
            return client.GetContractCatalogInfo(request)
                .Where(r => (operatorId == 0 || r.OperatorId == 0 || r.OperatorId == operatorId)
                         && (marketId == 0 || r.MarketId == 0 || r.MarketId == marketId)
                         && (operatorGroupId == 0 || r.GroupId == 0 || r.GroupId == operatorGroupId)
                         && (isUsed == 2 || (r.IsUsed != 0) == (isUsed == 1))
                         && r.BeginDate.Date <= end.Date && (r.EndDate == default(DateTime) || r.EndDate.Date >= begin.Date))
                .GroupBy(r => r.HotelId).SelectMany(g => g.Take(days)).ToList();
        }
    }

    /// <summary>The library's module: the code lists it reads.</summary>
    public static class Modul
    {
        public static BaseDataSource BaseDataSource { get; } = new BaseDataSource();
    }

    /// <summary>The stored code lists, read through the session user's client.</summary>
    public class BaseDataSource
    {
        RestClient Client => AppData.AuthUser.Client;

        public List<Hotel> GetHotels() => Client.GetHotellist();

        public Hotel Hotel_GetbyId(int recId) => Client.GetHotel(recId);
    }

    /// <summary>Hotel calls for a user.</summary>
    public class HotelService
    {
        readonly RestClient client;

        public HotelService(AuthUser user)
        {
            client = user.Client;
        }

        /// <summary>The hotels of the hotel group ("Otel" form group) of that name or code.</summary>
        public List<Hotel> GetHotelGroupHotels(string groupName)
        {
            var group = client.GetFormGroupList("Otel").FirstOrDefault(g => g.GroupName == groupName || g.Code == groupName || g.Remark == groupName);
            var ids = (group?.FormGroupDetails ?? new List<FormGroupDetail>()).Select(d => d.HotelId).ToList();
            return client.GetHotellist().Where(h => ids.Contains(h.RecId)).ToList();
        }
    }

    /// <summary>Writes many rows at once for a user.</summary>
    public class BulkInsert : IDisposable
    {
        readonly RestClient client;

        public BulkInsert(AuthUser user)
        {
            client = user.Client;
        }

        /// <summary>Stores the catalogue rows (a new id for each new row).</summary>
        public void ContractCatalogResponse(IEnumerable<ContractCatalogResponse> rows) => client.UpdateContractCatalogResponses(rows.ToList());

        public void Dispose()
        {
        }
    }

    /// <summary>Fills a catalogue row's missing codes from the store before it is shown.</summary>
    public static class ValidationRules
    {
        static RestClient Client => AppData.AuthUser.Client;

        static Contract ContractOf(ContractCatalogResponse r) => r.ContractId.GetValueOrDefault() > 0 ? Client.GetContract(r.ContractId.Value) : null;

        public static void SetOperatorId(ContractCatalogResponse r)
        {
            if (r.OperatorId == 0 && !string.IsNullOrEmpty(r.OperatorRemark))
                r.OperatorId = Client.GetOperatorlist().FirstOrDefault(o => o.OperatorName == r.OperatorRemark)?.RecId ?? 0;
        }

        public static void SetOperator(ContractCatalogResponse r)
        {
            if (string.IsNullOrEmpty(r.OperatorRemark) && r.OperatorId > 0)
                r.OperatorRemark = Client.GetOperatorlist().FirstOrDefault(o => o.RecId == r.OperatorId)?.OperatorName;
        }

        public static void SeTMarketId(ContractCatalogResponse r)
        {
            if (r.MarketId == 0 && !string.IsNullOrEmpty(r.MarketRemark))
                r.MarketId = Client.GetMarketlist().FirstOrDefault(m => m.Name == r.MarketRemark || m.Remark == r.MarketRemark)?.RecId ?? 0;
        }

        public static void SetMarket(ContractCatalogResponse r)
        {
            if (string.IsNullOrEmpty(r.MarketRemark) && r.MarketId > 0)
                r.MarketRemark = Client.GetMarketlist().FirstOrDefault(m => m.RecId == r.MarketId)?.Name;
        }

        public static void SetOperatorGroupId(ContractCatalogResponse r)
        {
            if (r.GroupId == 0 && !string.IsNullOrEmpty(r.GroupRemark))
                r.GroupId = Client.GetOperatorPriceGroupList().FirstOrDefault(g => g.Remark == r.GroupRemark || g.Code == r.GroupRemark)?.RecId ?? 0;
        }

        public static void SetOperatorGroup(ContractCatalogResponse r)
        {
            if (string.IsNullOrEmpty(r.GroupRemark) && r.GroupId > 0)
                r.GroupRemark = Client.GetOperatorPriceGroupList().FirstOrDefault(g => g.RecId == r.GroupId)?.Remark;
        }

        /// <summary>A board that is not stored is cleared.</summary>
        public static void SetBoard(ContractCatalogResponse r)
        {
            if (r.BoardId != 0 && Client.GetBoardlist().All(b => b.RecId != r.BoardId))
                r.BoardId = 0;
        }

        public static void SetSeason(ContractCatalogResponse r)
        {
            if (r.SeasonId == null)
                r.SeasonId = ContractOf(r)?.SeasonId;
        }

        /// <summary>A contribution type other than the list's keys (1-8) is cleared.</summary>
        public static void SetContractType(ContractCatalogResponse r)
        {
            if (r.Ctype < 1 || r.Ctype > 8)
                r.Ctype = 0;
        }

        /// <summary>A hotel confirmation other than the list's keys (1-5) is cleared.</summary>
        public static void SetHTConfirme(ContractCatalogResponse r)
        {
            if (r.HtConfirme < 1 || r.HtConfirme > 5)
                r.HtConfirme = 0;
        }

        /// <summary>An operator confirmation other than the list's keys (1-5) is cleared.</summary>
        public static void SetOPConfirme(ContractCatalogResponse r)
        {
            if (r.OpConfirme < 1 || r.OpConfirme > 5)
                r.OpConfirme = 0;
        }

        /// <summary>A catalogue row carries no reservation type: nothing to fill.</summary>
        public static void SetReservationType(ContractCatalogResponse r)
        {
        }

        /// <summary>The authority of the row's contract, else of its hotel.</summary>
        public static void SetAuthority(ContractCatalogResponse r)
        {
            if (r.Authority == 0)
                r.Authority = ContractOf(r)?.Authority ?? Client.GetHotel(r.HotelId)?.Authority ?? 0;
        }

        /// <summary>The currency of the row's contract, else of its hotel.</summary>
        public static void SetCurrency(ContractCatalogResponse r)
        {
            if (r.CurrencyId.GetValueOrDefault() == 0)
                r.CurrencyId = ContractOf(r)?.CurrencyId ?? Client.GetHotel(r.HotelId)?.CurrencyId;
        }

        /// <summary>A row of a hotel that is not stored is refused.</summary>
        public static void SetHotel(ContractCatalogResponse r)
        {
            if (Client.GetHotel(r.HotelId) == null)
                throw new ArgumentException("Hotel " + r.HotelId + " is not stored");
        }
    }

    /// <summary>Date helpers.</summary>
    public class MethodsStatic
    {
        /// <summary>The nights between two dates (the days from begin to end).</summary>
        public int DayCont(DateTime begin, DateTime end) => (end.Date - begin.Date).Days;

        public string dateFormatter(DateTime date) => date.ToString("dd.MM.yyyy");
    }
}
