/*
 * Describes one contract package of a given PackageType: a sales request window, a stay window, a
 * period type and optional terms such as discount, limits, ages, extra, free days, percent and
 * combinations.
 */
using System;
using System.Collections.Generic;

namespace BelteTix.Sin.Models
{
    public class PackageDTO
    {
        /// <summary>
        /// The Id is nullable here, unlike the ids of the other models.
        /// </summary>
        public int? Id { get; set; }
        public PackageType Type { get; set; }
        public String Name { get; set; }
        public DateTime SalesRequestBeginDate { get; set; }
        public DateTime SalesRequestEndDate { get; set; }
        public DateTime BeginDate { get; set; }
        public DateTime EndDate { get; set; }
        public PeriodType PeriodType { get; set; }
        public DateTime? PaymentDate { get; set; }
        public double? Discount { get; set; }
        public int? Minimum { get; set; }
        public int? Maximum { get; set; }
        /// <summary>
        /// Ages, free days and combinations are held as plain strings rather than typed values.
        /// </summary>
        public List<String> Ages { get; set; }
        public double? Extra { get; set; }
        public List<String> FreeDays { get; set; }
        public int? Percent { get; set; }
        public List<String> Combines { get; set; }
        /// <summary>
        /// The three string lists start empty, while the nullable options stay null until set.
        /// </summary>
        public PackageDTO()
        {
            Ages = new List<string>();
            FreeDays = new List<string>();
            Combines = new List<string>();
        }
    }
}
