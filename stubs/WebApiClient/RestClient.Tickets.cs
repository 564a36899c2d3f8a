// Stand-in for the company's Web API service: the tour ticket screens' part (TicketList, TicketOwnerEdit), done on
// the local store. A ticket is answered with its tour date (and the tour) and its customers' records joined in, as
// the service's queries join them; a saved ticket's new and changed customers go to the customer table.
using System;
using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;
using Newtonsoft.Json;

namespace BelteTix.WebApiClient
{
    public partial class RestClient
    {
        /// <summary>The guests that the operator's reservation system holds in the hotel (its code there) on the day.</summary>
        public List<SamoCustomerInfo> GetSamoCustomerList(int crossHotel, DateTime date)
            => Rows<SamoCustomerInfo>(Eq("HotelId", crossHotel)).Where(c => c.Ndatebeg.Date <= date.Date && date.Date <= c.Ndateend.Date).ToList();

        /// <summary>The ticket with its tour date (and tour) and its customer lines (keyed to the ticket) with their customers.</summary>
        Ticket Joined(Ticket t)
        {
            if (t == null)
                return null;
            if (t.TourDate > 0)
                t.TourDate1 = Joined(ById<TourDate>(t.TourDate)) ?? t.TourDate1;
            t.TicketCommissions = t.TicketCommissions ?? new List<TicketCommission>();   // a ticket saved without its commissions has none
            foreach (var c in t.TicketCustomers ?? new List<TicketCustomer>())
            {
                c.Ticket = t.RecId;
                if (c.Customer1 == null && (c.Customer ?? 0) > 0)
                    c.Customer1 = ById<Customer>(c.Customer.Value);
            }
            return t;
        }

        List<Ticket> Joined(List<Ticket> tickets)
        {
            tickets.ForEach(t => Joined(t));
            return tickets;
        }

        /// <summary>The tour date with its tour (without the tour's other dates).</summary>
        TourDate Joined(TourDate d)
        {
            if (d == null)
                return null;
            var tour = ById<Tour>(d.TourId ?? 0);
            if (tour != null)
            {
                tour.TourDates = null;
                d.Tour = tour;
            }
            return d;
        }

        List<TourDate> Joined(List<TourDate> dates)
        {
            dates.ForEach(d => Joined(d));
            return dates;
        }

        /// <summary>A ticket line of an owner's ticket entry: the ticket with the keys of its tour date.</summary>
        static TicketInfo Info(Ticket t) => new TicketInfo
        {
            ticket = t,
            TDTourId = t.TourDate1?.TourId,
            TDSubRegionId = t.TourDate1?.SubRegionId ?? 0,
            TDTourDate = t.TourDate1?.TourDate1 ?? DateTime.MinValue,
            TDLock = (short?)t.TourDate1?.Lock,
        };

        /// <summary>The row the service keeps for the ticket (the caller's object stays as it was sent): its customers'
        /// new and changed records stored in the customer table with the lines pointing at them, the joined tour date
        /// left to its own record.</summary>
        Ticket ForStore(Ticket ticket)
        {
            var t = JsonConvert.DeserializeObject<Ticket>(JsonConvert.SerializeObject(ticket, Store.Settings), Store.Settings);
            if (t.TourDate == 0 && t.TourDate1 != null && t.TourDate1.RecId > 0)
                t.TourDate = t.TourDate1.RecId;
            if (t.TourDate > 0)
                t.TourDate1 = null;
            foreach (var c in t.TicketCustomers ?? new List<TicketCustomer>())
            {
                if (c.Customer1 == null || c.State == State.Deleted)
                    continue;
                if ((c.Customer ?? 0) == 0 || c.Customer1.State == State.Added || c.Customer1.State == State.Modified)
                    c.Customer = (int)IdOf(Save(c.Customer1));
                c.Customer1 = null;
            }
            return t;
        }
    }
}
