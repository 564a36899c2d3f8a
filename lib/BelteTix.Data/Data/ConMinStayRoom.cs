// BelteTix.Data.ConMinStayRoom: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class ConMinStayRoom : StateObject
    {
        public int MinStayId { get; set; }
        public int RecId { get; set; }
        public int RoomTypeId { get; set; }
        public State State { get; set; }
    }
}
