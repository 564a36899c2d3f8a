/*
 * Builds a filter form for the tour customer list: the constructor registers a tour-date period,
 * tour and hotel lookups and the result columns, and LoadRows sends the period and both lookup ids
 * to the report service.
 */
using System.Collections;

namespace BelteTix.Reports
{
    /// <summary>Tur Müşteri Listesi: the customers of the tickets of the tour days in the period.</summary>
    public class _003_TourCustListReportFilter : ReportFilterForm
    {
        /// <summary>
        /// Both period ends come from one PeriodFilter call and are read again in LoadRows.
        /// </summary>
        internal readonly DevExpress.XtraEditors.DateEdit tourDateBegin, tourDateEnd;
        internal readonly DevExpress.XtraEditors.LookUpEdit tourLookUp, hotelLookUp;

        public _003_TourCustListReportFilter() : base("Tur Müşteri Listesi")
        {
            (tourDateBegin, tourDateEnd) = PeriodFilter("tourDate", "Tur Tarihi");
            tourLookUp = LookupFilter("tourLookUp", "Tur", BelteTixMain.tourList, "TourName");
            hotelLookUp = LookupFilter("hotelLookUp", "Otel", BelteTixMain.hotelList, "HotelName");
            Column("TourDate", "Tur Tarihi");
            Column("TourName", "Tur");
            Column("TicketNo", "Bilet No");
            Column("Customer", "Müşteri");
            Column("HotelName", "Otel");
            Column("Room", "Oda");
            Column("Voucher", "Voucher");
            Column("PickUpTime", "Alış Saati");
        }

        /// <summary>
        /// The two trailing arguments are fixed at 0 on every call.
        /// </summary>
        protected override IList LoadRows() => BelteTixMain.rClient.GetTourCustomerList(Day(tourDateBegin), Day(tourDateEnd), Id(tourLookUp), Id(hotelLookUp), 0, 0);
    }
}
