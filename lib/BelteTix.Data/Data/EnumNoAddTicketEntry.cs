// BelteTix.Data.EnumNoAddTicketEntry: ticket entry mode.
namespace BelteTix.Data
{
    public enum EnumNoAddTicketEntry
    {
        Entering,
    }
}
