// Stand-in for the company's Web API service (BelteTix.WebApiClient.RestClient): the transfer rows
// as the transfer operation's cover sheets and lists read them, and the transfer rows of transfer-only bookings.
using System;
using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;

namespace BelteTix.WebApiClient
{
    public partial class RestClient
    {
        /// <summary>The row's direction: true arrival (TransferType 1, 3, else GD "G"), false departure
        /// (TransferType 2, 4, else GD "D"), null when neither says.</summary>
        static bool? IsArrival(TransferInfo t)
            => t.TransferType == ArrivalTransfer || t.TransferType == ArrivalNoTransfer ? true
                : t.TransferType == DepartureTransfer || t.TransferType == DepartureNoTransfer ? false
                : t.GD == "G" ? true : t.GD == "D" ? (bool?)false : null;

        /// <summary>The row is one of guests without the transfer service (TransferType 3, 4).</summary>
        static bool NoTransfer(TransferInfo t) => t.TransferType == ArrivalNoTransfer || t.TransferType == DepartureNoTransfer;

        /// <summary>A transfer row of the cover sheets: Tipi "Arrival" or "Departure" by its direction, Tarih its
        /// flight day, FromCode and ToCode the codes of its from and to regions, RegionCode its region's code,
        /// SubRemark its sub-region's remark, FlishtTime its flight time (HH:mm) and its flight's airports (FlightAirports).</summary>
        TransferInfo BookRow(TransferInfo t)
        {
            bool? arrival = IsArrival(t);
            t.Tipi = arrival == true ? "Arrival" : arrival == false ? "Departure" : null;
            t.Tarih = t.FlightDate.Date;
            t.FromCode = ById<Region>(t.FromId ?? 0)?.RegionCode;
            t.ToCode = ById<Region>(t.ToId ?? 0)?.RegionCode;
            t.RegionCode = ById<Region>(t.Region ?? 0)?.RegionCode;
            t.SubRemark = ById<SubRegion>(t.SubRegionId ?? 0)?.Remark;
            t.FlishtTime = t.FlightTime?.ToString("HH:mm");
            FlightAirports(t);
            return t;
        }

        /// <summary>The row's flight's airports: FromAirport and ToAirport the regions it flies from and to, AirPortName the name of
        /// the one it lands at on arrival, leaves from on departure.</summary>
        void FlightAirports(TransferInfo t)
        {
            var flight = ById<Flight>(t.FlightId ?? 0);
            (t.FromAirport, t.ToAirport) = (flight?.FromId, flight?.ToId);
            t.AirPortName = ById<Region>((IsArrival(t) == false ? flight?.FromId : flight?.ToId) ?? 0)?.RegionName;
        }

        /// <summary>A transfer row as the transfer lists read it: its operator's and region's names, its service's code (TrType),
        /// its flight time (HH:mm) and airports (FlightAirports), its hotel's line and arrival numbers, its second vehicle's job
        /// (FenriroTourJobId), and what the vehicle job it is on says: its vehicle (with its plate and company), route (with its
        /// code and remark), cost and cost currency, operation code, remark (VehicleRemark), colour and duty code (the row's own
        /// where the job has none), its driver's and guide's names and codes, its meeting place's code and remark and its meeting
        /// time (HH:mm) where the row holds no time of its own.</summary>
        TransferInfo ListRow(TransferInfo t)
        {
            (t.OperatorName, t.RegionName, t.TrType, t.FlishtTime) = (ById<Operator>(t.OperatorId)?.OperatorName, ById<Region>(t.Region ?? 0)?.RegionName, ById<ServiceType>(t.ServiceType ?? 0)?.Code, t.FlightTime?.ToString("HH:mm"));
            FlightAirports(t);
            var hotel = ById<Hotel>(t.HotelId ?? 0);
            (t.LineNummer, t.ArrivalNummer, t.FenriroTourJobId) = (hotel?.LineNummer?.ToString(), hotel?.ArrivalNummer?.ToString(), t.SecondVehicleId);
            var job = ById<TourVehicle>(t.TourVehicleId ?? 0);
            if (job == null)
                return t;
            var (driver, guide, vehicle, route, place) = (ById<Driver>(job.DriverId ?? 0), ById<Guide>(job.GuideId ?? 0), ById<Vehicle>(job.VehicleId ?? 0), ById<RoutePlanning>(job.RouteId ?? 0), ById<MeetingPlace>(job.MeetingPlaceId ?? 0));
            (t.Plate, t.DriverName, t.DriverCode, t.GuideName, t.GuideCode) = (vehicle?.Plate, driver?.DriverName, driver?.DriverCode, guide?.GuideName, guide?.GuideCode);
            (t.VehicleId, t.VehicleCompanyId, t.RoutePlaningId, t.RouteCode, t.RouteRemark) = (job.VehicleId ?? 0, vehicle?.CompanyId, job.RouteId ?? 0, route?.Code, route?.Remark);
            (t.Cost, t.CostCurrencyId, t.OperationCode, t.VehicleRemark, t.Color, t.DutyCode) = (job.Cost, job.CostCurrencyId, job.OperationCode, job.Remark, job.Color ?? t.Color, job.DutyCode ?? t.DutyCode);
            (t.MeetingPlaceCode, t.MpRemark) = (place?.MeetingPlaceCode, place?.Remark);
            t.MeetingTime = string.IsNullOrEmpty(t.MeetingTime) ? job.MeetingTime?.ToString("HH:mm") : t.MeetingTime;
            return t;
        }

