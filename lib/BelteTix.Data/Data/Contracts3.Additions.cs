// Data-model types that the contract catalogue, contract import, SIN and forecast screens use and the rest of the model lacks.
namespace BelteTix.Data
{
    /// <summary>One accommodation (room type and adult count) of a forecast's contract.</summary>
    public class ForeCastAccommodation
    {
        public int? HotelRoomTypeId { get; set; }
        public byte? Adult { get; set; }
    }
}
