// Stand-in for Renlator.WebApiClient's price and exchange-rate calls (AgencyService, ExchangeRateClient,
// DetailException): a stay is priced from the stored contracts and rates through BelteTix.WebApiClient.
using System;
using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;
using BelteTix.WebApiClient;

namespace Renlator.WebApiClient
{
    /// <summary>Converts amounts by the stored exchange rates.</summary>
    public class ExchangeRateClient
    {
        readonly RestClient client;

        public ExchangeRateClient(AuthUser user)
        {
            client = user.Client;
        }

        /// <summary>The request's amount of its currency in the local currency, for each day from its begin to its end date,
        /// by the latest rate stored up to that day (selling, else buying; 1 when none is stored).</summary>
        public SortedDictionary<DateTime, decimal> GetConvertedAmount(CurrencyConvertRequest request)
        {
            var amounts = new SortedDictionary<DateTime, decimal>();
            for (var day = request.BeginDate.Date; day <= request.EndDate.Date; day = day.AddDays(1))
            {
                var rate = client.GetExchangeRate(day, request.SourceCurrencyId);
                var value = (decimal)(rate?.Selling ?? rate?.Buying ?? 0);
                amounts[day] = request.Amount * (value == 0 ? 1 : value);
            }
            return amounts;
        }
    }

    /// <summary>The stay that could not be priced.</summary>
    public class StayInfo
    {
        public Hotel Hotel { get; set; }
        public DateTime Stay { get; set; }
        public StayRoom Room { get; set; }
        public StayBoard Board { get; set; }
        public AuthUser AuthUser { get; set; }
    }

    public class StayRoom
    {
        public string RoomCode { get; set; }
        public string RoomName { get; set; }
    }

    public class StayBoard
    {
        public string BoardCode { get; set; }
        public string BoardName { get; set; }
    }

    /// <summary>Raised when a reservation line's stay has no contract price.</summary>
    public class DetailException : Exception
    {
        public DetailException(StayInfo stayInfo) : base("No contract price for the stay")
        {
            StayInfo = stayInfo;
        }

        public StayInfo StayInfo { get; }
    }

    /// <summary>The agency's reservation price calculation.</summary>
    public class AgencyService
    {
        readonly AuthUser user;

        public AgencyService(AuthUser user)
        {
            this.user = user;
        }

        /// <summary>Prices the request's reservation line from the stored buy (0) and sale (1) contracts of its hotel,
        /// room, board and pax: the totals, one breakdown line a night, and the request's per-night sale prices
        /// (ReservationRoomPriceInfoSale). A stay with neither price raises DetailException.</summary>
        public ReservationResponse CalculateReservationPrice(ReservationRequest request)
        {
            var client = user.Client;
            var d = request.ReservationDetailInfo;
            var checkIn = (d.CheckinDate ?? DateTime.Today).Date;
            var checkOut = (d.CheckOutDate ?? checkIn.AddDays(1)).Date;
            int hotelId = d.HotelId ?? 0, roomId = d.RoomTypeId ?? 0, boardId = d.BoardId ?? 0, adult = d.Adult ?? 0, child = d.Child ?? 0;
            var buy = client.GetContractStayPrices(hotelId, roomId, boardId, adult, child, checkIn, checkOut, 0).FirstOrDefault();
            var sale = client.GetContractStayPrices(hotelId, roomId, boardId, adult, child, checkIn, checkOut, 1).FirstOrDefault();
            if (buy == null && sale == null)
            {
                var board = client.GetBoardlist().FirstOrDefault(b => b.RecId == boardId);
                throw new DetailException(new StayInfo
                {
                    Hotel = client.GetHotel(hotelId) ?? new Hotel { RecId = hotelId }, Stay = checkIn, AuthUser = user,
                    Room = new StayRoom { RoomCode = d.RoomCode, RoomName = d.RoomCode },
                    Board = new StayBoard { BoardCode = board?.Code, BoardName = board?.Remark },
                });
            }
            var currency = client.GetCurrencylist().FirstOrDefault(c => c.RecId == (buy ?? sale).CurrencyId);
            var response = new ReservationResponse
            {
                IsBuy = buy != null, IsSale = sale != null,
                BuyAmount = buy?.Price ?? 0, SaleAmount = (decimal)(sale?.Price ?? 0),
                ContractCurrencyID = (buy ?? sale).CurrencyId, ContractCurrency = (buy ?? sale).CurrencyId, ArrivalTransferCurrency = currency,
                BuyHotelExtraCurrencyID = (buy ?? sale).CurrencyId, BuyHotelExtraCurrency = (buy ?? sale).CurrencyId,
                SaleHotelExtraCurrencyID = (buy ?? sale).CurrencyId, SaleHotelExtraCurrency = (buy ?? sale).CurrencyId,
                BuyPacketExtraCurrencyID = (buy ?? sale).CurrencyId, BuyPacketExtraCurrency = currency?.CurencyCode,
                SalePacketExtraCurrencyID = (buy ?? sale).CurrencyId, SalePacketExtraCurrency = currency?.CurencyCode,
                PriceId = (buy ?? sale).RecId, RealEuroRate = d.RealEuroRate,
                BreakdownCatalog = new List<ReservationDetailInfo>(),
            };
            request.ReservationRoomPriceInfoSale = new List<ReservationRoomPriceInfo>();
            int order = 0;
            for (var night = checkIn; night < checkOut; night = night.AddDays(1), order++)
            {
                var n = night;
                double? buyNight = buy?.Detail.FirstOrDefault(x => x.Date == n)?.Amount, saleNight = sale?.Detail.FirstOrDefault(x => x.Date == n)?.Amount;
                response.BreakdownCatalog.Add(new ReservationDetailInfo
                {
                    HotelId = d.HotelId, BoardId = d.BoardId, RoomTypeId = d.RoomTypeId, RoomNumber = d.RoomNumber, Adult = d.Adult, Child = d.Child,
                    OperatorId = d.OperatorId, MarketId = d.MarketId, OperatorGroupId = d.OperatorGroupId, CheckinDate = n, CheckOutDate = n.AddDays(1),
                    BuyAmount = buyNight ?? 0, SaleAmount = (decimal)(saleNight ?? 0), IsBuy = buy != null, IsSale = sale != null, Currency = currency,
                });
                request.ReservationRoomPriceInfoSale.Add(new ReservationRoomPriceInfo
                {
                    OrderBy = order, AppliedBuyRoomPricePerDay = (decimal)(buyNight ?? 0), AppliedSaleRoomPricePerDay = (decimal)(saleNight ?? 0),
                });
            }
            return response;
        }
    }
}
