using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    /// <summary>The room types (Oda Tipi) of the hotel contracts, or, opened for golf as GamePlans, the
    /// game types (Oyun Tipi): these carry StdFam 5, which the hotel and contract screens keep apart.</summary>
    public class RoomTypeList : CodeListForm<RoomType>
    {
        const int GameType = 5;

        public ProductType ProductType { get; set; } = ProductType.Hotel;

        public RoomTypeList() : base("RoomTypes", "Oda Tipi", "Code",
            new CodeField("Code", "Kod", true),
            new CodeField("Remark", "Açıklama", true),
            new CodeField("StdFam", "Std/Fam"))
        {
            Load += (s, e) => { if (ProductType == ProductType.Golf) Text = "Oyun Tipi"; };
        }

        bool Golf => ProductType == ProductType.Golf;

        protected override List<RoomType> LoadRows() => BelteTixMain.rClient.GetRoomTypelist().Where(r => (r.StdFam == GameType) == Golf).ToList();

        protected override returnMessage SaveRow(RoomType row)
        {
            if (Golf) row.StdFam = GameType;
            else if (row.StdFam == GameType) return new returnMessage { ErrorType = 3, Message = "Std/Fam 5 oyun tiplerinindir" };
            return BelteTixMain.rClient.UpdateRoomType(row);
        }

        protected override returnMessage DeleteRow(RoomType row) => BelteTixMain.rClient.DeleteRoomType(row.RecId);
        protected override void Publish(List<RoomType> fresh) => BelteTixMain.RoomTypeList = BelteTixMain.rClient.GetRoomTypelist();
    }
}
