// BelteTix.Data.ExcelDTO: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class ExcelDTO
    {
        public DateTime? CheckinBegin { get; set; }
        public DateTime? CheckinEnd { get; set; }
        public string Name { get; set; }
        public string Ratio { get; set; }
        public DateTime SalesBegin { get; set; }
        public DateTime SalesEnd { get; set; }
        public DateTime StayBegin { get; set; }
        public DateTime StayEnd { get; set; }
    }
}
