// BelteTix.Data.ProductPlanTemplate: record of the program's own data model, as the screens and the Web API use it.
using System.Collections.Generic;
namespace BelteTix.Data
{
    public class ProductPlanTemplate
    {
        public string Code { get; set; }
        public int RecId { get; set; }
        public List<ProductPlanTemplateDetail> ProductPlanTemplateDetails { get; set; }
    }
}
