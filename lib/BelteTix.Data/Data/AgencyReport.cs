// BelteTix.Data.AgencyReport: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class AgencyReport : StateObject
    {
        public int Deleted { get; set; }
        public string KategoriName { get; set; }
        public int RecId { get; set; }
        public byte[] ReportFile { get; set; }
        public string ReportFileName { get; set; }
        public string ReportHash { get; set; }
        public int ReportKategori { get; set; }
        public State State { get; set; }
        public DateTime UpdateDate { get; set; }
    }
}
