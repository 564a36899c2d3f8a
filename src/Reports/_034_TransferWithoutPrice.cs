/*
 * Builds the filter for reservations whose transfers have no price: a check-in period and optional
 * hotel and operator lookups go to one client query. Each row names the guest, the transfer's
 * direction and its date, beside the stay's check-in and check-out.
 */
using System.Collections;

namespace BelteTix.Reports
{
    /// <summary>Transfer Fiyatı Hesaplanmamış Rezervasyonlar: the guests' arrival and departure transfers
    /// of the reservations checking in in the period that have no transfer price.</summary>
    public class _034_TransferWithoutPrice : ReportFilterForm
    {
        internal readonly DevExpress.XtraEditors.DateEdit checkinBegin, checkinEnd;
        internal readonly DevExpress.XtraEditors.LookUpEdit hotelLookUp, operatorLookUp;

        public _034_TransferWithoutPrice() : base("Transfer Fiyatı Hesaplanmamış Rezervasyonlar")
        {
            (checkinBegin, checkinEnd) = PeriodFilter("checkin", "Giriş");
            hotelLookUp = LookupFilter("hotelLookUp", "Otel", BelteTixMain.hotelList, "HotelName");
            operatorLookUp = LookupFilter("operatorLookUp", "Operatör", BelteTixMain.operatorList, "OperatorName");
            Column("Voucher", "Voucher");
            Column("OperatorName", "Operatör");
            Column("HotelName", "Otel");
            Column("Guest", "Misafir");
            // Direction separates a guest's arrival transfer from the departure one.
            Column("Direction", "Yön");
            Column("TransferDate", "Transfer Tarihi");
            Column("CheckinDate", "Giriş");
            Column("CheckOutDate", "Çıkış");
        }

        /// <summary>
        /// The period is passed as check-in dates, so it selects reservations rather than transfer
        /// dates.
        /// </summary>
        protected override IList LoadRows() => BelteTixMain.rClient.GetTransferWithoutPrice(Day(checkinBegin), Day(checkinEnd), Id(hotelLookUp), Id(operatorLookUp));
    }
}
