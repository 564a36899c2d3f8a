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
    }
    public class TourExtra { }
    public class HotelGroup { }
    public class ShopCommissionParameter { }
    public class Product { }
    public class WebUser { }
    public class FuelCost
    {
        public int RecId { get; set; }
        public System.DateTime FuelDate { get; set; }
        public int FuelType { get; set; }
        public int Authority { get; set; }
        public double Price { get; set; }
        public int CurrencyId { get; set; }
    }
    public class DefaultRemark { }
}
