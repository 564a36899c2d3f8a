using System.Collections;
using System.Linq;

namespace BelteTix.Reports
{
    /// <summary>Voucher Listesi: the vouchers of the hotel reservations checking in in the period (of a
    /// hotel, an operator, a voucher); opened from a reservation (ResId, ResDetayId, HotelIs1) it lists
    /// that reservation's vouchers at once.</summary>
    public class _017_HotelVoucherFilter : ReportFilterForm
    {
        internal readonly DevExpress.XtraEditors.DateEdit checkinBegin, checkinEnd;
        internal readonly DevExpress.XtraEditors.LookUpEdit hotelLookUp, operatorLookUp;
        internal readonly DevExpress.XtraEditors.TextEdit voucherEdit;

        /// <summary>The reservation, its detail and hotel the voucher is asked for (0 = not given).</summary>
        public int ResId { get; set; }
        public int ResDetayId { get; set; }
        public int HotelIs1 { get; set; }

        public _017_HotelVoucherFilter() : base("Voucher Listesi")
        {
            (checkinBegin, checkinEnd) = PeriodFilter("checkin", "Giriş");
            hotelLookUp = LookupFilter("hotelLookUp", "Otel", BelteTixMain.hotelList, "HotelName");
            operatorLookUp = LookupFilter("operatorLookUp", "Operatör", BelteTixMain.operatorList, "OperatorName");
            voucherEdit = TextFilter("voucherEdit", "Voucher");
            Column("Voucher", "Voucher");
            Column("OperatorName", "Operatör");
            Column("HotelName", "Otel");
            Column("RoomType", "Oda Tipi");
            Column("Board", "Pansiyon");
            Column("CheckinDate", "Giriş");
            Column("CheckOutDate", "Çıkış");
            Column("Nights", "Gece");
            Column("Adult", "Yetişkin", true);
            Column("Child", "Çocuk", true);
            Column("Baby", "Bebek", true);
            Column("Guests", "Misafirler");
            Column("Remark", "Not");
            Load += (s, e) =>
            {
                if (HotelIs1 > 0) hotelLookUp.EditValue = HotelIs1;
                if (ResId > 0 || ResDetayId > 0) List();
            };
        }

        protected override IList LoadRows() => BelteTixMain.rClient.GetHotelVoucherList(ResId, ResDetayId, Id(hotelLookUp), Id(operatorLookUp),
            Day(checkinBegin), Day(checkinEnd), TextOf(voucherEdit)).ToList();
    }
}
