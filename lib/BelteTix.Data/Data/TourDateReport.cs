// BelteTix.Data.TourDateReport: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class TourDateReport
    {
        public string beb { get; set; }
        public string coc { get; set; }
        public int RecId { get; set; }
        public string Remark { get; set; }
        public string yet { get; set; }
        public int TAdult { get; set; }
        public int TBaby { get; set; }
        public int TChild { get; set; }
    }
}
