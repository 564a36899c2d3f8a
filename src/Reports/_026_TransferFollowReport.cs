namespace BelteTix.Reports
{
    /// <summary>The flight follow-up list (_014_TransferInfoFilter, category 28): the transfers with their flight,
    /// airport, flight day, flight and landing times, kind, hotel, operator, head counts, vehicle and guide; the
    /// filter's note in the "Remark" parameter.</summary>
    public class _026_TransferFollowReport : ListReport
    {
        public _026_TransferFollowReport() : base("Uçuş Takip Listesi")
        {
            Parameter("Remark", "Not");
            Column("FlightCode", "Uçuş");
            Column("AirPortName", "Hava Alanı");
            Column("FlightDate", "Tarih", "dd.MM.yyyy");
            Column("FlishtTime", "Uçuş Saati");
            Column("LandingTime", "İniş", "HH:mm");
            Column("TrType", "Tür");
            Column("HotelName", "Otel", weight: 2);
            Column("OperatorName", "Operatör", weight: 1.5);
            Column("Adult", "Yet.", "n0", total: true);
            Column("Child", "Çoc.", "n0", total: true);
            Column("Baby", "Beb.", "n0", total: true);
            Column("Plate", "Araç");
            Column("GuideName", "Rehber", weight: 1.5);
        }
    }
}
