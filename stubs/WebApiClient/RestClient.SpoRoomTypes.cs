// Stand-in for the company's Web API service: the special offers' room types (their periods and
// pax mixes taken from the contract when asked, their hotel room types as the hotel stores them) and
// the special offers' export rows, done on the local store.
using System;
using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;

namespace BelteTix.WebApiClient
{
    public partial class RestClient
    {
        /// <summary>Stores the offer's room types; a room type without periods or pax mixes takes those of
        /// the contract's room type of the same hotel room when the request asks for them
        /// (periodCreat, accCreat) and names a contract.</summary>
        List<PacketSpoRoomType> SaveSpoRoomTypes(updateSpoRoomTypeRequest r)
        {
            var rooms = r.oListbool ?? new List<PacketSpoRoomType>();
            if (r.contractID > 0 && (r.periodCreat || r.accCreat))
            {
                var contractRooms = Rows<ContractRoomType>(Eq("ContractId", r.contractID));
                foreach (var room in rooms)
                {
                    var from = contractRooms.FirstOrDefault(c => c.HotelRoomTypeId == room.HotelRoomTypeId);
                    if (from == null) continue;
                    if (r.periodCreat && (room.PacketPeriods == null || room.PacketPeriods.Count == 0))
                        room.PacketPeriods = (from.ContractPeriods ?? new List<ContractPeriod>()).Select(p => new PacketPeriod
                        {
                            BeginDate = p.BeginDate, EndDate = p.EndDate, BasicRoomPrice = p.BasicRoomPrice, AccommodationType = p.AccommodationType,
                            PacketRoomPrices = new List<PacketRoomPrice>(), State = State.Added,
                        }).ToList();
                    if (r.accCreat && (room.PacketAccommodationTypes == null || room.PacketAccommodationTypes.Count == 0))
                        room.PacketAccommodationTypes = (from.AccommodationTypes ?? new List<AccommodationType>()).Select(a =>
                        {
                            var acc = Copy<PacketAccommodationType>(a);
                            acc.RecId = 0;
                            acc.Value = (int)a.Value;
                            acc.PacketRoomPrices = new List<PacketRoomPrice>();
                            acc.State = State.Added;
                            return acc;
                        }).ToList();
                }
            }
            return WithHotelRoomTypes(SaveAll(rooms));
        }

        /// <summary>The offer's room types, each with its hotel room type as the hotel stores it (without
        /// that room type's own lists of packet rooms).</summary>
        List<PacketSpoRoomType> WithHotelRoomTypes(List<PacketSpoRoomType> rooms)
        {
            foreach (var room in rooms)
            {
                room.HotelRoomType = ById<HotelRoomType>(room.HotelRoomTypeId ?? 0) ?? room.HotelRoomType;
                if (room.HotelRoomType == null) continue;
                room.HotelRoomType.PacketRoomTypes = null;
                room.HotelRoomType.PacketSpoRoomTypes = null;
            }
            return rooms;
        }
    }
}
