// BelteTix.Data.ReportExcursionProgram: record of the program's own data model, as the screens and the Web API use it.
using System;

namespace BelteTix.Data
{
    /// <summary>
    /// Only auto-properties, with no logic.
    /// </summary>
    public class ReportExcursionProgram
    {
        public int SIRA { get; set; }
        /// <summary>
        /// OperationDate and Tarih are separate nullable dates, and the code does nothing to keep
        /// them in step.
        /// </summary>
        public DateTime? OperationDate { get; set; }
        public string OperationCode { get; set; }
        /// <summary>
        /// Times are stored as DateTime?, so StartTime and Saat carry a date part as well.
        /// </summary>
        public DateTime? StartTime { get; set; }
        /// <summary>
        /// Guides and Guide are separate strings, as are Vehicles and Coach.
        /// </summary>
        public string Guides { get; set; }
        public string Vehicles { get; set; }
        public int? Adult { get; set; }
        public int? Child { get; set; }
        public int? Baby { get; set; }
        public string Remark { get; set; }
        public DateTime? Tarih { get; set; }
        public DateTime? Saat { get; set; }
        public string Excursion { get; set; }
        public string Coach { get; set; }
        public string Guide { get; set; }
        public string Meeting { get; set; }
        public string Note { get; set; }
        public string GroupCode { get; set; }
        public string OperatorCode { get; set; }
        public string OperatorName { get; set; }
        /// <summary>
        /// Cost is a non-nullable double, so a missing cost cannot be told apart from 0.
        /// </summary>
        public double Cost { get; set; }
        public string CurencyCode { get; set; }
        public string vehicleType { get; set; }
        public string Guzergah { get; set; }
    }
}
