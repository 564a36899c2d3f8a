/*
 * Checks two screens whose rows are computed rather than read straight from storage. The hotel
 * transfer price list matches each hotel to the prices that reach it, by region or by the hotel
 * itself. The vehicle operation control adds up one vehicle's jobs per day. Both facts store their
 * data through the service client and then read the grid's data source or the screen's List
 * result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;
using BelteTix.Transport.TransportForms;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>The transfer and vehicle screens that compute their rows: hotel transfer prices and the
    /// transport operation control.</summary>
    public class TransferScreensTests
    {
        [Fact]
        public void Each_hotel_shows_the_prices_of_the_side_that_reach_it_on_the_date_by_pax_range()
        {
            TestSession.Start();
            // The hotels get regions 5 and 6 directly, and the region list below is set by hand
            // with matching ids.
            var belek = new Hotel { HotelName = "Belek Otel", RegionId = 5 };
            belek.RecId = BelteTixMain.rClient.UpdateHotel(belek).RecId;
            var side = new Hotel { HotelName = "Side Otel", RegionId = 6 };
            side.RecId = BelteTixMain.rClient.UpdateHotel(side).RecId;
            BelteTixMain.regionList = new List<Region> { new Region { RecId = 1, RegionName = "Havalimanı" }, new Region { RecId = 5, RegionName = "Belek" }, new Region { RecId = 6, RegionName = "Side" } };
            // A side-1 price that reaches Belek by region; its pax rows are stored out of order,
            // and the screen is expected to list them by range start.
            BelteTixMain.rClient.UpdateTransferPrice(new TransferPrice
            {
                BuySale = 1, FromId = 1, ToId = 5, ValidBegin = new DateTime(2025, 4, 1), ValidEnd = new DateTime(2025, 10, 31),
                TransferArrivalRegions = new List<TransferArrivalRegion> { new TransferArrivalRegion { RegionId = 5 } },
                TransferPriceDetails = new List<TransferPriceDetail> { new TransferPriceDetail { PaxCountBegin = 4, PaxCountEnd = 8, Price = 60 }, new TransferPriceDetail { PaxCountBegin = 1, PaxCountEnd = 3, Price = 35 } },
            });
            // A side-0 price that reaches the Side hotel by the hotel itself, not by its region.
            BelteTixMain.rClient.UpdateTransferPrice(new TransferPrice
            {
                BuySale = 0, FromId = 1, ToId = 6, ValidBegin = new DateTime(2025, 4, 1), ValidEnd = new DateTime(2025, 10, 31),
                TransferArrivalHotels = new List<TransferArrivalHotel> { new TransferArrivalHotel { HotelId = side.RecId } },
                TransferPriceDetails = new List<TransferPriceDetail> { new TransferPriceDetail { PaxCountBegin = 1, PaxCountEnd = 3, Price = 25 } },
            });
            using (var list = new TransferHotelPriceList())
            {
                list.Show();
                list.dateEdit.DateTime = new DateTime(2025, 7, 1);
                list.buySaleRadioGroup.SelectedIndex = 1;
                list.listButton.PerformClick();
                var rows = (List<TransferHotelPriceList.Row>)list.gridControl1.DataSource;
                // Only the Belek hotel appears on side 1, because the Side hotel's only price is
                // on side 0.
                Assert.Equal(new[] { ("Belek Otel", "Havalimanı", "Belek", 1, 3, 35m), ("Belek Otel", "Havalimanı", "Belek", 4, 8, 60m) },
                    rows.Select(r => (r.HotelName, r.From, r.To, r.PaxCountBegin, r.PaxCountEnd, r.Price)));

                list.buySaleRadioGroup.SelectedIndex = 0;
                // List() computes the rows again from the current side and date without the
                // button; side 0 finds the hotel-level price.
                Assert.Equal("Side Otel", list.List().Single().HotelName);
                list.dateEdit.DateTime = new DateTime(2025, 11, 15);
                // A date past the validity end gives no rows.
                Assert.Empty(list.List());
            }
        }

        [Fact]
        public void The_operation_control_adds_up_each_vehicles_jobs_of_a_day_and_marks_a_job_over_its_seats()
        {
            TestSession.Start();
            var bus = new Vehicle { Plate = "07 BUS 01", Capacity = 10 };
            bus.RecId = BelteTixMain.rClient.UpdateVehicle(bus).RecId;
            var day = new DateTime(2025, 7, 1);
            // Two live jobs of 8 and 11 pax, a deleted job, and one job on the next day.
            BelteTixMain.rClient.UpdateTransportVehicle(new TransportVehicle { VehicleId = bus.RecId, TransportDate = day, Adult = 6, Child = 2 });
            BelteTixMain.rClient.UpdateTransportVehicle(new TransportVehicle { VehicleId = bus.RecId, TransportDate = day, Adult = 9, Child = 2 });
            BelteTixMain.rClient.UpdateTransportVehicle(new TransportVehicle { VehicleId = bus.RecId, TransportDate = day, Adult = 4, Deleted = true });
            BelteTixMain.rClient.UpdateTransportVehicle(new TransportVehicle { VehicleId = bus.RecId, TransportDate = day.AddDays(1), Adult = 3 });
            using (var control = new TransportVehicleControl())
            {
                control.Show();
                control.beginDateEdit.DateTime = day;
                control.endDateEdit.DateTime = day.AddDays(1);
                control.listButton.PerformClick();
                var rows = (List<TransportVehicleControl.Row>)control.gridControl1.DataSource;
                // The first day counts 2 jobs and 6+2+9+2 = 19 pax, leaving out the deleted job,
                // and is marked overloaded against 10 seats; the next day, included by the range
                // end, has 1 job of 3 pax and is not.
                Assert.Equal(new[] { (day, "07 BUS 01", 2, 19, 10, true), (day.AddDays(1), "07 BUS 01", 1, 3, 10, false) },
                    rows.Select(r => (r.TransportDate, r.Plate, r.Jobs, r.Pax, r.Capacity, r.Overloaded)));
            }
        }
    }
}
