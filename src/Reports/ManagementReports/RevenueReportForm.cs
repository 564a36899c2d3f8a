using System.Collections;

namespace BelteTix.ManagementReports
{
    /// <summary>The profit and loss reports of the management menu: sales, costs and profit in the local
    /// currency of the reservations checking in in the period, grouped one way (by hotel, operator,
    /// market, day, region, reservation).</summary>
    public abstract class RevenueReportForm : BelteTix.Reports.ReportFilterForm
    {
        readonly string groupBy;
        internal readonly DevExpress.XtraEditors.DateEdit checkinBegin, checkinEnd;
        internal readonly DevExpress.XtraEditors.LookUpEdit hotelLookUp, operatorLookUp;

        protected RevenueReportForm(string caption, string groupBy, string groupCaption) : base(caption)
        {
            this.groupBy = groupBy;
            (checkinBegin, checkinEnd) = PeriodFilter("checkin", "Giriş");
            hotelLookUp = LookupFilter("hotelLookUp", "Otel", BelteTixMain.hotelList, "HotelName");
            operatorLookUp = LookupFilter("operatorLookUp", "Operatör", BelteTixMain.operatorList, "OperatorName");
            Column("Code", "Kod");
            Column("Name", groupCaption);
            Column("Reservations", "Rezervasyon", true);
            Column("Rooms", "Oda", true);
            Column("Pax", "Kişi", true);
            Column("RoomNights", "Oda Gece", true);
            Column("Sale", "Satış", true);
            Column("Cost", "Maliyet", true);
            Column("Profit", "Kar", true);
            Column("ProfitPercent", "Kar %");
        }

        protected override IList LoadRows() => BelteTixMain.rClient.GetRevenueReport(groupBy, Day(checkinBegin), Day(checkinEnd), Id(hotelLookUp), Id(operatorLookUp), 0);
    }
}
