using System;
using System.Linq;
using BelteTix.Data;
using BelteTix.Reports;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>The report screens over the stored hotel reservations.</summary>
    public class ReservationReportTests
    {
        static readonly DateTime June = new DateTime(2025, 6, 1);

        [Fact]
        public void The_voucher_list_shows_the_vouchers_of_the_period_and_hotel_and_of_one_reservation_when_opened_from_it()
        {
            TestSession.Start();
            var sun = ReportData.Hotel("Sun Hotel");
            var sea = ReportData.Hotel("Sea Hotel");
            var op = ReportData.Operator("Tui");
            var first = ReportData.Reservation(op, sun, "V100", June, 7, 2, guests: new[] { ReportData.Guest("Anna", "Berg"), ReportData.Guest("Jan", "Berg") });
            ReportData.Reservation(op, sea, "V101", June.AddDays(2), 3, 1);
            ReportData.Reservation(op, sun, "V102", June.AddDays(20), 3, 1);

            ReportData.Modal(new _017_HotelVoucherFilter(), f =>
            {
                f.checkinBegin.EditValue = June;
                f.checkinEnd.EditValue = June.AddDays(10);
                f.hotelLookUp.EditValue = sun.RecId;
                var row = Assert.Single(ReportData.Listed<HotelVoucherRow>(f));
                Assert.Equal("V100", row.Voucher);
                Assert.Equal(7, row.Nights);
                Assert.Equal("Anna Berg, Jan Berg", row.Guests);
                Assert.Equal("Tui", row.OperatorName);
            });

            var fromReservation = new _017_HotelVoucherFilter { ResId = first.ReservationId.Value, ResDetayId = first.RecId, HotelIs1 = sun.RecId };
            fromReservation.readOnlyYap();
            ReportData.Modal(fromReservation, f =>
            {
                Assert.True(f.checkinBegin.Properties.ReadOnly);
                Assert.Equal("V100", f.Rows.Cast<HotelVoucherRow>().Single().Voucher);
            });
        }
    }
}
