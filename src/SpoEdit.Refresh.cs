using BelteTix.Data;

namespace BelteTix
{
    /// <summary>The SPO screen's reload of its room types, which the SPO prices screen calls after it
    /// copies prices into other room types (as the contract prices screen reloads the contract card).</summary>
    public partial class SpoEdit
    {
        /// <summary>Reads the offer's room types (with their accommodation types and periods) from the store again.</summary>
        public void refreshContract()
        {
            if (oSpo == null || oSpo.RecId <= 0) return;
            oSpo.PacketSpoRoomTypes = BelteTixMain.rClient.GetPacketSpoRoomType(oSpo.RecId);
            foreach (PacketSpoRoomType room in oSpo.PacketSpoRoomTypes)
                room.Packet = oSpo;
            spoRoomTypesBindingSource.DataSource = oSpo.PacketSpoRoomTypes;
            gridControl1.RefreshDataSource();
        }
    }
}
