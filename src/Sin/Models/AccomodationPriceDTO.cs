/*
 * Holds one nullable price and whether it counts as special.
 */
namespace BelteTix.Sin.Models
{
    public class AccomodationPriceDTO
    {
        public decimal? Price { get; set; }
        public bool IsSpecialPrice { get; set; }
    }
}
