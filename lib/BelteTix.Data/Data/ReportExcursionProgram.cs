// BelteTix.Data.ReportExcursionProgram: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class ReportExcursionProgram
    {
        public int SIRA { get; set; }
    }
}
