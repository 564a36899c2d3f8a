/*
 * Builds the priced reservation filter: a check-in period and optional hotel and operator lookups
 * go to one client query. The columns show each reservation's sale and buy amounts in their own
 * currencies, next to their local values and the profit.
 */
using System.Collections;

namespace BelteTix.Reports
{
    /// <summary>Ücretli Rezervasyon Listesi: the reservations checking in in the period that carry a sale
    /// or buy price, with both in the local currency and the profit.</summary>
    public class _032_InvoiceListWithPrice : ReportFilterForm
    {
        /// <summary>
        /// These are the check-in period's two ends; each is passed through Day before it reaches
        /// the query.
        /// </summary>
        internal readonly DevExpress.XtraEditors.DateEdit checkinBegin, checkinEnd;
        internal readonly DevExpress.XtraEditors.LookUpEdit hotelLookUp, operatorLookUp;

        public _032_InvoiceListWithPrice() : base("Ücretli Rezervasyon Listesi")
        {
            (checkinBegin, checkinEnd) = PeriodFilter("checkin", "Giriş");
            hotelLookUp = LookupFilter("hotelLookUp", "Otel", BelteTixMain.hotelList, "HotelName");
            operatorLookUp = LookupFilter("operatorLookUp", "Operatör", BelteTixMain.operatorList, "OperatorName");
            Column("Voucher", "Voucher");
            Column("OperatorName", "Operatör");
            Column("HotelName", "Otel");
            Column("CheckinDate", "Giriş");
            Column("CheckOutDate", "Çıkış");
            Column("Nights", "Gece");
            Column("Pax", "Kişi", true);
            // The amounts in their own currencies carry no true flag. The flag is set only on Pax
            // and the three local-currency columns.
            Column("SaleAmount", "Satış");
            Column("SaleCurrency", "Satış Döviz");
            Column("BuyAmount", "Alış");
            Column("BuyCurrency", "Alış Döviz");
            Column("SaleLocal", "Yerel Satış", true);
            Column("BuyLocal", "Yerel Alış", true);
            Column("Profit", "Kar", true);
        }

        protected override IList LoadRows() => BelteTixMain.rClient.GetReservationPriceList(Day(checkinBegin), Day(checkinEnd), Id(hotelLookUp), Id(operatorLookUp));
    }
}
