/*
 * Pairs a nullable price with a Tag string and an Id.
 */
namespace BelteTix.Sin.Models
{
    public class PriceDetailDTO
    {
        public int Id { get; set; }
        public string Tag { get; set; }
        public decimal? Price { get; set; }
    }
}
