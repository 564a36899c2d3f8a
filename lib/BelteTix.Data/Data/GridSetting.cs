// BelteTix.Data.GridSetting: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class GridSetting
    {
        public string FormName { get; set; }
        public string GridName { get; set; }
        public string UserCode { get; set; }
        public string XmlData { get; set; }
    }
}
