using System.Collections;

namespace BelteTix.Reports
{
    /// <summary>Bildirim Kontrol Listesi: the vehicle jobs starting in the period and whether their passengers are notified (UETDS), not to be sent, or waiting.</summary>
    public class UETDSControlList : ReportFilterForm
    {
        internal readonly DevExpress.XtraEditors.DateEdit dateBegin, dateEnd;
        internal readonly DevExpress.XtraEditors.CheckEdit waitingCheck;

        public UETDSControlList() : base("Bildirim Kontrol Listesi")
        {
            (dateBegin, dateEnd) = PeriodFilter("date", "Tarih");
            waitingCheck = CheckFilter("waitingCheck", "Yalnız Bekleyenler");
            Column("BeginDate", "Tarih");
            Column("Vehicle", "Araç");
            Column("Plate", "Plaka");
            Column("Driver", "Şoför");
            Column("GuideName", "Rehber");
            Column("Pax", "Kişi", true);
            Column("State", "Durum");
        }

        protected override IList LoadRows() => BelteTixMain.rClient.GetUetdsControlList(Day(dateBegin), Day(dateEnd), waitingCheck.Checked);
    }
}
