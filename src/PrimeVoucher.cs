/*
 * Plain data holder pairing a voucher string with an integer operator id.
 */
namespace BelteTix
{
    class PrimeVoucher
    {
        public string Voucher { get; set; }

        public int OperatorId { get; set; }
        public kt<string, int?> kt { get; set; }
    }
}
