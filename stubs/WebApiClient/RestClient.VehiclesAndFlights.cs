// Stand-in for the company's Web API service: the calls of the transfer, vehicle and flight screens
// of the main window, done on the local store.
using System;
using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix.WebApiClient
{
    public partial class RestClient
    {
        public returnMessage UpdateDriver(Driver row) => Put(row);
        public returnMessage DeleteDriver(int recId) => Del<Driver>(recId);
        public returnMessage UpdateVehicleCompany(VehicleCompany row) => Put(row);
        public returnMessage DeleteVehicleCompany(int recId) => Del<VehicleCompany>(recId);
        public returnMessage UpdateVehicleType(VehicleType row) => Put(row);
        public returnMessage DeleteVehicleType(int recId) => Del<VehicleType>(recId);
        public returnMessage DeleteVehicle(int recId) => Del<Vehicle>(recId);
        public returnMessage UpdateMeetingPlace(MeetingPlace row) => Put(row);
        public returnMessage DeleteMeetingPlace(int recId) => Del<MeetingPlace>(recId);
        public returnMessage UpdateServiceType(ServiceType row) => Put(row);
        public returnMessage DeleteServiceType(int recId) => Del<ServiceType>(recId);
        public List<CabinClass> GetCabinClassList() => All<CabinClass>();
        public returnMessage UpdateCabinClass(CabinClass row) => Put(row);
        public returnMessage DeleteCabinClass(int recId) => Del<CabinClass>(recId);
        public returnMessage UpdateRegionsDuration(RegionsDuration row) => Put(row);
        public returnMessage DeleteRegionsDuration(int recId) => Del<RegionsDuration>(recId);
        public returnMessage UpdateFlightInsurance(FlightInsurance row) => Put(row);
        public returnMessage DeleteFlightInsurance(int recId) => Del<FlightInsurance>(recId);
        public List<FlightCommission> GetFlightCommissionList() => All<FlightCommission>();
        public returnMessage UpdateFlightCommission(FlightCommission row) => Put(row);
        public returnMessage DeleteFlightCommission(int recId) => Del<FlightCommission>(recId);
        public List<FlightMarkup> GetFlightMarkupList() => All<FlightMarkup>();
        public returnMessage UpdateFlightMarkup(FlightMarkup row) => Put(row);
        public returnMessage DeleteFlightMarkup(int recId) => Del<FlightMarkup>(recId);
        public returnMessage UpdateTourVehicleCostDef(TourVehicleCostDef row) => Put(row);
        public returnMessage DeleteTourVehicleCostDef(int recId) => Del<TourVehicleCostDef>(recId);
        public List<OperationPrice> GetOperationPriceList() => All<OperationPrice>();
        public returnMessage UpdateOperationPrice(OperationPrice row) => Put(row);
        public returnMessage DeleteOperationPrice(int recId) => Del<OperationPrice>(recId);
        /// <summary>The stored fuel prices; a fuel type (1 petrol, 2 diesel, 3 LPG) asks for that one, 0 for all.</summary>
        public List<FuelCost> GetFuelCost(int fuelType) => Rows<FuelCost>(Opt("FuelType", fuelType));
        public returnMessage UpdateFuelCost(FuelCost row) => Put(row);
        public returnMessage DeleteFuelCost(int recId) => Del<FuelCost>(recId);
        public List<TransportNote> GetTransportNoteList() => All<TransportNote>();
        public returnMessage UpdateTransportNote(TransportNote row) => Put(row);
        public returnMessage DeleteTransportNote(int recId) => Del<TransportNote>(recId);
        /// <summary>The airlines whose code and name hold the texts ("" asks for all).</summary>
        public List<FlightCompany> GetFlightCompanyList(string code, string name) => Rows<FlightCompany>(Like("Code", code), Like("Name", name));
        public returnMessage UpdateFlightCompany(FlightCompany row) => Put(row);
        public returnMessage DeleteFlightCompany(int recId) => Del<FlightCompany>(recId);
        public List<VehicleFuelFiche> GetVehicleFuelFicheList() => All<VehicleFuelFiche>();
        public returnMessage UpdateVehicleFuelFiche(VehicleFuelFiche row) => Put(row);
        public returnMessage DeleteVehicleFuelFiche(int recId) => Del<VehicleFuelFiche>(recId);
        public List<VehicleRentControls> GetVehicleRentControlList() => All<VehicleRentControls>();
        public returnMessage UpdateVehicleRentControl(VehicleRentControls row) => Put(row);
        public returnMessage DeleteVehicleRentControl(int recId) => Del<VehicleRentControls>(recId);
        public returnMessage UpdateRoutePlanning(RoutePlanning row) => Put(row);
        public returnMessage DeleteRoutePlanning(int recId) => Del<RoutePlanning>(recId);
        public List<FlightContract> GetFlightContractList() => All<FlightContract>();
        public returnMessage UpdateFlightContract(FlightContract row) => Put(row);
        public returnMessage DeleteFlightContract(int recId) => Del<FlightContract>(recId);
        public List<VehicleCost> GetVehicleCostList() => All<VehicleCost>();
        public returnMessage UpdateVehicleCost(VehicleCost row) => Put(row);
        public returnMessage DeleteVehicleCost(int recId) => Del<VehicleCost>(recId);
        public returnMessage DeleteFlight(int recId) => Del<Flight>(recId);
        public returnMessage DeleteFlightDate(int recId) => Del<FlightDate>(recId);
        public returnMessage DeleteFlightTicket(int recId) => Del<FlightTicket>(recId);
        public returnMessage UpdateFlightTicket(FlightTicket row) => Put(row);
        /// <summary>The transfer prices of one side: 0 bought (cost), 1 sold.</summary>
        public List<TransferPrice> GetTransferPriceList(byte buySale) => Rows<TransferPrice>(Eq("BuySale", buySale));
        public returnMessage DeleteTransferPrice(int recId) => Del<TransferPrice>(recId);

        /// <summary>The prices of the flight's contracts that cover the flight dates and still have seats for the people
        /// asked: the contract's adult and child prices for them, the markup of the operator (else of every operator) on
        /// the flight date, the commission on that sale price, and the stored insurance (GetInsurancePrices) for them with
        /// the same markup.</summary>
        public List<FlightPriceList> GetFlightPrices(FligtPriceRequest r)
        {
            var result = new List<FlightPriceList>();
            var insurance = GetInsurancePrices(r);
            foreach (var c in Rows<FlightContract>(Opt("FlightId", r.FlightId), Period("BeginDate", "EndDate", r.BeginDate, r.EndDate)).Where(c => c.Capacity >= r.Adult + r.Child).OrderBy(c => c.AdultPrice))
            {
                double price = r.Adult * c.AdultPrice + r.Child * c.ChildPrice;
                double percent = PercentOn(All<FlightMarkup>().Select(m => (m.OperatorId, m.BeginDate, m.EndDate, m.Percent)), r.OperatorId, r.BeginDate);
                double markup = price * percent / 100;
                double commission = (price + markup) * PercentOn(All<FlightCommission>().Select(m => (m.OperatorId, m.BeginDate, m.EndDate, m.Percent)), r.OperatorId, r.BeginDate) / 100;
                double insurancePrice = (r.Adult + r.Child) * insurance.InsurancePrice;
                result.Add(new FlightPriceList { ArrivalContractId = c.RecId, ArrivalPrice = price, FlightMarkupPrice = markup, CommisionPrice = (decimal)commission,
                    InsuranceId = insurance.InsuranceId, InsurancePrice = insurancePrice, InsuranceMarkupPrice = insurancePrice * percent / 100 });
            }
            return result;
        }

        /// <summary>A flight of a package with the price of its cheapest contract that has seats for the party.</summary>
        class FlightLeg
        {
            public Flight Flight;
            public FlightPriceList Price;
        }

        /// <summary>The flights from one airport to the other in force on the day that a contract has seats on for the
        /// request's party, each with that contract's price (GetFlightPrices).</summary>
        List<FlightLeg> PackageLegs(FligtPriceRequest r, int fromId, int toId, DateTime day)
            => (fromId > 0 && toId > 0 ? Rows<Flight>(Eq("FromId", fromId), Eq("ToId", toId), Period("BeginDate", "EndDate", day, day)) : new List<Flight>())
                .Select(f => new FlightLeg { Flight = f, Price = GetFlightPrices(new FligtPriceRequest { FlightId = f.RecId, BeginDate = day, EndDate = day, Adult = r.Adult, Child = r.Child, OperatorId = r.OperatorId }).FirstOrDefault() })
                .Where(l => l.Price != null).ToList();

        /// <summary>The percent of the operator's own row valid on the date, else of the rows for every operator (0).</summary>
        static double PercentOn(IEnumerable<(int operatorId, DateTime begin, DateTime end, double percent)> rows, int operatorId, DateTime date)
        {
            var valid = rows.Where(m => m.begin.Date <= date.Date && date.Date <= m.end.Date).ToList();
            var own = valid.Where(m => operatorId != 0 && m.operatorId == operatorId).ToList();
            return (own.Count > 0 ? own : valid.Where(m => m.operatorId == 0)).Select(m => m.percent).DefaultIfEmpty(0).First();
        }

        /// <summary>The tickets of the flights between the dates (of the reservation detail when one is
        /// asked), each with its flight date, flight and airline.</summary>
        public List<FlightTicketObject> GetFlightTicketList(FlightTicketSearchRequest r)
        {
            var result = new List<FlightTicketObject>();
            foreach (var t in Rows<FlightTicket>(Opt("ReservationDetailId", r.ResDetailId)))
            {
                var date = ById<FlightDate>(t.FlightDateId);
                if (date == null || date.FlightDate1.Date < r.FlightDate.Date || date.FlightDate1.Date > r.ReturnDate.Date)
                    continue;
                var flight = ById<Flight>(date.FlightId);
                var currency = ById<Currency>(date.CurrencyId);
                result.Add(new FlightTicketObject
                {
                    TicketId = t.RecId, FlightDate = date, FlightCode = flight?.FlightCode, CompanyId = flight?.FlightCompanyId ?? 0,
                    Route = flight == null ? "" : RegionCode(flight.FromId) + "-" + RegionCode(flight.ToId),
                    TakeOffTime = date.TakeOffTime, LandingTime = date.LandingTime, LuggageCap = date.LuggageCap,
                    CurencyCode = currency?.CurencyCode, CustomerId = t.CustomerId, FirstName = t.FirstName, LastName = t.LastName,
                    Direction = t.Direction, RowNumber = t.RowNumber, SaleDate = t.SaleDate, OperatorId = t.OperatorId,
                    TicketPrice = t.TicketPrice, TicketCost = t.TicketCost
                });
            }
            return result;
        }

        /// <summary>The hotels' transfer prices of one side valid on the date: each stored price that
        /// reaches a hotel (the hotel itself, its region or its sub-region among the price's arrivals),
        /// one row per pax range of the price.</summary>
        public List<TransferHotelPrice> GetTransferHotelPrices(DateTime date, byte buySale)
        {
            var result = new List<TransferHotelPrice>();
            var prices = Rows<TransferPrice>(Eq("BuySale", buySale)).Where(p => In(date, p.ValidBegin, p.ValidEnd)).ToList();
            foreach (var hotel in All<Hotel>().OrderBy(h => h.HotelName))
                foreach (var price in prices.Where(p => Reaches(p, hotel)))
                    foreach (var detail in (price.TransferPriceDetails ?? new List<TransferPriceDetail>()).OrderBy(d => d.PaxCountBegin))
                        result.Add(new TransferHotelPrice
                        {
                            HotelId = hotel.RecId, HotelName = hotel.HotelName, RegionId = hotel.RegionId, FromId = price.FromId, ToId = price.ToId,
                            TransferPriceId = price.RecId, PaxCountBegin = detail.PaxCountBegin, PaxCountEnd = detail.PaxCountEnd, Price = detail.Price
                        });
            return result;
        }

        static bool Reaches(TransferPrice p, Hotel h) =>
            (p.TransferArrivalHotels ?? new List<TransferArrivalHotel>()).Any(a => a.HotelId == h.RecId)
            || (p.TransferArrivalRegions ?? new List<TransferArrivalRegion>()).Any(a => a.RegionId == h.RegionId)
            || (p.TransferArrivalSubRegions ?? new List<TransferArrivalSubRegion>()).Any(a => a.SubRegionId == h.SubRegionId);

        string RegionCode(int? regionId) => ById<Region>(regionId ?? 0)?.RegionCode ?? "";
    }
}
