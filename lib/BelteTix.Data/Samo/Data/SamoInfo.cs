// BelteTix.Samo.Data.SamoInfo: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Samo.Data
{
    /// <summary>
    /// The three non-nullable DateTime members hold DateTime.MinValue when they are not assigned.
    /// </summary>
    public class SamoInfo
    {
        public int A { get; set; }
        public DateTime ArrivalDate { get; set; }
        public string B { get; set; }
        public int C { get; set; }
        public string code1 { get; set; }
        public string code3 { get; set; }
        public string CompanyCode { get; set; }
        public DateTime DDate { get; set; }
        public string DFlight { get; set; }
        /// <summary>
        /// The nullable ids stay null rather than 0 when no flight, guide, hotel or record is set.
        /// </summary>
        public int? FlightId { get; set; }
        public string GuideCode { get; set; }
        public int? GuideId { get; set; }
        public int? HotelId { get; set; }
        public DateTime? InfoDate { get; set; }
        public int Pax { get; set; }
        public int? RecId { get; set; }
        public string Remark { get; set; }
        public int? SelectedGuide { get; set; }
        /// <summary>
        /// A reference to the data model's Service record; it is null until assigned.
        /// </summary>
        public BelteTix.Data.Service Service { get; set; }
        public string SubCompanyName { get; set; }
        public DateTime trgTime { get; set; }
    }
}
