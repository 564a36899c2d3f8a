// BelteTix.Data.CrossHotelOperator: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    /// <summary>
    /// One operator-side hotel cross record: the operator's hotel code next to this program's hotel
    /// key, with BeginDate–EndDate and SalesBegin–SalesEnd date ranges, a season and, as a
    /// StateObject, its own State.
    /// </summary>
    public class CrossHotelOperator : StateObject
    {
        public int Authority { get; set; }
        public DateTime BeginDate { get; set; }
        public string Code1 { get; set; }
        public string Code2 { get; set; }
        public string Code3 { get; set; }
        public int CrossType { get; set; }
        public DateTime EndDate { get; set; }
        public int HotelMapId { get; set; }
        public int HotelRecId { get; set; }
        public string OperatorHotelCode { get; set; }
        public int OperatorRecId { get; set; }
        public int RecId { get; set; }
        /// <summary>
        /// Holds the Hotel object itself, apart from the HotelRecId key; nothing here keeps the two
        /// in step.
        /// </summary>
        public Hotel ReservationHotel { get; set; }
        public DateTime SalesBegin { get; set; }
        public DateTime SalesEnd { get; set; }
        public int Season { get; set; }
        public string SourceId { get; set; }
        public State State { get; set; }
        /// <summary>
        /// These nullable ids and codes are set independently of OperatorRecId and HotelRecId
        /// above, and an unset one stays null rather than 0.
        /// </summary>
        public int? CompanyId { get; set; }
        public string CrossListValue { get; set; }
        public string HotelCode { get; set; }
        public int? HotelId { get; set; }
        public string OperatorCode { get; set; }
        public int? OperatorId { get; set; }
        public string ShareedReservationNumber { get; set; }
        public int? BranchId { get; set; }
    }
}