        /// <summary>The row's sale price and its currency code in its direction (ArrTransfer and ArrTransferCurr on an arrival, DeppTransfer
        /// and DeppTransferCurr on a departure), none without <paramref name="priced"/> or on a no-transfer row (TransferType 3, 4): on a
        /// transfer-only booking's row the sale invoice lines of its booking (BuySale 1, as its special price keeps them), on another the
        /// sale transfer invoice lines of its guests' stays (ServiceType 2, BuySale 1), each of its direction (RoundTrip 1 the arrival,
        /// 2 the departure), each line by the share of the booking's (or stay's) guests on a transfer row of that direction that are on
        /// this one (RowShare): the line's running total rounded through this row less that rounded before it, so its rows add up to
        /// the lines once; in the first line's currency that has one (a stay's line without one its stay's sale currency).</summary>
        TransferInfo SalePrices(TransferInfo t, bool priced)
        {
            bool? arrival = IsArrival(t);
            (t.ArrTransfer, t.ArrTransferCurr, t.DeppTransfer, t.DeppTransferCurr) = (null, null, null, null);
            if (!priced || arrival == null || NoTransfer(t))
                return t;
            var booking = t.OnlyTansfer == 1 ? BookingOf(t) : null;
            var lines = t.OnlyTansfer == 1
                ? (booking?.InvoiceCalcControls ?? new List<InvoiceCalcControl>()).Where(c => c.BuySale == 1 && c.RoundTrip == (arrival.Value ? 1 : 2))
                    .Select(c => (c.Amount, currencyId: c.CurrencyId ?? 0, share: RowShare(Rows<OnlyTransferCustomer>(Eq("OnlyTransferId", booking.RecId)).Select(g => arrival.Value ? g.ArrOperationId : g.DepOperationId), t.RecId))).ToList()
                : (t.CustomerDetail ?? new List<TransferCustomers>()).Select(l => l.ReservationDetailId ?? 0).Distinct().Select(id => ById<ReservationDetail>(id)).Where(d => d != null)
                    .SelectMany(d => GetInvoiceCalcControl(d.RecId).Where(c => c.ServiceType == 2 && c.BuySale == 1 && c.RoundTrip == (arrival.Value ? 1 : 2))
                        .Select(c => (c.Amount, currencyId: (c.CurrencyId ?? 0) > 0 ? c.CurrencyId.Value : d.SaleCurrencyId,
                            share: RowShare(Rows<ReservationDetailCustomer>(Eq("ReservationDetailId", d.RecId)).Select(g => arrival.Value ? g.TransferArrId : g.TransferDepId), t.RecId)))).ToList();
            int? price = lines.Count == 0 ? (int?)null : (int)lines.Sum(x => Math.Round((x.Amount ?? 0) * x.share.through) - Math.Round((x.Amount ?? 0) * x.share.before));
            string currency = ById<Currency>(lines.Select(x => x.currencyId).FirstOrDefault(id => id > 0))?.CurencyCode;
            if (arrival.Value)
                (t.ArrTransfer, t.ArrTransferCurr) = (price, currency);
            else
                (t.DeppTransfer, t.DeppTransferCurr) = (price, currency);
            return t;
        }

        /// <summary>Of the guests on a row with the transfer service among the rows they are on (<paramref name="rowIds"/>), the part on the
        /// rows before the row <paramref name="rowId"/> and the part on those through it, the rows in RecId order; none when no guest is on one.</summary>
        (double before, double through) RowShare(IEnumerable<int?> rowIds, int rowId)
        {
            var on = rowIds.Where(id => id > 0 && ById<TransferInfo>(id.Value) is TransferInfo row && !NoTransfer(row)).ToList();
            return on.Count == 0 ? (0, 0) : ((double)on.Count(id => id < rowId) / on.Count, (double)on.Count(id => id <= rowId) / on.Count);
        }

