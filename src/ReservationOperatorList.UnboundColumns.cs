/*
 * Fills two unbound columns in the reservation detail grid with a service-type label and a
 * readable service description, and paints the hotel, flight and transfer cost-difference cells
 * orange in the reservation grid when CurrencyCost returns a negative value. The description
 * handler looks up hotels and regions in BelteTixMain's shared lists, and flights and insurances
 * in this form's own lists. Dates are formatted as dd/MM/yy with the invariant culture, so the
 * output does not depend on the machine's locale. Dispose releases the designer components before
 * the base form.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using Newtonsoft.Json;
using BelteTix.Data;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class ReservationOperatorList : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The grid calls this for each row and each unbound column. Only the columns named
        /// collServiceType and colService are handled, and the row object is cast directly to
        /// ReservationDetailInfo.
        /// </summary>
        private void gridView3_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (e.Row != null && e.Column.Name == "collServiceType")
            {

                var reservation = (ReservationDetailInfo)e.Row;
                // Any ServiceType of 1 or lower counts as a hotel. Each check is a separate if
                // with no else, so a type that matches none of them leaves the collServiceType
                // value as the grid supplied it.
                if (reservation.ServiceType <= 1)
                {
                    e.Value = "Hotel";

                }
                if (reservation.ServiceType == (int)ProductType.Flight)
                {
                    e.Value = "Flight";

                }
                if (reservation.ServiceType == (int)ProductType.Insurance)
                {
                    e.Value = "Insurance";

                }

                if (reservation.ServiceType == (int)ProductType.Transfer)
                {
                    e.Value = "Transfer";

                }

            }

            if (e.Row != null && e.Column.Name == "colService")
            {
                var reservation = (ReservationDetailInfo)e.Row;
                // Starting from an empty string means an unmatched service type or a failed lookup
                // shows a blank cell rather than a stale value.
                var serviceName = string.Empty;

                if (reservation.ServiceType <= 1)
                {
                    var hotel = BelteTixMain.hotelList.FirstOrDefault(r => r.RecId == reservation.HotelId);

                    // Produces the hotel name followed by the check-in and check-out dates joined
                    // by a hyphen, for example "Name dd/MM/yy-dd/MM/yy".
                    if (hotel != null)
                        serviceName = serviceName = string.Format("{0} {1}-{2}", hotel.HotelName, reservation.CheckinDate.Value.ToString("dd/MM/yy", CultureInfo.InvariantCulture), reservation.CheckOutDate.Value.ToString("dd/MM/yy", CultureInfo.InvariantCulture));

                }

                if (reservation.ServiceType == (int)ProductType.Flight)
                {
                    // The flight is matched by FlightId. If no flight is found, the description
                    // stays empty even if the region lookups would have succeeded.
                    var flight = flights.FirstOrDefault(r => r.RecId == reservation.FlightId);

                    if (flight != null)
                    {
                        var departure = BelteTixMain.regionList.FirstOrDefault(r => r.RecId == reservation.ArrivalId);
                        var arrival = BelteTixMain.regionList.FirstOrDefault(r => r.RecId == reservation.DepartureId);
                        var code = string.Empty;
                        // The route code is built only when both region lookups succeed. Otherwise
                        // the parentheses in the description are left empty.
                        if (departure != null && arrival != null)
                        {
                            code = string.Format("{0}->{1}", departure.RegionCode, arrival.RegionCode);
                        }
                        // The format arguments are reordered, giving the flight code, then the
                        // route in parentheses, then the flight date, for example "CODE (AAA->BBB)
                        // dd/MM/yy".
                        serviceName = string.Format("{0} ({2}) {1}", flight.FlightCode, reservation.FlightDate.Value.ToString("dd/MM/yy", CultureInfo.InvariantCulture), code);

                    }

                }

                if (reservation.ServiceType == (int)ProductType.Transfer)
                {
                    var departure = BelteTixMain.regionList.FirstOrDefault(r => r.RecId == reservation.ArrivalId);
                    var arrival = BelteTixMain.regionList.FirstOrDefault(r => r.RecId == reservation.DepartureId);
                    var code = string.Empty;
                    if (departure != null && arrival != null)
                    {
                        code = string.Format("{0}->{1}", departure.RegionCode, arrival.RegionCode);
                    }
                    // No transfer record is looked up, so a transfer always gets a description:
                    // the route code followed by the check-in date in parentheses.
                    serviceName = string.Format("{1} ({0})", reservation.CheckinDate.Value.ToString("dd/MM/yy", CultureInfo.InvariantCulture), code);
                }

                if (reservation.ServiceType == (int)ProductType.Insurance)
                {
                    // The insurance is matched by InsuranceId in the form's flightInsurances list.
                    // The text uses the same name-and-date-range shape as the hotel description.
                    var insurance = flightInsurances.FirstOrDefault(r => r.RecId == reservation.InsuranceId);

                    if (insurance != null)
                        serviceName = string.Format("{0} {1}-{2}", insurance.Name, reservation.CheckinDate.Value.ToString("dd/MM/yy", CultureInfo.InvariantCulture), reservation.CheckOutDate.Value.ToString("dd/MM/yy", CultureInfo.InvariantCulture));
                }

                e.Value = serviceName;

            }
        }

        private void labelControl12_Click(object sender, EventArgs e)
        {

        }

        private void gridView2_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {

            // The row is read through gridView2 by handle and cast to ReservationInfo. Drawing is
            // skipped when no row object is returned.
            var rsv = (ReservationInfo)gridView2.GetRow(e.RowHandle);

            if (rsv == null) return;
            if (e.Column == colHotelFark)
            {
                // GetValueOrDefault turns missing currencies and amounts into zero and a missing
                // sale date into DateTime's default. Only a negative result changes the back
                // color; every other cell keeps its normal appearance.
                if (CurrencyCost(
                    rsv.HotelBuyCurrencyId.GetValueOrDefault(),
                    rsv.HotelSaleCurrencyId.GetValueOrDefault(),
                    rsv.HotelBuy.GetValueOrDefault(),
                    rsv.HotelSale.GetValueOrDefault(),
                    rsv.SaleDate.GetValueOrDefault()
                    ) < 0) e.Appearance.BackColor = Color.Orange;
            }
            if (e.Column == colFlightFark)
            {
                if (CurrencyCost(
                    rsv.FlightBuyCurrencyId.GetValueOrDefault(),
                    rsv.FlightSaleCurrencyId.GetValueOrDefault(),
                    rsv.FlightBuy.GetValueOrDefault(),
                    rsv.FlightSale.GetValueOrDefault(),
                    rsv.SaleDate.GetValueOrDefault()
                    ) < 0)
                    e.Appearance.BackColor = Color.Orange;
            }
            if (e.Column == colTransferFark)
            {
                if (CurrencyCost(
                    rsv.TransferBuyCurrencyId.GetValueOrDefault(),
                    rsv.TransferSaleCurrencyId.GetValueOrDefault(),
                    rsv.TransferBuy.GetValueOrDefault(),
                    rsv.TransferSale.GetValueOrDefault(),
                    rsv.SaleDate.GetValueOrDefault()
                    ) < 0)
                    e.Appearance.BackColor = Color.Orange;
            }
        }

        /// <summary>
        /// The components container is disposed only on an explicit dispose call, not during
        /// finalization, and the base form is always disposed afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
