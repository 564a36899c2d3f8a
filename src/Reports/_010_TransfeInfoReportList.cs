namespace BelteTix.Reports
{
    /// <summary>The pick-up time list (_014_TransferInfoFilter, category 10, first format): the transfers by hotel
    /// with their day, flight, flight and pick-up times, meeting place and time and head counts, and under each
    /// its guests (CustomerDetail) by voucher; the filter's note in the "Remark" parameter.</summary>
    public class _010_TransfeInfoReportList : ListReport
    {
        public _010_TransfeInfoReportList() : base("Alınış Saat Listesi")
        {
            Parameter("Remark", "Not");
            Group("HotelName", "Otel");
            Column("TransferDate", "Tarih", "dd.MM.yyyy");
            Column("FlightCode", "Uçuş");
            Column("FlishtTime", "Uçuş Saati");
            Column("PickUpTime", "Alınış", "HH:mm");
            Column("MeetingPlaceCode", "Buluşma Yeri");
            Column("MeetingTime", "Buluşma Saati");
            Column("Adult", "Yet.", "n0");
            Column("Child", "Çoc.", "n0");
            Column("Baby", "Beb.", "n0");
            Lines("CustomerDetail", 0, ("Voucher", "Voucher", null), ("FirstName", "Adı", null), ("LastName", "Soyadı", null));
        }
    }
}
