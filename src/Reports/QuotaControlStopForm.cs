using System.Collections;

namespace BelteTix.Reports
{
    /// <summary>Stop-Satar Oda Takip: the reservations sold after a hotel's stop sale was declared for the
    /// stop's days, for the stop sales over the period.</summary>
    public class QuotaControlStopForm : ReportFilterForm
    {
        internal readonly DevExpress.XtraEditors.DateEdit dateBegin, dateEnd;
        internal readonly DevExpress.XtraEditors.LookUpEdit hotelLookUp;

        public QuotaControlStopForm() : base("Stop-Satar Oda Takip")
        {
            (dateBegin, dateEnd) = PeriodFilter("date", "Tarih");
            hotelLookUp = LookupFilter("hotelLookUp", "Otel", BelteTixMain.hotelList, "HotelName");
            Column("HotelName", "Otel");
            Column("StopBegin", "Stop Başlangıç");
            Column("StopEnd", "Stop Bitiş");
            Column("DeclareDate", "Bildirim");
            Column("Voucher", "Voucher");
            Column("OperatorName", "Operatör");
            Column("CheckinDate", "Giriş");
            Column("CheckOutDate", "Çıkış");
            Column("SaleDate", "Satış");
        }

        protected override IList LoadRows() => BelteTixMain.rClient.GetStopSaleSoldList(Day(dateBegin), Day(dateEnd), Id(hotelLookUp));
    }
}
