// BelteTix.Data.IntegrationShopPermission: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class IntegrationShopPermission : StateObject
    {
        public int RecId { get; set; }
        public int? ShopId { get; set; }
        public State State { get; set; }
        public int UserId { get; set; }
    }
}
