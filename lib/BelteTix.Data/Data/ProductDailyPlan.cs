// BelteTix.Data.ProductDailyPlan: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class ProductDailyPlan : StateObject
    {
        public int BoardId { get; set; }
        public int? HotelId { get; set; }
        public int HotelRoomTypeId { get; set; }
        public int? OperationType { get; set; }
        public int ProductId { get; set; }
        public int RecId { get; set; }
        public System.DateTime PlanDate { get; set; }
        public State State { get; set; }
        public int? StayDay { get; set; }
        public int? TourId { get; set; }
    }
}
