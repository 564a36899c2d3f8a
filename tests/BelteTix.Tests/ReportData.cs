using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using BelteTix.Reports;

namespace BelteTix.Tests
{
    /// <summary>Stored data the report tests compute from, stored through the Web API client as the
    /// screens store it, and the way MainForm opens a report screen.</summary>
    static class ReportData
    {
        /// <summary>A region stored as the region list stores it, with BelteTixMain's region list reloaded.</summary>
        public static Region Region(string code, string name)
        {
            var region = new Region { RegionCode = code, RegionName = name };
            region.RecId = (int)BelteTixMain.rClient.UpdateRegion(region).RecId;
            BelteTixMain.regionList = BelteTixMain.rClient.GetRegionlist();
            return region;
        }

        public static Hotel Hotel(string name, int regionId = 0)
        {
            var h = new Hotel { HotelName = name, HotelCode = name.Substring(0, 3).ToUpperInvariant(), RegionId = regionId };
            h.RecId = BelteTixMain.rClient.UpdateHotel(h).RecId;
            BelteTixMain.hotelList = BelteTixMain.rClient.GetHotellist();
            return h;
        }

        public static Operator Operator(string name, int? marketId = null)
        {
            var o = new Operator { OperatorName = name, OperatorCode = name.Substring(0, 3).ToUpperInvariant(), MarketId = marketId };
            o.RecId = BelteTixMain.rClient.UpdateOperator(o).RecId;
            BelteTixMain.operatorList.Add(o);
            return o;
        }

        /// <summary>One more stay (detail) of a stored reservation.</summary>
        public static ReservationDetail Stay(ReservationDetail of, Hotel hotel, DateTime checkin, int nights, double adult, Action<ReservationDetail> more = null)
        {
            var d = new ReservationDetail { ReservationId = of.ReservationId, HotelId = hotel.RecId, CheckinDate = checkin, CheckOutDate = checkin.AddDays(nights), Adult = (int)adult, ReservationStatus = 1 };
            more?.Invoke(d);
            d.RecId = BelteTixMain.rClient.UpdateReservationDetail(d).RecId;
            return d;
        }

        public static Customer Guest(string first, string last, DateTime? birth = null, int? age = null)
            => new Customer { FirstName = first, LastName = last, BirthDate = birth, Age = (short?)age };

        /// <summary>A reservation of one room with its guests, stored as the reservation card stores it.</summary>
        public static ReservationDetail Reservation(Operator op, Hotel hotel, string voucher, DateTime checkin, int nights, double adult, int child = 0,
            double sale = 0, double cost = 0, Action<ReservationDetail> more = null, params Customer[] guests)
        {
            var r = new Reservation { OperatorId = op.RecId, Voucher = voucher, SaleDate = checkin.AddDays(-30), RecordDate = checkin.AddDays(-30) };
            r.RecId = BelteTixMain.rClient.UpdateReservation(r).RecId;
            var d = new ReservationDetail
            {
                ReservationId = r.RecId, HotelId = hotel.RecId, CheckinDate = checkin, CheckOutDate = checkin.AddDays(nights),
                Adult = (int)adult, Child = child, Amount = sale, BuyAmount = cost, ReservationStatus = 1, SaleDate = checkin.AddDays(-30),
            };
            d.ReservationDetailCustomers = guests.Select(g => new ReservationDetailCustomer { Customer = g }).ToList();
            more?.Invoke(d);
            d.RecId = BelteTixMain.rClient.UpdateReservationDetail(d).RecId;
            return d;
        }

        /// <summary>Opens the report as MainForm opens it (modal), lets the test work on it, and closes it;
        /// returns the texts of the message boxes it showed (each answered as given).</summary>
        public static List<string> Modal<T>(T report, Action<T> work, DialogResult answer = DialogResult.OK) where T : Form
        {
            Exception failed = null;
            var shown = Dialogs.Answer(answer, () => report.ShowDialog(), d =>
            {
                try { work((T)d); }
                catch (Exception e) { failed = e; }
                finally { d.Close(); }
            });
            report.Dispose();
            if (failed != null) throw new Exception(failed.Message, failed);
            return shown;
        }

        /// <summary>Lists the report and answers its rows as the row type.</summary>
        public static List<R> Listed<R>(ReportFilterForm report)
        {
            report.listItem.PerformClick();
            return report.Rows.Cast<R>().ToList();
        }
    }
}
