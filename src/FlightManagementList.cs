using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    /// <summary>The charter flights (Uçak Tanımı, flight type 1) whose dated seats are sold: New, Edit and
    /// View open the flight card (FlightEdit) in its charter form, which calls Yenile after a save.</summary>
    public partial class FlightManagementList : CodeListForm<Flight>
    {
        public FlightManagementList() : base("Flights", "Uçak Tanımı", null, FlightList.FlightFields())
        {
        }

        protected override List<Flight> LoadRows() => FlightList.Flights(1);
        protected override returnMessage SaveRow(Flight row) => BelteTixMain.rClient.UpdateFlight(row);
        protected override returnMessage DeleteRow(Flight row) => BelteTixMain.rClient.DeleteFlight(row.RecId);
        protected override void Publish(List<Flight> fresh) => FlightList.PublishActive();
        protected override void Edit(Flight row, islemTipi action) => OpenFlightEdit(action, row.RecId);

        /// <summary>Opens the flight card (FlightManagementList.Edit.cs, which enters the build with FlightEdit).</summary>
        partial void OpenFlightEdit(islemTipi action, int recId);

        /// <summary>Reads the flights again (the flight card calls it after a save).</summary>
        public void Yenile() => RefreshRows();
    }
}
