// Stand-in for DevExpress.XtraMap (DevExpress WinForms suite): the map control is a plain panel
// that keeps its layers; no tiles are fetched.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraMap
{
    public partial class MapControl : Panel, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public abstract partial class LayerBase : Component
    {
        public string Name { get; set; }
    }

    public partial class ImageTilesLayer : LayerBase
    {
    }

    public partial class VectorItemsLayer : LayerBase { }

    public partial class OpenStreetMapDataProvider : Component { }

    /// <summary>A point in screen (pixel) coordinates of the map.</summary>
    public partial struct MapPoint
    {
        public MapPoint(double x, double y) { X = x; Y = y; }
        public double X { get; set; }
        public double Y { get; set; }
    }
}
