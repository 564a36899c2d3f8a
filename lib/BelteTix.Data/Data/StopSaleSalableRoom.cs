// BelteTix.Data.StopSaleSalableRoom: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class StopSaleSalableRoom : StateObject
    {
        public bool FreeSale { get; set; }
        public int HotelId { get; set; }
        public int NucleusStatus { get; set; }
        public int OperatorId { get; set; }
        public int Quota { get; set; }
        public DateTime RecordDate { get; set; }
        public string RecordUser { get; set; }
        public int ResRoom { get; set; }
        public int RoomTypeId { get; set; }
        public int RecId { get; set; }
        public int SalableRoom { get; set; }
        public DateTime SoldDate { get; set; }
        public State State { get; set; }
        public int StopId { get; set; }
    }
}
