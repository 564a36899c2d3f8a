// BelteTix.Data.B2Cmoduletype: kind of module group of the B2C web site.
namespace BelteTix.Data
{
    public enum B2Cmoduletype
    {
        MenuModules,
        B2CHotelRecommended,
        B2CHotelIzmirRecommended,
        B2CChalet,
    }
}