        /// <summary>The transfer-only booking whose guest is on the transfer row (ArrOperationId / DepOperationId).</summary>
        OnlyTransfer BookingOf(TransferInfo t)
        {
            var guest = Rows<OnlyTransferCustomer>(Where<OnlyTransferCustomer>(c => c.ArrOperationId == t.RecId || c.DepOperationId == t.RecId)).FirstOrDefault();
            return guest == null ? null : ById<OnlyTransfer>(guest.OnlyTransferId);
        }

        /// <summary>Keeps the transfer rows of a stored transfer-only booking in step with its guests, as
        /// ReservationTransfers does for a reservation: each guest with an arrival (ArrTransfer 1 or an arrival
        /// flight) or a departure (DepTransfer 1 or a departure flight) is on one transfer row (OnlyTansfer 1) of
        /// its direction, flight, day, hotel, region and service (ArrOperationId / DepOperationId); a guest who
        /// lost it or was deleted, or whose booking is cancelled, leaves its row. A guest whose row is on a
        /// vehicle job keeps it.</summary>
        void OnlyTransferTransfers(int onlyTransferId)
        {
            var booking = ById<OnlyTransfer>(onlyTransferId);
            var guests = Rows<OnlyTransferCustomer>(Eq("OnlyTransferId", onlyTransferId));
            foreach (var dir in new[] { true, false })
            {
                int? RowOf(OnlyTransferCustomer c) => dir ? c.ArrOperationId : c.DepOperationId;
                var used = new HashSet<int>();
                var free = guests.Where(c => (ById<TransferInfo>(RowOf(c) ?? 0)?.TourVehicleId ?? 0) == 0);
                foreach (var g in free.GroupBy(c => booking != null && booking.Deleted == 0 && c.Deleted == 0 ? OnlyTransferKey(c, booking, dir) : null).ToList())
                {
                    TransferInfo row = null;
                    if (g.Key != null)
                    {
                        var old = g.Select(RowOf).FirstOrDefault(id => id > 0 && !used.Contains(id.Value));
                        row = (old > 0 ? ById<TransferInfo>(old.Value) : null) ?? new TransferInfo();
                        FillOnlyTransfer(row, g.Key.Value, booking, g.ToList());
                        row = Save(row);
                        used.Add(row.RecId);
                    }
                    foreach (var c in g)
                    {
                        var was = RowOf(c);
                        if (was > 0 && was != row?.RecId)
                            LeaveTransfer(was.Value, t => t.Sira == c.RecId);
                        Edit<OnlyTransferCustomer>(IdIs(c.RecId), x => { if (dir) x.ArrOperationId = row?.RecId; else x.DepOperationId = row?.RecId; });
                    }
                }
            }
        }

        /// <summary>The transfer a guest takes in a direction (true: arrival): its type, flight, day (else the
        /// booking's first or last day), hotel, region and service; null when the guest has none.</summary>
        static (byte type, int flightId, DateTime day, int hotelId, int regionId, int serviceType)? OnlyTransferKey(OnlyTransferCustomer c, OnlyTransfer booking, bool arrival)
        {
            bool transfer = (arrival ? c.ArrTransfer : c.DepTransfer) == 1;
            int flight = (arrival ? c.ArrFromFlightId : c.DepToFlightId) ?? 0;
            if (!transfer && flight <= 0)
                return null;
            var day = (arrival ? c.ArrTransferDate ?? booking.BeginDate : c.DepTransferDate ?? booking.EndDate) ?? DateTime.Today;
            byte type = arrival ? (transfer ? ArrivalTransfer : ArrivalNoTransfer) : (transfer ? DepartureTransfer : DepartureNoTransfer);
            return (type, flight, day.Date, (arrival ? c.ArrToHotelId : c.DepFromHotelId) ?? 0, (arrival ? c.ArrFromRegionId : c.DepToRegionId) ?? 0,
                (arrival ? c.ArrTransferType : c.DepTransferType) ?? 0);
        }

        /// <summary>Writes the booking's transfer onto the row as FillTransferRow does, marked a transfer-only row (no hotel
        /// when the key has none); each guest line carries the booking's id (ReservationId, where the screen reads the
        /// booking's log) and voucher.</summary>
        void FillOnlyTransfer(TransferInfo row, (byte type, int flightId, DateTime day, int hotelId, int regionId, int serviceType) key, OnlyTransfer booking, List<OnlyTransferCustomer> guests)
        {
            row.OnlyTansfer = 1;
            FillTransferRow(row, (key.type, key.flightId, key.day, key.hotelId, key.regionId, key.serviceType), booking.OperatorId,
                guests.Select(c => (c.RecId, c.CustomerId, c.Customer ?? ById<Customer>(c.CustomerId ?? 0))),
                l => { l.OnlyTransfer = true; l.ReservationId = booking.RecId; l.Voucher = booking.Voucher; });
            row.HotelId = key.hotelId > 0 ? key.hotelId : (int?)null;
        }
    }
}
