// BelteTix.Data.MissingDatesInfo: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class MissingDatesInfo
    {
        public Hotel Hotel { get; set; } = new Hotel();
        public DateTime MissingDate { get; set; }
    }
}
