namespace BelteTix.Reports
{
    /// <summary>The guides' transfer list (_014_TransferInfoFilter, category 24): the transfers by guide with their
    /// day, kind, flight, hotel, head counts and vehicle; the filter's note in the "Remark" parameter.</summary>
    public class _024_TransferIcmalList : ListReport
    {
        public _024_TransferIcmalList() : base("Rehber Transfer Listesi")
        {
            Parameter("Remark", "Not");
            Group("GuideName", "Rehber");
            Column("TransferDate", "Tarih", "dd.MM.yyyy");
            Column("TrType", "Tür");
            Column("FlightCode", "Uçuş");
            Column("FlishtTime", "Uçuş Saati");
            Column("HotelName", "Otel", weight: 2);
            Column("Adult", "Yet.", "n0", total: true);
            Column("Child", "Çoc.", "n0", total: true);
            Column("Baby", "Beb.", "n0", total: true);
            Column("Plate", "Araç");
        }
    }
}
