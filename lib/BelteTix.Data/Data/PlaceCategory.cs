// BelteTix.Data.PlaceCategory: kind of place a hotel price search is limited to.
namespace BelteTix.Data
{
    public enum PlaceCategory
    {
        Hotel,
        Region,
        City,
        Country,
        Airport,
    }
}
