// BelteTix.Data.ServiceType: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class ServiceType
    {
        /// <summary>Service type code of a hotel reservation in invoice control rows.</summary>
        public const byte Rezervasyon = 1;
    }
}
