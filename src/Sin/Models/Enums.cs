/*
 * Defines three enums with explicit codes starting at 1, so a zero default matches no member.
 */
namespace BelteTix.Sin.Models
{
    public enum PackageType
    {
        EB = 1,
        TB = 2,
        DP = 3,
        SN = 4,
        LS = 5,
        EX = 6,
        KB = 7
    }

    public enum PaymentTermType
    {
        Checkin = 1,
        Checkout = 2
    }

    public enum PeriodType
    {
        CI = 1,
        ACC = 2
    }
}
