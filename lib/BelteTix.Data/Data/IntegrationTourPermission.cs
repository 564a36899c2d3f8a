// BelteTix.Data.IntegrationTourPermission: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class IntegrationTourPermission : StateObject
    {
        public int RecId { get; set; }
        public State State { get; set; }
        public int? TourId { get; set; }
        public int UserId { get; set; }
    }
}
