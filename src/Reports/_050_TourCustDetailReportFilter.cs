/*
 * Builds the tour customer detail form from a tour-date period, four lookups for tour, hotel,
 * operator and guide, and fourteen grid columns. There is no Check override, so validation is left
 * to the base class. LoadRows forwards the period and the four lookup ids to the report service in
 * a fixed order.
 */
using System.Collections;

namespace BelteTix.Reports
{
    /// <summary>Tur Müşteri Detay Listesi: the customers of the tickets of the tour days in the period with their age, passport, stay, operator and guide.</summary>
    public class _050_TourCustDetailReportFilter : ReportFilterForm
    {
        internal readonly DevExpress.XtraEditors.DateEdit tourDateBegin, tourDateEnd;
        internal readonly DevExpress.XtraEditors.LookUpEdit tourLookUp, hotelLookUp, operatorLookUp, guideLookUp;

        public _050_TourCustDetailReportFilter() : base("Tur Müşteri Detay Listesi")
        {
            (tourDateBegin, tourDateEnd) = PeriodFilter("tourDate", "Tur Tarihi");
            tourLookUp = LookupFilter("tourLookUp", "Tur", BelteTixMain.tourList, "TourName");
            hotelLookUp = LookupFilter("hotelLookUp", "Otel", BelteTixMain.hotelList, "HotelName");
            operatorLookUp = LookupFilter("operatorLookUp", "Operatör", BelteTixMain.operatorList, "OperatorName");
            guideLookUp = LookupFilter("guideLookUp", "Rehber", BelteTixMain.guideList, "GuideName");
            Column("TourDate", "Tur Tarihi");
            Column("TourName", "Tur");
            Column("TicketNo", "Bilet No");
            Column("Customer", "Müşteri");
            Column("Age", "Yaş");
            Column("BirthDate", "Doğum Tarihi");
            Column("PassNo", "Pasaport");
            Column("HotelName", "Otel");
            Column("Room", "Oda");
            Column("Voucher", "Voucher");
            Column("OperatorName", "Operatör");
            Column("GuideName", "Rehber");
            Column("CheckInDate", "Giriş");
            Column("CheckOutDate", "Çıkış");
        }

        /// <summary>
        /// The period bounds go through Day and the four lookups through Id. They are passed in
        /// tour, hotel, operator, guide order to match the positional parameters of
        /// GetTourCustomerList.
        /// </summary>
        protected override IList LoadRows() => BelteTixMain.rClient.GetTourCustomerList(Day(tourDateBegin), Day(tourDateEnd), Id(tourLookUp), Id(hotelLookUp), Id(operatorLookUp), Id(guideLookUp));
    }
}
