using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;
using BelteTix.Framework;
using DevExpress.XtraBars;

namespace BelteTix.VehicleOperation
{
    /// <summary>The rents of hired vehicles (Araç Kira Kontrol): the vehicle, the period it was hired for,
    /// the rent's invoice and amount; the selected rents are closed against an invoice in the invoice
    /// match (InvoiceMatchEdit), which calls RefReshSelectedRow after its save.</summary>
    public partial class VehicleRentControl : CodeListForm<VehicleRentControls>
    {
        internal readonly BarButtonItem invoiceItem = new BarButtonItem { Caption = "Fatura Kapat" };

        public VehicleRentControl() : base("VehicleRentControl", "Araç Kira Kontrol", null,
            new CodeField("VehicleId", "Araç", true) { LookupSource = () => BelteTixMain.VehicleList, DisplayMember = "Plate" },
            new CodeField("BeginDate", "Başlangıç", true),
            new CodeField("EndDate", "Bitiş", true),
            new CodeField("InvoiceNo", "Fatura No", true),
            new CodeField("InvoiceDate", "Fatura Tarihi", true),
            new CodeField("Amount", "Tutar", true))
        {
            gridView1.OptionsSelection.MultiSelect = true;
            barManager1.Items.Add(invoiceItem);
            bar1.LinksPersistInfo.Add(new LinkPersistInfo(invoiceItem));
            invoiceItem.ItemClick += (s, e) =>
            {
                var selected = gridView1.GetSelectedRows().Select(h => gridView1.GetRow(h)).OfType<VehicleRentControls>().ToList();
                if (selected.Count > 0) OpenInvoiceMatch(selected);
            };
        }

        protected override List<VehicleRentControls> LoadRows() => BelteTixMain.rClient.GetVehicleRentControlList();
        protected override returnMessage SaveRow(VehicleRentControls row) => BelteTixMain.rClient.UpdateVehicleRentControl(row);
        protected override returnMessage DeleteRow(VehicleRentControls row) => BelteTixMain.rClient.DeleteVehicleRentControl(row.RecId);

        /// <summary>Opens the invoice match on the rents (VehicleRentControl.Invoice.cs, which enters the
        /// build with InvoiceMatchEdit).</summary>
        partial void OpenInvoiceMatch(List<VehicleRentControls> rents);

        /// <summary>Reads the rents again and keeps the focus on the same row (the invoice match calls it
        /// after its save).</summary>
        public void RefReshSelectedRow()
        {
            int focused = gridView1.FocusedRowHandle;
            RefreshRows();
            if (focused >= 0 && focused < gridView1.RowCount) gridView1.FocusedRowHandle = focused;
        }
    }
}
