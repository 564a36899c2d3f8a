// Stand-in for the company's Web API service: the work that the reservation save does on the
// transfers, and the shop customers and shop calculation rows of the tickets' shop visits.
using System;
using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;

namespace BelteTix.WebApiClient
{
    public partial class RestClient
    {
        /// <summary>A transfer row's TransferType: arrival or departure, with the transfer service (1, 2)
        /// or only the flight known (3, 4: the guests come without a transfer, no vehicle is given).</summary>
        const byte ArrivalTransfer = 1, DepartureTransfer = 2, ArrivalNoTransfer = 3, DepartureNoTransfer = 4;

        /// <summary>Keeps the transfer rows of a stored reservation in step with its guests: each detail guest
        /// with an arrival (SrcTransfer or an arrival flight) or a departure (TrgTransfer or a departure flight)
        /// is on one transfer row of its detail, direction, flight and day (TransferArrId / TransferDepId);
        /// a guest who lost it, or whose detail is cancelled, leaves its row, and a row left without guests
        /// and without a vehicle is removed.</summary>
        void ReservationTransfers(int reservationId)
        {
            var res = ById<Reservation>(reservationId);
            if (res == null)
                return;
            foreach (var d in Rows<ReservationDetail>(Eq("ReservationId", reservationId)))
            {
                var guests = Rows<ReservationDetailCustomer>(Eq("ReservationDetailId", d.RecId));
                bool live = d.Status != ResCancelled;
                foreach (var dir in new[] { true, false })
                {
                    var rows = guests.GroupBy(c => live ? TransferKey(c, d, dir) : null).ToList();
                    foreach (var g in rows)
                    {
                        var key = g.Key;
                        TransferInfo row = null;
                        if (key != null)
                        {
                            var old = g.Select(c => dir ? c.TransferArrId : c.TransferDepId).FirstOrDefault(id => id > 0);
                            row = (old > 0 ? ById<TransferInfo>(old.Value) : null) ?? new TransferInfo();
                            FillTransfer(row, key.Value, res, d, g.ToList());
                            row = Save(row);
                        }
                        foreach (var c in g)
                        {
                            var was = dir ? c.TransferArrId : c.TransferDepId;
                            if (was > 0 && was != row?.RecId)
                                LeaveTransfer(was.Value, t => t.CustomerId == (c.CustomerId ?? 0));
                            Edit<ReservationDetailCustomer>(IdIs(c.RecId), x => { if (dir) x.TransferArrId = row?.RecId; else x.TransferDepId = row?.RecId; });
                        }
                    }
                }
            }
        }

        /// <summary>The transfer a guest takes in a direction (true: arrival): its type, flight, day, region and
        /// service; null when the guest has none.</summary>
        static (byte type, int flightId, DateTime day, int regionId, int serviceType)? TransferKey(ReservationDetailCustomer c, ReservationDetail d, bool arrival)
        {
            bool transfer = (arrival ? c.SrcTransfer : c.TrgTransfer) == 1;
            int flight = (arrival ? c.SrcFlightId : c.TrgFlightId) ?? 0;
            if (!transfer && flight <= 0)
                return null;
            var day = (arrival ? c.SrcTransferDate ?? d.CheckinDate : c.TrgTransferDate ?? d.CheckOutDate) ?? DateTime.Today;
            byte type = arrival ? (transfer ? ArrivalTransfer : ArrivalNoTransfer) : (transfer ? DepartureTransfer : DepartureNoTransfer);
            return (type, flight, day.Date, (arrival ? c.SrcRegionId : c.TrgRegionId) ?? 0, (arrival ? c.SrcTransferType : c.TrgTransferType) ?? 0);
        }

        /// <summary>Writes the reservation's transfer onto the row (not a transfer-only row, OnlyTansfer 0) as FillTransferRow does,
        /// the hotel the detail's; each guest line carries the detail's and reservation's ids and the voucher.</summary>
        void FillTransfer(TransferInfo row, (byte type, int flightId, DateTime day, int regionId, int serviceType) key, Reservation res, ReservationDetail d, List<ReservationDetailCustomer> guests)
        {
            row.OnlyTansfer = 0;
            FillTransferRow(row, (key.type, key.flightId, key.day, d.HotelId, key.regionId, key.serviceType), res.OperatorId,
                guests.Select(c => (c.RecId, c.CustomerId, ById<Customer>(c.CustomerId ?? 0))),
                l => { l.ReservationDetailId = d.RecId; l.ReservationId = res.RecId; l.Voucher = res.Voucher; });
        }

