namespace BelteTix.Reports
{
    /// <summary>The flights' transfer list (_014_TransferInfoFilter, category 25): the transfers by flight with
    /// their day, flight time, kind, hotel, region, head counts and vehicle; the filter's note in the "Remark"
    /// parameter.</summary>
    public class _025TransferFlightList : ListReport
    {
        public _025TransferFlightList() : base("Uçuş Transfer Listesi")
        {
            Parameter("Remark", "Not");
            Group("FlightCode", "Uçuş");
            Column("TransferDate", "Tarih", "dd.MM.yyyy");
            Column("FlishtTime", "Uçuş Saati");
            Column("TrType", "Tür");
            Column("HotelName", "Otel", weight: 2);
            Column("RegionName", "Bölge");
            Column("Adult", "Yet.", "n0", total: true);
            Column("Child", "Çoc.", "n0", total: true);
            Column("Baby", "Beb.", "n0", total: true);
            Column("Plate", "Araç");
        }
    }
}
