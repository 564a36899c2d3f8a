// BelteTix.Data.Company: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class Company
    {
        public string CompanyCode { get; set; }
        public string Name { get; set; }
        public int RecId { get; set; }
        public int _Id { get; set; }
    }
}
