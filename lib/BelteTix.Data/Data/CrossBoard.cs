// BelteTix.Data.CrossBoard: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class CrossBoard : StateObject
    {
        public DateTime BeginDate { get; set; }
        public int BoardRecId { get; set; }
        public DateTime EndDate { get; set; }
        public int HotelRecId { get; set; }
        public string OperatorBoardCode { get; set; }
        public int OperatorRecId { get; set; }
        public int RecId { get; set; }
        public DateTime SalesBegin { get; set; }
        public DateTime SalesEnd { get; set; }
        public int Season { get; set; }
        public string SourceId { get; set; }
        public State State { get; set; }
        public string ImportCode { get; set; }
    }
}
