// Stand-in for the company's Web API service (BelteTix.WebApiClient.RestClient): the transfer and
// vehicle screens' rows as the service builds them from the stored vehicle jobs and invoices.
using System.Linq;
using BelteTix.Data;

namespace BelteTix.WebApiClient
{
    public partial class RestClient
    {
        /// <summary>The invoice match kind of a fuel invoice (as the operation control writes it).</summary>
        const int FuelInvoiceType = 5;

        /// <summary>A vehicle job as the operation control lists it: its lock, its tour and its fuel invoice
        /// (number "" when it has none).</summary>
        OperationControl OperationRow(TourVehicle v)
        {
            var row = Copy<OperationControl>(v);
            row.TvLock = v.Lock == true;
            row.TourId = ById<TourDate>(v.TourDateId ?? 0)?.TourId;
            var fuel = Rows<InvoiceMatch>(Eq("TourVehicleId", v.RecId), Eq("Type", FuelInvoiceType)).FirstOrDefault();
            row.FuelInvoiceNo = fuel?.InvoiceNo ?? "";
            row.FuelInvoiceDate = fuel?.InvoiceDate;
            row.FuelInvoiceAmount = fuel?.CurrAmount;
            return row;
        }
    }
}
