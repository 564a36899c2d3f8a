/*
 * Builds a filter form from an invoice-date period and a hotel lookup over BelteTixMain.hotelList
 * and lays out nine result columns. When rows are loaded, it passes the period's two days and the
 * chosen hotel's id to the report client's GetHotelInvoiceReport.
 */
using System.Collections;

namespace BelteTix.Reports
{
    /// <summary>Otel Fatura Listesi: the hotels' invoices dated in the period, with the reservation each
    /// is matched to.</summary>
    public class _013_HotelInvoiceReportFilter : ReportFilterForm
    {
        internal readonly DevExpress.XtraEditors.DateEdit invoiceBegin, invoiceEnd;
        internal readonly DevExpress.XtraEditors.LookUpEdit hotelLookUp;

        public _013_HotelInvoiceReportFilter() : base("Otel Fatura Listesi")
        {
            (invoiceBegin, invoiceEnd) = PeriodFilter("invoice", "Fatura");
            hotelLookUp = LookupFilter("hotelLookUp", "Otel", BelteTixMain.hotelList, "HotelName");
            Column("InvoiceNo", "Fatura No");
            Column("InvoiceDate", "Fatura Tarihi");
            Column("HotelName", "Otel");
            Column("Voucher", "Voucher");
            Column("CheckinDate", "Giriş");
            Column("Amount", "Tutar", true);
            Column("Currency", "Döviz");
            Column("LocalAmount", "Yerel Tutar", true);
            Column("Controlled", "Kontrol");
        }

        /// <summary>
        /// The editors' values are taken only at load time, not when the form is built, and go by
        /// position as begin day, end day, then hotel id.
        /// </summary>
        protected override IList LoadRows() => BelteTixMain.rClient.GetHotelInvoiceReport(Day(invoiceBegin), Day(invoiceEnd), Id(hotelLookUp));
    }
}
