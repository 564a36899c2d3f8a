// BelteTix.Samo.Data.SamoInfo: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Samo.Data
{
    public class SamoInfo
    {
    }
}
