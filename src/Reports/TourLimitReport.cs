using System.Collections;

namespace BelteTix.Reports
{
    /// <summary>Tur Limit Pivot Rapor: each tour day's limit, the people sold and those left, in a pivot of tours by day.</summary>
    public class TourLimitReport : ReportFilterForm
    {
        internal readonly DevExpress.XtraEditors.DateEdit tourDateBegin, tourDateEnd;
        internal readonly DevExpress.XtraEditors.LookUpEdit tourLookUp;

        public TourLimitReport() : base("Tur Limit Pivot Rapor")
        {
            (tourDateBegin, tourDateEnd) = PeriodFilter("tourDate", "Tur Tarihi");
            tourLookUp = LookupFilter("tourLookUp", "Tur", BelteTixMain.tourList, "TourName");
            PivotFields(new[] { "TourName", "SubRegion" }, new[] { "TourDate" }, "Limit", "Sold", "Remaining");
        }

        protected override IList LoadRows() => BelteTixMain.rClient.GetTourLimitReport(Day(tourDateBegin), Day(tourDateEnd), Id(tourLookUp));
    }
}
