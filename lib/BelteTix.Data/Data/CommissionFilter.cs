// BelteTix.Data.CommissionFilter: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    public class CommissionFilter : StateObject
    {
        public int CommissionId { get; set; }
        public DateTime? DateTimeValue { get; set; }
        public decimal? DecimalValue { get; set; }
        public string FieldName { get; set; }
        public string FieldType { get; set; }
        public int? IntValue { get; set; }
        public string LogicalOperator { get; set; }
        public string LongName { get; set; }
        public string Operation { get; set; }
        public State State { get; set; }
        public string StringValue { get; set; }
        public string TableName { get; set; }
    }
}
