// Stand-in for DevExpress.Utils.PointFloat (DevExpress WinForms suite): a report control's position.
namespace DevExpress.Utils
{
    public struct PointFloat
    {
        public PointFloat(float x, float y) { X = x; Y = y; }
        public float X { get; set; }
        public float Y { get; set; }
    }
}
