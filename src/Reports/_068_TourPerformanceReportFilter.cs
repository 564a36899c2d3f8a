using System.Collections;

namespace BelteTix.Reports
{
    /// <summary>Tur Performans Excel: the people of each tour by month and guide over the tour days in the period, as a pivot for Excel.</summary>
    public class _068_TourPerformanceReportFilter : ReportFilterForm
    {
        internal readonly DevExpress.XtraEditors.DateEdit tourDateBegin, tourDateEnd;
        internal readonly DevExpress.XtraEditors.LookUpEdit tourLookUp;

        public _068_TourPerformanceReportFilter() : base("Tur Performans Excel")
        {
            (tourDateBegin, tourDateEnd) = PeriodFilter("tourDate", "Tur Tarihi");
            tourLookUp = LookupFilter("tourLookUp", "Tur", BelteTixMain.tourList, "TourName");
            PivotFields(new[] { "TourName", "GuideName" }, new[] { "Month" }, "Adult", "Child", "Pax");
        }

        protected override IList LoadRows() => BelteTixMain.rClient.GetTicketPivotList(Day(tourDateBegin), Day(tourDateEnd), Id(tourLookUp), 0, 0);
    }
}
