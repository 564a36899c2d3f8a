using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using BelteTix.Data.Library;
using BelteTix.Data.Reservation;
using BelteTix.Data.Security;
using BelteTix.Framework.Desktop;
using BelteTix.Framework.Desktop.Controls;
using BelteTix.Framework.Desktop.Reporting;
using BelteTix.Framework.Desktop.Security;
using BelteTix.Services.Library;
using BelteTix.Services.Reservation;
using BelteTix.Services.Reservation.Management;
using BelteTix.WS_ProductManagement;
using Sedna.Library.Wait;
using SednaSalesProducts.Class;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class ReservationOperatorEdit : XtraForm
    {
        /// <summary>
        /// Holds one banded grid view and one plain grid view together so both can be passed or
        /// stored as a single object. Neither property is set here, so either may be null until a
        /// caller assigns it.
        /// </summary>
        class Gridler
        {
            public BandedGridView bangGrid { get; set; }

            public GridView Grid { get; set; }
        }
    }
}
