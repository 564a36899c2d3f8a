// BelteTix.Data.ProductPlanTemplateDetail: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class ProductPlanTemplateDetail
    {
        public int BoardId { get; set; }
        public int RecId { get; set; }
        public string TemplateCode { get; set; }
        public int HotelId { get; set; }
        public int HotelRoomTypeId { get; set; }
        public int OperationType { get; set; }
        public int StayDay { get; set; }
        public int TourId { get; set; }
        public bool ArrTransfer { get; set; }
        public int ArrType { get; set; }
        public bool DepTransfer { get; set; }
        public int DepType { get; set; }
    }
}
