// Stand-in for the Web API service's calls that the contract catalogue, contract import, SIN and
// forecast screens make (part of the client library BelteTix.WebApiClient), on the local store.
using System;
using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;

namespace BelteTix.WebApiClient
{
    public partial class RestClient
    {
        /// <summary>The sold rooms of the forecast: one row per night of every stored reservation line of the
        /// hotels, room types and adult counts asked (a cancelled line sells nothing), in the stay dates and
        /// sold in the sale dates, with its reservation's operator.</summary>
        public List<ForeCastObject> GetForeCastReport(DateTime begin, DateTime end, List<int?> operatorIds, List<int?> hotelRoomTypeIds, List<byte?> adults, List<int?> hotelIds, List<int?> contractIds, bool withOptions, List<int> countries, List<int> cities, DateTime saleBegin, DateTime saleEnd, int option)
        {
            var operators = All<Reservation>().ToDictionary(r => r.RecId, r => r.OperatorId ?? 0);
            var rows = new List<ForeCastObject>();
            foreach (var d in Rows<ReservationDetail>(In("HotelId", hotelIds), In("RoomTypeId", hotelRoomTypeIds), In("Adult", adults),
                Period("CheckinDate", "CheckOutDate", begin, end), Dates("SaleDate", saleBegin, saleEnd)).Where(d => !d.Cancel && d.CheckinDate != null))
            {
                int operatorId;
                operators.TryGetValue(d.ReservationId ?? 0, out operatorId);
                if (operatorIds != null && operatorIds.Count > 0 && !operatorIds.Contains(operatorId))
                    continue;
                var last = (d.CheckOutDate ?? d.CheckinDate.Value.AddDays(1)).Date.AddDays(-1);
                for (var night = d.CheckinDate.Value.Date; night <= last; night = night.AddDays(1))
                    if (night >= begin.Date && night <= end.Date)
                        rows.Add(new ForeCastObject
                        {
                            DefaultDate = night, SaleDate = d.SaleDate ?? night, OperatorId = operatorId, RoomNumber = d.RoomNumber ?? 1,
                            AccommodationType = d.Adult ?? 0, RoomTypeId = d.RoomTypeId ?? 0, BuyHotelId = d.BuyHotelId ?? d.HotelId,
                            BuyInvContractId = d.BuyInvContractId, BuyInvContractId2 = d.BuyInvContractId2,
                        });
            }
            return rows;
        }
    }
}
