/*
 * Defines preprocessor symbols that apply only to this file, and gives the ReservationEdit form a
 * private class holding a banded grid view and a plain grid view.
 */
#define lang_tr
#define VersiyonGuncelle
#define AgencyPartner

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace BelteTix
{
    public partial class ReservationEdit : DevExpress.XtraEditors.XtraForm
    {
        #region Bilgiler
        private class Gridler
        {
            /// <summary>
            /// Both views stay null until a caller assigns them, and nothing in this class keeps
            /// the two in step.
            /// </summary>
            public BandedGridView bangGrid { get; set; }
            public GridView Grid { get; set; }
        }
        #endregion

    }
}
