// Stand-in for the company's Web API service: the calls the reservation, stop-sale and search
// screens make (second round of the reservations area), done on the local store.
using System;
using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix.WebApiClient
{
    public partial class RestClient
    {
        public FreeRoomInfo GetFreeRoom(int recId) => ById<FreeRoomInfo>(recId);
        public returnMessage UpdateFreeRoom(FreeRoomInfo freeRoom) => Put(freeRoom);
        /// <summary>Another company's stop sale sent to this service (the agency integration): stored as a
        /// new stop sale here, its SourceId the sender's id.</summary>
        public NotificationForWeb AddStopSale(ResStopSale stopSale)
        {
            var copy = Copy<ResStopSale>(stopSale);
            Set(copy, "RecId", 0);
            Set(copy, "SourceId", IdOf(stopSale));
            return Notice(Put(copy));
        }
    }
}
