// BelteTix.Data.EnumShopType: which shops a tour offers.
namespace BelteTix.Data
{
    public enum EnumShopType
    {
        MandatoryAndOptional,
        OptionalOnly,
    }
}
