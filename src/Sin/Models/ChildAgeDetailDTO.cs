/*
 * Describes one child age band by its Begin and End values.
 */
using System;

namespace BelteTix.Sin.Models
{
    public class ChildAgeDetailDTO
    {
        public int Id { get; set; }
        public Double Begin { get; set; }
        public Double End { get; set; }
    }
}
