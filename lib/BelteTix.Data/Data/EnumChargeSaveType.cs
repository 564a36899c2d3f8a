// BelteTix.Data.EnumChargeSaveType: how a ticket charge is saved.
namespace BelteTix.Data
{
    public enum EnumChargeSaveType
    {
        Insert,
    }
}
