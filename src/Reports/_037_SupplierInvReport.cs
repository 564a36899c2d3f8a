/*
 * Builds the supplier cost filter: a service-date period and an optional supplier lookup go to the
 * client's cost query. Each ticket's cost appears in its own currency and in local currency,
 * beside the invoiced amount and whether it is invoiced.
 */
using System.Collections;

namespace BelteTix.Reports
{
    /// <summary>Esnaf Maliyet Listesi: the suppliers' costs on the tickets with a service date in the period, and whether they are invoiced.</summary>
    public class _037_SupplierInvReport : ReportFilterForm
    {
        internal readonly DevExpress.XtraEditors.DateEdit serviceBegin, serviceEnd;
        internal readonly DevExpress.XtraEditors.LookUpEdit supplierLookUp;

        public _037_SupplierInvReport() : base("Esnaf Maliyet Listesi")
        {
            (serviceBegin, serviceEnd) = PeriodFilter("service", "Hizmet Tarihi");
            // The lookup shows the suppliers' Title1 field.
            supplierLookUp = LookupFilter("supplierLookUp", "Esnaf", BelteTixMain.supplierList, "Title1");
            Column("SupplierName", "Esnaf");
            Column("ServiceName", "Hizmet");
            Column("ServiceDate", "Hizmet Tarihi");
            Column("TicketNo", "Bilet No");
            Column("Adult", "Yetişkin", true);
            Column("Child", "Çocuk", true);
            Column("Amount", "Tutar", true);
            Column("Currency", "Döviz");
            Column("LocalAmount", "Yerel Tutar", true);
            Column("InvoiceAmount", "Fatura Tutarı", true);
            Column("Invoiced", "Faturalı");
        }

        /// <summary>
        /// The supplier's id from the lookup narrows the rows, and both ends of the period are
        /// passed through Day.
        /// </summary>
        protected override IList LoadRows() => BelteTixMain.rClient.GetSupplierCostList(Day(serviceBegin), Day(serviceEnd), Id(supplierLookUp));
    }
}
