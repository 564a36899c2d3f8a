// BelteTix.Data.EnumCustomerEntryType: how much customer data a ticket entry takes.
namespace BelteTix.Data
{
    public enum EnumCustomerEntryType
    {
        FullEntry,
    }
}
