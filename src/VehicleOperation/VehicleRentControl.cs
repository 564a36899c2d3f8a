using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix.VehicleOperation
{
    /// <summary>The rent invoices of hired vehicles (Araç Kira Kontrol): the vehicle, the period it was hired for and the invoice.</summary>
    public class VehicleRentControl : CodeListForm<VehicleRentControls>
    {
        public VehicleRentControl() : base("VehicleRentControl", "Araç Kira Kontrol", null,
            new CodeField("VehicleId", "Araç", true) { LookupSource = () => BelteTixMain.VehicleList, DisplayMember = "Plate" },
            new CodeField("BeginDate", "Başlangıç", true),
            new CodeField("EndDate", "Bitiş", true),
            new CodeField("InvoiceNo", "Fatura No", true),
            new CodeField("InvoiceDate", "Fatura Tarihi", true),
            new CodeField("Amount", "Tutar", true))
        {
        }

        protected override List<VehicleRentControls> LoadRows() => BelteTixMain.rClient.GetVehicleRentControlList();
        protected override returnMessage SaveRow(VehicleRentControls row) => BelteTixMain.rClient.UpdateVehicleRentControl(row);
        protected override returnMessage DeleteRow(VehicleRentControls row) => BelteTixMain.rClient.DeleteVehicleRentControl(row.RecId);
    }
}
