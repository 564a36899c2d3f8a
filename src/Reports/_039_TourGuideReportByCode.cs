namespace BelteTix.Reports
{
    /// <summary>The tour guide list by code (TourGuideFilter, category 39): the combined tours of the
    /// chosen tour vehicles.</summary>
    public class _039_TourGuideReportByCode : ListReport
    {
        public _039_TourGuideReportByCode() : base("Tur Rehber Listesi")
        {
            Column("TourVehicleId", "Araç");
        }
    }
}
