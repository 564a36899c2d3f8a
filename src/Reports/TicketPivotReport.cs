using System.Collections;

namespace BelteTix.Reports
{
    /// <summary>Tur Bilet Pivot Rapor: the tickets of the tour days in the period, their people and amounts in a pivot of tours by month.</summary>
    public class TicketPivotReport : ReportFilterForm
    {
        internal readonly DevExpress.XtraEditors.DateEdit tourDateBegin, tourDateEnd;
        internal readonly DevExpress.XtraEditors.LookUpEdit tourLookUp, guideLookUp, operatorLookUp;

        public TicketPivotReport() : base("Tur Bilet Pivot Rapor")
        {
            (tourDateBegin, tourDateEnd) = PeriodFilter("tourDate", "Tur Tarihi");
            tourLookUp = LookupFilter("tourLookUp", "Tur", BelteTixMain.tourList, "TourName");
            guideLookUp = LookupFilter("guideLookUp", "Rehber", BelteTixMain.guideList, "GuideName");
            operatorLookUp = LookupFilter("operatorLookUp", "Operatör", BelteTixMain.operatorList, "OperatorName");
            PivotFields(new[] { "TourName" }, new[] { "Month" }, "Pax", "LocalAmount");
        }

        protected override IList LoadRows() => BelteTixMain.rClient.GetTicketPivotList(Day(tourDateBegin), Day(tourDateEnd), Id(tourLookUp), Id(guideLookUp), Id(operatorLookUp));
    }
}
