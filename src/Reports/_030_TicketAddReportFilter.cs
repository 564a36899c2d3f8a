using System.Collections;

namespace BelteTix.Reports
{
    /// <summary>Tur Bilet Zimmet Kontrolü: per guide and ticket serial, the ticket numbers sold in the period and the numbers of the range not accounted for.</summary>
    public class _030_TicketAddReportFilter : ReportFilterForm
    {
        internal readonly DevExpress.XtraEditors.DateEdit saleBegin, saleEnd;
        internal readonly DevExpress.XtraEditors.LookUpEdit guideLookUp;

        public _030_TicketAddReportFilter() : base("Tur Bilet Zimmet Kontrolü")
        {
            (saleBegin, saleEnd) = PeriodFilter("sale", "Satış Tarihi");
            guideLookUp = LookupFilter("guideLookUp", "Rehber", BelteTixMain.guideList, "GuideName");
            Column("GuideName", "Rehber");
            Column("Serial", "Seri");
            Column("FirstNo", "İlk No");
            Column("LastNo", "Son No");
            Column("Used", "Kullanılan", true);
            Column("Missing", "Eksik", true);
            Column("MissingNumbers", "Eksik Numaralar");
        }

        protected override IList LoadRows() => BelteTixMain.rClient.GetTicketBookControl(Day(saleBegin), Day(saleEnd), Id(guideLookUp));
    }
}
