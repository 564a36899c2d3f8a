/*
 * Nests a small holder class inside the XtraForm that pairs one banded grid view with one plain
 * grid view.
 */
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class ReservationOperatorEdit : XtraForm
    {
        /// <summary>
        /// Both views start null until assigned, and either can be replaced freely.
        /// </summary>
        class Gridler
        {
            public BandedGridView bangGrid { get; set; }

            public GridView Grid { get; set; }
        }
    }
}
