/*
 * Builds the guide info filter: an info-date period and optional guide and hotel lookups go to the
 * client's guide info query. Each row gives the info's date, guide, hotel, arrival date, kind and
 * people.
 */
using System.Collections;

namespace BelteTix.Reports
{
    /// <summary>Rehber Info Raporu: the guides' hotel infos dated in the period.</summary>
    public class _047_InfoGuideReportFilter : ReportFilterForm
    {
        internal readonly DevExpress.XtraEditors.DateEdit infoBegin, infoEnd;
        internal readonly DevExpress.XtraEditors.LookUpEdit guideLookUp, hotelLookUp;

        public _047_InfoGuideReportFilter() : base("Rehber Info Raporu")
        {
            (infoBegin, infoEnd) = PeriodFilter("info", "Info Tarihi");
            guideLookUp = LookupFilter("guideLookUp", "Rehber", BelteTixMain.guideList, "GuideName");
            hotelLookUp = LookupFilter("hotelLookUp", "Otel", BelteTixMain.hotelList, "HotelName");
            Column("InfoDate", "Info Tarihi");
            Column("GuideName", "Rehber");
            Column("HotelName", "Otel");
            Column("ArrivalDate", "Geliş");
            Column("InfoType", "Tür");
            Column("Pax", "Kişi", true);
        }

        /// <summary>
        /// The guide and hotel ids are passed in that order, after the period's two ends.
        /// </summary>
        protected override IList LoadRows() => BelteTixMain.rClient.GetGuideInfoReport(Day(infoBegin), Day(infoEnd), Id(guideLookUp), Id(hotelLookUp));
    }
}
