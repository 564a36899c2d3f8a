using System.Collections;

namespace BelteTix.Reports
{
    /// <summary>Info Performans Raporu: per guide, the people met at hotel infos in the period, the people of the tickets sold in it and the share that bought.</summary>
    public class _054_InfoPerformanceReportFilter : ReportFilterForm
    {
        internal readonly DevExpress.XtraEditors.DateEdit dateBegin, dateEnd;
        internal readonly DevExpress.XtraEditors.LookUpEdit guideLookUp;

        public _054_InfoPerformanceReportFilter() : base("Info Performans Raporu")
        {
            (dateBegin, dateEnd) = PeriodFilter("date", "Tarih");
            guideLookUp = LookupFilter("guideLookUp", "Rehber", BelteTixMain.guideList, "GuideName");
            Column("Name", "Rehber");
            Column("InfoPax", "Info Kişi", true);
            Column("Tickets", "Bilet", true);
            Column("Pax", "Satış Kişi", true);
            Column("Amount", "Tutar", true);
            Column("Conversion", "Satış %");
        }

        protected override IList LoadRows() => BelteTixMain.rClient.GetInfoPerformance(Day(dateBegin), Day(dateEnd), Id(guideLookUp));
    }
}
