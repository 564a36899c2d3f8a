// BelteTix.Data.TourDateReport: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class TourDateReport
    {
        public int beb { get; set; }
        public int coc { get; set; }
        public int RecId { get; set; }
        public string Remark { get; set; }
        public int yet { get; set; }
        public int TAdult { get; set; }
        public int TBaby { get; set; }
        public int TChild { get; set; }
        public int TourId { get; set; }
        public System.DateTime? TourDate { get; set; }
        public int? SubRegionId { get; set; }
        public string TourCode { get; set; }
        public string TourName { get; set; }
        public string GuideName { get; set; }
        public string OperationCode { get; set; }
    }
}
