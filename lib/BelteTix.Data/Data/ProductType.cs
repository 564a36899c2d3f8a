// BelteTix.Data.ProductType: kind of product a contract or a product screen handles.
namespace BelteTix.Data
{
    public enum ProductType
    {
        Hotel = 1,
        Transfer,
        Activity,
        Product,
        YurtDisi,
        GolfOyun,
        Flight,
        Insurance,
        Tour,
        HotelProduct,
        Golf,
    }
}
