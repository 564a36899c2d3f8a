/*
 * Builds the transfer price list form from a single validity day that defaults to today, from and
 * to lookups over the same region list, and a sale-prices check box. LoadRows turns the day and
 * the check box into arguments for the report service.
 */
using System.Collections;

namespace BelteTix.Reports
{
    /// <summary>Transfer Fiyat Listesi: the stored transfer prices valid on the day (every one when the day is left empty), per route and pax range.</summary>
    public class _058_TransferPriceFilter : ReportFilterForm
    {
        internal readonly DevExpress.XtraEditors.DateEdit dayEdit;
        internal readonly DevExpress.XtraEditors.LookUpEdit fromLookUp, toLookUp;
        internal readonly DevExpress.XtraEditors.CheckEdit saleCheck;

        public _058_TransferPriceFilter() : base("Transfer Fiyat Listesi")
        {
            dayEdit = DateFilter("dayEdit", "Geçerlilik Tarihi", System.DateTime.Today);
            fromLookUp = LookupFilter("fromLookUp", "Nereden", BelteTixMain.regionList, "RegionName");
            toLookUp = LookupFilter("toLookUp", "Nereye", BelteTixMain.regionList, "RegionName");
            saleCheck = CheckFilter("saleCheck", "Satış Fiyatları");
            Column("From", "Nereden");
            Column("To", "Nereye");
            Column("BuySale", "Alış/Satış");
            Column("ValidBegin", "Başlangıç");
            Column("ValidEnd", "Bitiş");
            Column("PaxBegin", "Kişi (en az)");
            Column("PaxEnd", "Kişi (en çok)");
            Column("Price", "Fiyat");
        }

        /// <summary>
        /// A cleared day is sent as null instead of going through Day. The check box becomes 1 when
        /// ticked and 0 otherwise.
        /// </summary>
        protected override IList LoadRows() => BelteTixMain.rClient.GetTransferPriceReport(dayEdit.EditValue == null ? (System.DateTime?)null : Day(dayEdit), Id(fromLookUp), Id(toLookUp), saleCheck.Checked ? 1 : 0);
    }
}
