// BelteTix.Data.ExcelDTO: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class ExcelDTO
    {
        public string CheckinBegin { get; set; }
        public string CheckinEnd { get; set; }
        public string Name { get; set; }
        public int Ratio { get; set; }
        public string SalesBegin { get; set; }
        public string SalesEnd { get; set; }
        public string StayBegin { get; set; }
        public string StayEnd { get; set; }
    }
}
