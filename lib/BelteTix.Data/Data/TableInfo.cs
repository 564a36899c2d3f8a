// BelteTix.Data.TableInfo: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class TableInfo
    {
        public string DataType { get; set; }
        public string FieldName { get; set; }
        public string LongName { get; set; }
        public int MaxLenght { get; set; }
        public string TableName { get; set; }
    }
}
