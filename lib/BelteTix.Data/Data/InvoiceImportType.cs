// BelteTix.Data.InvoiceImportType: file format of an imported invoice.
namespace BelteTix.Data
{
    public enum InvoiceImportType
    {
        JSON,
        XML,
    }
}
