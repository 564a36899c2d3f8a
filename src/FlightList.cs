using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    /// <summary>The scheduled flights (Uçuş Tanımları, flight type 0): New, Edit and View open the flight
    /// card (FlightEdit), which calls Yenile and FlightRefresh after a save.</summary>
    public partial class FlightList : CodeListForm<Flight>
    {
        public FlightList() : base("Flights", "Uçuş Tanımları", null, FlightFields())
        {
        }

        /// <summary>The columns of a flight list.</summary>
        internal static CodeField[] FlightFields() => new[]
        {
            new CodeField("FlightCode", "Uçuş Kodu", true),
            new CodeField("FlightCompanyId", "Firma") { LookupSource = () => BelteTixMain.rClient.GetFlightCompanyList("", ""), DisplayMember = "Name" },
            new CodeField("FromId", "Nereden") { LookupSource = () => BelteTixMain.regionList, DisplayMember = "RegionName" },
            new CodeField("ToId", "Nereye") { LookupSource = () => BelteTixMain.regionList, DisplayMember = "RegionName" },
            new CodeField("BeginDate", "Başlangıç"),
            new CodeField("EndDate", "Bitiş"),
            new CodeField("Passive", "Pasif"),
        };

        /// <summary>The stored flights of a flight type, passive ones too.</summary>
        internal static List<Flight> Flights(byte flightType) => BelteTixMain.rClient.GetFlightList("", 0).Concat(BelteTixMain.rClient.GetFlightList("", 1))
            .Where(f => f.FlightType == flightType).OrderBy(f => f.FlightCode).ToList();

        protected override List<Flight> LoadRows() => Flights(0);
        protected override returnMessage SaveRow(Flight row) => BelteTixMain.rClient.UpdateFlight(row);
        protected override returnMessage DeleteRow(Flight row) => BelteTixMain.rClient.DeleteFlight(row.RecId);
        protected override void Publish(List<Flight> fresh) => FlightRefresh();
        protected override void Edit(Flight row, islemTipi action) => OpenFlightEdit(action, row.RecId);

        /// <summary>Opens the flight card (FlightList.Edit.cs, which enters the build with FlightEdit).</summary>
        partial void OpenFlightEdit(islemTipi action, int recId);

        /// <summary>Reads the flights again (the flight card calls it after a save).</summary>
        public void Yenile() => RefreshRows();

        /// <summary>Hands the active flights to BelteTixMain.FlightList, as the main window loads them.</summary>
        public void FlightRefresh() => PublishActive();

        /// <summary>The active flights handed to BelteTixMain.FlightList (the flight lists do it after a change).</summary>
        internal static void PublishActive() => BelteTixMain.FlightList = BelteTixMain.rClient.GetFlightList("", 0).Where(s => s.Passive == 0).ToList();
    }
}
