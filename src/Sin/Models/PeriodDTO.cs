/*
 * Describes one tagged contract period; its dates, period type and release are all nullable and
 * may be left unset.
 */
using System;
namespace BelteTix.Sin.Models
{
    public class PeriodDTO
    {
        public int Id { get; set; }
        public string Tag { get; set; }
        public DateTime? BeginDate { get; set; }
        public DateTime? EndDate { get; set; }
        public PeriodType? Type { get; set; }
        public int? Release { get; set; }
    }
}
