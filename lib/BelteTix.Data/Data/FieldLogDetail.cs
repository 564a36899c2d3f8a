// BelteTix.Data.FieldLogDetail: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class FieldLogDetail
    {
        public string Name { get; set; }
        public object NewValue { get; set; }
        public object OldValue { get; set; }
    }
}
