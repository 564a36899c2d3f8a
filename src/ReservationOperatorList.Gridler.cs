/*
 * Nested holder on the form that pairs a DevExpress banded grid view with a plain grid view; both
 * properties stay null until assigned.
 */
using DevExpress.XtraEditors;
namespace BelteTix
{
    public partial class ReservationOperatorList : XtraForm
    {
        private class Gridler
        {
            public DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bangGrid { get; set; }
            /// <summary>
            /// Separate from bangGrid; nothing here links the two views.
            /// </summary>
            public DevExpress.XtraGrid.Views.Grid.GridView Grid { get; set; }
        }
    }
}
