namespace BelteTix.Reports
{
    /// <summary>The tour guide list (TourGuideFilter, by tour): each tour vehicle of the day with its guide,
    /// meeting place and time, driver and head counts, grouped by tour.</summary>
    public class _001_TourGuideReport1 : ListReport
    {
        public _001_TourGuideReport1() : base("Tur Rehber Listesi")
        {
            Group("TourDate.Tour.TourName", "Tur");
            Column("OperationCode", "Operasyon");
            Column("Guide.GuideName", "Rehber", weight: 1.5);
            Column("MeetingPlace.Remark", "Buluşma Yeri", weight: 1.5);
            Column("MeetingTime", "Saat", "HH:mm");
            Column("Driver.DriverName", "Şoför", weight: 1.5);
            Column("GroupCode", "Grup");
            Column("Adult", "Yetişkin", "n0", total: true);
            Column("Child", "Çocuk", "n0", total: true);
            Column("Baby", "Bebek", "n0", total: true);
        }
    }
}
