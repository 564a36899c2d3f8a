// Stand-in for the company's Web API service: what the tour, ticket, guide, shop and payment screens
// need beyond RestClient.Tours.cs, done on the local store. A ticket reaches its tour, date and
// sub-region through its tour date record (Ticket.TourDate is that record's id).
using System;
using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix.WebApiClient
{
    public partial class RestClient
    {
        /// <summary>The ticket's tour date record (its own TourDate1 when it carries one).</summary>
        TourDate TourDateOf(object ticket) => V(ticket, "TourDate1") as TourDate ?? ById<TourDate>((long)N(ticket, "TourDate"));

        /// <summary>The ticket's tour date falls in [begin, end] by day; a missing bound is open.</summary>
        Cond TicketOn(DateTime? begin, DateTime? end)
        {
            var on = Dates("TourDate1", begin, end);
            return r => on(TourDateOf(r) ?? new TourDate());
        }

        /// <summary>The ticket is on the tour (0 = any tour).</summary>
        Cond TicketOfTour(int tourId) => tourId <= 0 ? (Cond)(r => true) : r => N(TourDateOf(r), "TourId") == tourId;

        /// <summary>The ticket with its tour, tour date and sub-region filled from its tour date record.</summary>
        (int tourId, DateTime date, int subRegionId) TicketTour(object ticket)
        {
            var td = TourDateOf(ticket);
            return ((int)N(td, "TourId"), D(td, "TourDate1") ?? DateTime.Today, (int)N(td, "SubRegionId"));
        }
    
        /// <summary>The ticket with its tour price worked out from the tour's prices.</summary>
        Ticket Recalculated(Ticket ticket)
        {
            Set(ticket, "TourPrice", TicketPrice(ticket));
            return ticket;
        }
    
        /// <summary>The tour's hotel pick-up times.</summary>
        public List<HotelTime> GetHotelTimeList(int tourId) => Rows<HotelTime>(Eq("TourId", tourId));

        /// <summary>Stores a hotel's pick-up time on a tour, one row per tour and hotel.</summary>
        public returnMessage UpdateHotelTime(HotelTime time)
        {
            var stored = GetHotelTime(time.TourId, time.HotelId);
            if (stored != null)
                time.RecId = stored.RecId;
            return Put(time);
        }
    
        /// <summary>Stores a tour's packet row.</summary>
        public returnMessage UpdateTourPacket(TourPacket packet) => Put(packet);

        /// <summary>The contract check in the argument order the spreadsheet imports use (season before the
        /// dates, the currency last); clashes are found as the contract screens' check finds them.</summary>
        public returnMessage CheckContractState(int recId, int hotelId, List<int> boards, int buySale, List<int> ops, int seasonId, DateTime beginDate, DateTime endDate, int currencyId)
            => CheckContractState(recId, hotelId, boards, buySale, ops, beginDate, endDate, seasonId, 0);

        /// <summary>Stores one tour date; a new date gets its daily limit row (limit 0). A date whose tickets
        /// are still on sale is not removed.</summary>
        public returnMessage UpdateTourDate(TourDate date)
        {
            if (date.State == State.Deleted && Any<Ticket>(Eq("TourDate", date.RecId), Eq("Deleted", 0)))
                return Fail("Bu tarihe ait bilet var");
            var saved = Put(date);
            if (IsOk(saved) && date.State != State.Deleted)
                AddDayLimits(new List<TourDate> { ById<TourDate>(saved.RecId) });
            return saved;
        }

        public void UpdateTourDateAsync(TourDate date, Action<returnMessage> callback) => Async(() => UpdateTourDate(date), callback);

        /// <summary>A daily limit row (limit 0) for each tour, sub-region and day that has none yet.</summary>
        void AddDayLimits(IEnumerable<TourDate> dates)
        {
            foreach (var d in dates.Where(d => d != null && d.TourDate1.HasValue))
                if (!Any<TourDateLimit>(Eq("TourId", d.TourId), Eq("SubRegionId", d.SubRegionId), Dates("TourDate", d.TourDate1, d.TourDate1)))
                    Put(new TourDateLimit { TourId = d.TourId, SubRegionId = d.SubRegionId, TourDate = d.TourDate1.Value.Date, State = State.Added });
        }

        /// <summary>Stores the transfer regions' locks of a tour date.</summary>
        public returnMessage UpdateTourRegionLock(List<TourRegionLock> locks) => PutAll(locks);
    }
}