        /// <summary>Writes a transfer onto the row (GD "G" or "D"): direction and service, flight and day, the flight's time
        /// on that day by its schedule (FlightTimeOn; without one, the time the row held for the same flight and day), the hotel
        /// (to it on arrival, from it on departure) and the region (the hotel's where the guests name none), the operator, the guests (each with its own number,
        /// Sira, keeping the CIP sent mark, phone number and transfer remark its line had, and what <paramref name="line"/>
        /// adds) and their count (CountGuests).</summary>
        void FillTransferRow(TransferInfo row, (byte type, int flightId, DateTime day, int? hotelId, int regionId, int serviceType) key, int? operatorId,
            IEnumerable<(int sira, int? customerId, Customer customer)> guests, Action<TransferCustomers> line)
        {
            bool arrival = key.type == ArrivalTransfer || key.type == ArrivalNoTransfer;
            var hotel = ById<Hotel>(key.hotelId ?? 0);
            var flight = ById<Flight>(key.flightId);
            bool sameFlight = row.FlightId == key.flightId && row.FlightDate.Date == key.day;
            row.FlightTime = FlightTimeOn(flight, key.day, arrival) ?? (sameFlight ? row.FlightTime : null);
            row.TransferType = key.type;
            row.GD = arrival ? "G" : "D";
            row.FlightId = key.flightId > 0 ? key.flightId : (int?)null;
            row.FlightCode = flight?.FlightCode;
            row.FlightDate = key.day;
            row.TransferDate = key.day;
            row.ServiceType = key.serviceType > 0 ? key.serviceType : (int?)null;
            row.HotelId = key.hotelId;
            row.HotelName = hotel?.HotelName;
            row.FromHotelId = arrival ? 0 : key.hotelId ?? 0;
            row.FromId = arrival ? key.regionId : key.hotelId;
            row.ToId = arrival ? key.hotelId : key.regionId;
            row.Region = key.regionId > 0 ? key.regionId : hotel?.RegionId > 0 ? hotel.RegionId : (int?)null;
            row.SubRegionId = hotel?.SubRegionId;
            row.OperatorId = operatorId ?? 0;
            row.OperatorCode = ById<Operator>(operatorId ?? 0)?.OperatorCode;
            var before = row.CustomerDetail ?? new List<TransferCustomers>();
            row.CustomerDetail = guests.Select(c =>
            {
                var was = before.FirstOrDefault(l => l.Sira == c.sira) ?? new TransferCustomers();
                var l = new TransferCustomers
                {
                    CIPSend = was.CIPSend, PhoneNumber = was.PhoneNumber, TransferRemark = was.TransferRemark, Sira = c.sira, CustomerId = c.customerId, FirstName = c.customer?.FirstName, LastName = c.customer?.LastName,
                    Titler = c.customer?.Titler, Flight = flight?.FlightCode, FlightDate = key.day, TransferDate = key.day, ArrHotel = arrival ? hotel?.HotelName : null, DepHotel = arrival ? null : hotel?.HotelName,
                };
                line(l);
                return l;
            }).ToList();
            CountGuests(row);
        }

        /// <summary>Counts the row's guests by their titles, as the program counts them: a "Chd" a child, an "Inf" a baby, any other an adult.</summary>
        static void CountGuests(TransferInfo row) => (row.Adult, row.Child, row.Baby) = GuestsByTitle((row.CustomerDetail ?? new List<TransferCustomers>()).Select(c => c.Titler));

        /// <summary>Adults, children ("Chd") and babies ("Inf") of the guests' titles.</summary>
        static (int, int, int) GuestsByTitle(IEnumerable<string> titles)
        {
            var list = titles.ToList();
            return (list.Count(t => t != "Chd" && t != "Inf"), list.Count(t => t == "Chd"), list.Count(t => t == "Inf"));
        }

        /// <summary>The guests leaving leave the transfer row; a row left without guests and not on a vehicle goes.</summary>
        void LeaveTransfer(int transferId, Func<TransferCustomers, bool> leaving)
        {
            var row = ById<TransferInfo>(transferId);
            if (row == null)
                return;
            row.CustomerDetail = (row.CustomerDetail ?? new List<TransferCustomers>()).Where(c => !leaving(c)).ToList();
            CountGuests(row);
            if (row.CustomerDetail.Count == 0 && (row.TourVehicleId ?? 0) == 0)
                Del<TransferInfo>(transferId);
            else
                Save(row);
        }
        // ---- shops ----

