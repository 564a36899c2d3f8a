/*
 * Predicates that test contract room types, seasons and hotel room types against the form's
 * current IDs, each in a base and a second comparison variant.
 */
using DevExpress.XtraEditors;
using BelteTix.Data;

namespace BelteTix.Reports
{
    public partial class _059_SeasonCompareFilter : XtraForm
    {
        #region .. Connections
        bool RoomTypeFilter(ContractRoomType p) => p.HotelRoomTypeId == roomTypeId;
        bool RoomType2Filter(ContractRoomType p) => p.HotelRoomTypeId == roomType2Id;

        bool SeasonFilter(Season p) => p.RecId == seasonId; // Base season filter
        bool Season2Filter(Season p) => p.RecId == season2Id; // Season filter for comparing periods

        /// <summary>
        /// Matches RecId against the same roomTypeId that RoomTypeFilter matches as
        /// HotelRoomTypeId.
        /// </summary>
        bool HotelRoomTypeFilter(HotelRoomType p) => p.RecId == roomTypeId;
        bool HotelRoomType2Filter(HotelRoomType p) => p.RecId == roomType2Id;

        #endregion
    }
}
