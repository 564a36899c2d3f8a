// BelteTix.Data.ImageObject: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class ImageObject
    {
        public string category { get; set; }
        public int height { get; set; }
        public int HotelId { get; set; }
        public int HotelRoomTypeId { get; set; }
        public int Id { get; set; }
        public bool IsB2C { get; set; }
        public string Path { get; set; }
        public byte[] Resim { get; set; }
        public bool SetTinySize { get; set; }
        public string SizeName { get; set; }
        public int with { get; set; }
    }
}
