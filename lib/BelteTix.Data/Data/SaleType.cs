// BelteTix.Data.SaleType: enumeration of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public enum SaleType
    {
        Stop = 1,
        Free = 2,
    }
}
