using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    /// <summary>The golf reservations (Reservation on the golf page): voucher, operator and the hotel
    /// reservation they belong to.</summary>
    public class GolfReservationList : CodeListForm<GolfReservation>
    {
        public GolfReservationList() : base("GolfReservations", "Golf Rezervasyon", "Voucher",
            new CodeField("Voucher", "Voucher", true),
            new CodeField("OperatorId", "Operatör", true) { LookupSource = () => BelteTixMain.operatorList, DisplayMember = "OperatorName" },
            new CodeField("HotelReservationId", "Otel Rezervasyonu"))
        {
        }

        /// <summary>Opens the golf reservation card on the row (a new one for a new row); its save refreshes this list.</summary>
        protected override void Edit(GolfReservation row, islemTipi action) => new GolfReservationEdit { AcanForm = this }.Show(action, row.RecId, 0);

        /// <summary>Reads the reservations again after the golf reservation editor saved one.</summary>
        public void RefreshList(GolfReservation saved) => RefreshRows();

        protected override List<GolfReservation> LoadRows() => BelteTixMain.rClient.GetGolfReservationlist();
        protected override returnMessage SaveRow(GolfReservation row) => BelteTixMain.rClient.UpdateReservationForGolf(row);
        protected override returnMessage DeleteRow(GolfReservation row) => BelteTixMain.rClient.DeleteGolfReservation(row.RecId);
    }
}
