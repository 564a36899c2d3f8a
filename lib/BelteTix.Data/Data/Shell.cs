// Records of the program's own data model that the shared state (BelteTixMain) holds and the Web API
// returns: company and plug-in parameters, translations, user groups and the code lists that
// refreshDefaults loads.
namespace BelteTix.Data
{
    public class SednaParameter
    {
        public string SunWebAgencies { get; set; }
        public bool TransferOperationAutorized { get; set; }
        public bool TransferOperationIsBold { get; set; }
        public bool UpdateVehicleType { get; set; }
        public bool UseVehicleManagement { get; set; }
        public int CustomerEntryType { get; set; }
        public int? DefaultOperator { get; set; }
        public bool IsTicketOwnerForced { get; set; }
        public int OperatorFromAdd { get; set; }
        public System.DateTime? WorkingPeriodBegin { get; set; }
        public System.DateTime? WorkingPeriodEnd { get; set; }
    }
    public class TourExtra { }
    public class HotelGroup { }
    public class ShopCommissionParameter { }
    public class Product { public int RecId { get; set; } public string Remark { get; set; } }
    public class WebUser { }
    public class FuelCost { }
    public class DefaultRemark { }
}
