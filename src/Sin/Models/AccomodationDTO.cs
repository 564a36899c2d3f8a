/*
 * Carries one accommodation option: adult and child counts, child age bands, an optional
 * multiplier and its list of tagged prices.
 */
using System.Collections.Generic;

namespace BelteTix.Sin.Models
{
    public class AccomodationDTO
    {
        public int Id { get; set; }
        public string AccomodationName { get; set; }
        public int? AdultCount { get; set; }
        public int? ChildCount { get; set; }
        public List<ChildAgeDetailDTO> ChildAges { get; set; }
        public double? Multiplier { get; set; }
        public List<PriceDetailDTO> Prices { get; set; }
        /// <summary>
        /// Both lists start empty so callers can add entries straight away, though a setter can
        /// still replace either with null.
        /// </summary>
        public AccomodationDTO()
        {
            Prices = new List<PriceDetailDTO>();
            ChildAges = new List<ChildAgeDetailDTO>();
        }
    }
}
