/*
 * Private nested holder inside the reservation list form that pairs a banded grid view with a
 * plain grid view; it has no behavior of its own.
 */
using DevExpress.XtraGrid.Views.BandedGrid;

namespace BelteTix
{
    public partial class ReservationList : DevExpress.XtraEditors.XtraForm
    {
        private class Gridler
        {
            public BandedGridView bangGrid { get; set; }
            public DevExpress.XtraGrid.Views.Grid.GridView Grid { get; set; }
        }
    }
}
