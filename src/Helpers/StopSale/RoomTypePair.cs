// RoomTypePair: the pair (room type id, accommodation remark) that the stop-sale checks build from
// a stop sale's rooms before keying them by room type.
namespace BelteTix.Helpers.StopSale
{
    internal sealed class RoomTypePair<TValue, TAccommodationRemark>
    {
        public RoomTypePair(TValue value, TAccommodationRemark accommodationRemark)
        {
            Value = value;
            AccommodationRemark = accommodationRemark;
        }

        public TValue Value { get; }
        public TAccommodationRemark AccommodationRemark { get; }
    }
}
