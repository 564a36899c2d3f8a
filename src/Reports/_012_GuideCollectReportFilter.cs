/*
 * Builds a filter form from a document-date period and a guide lookup over BelteTixMain.guideList
 * and lays out nine result columns. When rows are loaded, it sends the period's two days and the
 * chosen guide's id to the report client's GetGuideCollectList.
 */
using System.Collections;

namespace BelteTix.Reports
{
    /// <summary>Rehber Tahsilat Listesi: the payments collected on the guides' tickets with a document date in the period.</summary>
    public class _012_GuideCollectReportFilter : ReportFilterForm
    {
        internal readonly DevExpress.XtraEditors.DateEdit documentBegin, documentEnd;
        internal readonly DevExpress.XtraEditors.LookUpEdit guideLookUp;

        public _012_GuideCollectReportFilter() : base("Rehber Tahsilat Listesi")
        {
            (documentBegin, documentEnd) = PeriodFilter("document", "Belge Tarihi");
            guideLookUp = LookupFilter("guideLookUp", "Rehber", BelteTixMain.guideList, "GuideName");
            Column("GuideName", "Rehber");
            Column("TicketNo", "Bilet No");
            Column("TourName", "Tur");
            Column("TourDate", "Tur Tarihi");
            Column("DocumentDate", "Belge Tarihi");
            Column("DocumentNo", "Belge No");
            Column("Amount", "Tutar", true);
            Column("Currency", "Döviz");
            Column("LocalAmount", "Yerel Tutar", true);
        }

        /// <summary>
        /// The editors are read only here, when rows load, and passed by position as begin day, end
        /// day, then guide id, so reordering them changes which filter each value feeds.
        /// </summary>
        protected override IList LoadRows() => BelteTixMain.rClient.GetGuideCollectList(Day(documentBegin), Day(documentEnd), Id(guideLookUp));
    }
}
