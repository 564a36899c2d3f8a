// BelteTix.Data.EnumOperatorFromAdd: where an operator was added from.
namespace BelteTix.Data
{
    public enum EnumOperatorFromAdd
    {
        Won,
    }
}
