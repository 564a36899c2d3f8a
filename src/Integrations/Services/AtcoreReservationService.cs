/*
 * Reads the configured file as a JSON list of reservations, drops rooms whose hotel is on the
 * exclude list, and fills each remaining room's voucher and operator from its reservation or the
 * configuration. Reservations left with no rooms are dropped, so the base class checks and stores
 * only rooms that remain.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BelteTix.Data;
using BelteTix.Integrations.Configs;
using BelteTix.Integrations.Contracts;
using BelteTix.WebApiClient;
using Newtonsoft.Json;

namespace BelteTix.Integrations.Services
{
    /// <summary>
    /// An Atcore reservation file: the operator's reservations with their rooms and guests, as a
    /// JSON list. Rooms of excluded hotels are left out.
    /// </summary>
    public class AtcoreReservationService : ReservationService
    {
        readonly RestClient client;
        readonly AtcoreIntegrationConfig config;

        public AtcoreReservationService(RestClient client, AtcoreIntegrationConfig config)
        {
            this.client = client;
            this.config = config;
        }

        public override List<ReservationDto> GetReservations()
        {
            var list = JsonConvert.DeserializeObject<List<ReservationDto>>(File.ReadAllText(config.FilePath)) ?? new List<ReservationDto>();
            foreach (var reservation in list)
            {
                // A missing room list becomes empty, which keeps the count check at the end safe;
                // the room's HotelName is matched as the operator's hotel code.
                reservation.Rooms = (reservation.Rooms ?? new List<ReservationDetailDto>()).Where(r => !Defination.Excluded(r.HotelName)).ToList();
                foreach (var room in reservation.Rooms)
                {
                    if (string.IsNullOrEmpty(room.Voucher))
                        room.Voucher = reservation.Voucher;
                    // With a configured operator of 7, a room naming none gets 7; a configured 0
                    // leaves it null.
                    if (room.OperatorId == null && config.OperatorId > 0)
                        room.OperatorId = config.OperatorId;
                }
            }
            // A reservation whose rooms were all excluded is not returned.
            return list.Where(r => r.Rooms.Count > 0).ToList();
        }
    }
}
