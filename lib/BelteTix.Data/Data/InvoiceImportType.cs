// BelteTix.Data.InvoiceImportType: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class InvoiceImportType
    {
        public static InvoiceImportType JSON { get; set; }
        public static InvoiceImportType XML { get; set; }
    }
}
