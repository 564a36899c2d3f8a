namespace BelteTix.Reports
{
    /// <summary>The transfer list (_014_TransferInfoFilter, category 14): the transfers (BelteTix.Data.TransferInfo
    /// rows) with their day, kind, flight, pick-up time, hotel, region, operator, head counts, vehicle and guide;
    /// the filter's note in the "Remark" parameter.</summary>
    public class _014_TransferListreport : ListReport
    {
        public _014_TransferListreport() : base("Transfer Listesi")
        {
            Parameter("Remark", "Not");
            Column("TransferDate", "Tarih", "dd.MM.yyyy");
            Column("TrType", "Tür");
            Column("FlightCode", "Uçuş");
            Column("FlishtTime", "Uçuş Saati");
            Column("PickUpTime", "Alınış", "HH:mm");
            Column("HotelName", "Otel", weight: 2);
            Column("RegionName", "Bölge");
            Column("OperatorName", "Operatör", weight: 1.5);
            Column("Adult", "Yet.", "n0", total: true);
            Column("Child", "Çoc.", "n0", total: true);
            Column("Baby", "Beb.", "n0", total: true);
            Column("Plate", "Araç");
            Column("GuideName", "Rehber", weight: 1.5);
        }
    }
}
