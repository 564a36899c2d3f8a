/*
 * Reads the temporary reservation records still waiting on the service, turns each record's JSON
 * payload into a ReservationDto and remembers which record id produced it, so that a later save or
 * status change can mark that record. GetReservations has to run first: it clears and refills the
 * sources map, and Mark finds a reservation only through the dictionary's key lookup on the
 * objects that map holds. A successful save marks the records with status 1, while
 * ChangeReservationStatus sends the reservation's own Status value.
 */
using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;
using BelteTix.Integrations.Contracts;
using BelteTix.WebApiClient;
using Newtonsoft.Json;

namespace BelteTix.Integrations.Services
{
    /// <summary>
    /// Reservations an operator left on the service as temporary records (TempType 1): each
    /// record's JData holds one reservation. Records still waiting (Status 0) are read; a saved
    /// reservation's records are marked done (Status 1), a cancelled one's Status 2.
    /// </summary>
    public class TempReservationService : ReservationService
    {
        public const int TempType = 1;
        readonly RestClient client;
        /// <summary>
        /// Maps each reservation returned by the last GetReservations call to the temp record ids
        /// it came from. Each entry holds one id here, and Mark sends a status for each id in the
        /// list in turn.
        /// </summary>
        readonly Dictionary<ReservationDto, List<int>> sources = new Dictionary<ReservationDto, List<int>>();

        public TempReservationService(RestClient client)
        {
            this.client = client;
        }

        public override List<ReservationDto> GetReservations()
        {
            // Clearing first means only reservations from the latest fetch can be marked. One kept
            // from an earlier call gets the not-found text from Mark.
            sources.Clear();
            var list = new List<ReservationDto>();
            // The request already asks for status 0 and this TempType. The Where repeats both
            // filters on the returned records and also drops records with no JSON payload.
            foreach (var temp in client.GetTempReservations(new TempReservationRequest { Status = 0, TempType = TempType })
                         .Where(t => t.TempType == TempType && t.Status == 0 && !string.IsNullOrEmpty(t.JData)))
            {
                var reservation = JsonConvert.DeserializeObject<ReservationDto>(temp.JData);
                if (reservation == null)
                    continue;
                // Null Rooms become an empty list, and rooms whose hotel Defination.Excluded
                // accepts are removed. A reservation left with no rooms is skipped and gets no
                // entry in sources.
                reservation.Rooms = (reservation.Rooms ?? new List<ReservationDetailDto>()).Where(r => !Defination.Excluded(r.HotelName)).ToList();
                if (reservation.Rooms.Count == 0)
                    continue;
                list.Add(reservation);
                // The indexer overwrites an existing key instead of throwing, as Add would for a
                // duplicate.
                sources[reservation] = new List<int> { temp.RecId };
            }
            return list;
        }

        public override NotificationForWeb SaveReservation(ReservationDto reservation)
        {
            // The marking result is ignored here, so a failed status change leaves the returned
            // save result as it is.
            var result = base.SaveReservation(reservation);
            if (result.IsSuccess)
                Mark(reservation, 1);
            return result;
        }

        public override WebMessage ChangeReservationStatus(ReservationDto reservation)
        {
            // Mark returns an empty string when every id was updated. Otherwise it returns the
            // first service error or the not-found text, and that string becomes the Description.
            var answer = Mark(reservation, reservation.Status);
            return new WebMessage { Description = answer };
        }

        string Mark(ReservationDto reservation, int status)
        {
            List<int> ids;
            if (!sources.TryGetValue(reservation, out ids))
                return "Rezervasyon bulunamadı: " + reservation.Voucher;
            foreach (var id in ids)
            {
                var answer = client.ChangeTempResStatus(new TempReservationRequest { RecId = id, Status = status, TempType = TempType });
                // The loop stops at the first failing id, so ids already sent before it keep their
                // new status.
                if (answer.ErrorType != 0)
                    return answer.Message;
            }
            return "";
        }
    }
}
