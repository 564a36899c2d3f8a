using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    // Members of TextIntegrationForm that its pieces use.
    public partial class TextIntegrationForm
    {
        /// <summary>The operator integration types (recr.Type) the load handler treats apart:
        /// Juniper bookings (34), the Tursab text (40, rows keep their full line) and the
        /// Overseas temp list (41).</summary>
        private enum OperationType
        {
            ThomasCook = 34,
            Tursab = 40,
            OverseasOtel = 41,
        }

        /// <summary>Whether the first row of an Excel sheet read through OLE DB holds column names:
        /// the readers filter on [F1], [F2]..., the names OLE DB gives when it does not.</summary>
        private bool HDR = false;

        /// <summary>The Excel list of an operator whose text gave no rows: the booking-list reader.</summary>
        private void ReadFromExcel()
        {
            GetCedokExcel(recr.FilePath);
        }

        /// <summary>Hands an Excel automation object back (a COM object only; the stand-in's are plain).</summary>
        private void releaseObject(object obj)
        {
            try
            {
                if (obj != null && Marshal.IsComObject(obj))
                    Marshal.ReleaseComObject(obj);
            }
            catch (Exception)
            {
            }
            finally
            {
                GC.Collect();
            }
        }

        /// <summary>The guests of a row as the error list shows them: "First Last" joined by commas.</summary>
        private string GetCustomers(List<TextRezervasyonMusteri> customers)
        {
            if (customers == null)
                return "";
            return string.Join(", ", customers.Select(c => ((c.FirstName ?? "") + " " + (c.LastName ?? "")).Trim()).Where(n => n != ""));
        }

        /// <summary>
        /// A flight the transfer list names and the flight list lacks: stored with the regions of
        /// its airport codes (an unknown arrival airport on the way in, or departure airport on the
        /// way out, takes the hotel's region), added to BelteTixMain.FlightList; its RecId, or 0
        /// when the service refuses it.
        /// </summary>
        private int flightRecord(string flightCode, int yetki, int hotelId, string from, string to, byte roundTrip)
        {
            flightCode = (flightCode ?? "").Trim();
            var hotelRegion = BelteTixMain.hotelList.Where(h => h.RecId == hotelId).Select(h => (int?)h.Region).FirstOrDefault();
            int? fromId = BelteTixMain.regionList.Where(r => r.RegionCode == (from ?? "").Trim()).Select(r => (int?)r.RecId).FirstOrDefault();
            int? toId = BelteTixMain.regionList.Where(r => r.RegionCode == (to ?? "").Trim()).Select(r => (int?)r.RecId).FirstOrDefault();
            if (roundTrip == 0 && toId == null)
                toId = hotelRegion;
            if (roundTrip == 1 && fromId == null)
                fromId = hotelRegion;
            var answer = BelteTixMain.rClient.UpdateFlight(new Flight
            {
                FlightCode = flightCode,
                Remark = flightCode,
                Authority = yetki,
                FromId = fromId,
                ToId = toId,
                AirPortId = fromId ?? 0,
                RoundTrip = roundTrip,
                RecordUser = "Text " + BelteTixMain.bizimUser.UserCode,
                RecordDate = DateTime.Now,
                State = State.Insert,
                BeginDate = new DateTime(1900, 1, 1),
                EndDate = new DateTime(2099, 12, 31)
            });
            if (answer.ErrorType != 0)
            {
                MessageBox.Show(answer.Message + " Uçak Kayıt Edilemedi/" + flightCode);
                return 0;
            }
            BelteTixMain.FlightList.Add(BelteTixMain.rClient.GetFlight(answer.RecId));
            return answer.RecId;
        }

        /// <summary>A new detail is sent without its link back to the reservation.</summary>
        private void nullReservationDetail(ReservationDetail detail)
        {
            detail.Reservation = null;
        }

        /// <summary>A new detail's guests are sent without their links back to the detail.</summary>
        private void nullReservationDetailCustomer(ReservationDetail detail)
        {
            foreach (var customer in detail.ReservationDetailCustomers ?? new List<ReservationDetailCustomer>())
                customer.ReservationDetail = null;
        }

        /// <summary>A detail's daily (board) rows are sent without their links back to the detail.</summary>
        private void nullReservationRestaurant(ReservationDetail detail)
        {
            foreach (var day in detail.ResDailyDetails ?? new List<ResDailyDetail>())
                day.ReservationDetail = null;
        }

        /// <summary>A detail's guests are sent without their customer cards, which the reservation's own guests carry.</summary>
        private void nullReservationDetailCustomers(ReservationDetail detail)
        {
            foreach (var customer in detail.ReservationDetailCustomers ?? new List<ReservationDetailCustomer>())
                customer.Customer = null;
        }

        /// <summary>A transfer row gives the guest of a detail the transfer of its flight: the
        /// arrival (arrival true) or the departure, on that date, of the operator's transfer type.</summary>
        private void TransferUpdate(ReservationDetail detail, ReservationDetailCustomer customer, Flight flight, Operator opr, DateTime? trdate, bool arrival)
        {
            int transferType = opr?.TransferType ?? TransferTipi;
            if (arrival)
            {
                customer.SrcTransfer = (int)Transfer.Var;
                customer.SrcFlightId = flight?.RecId;
                customer.SrcTransferDate = trdate;
                customer.SrcTransferType = transferType;
            }
            else
            {
                customer.TrgTransfer = (int)Transfer.Var;
                customer.TrgFlightId = flight?.RecId;
                customer.TrgTransferDate = trdate;
                customer.TrgTransferType = transferType;
            }
            Modified(customer);
            detail.State = detail.State == State.New ? State.New : State.Modified;
        }

        /// <summary>A transfer row gives the guest of a detail its flight: the arrival flight when
        /// the row's date is the check-in day, else the departure flight; the flights' authority
        /// is recorded.</summary>
        private void CustomerUodate(ReservationDetail detail, ReservationDetailCustomer customer, Flight flight, DateTime? trdate, int yetki)
        {
            bool arrival = trdate != null && detail.CheckinDate != null && trdate.Value.Date == detail.CheckinDate.Value.Date;
            if (arrival)
            {
                customer.ArrivalFlights = flight?.RecId;
                customer.FilightArrival = flight?.FlightCode;
                if (trdate != null) customer.ArrivalFlightDate = trdate.Value;
            }
            else
            {
                customer.DepartureFlights = flight?.RecId;
                customer.FilightDeparture = flight?.FlightCode;
                if (trdate != null) customer.DepartureFlightDate = trdate.Value;
            }
            customer.OnlineId = yetki;
            Modified(customer);
        }

        /// <summary>A reservation guest's sale price is in the supplier currency: a missing sale rate counts 1.</summary>
        private void SalesUpdate(ReservationCustomer customer)
        {
            if (customer.SaleCurrencyRate == null || customer.SaleCurrencyRate == 0) customer.SaleCurrencyRate = 1;
            if (customer.SaleTlRate == null || customer.SaleTlRate == 0) customer.SaleTlRate = 1;
        }

        /// <summary>A reservation guest's net price is in the supplier currency: a missing net rate counts 1.</summary>
        private void NetUpdate(ReservationCustomer customer)
        {
            if (customer.NetCurrencyRate == null || customer.NetCurrencyRate == 0) customer.NetCurrencyRate = 1;
            if (customer.NetTlRate == null || customer.NetTlRate == 0) customer.NetTlRate = 1;
        }

        /// <summary>SLR rows change only the currency: both rates of the supplier currency are set anew.</summary>
        private void UpdateCurrency(ReservationCustomer customer)
        {
            customer.SaleCurrencyRate = 1;
            customer.NetCurrencyRate = 1;
        }

        /// <summary>The reservation guest is saved with the reservation.</summary>
        private void CusUpdate(ReservationCustomer customer)
        {
            if (customer.State != State.New && customer.State != State.Added)
                customer.State = State.Modified;
        }

        static void Modified(ReservationDetailCustomer customer)
        {
            if (customer.State != State.New && customer.State != State.Added)
                customer.State = State.Modified;
        }
    }
}
