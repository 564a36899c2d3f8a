using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    /// <summary>The vehicles (Araçlar): New, Edit and View open the vehicle card (VehicleEdit), which
    /// calls datayenile after a save.</summary>
    public partial class VehicleList : CodeListForm<Vehicle>
    {
        public VehicleList() : base("Vehicles", "Araçlar", "Plate",
            new CodeField("Code", "Kod"),
            new CodeField("Plate", "Plaka", true),
            new CodeField("Mark", "Marka"),
            new CodeField("VehicleTypeId", "Araç Tipi") { LookupSource = () => BelteTixMain.VehicleTypeList, DisplayMember = "VehicleCode" },
            new CodeField("Capacity", "Kapasite"),
            new CodeField("TabelaNo", "Tabela No"))
        {
        }

        protected override List<Vehicle> LoadRows() => BelteTixMain.rClient.GetVehiclelist();
        protected override returnMessage SaveRow(Vehicle row) => BelteTixMain.rClient.UpdateVehicle(row);
        protected override returnMessage DeleteRow(Vehicle row) => BelteTixMain.rClient.DeleteVehicle(row.RecId);
        protected override void Publish(List<Vehicle> fresh) => BelteTixMain.VehicleList = fresh;
        protected override void Edit(Vehicle row, islemTipi action) => OpenVehicleEdit(action, row.RecId);

        /// <summary>Opens the vehicle card (VehicleList.Edit.cs, which enters the build with VehicleEdit).</summary>
        partial void OpenVehicleEdit(islemTipi action, int recId);
    }
}
