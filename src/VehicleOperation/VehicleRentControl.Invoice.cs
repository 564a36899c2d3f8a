/*
 * Opens a modal invoice match dialog for vehicle rent records, prefilled from the first record.
 */
using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;

namespace BelteTix.VehicleOperation
{
    public partial class VehicleRentControl
    {
        partial void OpenInvoiceMatch(List<VehicleRentControls> rents)
        {
            var first = rents.First();
            // vRentId is that RecId only for a single record; otherwise it is 0.
            using (var match = new InvoiceMatchEdit { VehicleRent = true, vRentList = rents, vRentId = rents.Count == 1 ? first.RecId : 0, Fatno = first.InvoiceNo, FatDate = first.InvoiceDate, Owner = this })
                match.ShowDialog();
        }
    }
}
