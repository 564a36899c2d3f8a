/*
 * Lists hotel groups by code and name on the shared CodeListForm base, whose overrides here load,
 * save and delete rows through the remote client. Publish replaces BelteTixMain.HotelGroupList
 * with the list it is given.
 */
using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    /// <summary>The hotel groups (Otel Grupları) that prices and reports gather hotels by.</summary>
    public class HotelGroupList : CodeListForm<HotelGroup>
    {
        public HotelGroupList() : base("HotelGroups", "Otel Grupları", "Code",
            new CodeField("Code", "Kod", true),
            new CodeField("Name", "Adı", true))
        {
        }

        protected override List<HotelGroup> LoadRows() => BelteTixMain.rClient.GetHotelGrouplist();
        protected override returnMessage SaveRow(HotelGroup row) => BelteTixMain.rClient.UpdateHotelGroup(row);
        protected override returnMessage DeleteRow(HotelGroup row) => BelteTixMain.rClient.DeleteHotelGroup(row.RecId);
        protected override void Publish(List<HotelGroup> fresh) => BelteTixMain.HotelGroupList = fresh;
    }
}
