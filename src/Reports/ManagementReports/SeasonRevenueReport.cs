/*
 * Shows one season's profit and loss by hotel. The season picker is marked required, and the hotel
 * and operator pickers narrow the rows. LoadRows uses the same revenue call as the dated reports,
 * grouped by hotel, with the season's id as its last argument.
 */
using System.Collections;

namespace BelteTix.ManagementReports
{
    /// <summary>Sezon Sonu Otel Kar Zarar Raporu: the season's sales, costs and profit per hotel, over the
    /// reservations priced with the season's contracts.</summary>
    public class SeasonRevenueReport : BelteTix.Reports.ReportFilterForm
    {
        internal readonly DevExpress.XtraEditors.LookUpEdit seasonLookUp, hotelLookUp, operatorLookUp;

        public SeasonRevenueReport() : base("Sezon Sonu Otel Kar Zarar Raporu")
        {
            seasonLookUp = LookupFilter("seasonLookUp", "Sezon", BelteTixMain.SeasonList, "Code");
            // The season is what scopes this report, since both check-in days passed to the
            // revenue call are null.
            Required(seasonLookUp, "Sezon");
            hotelLookUp = LookupFilter("hotelLookUp", "Otel", BelteTixMain.hotelList, "HotelName");
            operatorLookUp = LookupFilter("operatorLookUp", "Operatör", BelteTixMain.operatorList, "OperatorName");
            Column("Code", "Kod");
            Column("Name", "Otel");
            Column("Reservations", "Rezervasyon", true);
            Column("Rooms", "Oda", true);
            Column("Pax", "Kişi", true);
            Column("RoomNights", "Oda Gece", true);
            Column("Sale", "Satış", true);
            Column("Cost", "Maliyet", true);
            Column("Profit", "Kar", true);
            Column("ProfitPercent", "Kar %");
        }

        /// <summary>
        /// RevenueReportForm passes the two check-in days and 0 as the last argument; here both
        /// days are null and the chosen season goes last.
        /// </summary>
        protected override IList LoadRows() => BelteTixMain.rClient.GetRevenueReport("Hotel", null, null, Id(hotelLookUp), Id(operatorLookUp), Id(seasonLookUp));
    }
}
