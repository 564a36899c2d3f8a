using System;
using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;

namespace BelteTix.Tests
{
    /// <summary>Flights and travelling guests stored through the Web API client as the flight and reservation screens
    /// store them; the reservation save gives the guests their transfer rows.</summary>
    static class TransferData
    {
        public static Flight Flight(string code, Region from = null, Region to = null)
        {
            var flight = new Flight { FlightCode = code, RoundTrip = 0, FromId = from?.RecId, ToId = to?.RecId };
            flight.RecId = (int)BelteTixMain.rClient.UpdateFlight(flight).RecId;
            BelteTixMain.FlightList = BelteTixMain.rClient.GetFlightList("", 0);
            return flight;
        }

        /// <summary>A reservation at the hotel whose guests (stored customers, kept on the stay by their id as the
        /// reservation card keeps them; "first last [title]", Mr when no title is named) arrive on the day on the first
        /// flight and leave on the other day on the second, both ways with the transfer service.</summary>
        public static void Travelling(Operator op, Hotel hotel, string voucher, DateTime arrive, Flight arrival, DateTime leave, Flight departure, params string[] names)
        {
            var guests = names.Select(n => new ReservationDetailCustomer
            {
                CustomerId = BelteTixMain.rClient.UpdateCustomer(new Customer { FirstName = n.Split(' ')[0], LastName = n.Split(' ')[1], Titler = n.Split(' ').ElementAtOrDefault(2) ?? "Mr" }).RecId,
                SrcTransfer = 1, SrcFlightId = arrival.RecId, SrcTransferDate = arrive, TrgTransfer = 1, TrgFlightId = departure.RecId, TrgTransferDate = leave,
            }).ToList();
            var stay = new ReservationDetail { HotelId = hotel.RecId, CheckinDate = arrive, CheckOutDate = leave, Adult = names.Length, ReservationStatus = 1, ReservationDetailCustomers = guests };
            BelteTixMain.rClient.UpdateReservation(new Reservation { OperatorId = op.RecId, Voucher = voucher, ReservationDetails = new List<ReservationDetail> { stay } });
        }

        /// <summary>The sale transfer prices, arrival and departure in the currency, of the stay of the reservation (by its voucher) arriving
        /// on the day, stored as the stay's special price gives them (ServiceType 2, BuySale 1; RoundTrip 1 the arrival, 2 the departure).</summary>
        public static void SalePrices(string voucher, DateTime arrive, int currencyId, double arrival, double departure)
        {
            var stay = BelteTixMain.rClient.GetReservationDetail(BelteTixMain.rClient.GetTransferInfoList(arrive, arrive, 0, "", 1).SelectMany(t => t.CustomerDetail).First(c => c.Voucher == voucher).ReservationDetailId.Value);
            stay.InvoiceCalcControls = new[] { arrival, departure }.Select((amount, i) => new InvoiceCalcControl { ServiceType = 2, BuySale = 1, RoundTrip = i + 1, PaymentType = 2, Amount = amount, CurrencyId = currencyId }).ToList();
            BelteTixMain.rClient.UpdateReservationDetail(stay);
        }

        /// <summary>The transfer rows of the day (arrivals 1, departures 2; of the hotel when given) put on the vehicle job, as the
        /// transfer operation puts them.</summary>
        public static void OnVehicle(int job, DateTime day, byte direction, int hotelId = 0)
            => BelteTixMain.rClient.UptateTransferVehicle(BelteTixMain.rClient.GetTourVehicle(job), BelteTixMain.rClient.GetTransferInfoList(day, day, hotelId, "", direction));
    }
}
