// BelteTix.Data.B2Cmoduletype: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class B2Cmoduletype
    {
        public static B2Cmoduletype B2CChalet { get; set; }
        public static B2Cmoduletype B2CHotelIzmirRecommended { get; set; }
        public static B2Cmoduletype B2CHotelRecommended { get; set; }
        public static B2Cmoduletype MenuModules { get; set; }
    }
}
