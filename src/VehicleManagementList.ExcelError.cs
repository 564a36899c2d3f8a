/*
 * Pairs a tour vehicle id with an error text; the form part adds no members.
 */
namespace BelteTix.VehicleOperation
{
    public partial class VehicleManagementList : DevExpress.XtraEditors.XtraForm
    {
    }
    internal class ExcelError
    {
        public string TourVehicleId { get; set; }
        public string Error { get; set; }
    }
}