        /// <summary>Gives each shop visit of the ticket (TicketShop) a shop customer (TicketShopCustomer) for every customer of
        /// the ticket that has none there yet.</summary>
        void TicketShopCustomers(int ticketId)
        {
            var ticket = ById<Ticket>(ticketId);
            if (ticket == null)
                return;
            foreach (var shop in Rows<TicketShop>(Eq("TicketId", ticketId)))
                foreach (var c in ticket.TicketCustomers ?? new List<TicketCustomer>())
                    if (!Any<TicketShopCustomer>(Eq("TicketShopId", shop.RecId), Eq("TicketCustomerId", c.RecId)))
                        Save(new TicketShopCustomer { TicketShopId = shop.RecId, TicketCustomerId = c.RecId });
        }

        /// <summary>The ticket that holds the ticket customer.</summary>
        Ticket TicketOfCustomer(int ticketCustomerId) => All<Ticket>().FirstOrDefault(t => (t.TicketCustomers ?? new List<TicketCustomer>()).Any(c => c.RecId == ticketCustomerId));

        /// <summary>The shop calculation rows: one per shop customer of a ticket (not deleted), with its shop visit (the row's id), ticket, tour and customer.</summary>
        List<ShopCalcControl> ShopCalcRows()
        {
            var rows = new List<ShopCalcControl>();
            foreach (var t in Rows<Ticket>(Eq("Deleted", 0)))
                foreach (var shop in Rows<TicketShop>(Eq("TicketId", t.RecId)))
                    foreach (var sc in Rows<TicketShopCustomer>(Eq("TicketShopId", shop.RecId)))
                    {
                        var tc = (t.TicketCustomers ?? new List<TicketCustomer>()).FirstOrDefault(c => c.RecId == sc.TicketCustomerId);
                        var cu = tc?.Customer1 ?? ById<Customer>(tc?.Customer ?? 0);
                        var date = TourDateOf(t);
                        var hotel = ById<Hotel>(t.Hotel ?? 0);
                        var row = new ShopCalcControl
                        {
                            RecId = shop.RecId, TicketShopCustomerId = sc.RecId, TicketCustomerId = sc.TicketCustomerId, TicketId = t.RecId, TicketNo = t.TicketNo ?? 0, Serial = t.Serial, Voucher = t.Voucher,
                            ShopId = shop.ShopId, ShopDate = shop.ShopDate.GetValueOrDefault(), ShopTime = shop.ShopTime, ShopType = shop.ShopType ?? 0, TourShopId = shop.TourShopId,
                            TdTourId = date?.TourId, TourDate1 = date?.TourDate1 ?? DateTime.MinValue, TourGuideId = t.Guide ?? 0, ChiefGuide = t.ChiefGuide ?? 0, operatorId = t.Operator ?? 0, Hotel = t.Hotel,
                            HotelCode = hotel?.HotelCode, HotelName = hotel?.HotelName, SalesDate = t.SalesDate, Adult = t.Adult, Child = t.Child, Baby = t.Baby, CancelAdult = t.CancelAdult, CancelChild = t.CancelChild, CancelBaby = t.CancelBaby,
                            TourPrice = (decimal?)t.TourPrice, NetPrice = (decimal?)t.NetPrice,
                            FirstName = cu?.FirstName, LastName = cu?.LastName, Titler = cu?.Titler, BirthDate = cu?.BirthDate, Country = cu?.Country,
                            InShop = sc.InShop, Control = sc.Control, Amount = sc.Amount, ShopAdult = sc.ShopAdult, ShopTeen = sc.ShopTeen, ShopChild = sc.ShopChild, ShopInfant = sc.ShopInfant,
                            TscCurrencyId = sc.CurrencyId, TCurrency = t.Currency ?? 0, Code1 = t.Code1, Code2 = t.Code2, Code3 = t.Code3,
                        };
                        // one row per purchase of the customer (the first purchase on the customer's row)
                        var bought = (sc.CustomerShoppings ?? new List<CustomerShopping>()).Where(p => p.State != State.Deleted).ToList();
                        for (int i = 0; i < Math.Max(1, bought.Count); i++)
                        {
                            var r = i == 0 ? row : Copy<ShopCalcControl>(row);
                            if (i < bought.Count) { r.ProductId = bought[i].ProductId; r.ProductAmount = bought[i].Amount; r.CsCurrencyId = bought[i].CurrencyId; r.SellType = 0; }
                            rows.Add(r);
                        }
                    }
            return rows;
        }
    }
}
