// BelteTix.Data.ProductType: kind of product a contract or a product screen handles. A card's kind (Hotel.IsProduct)
// is Hotel 0, Product 1 or Activity 2 (a golf course); a reservation line's service type is 1 a hotel, Flight 2,
// Insurance 3 or Transfer 4.
namespace BelteTix.Data
{
    public enum ProductType
    {
        Hotel = 0,
        Transfer = 4,
        Activity = 2,
        Product = 1,
        YurtDisi = 5,
        GolfOyun = 6,
        Flight = 2,
        Insurance = 3,
        Tour = 9,
        HotelProduct = 10,
        Golf = 11,
    }
}
