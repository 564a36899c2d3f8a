/*
 * Declares, inside the form's partial class, a private nested holder pairing two integer codes
 * with a decimal amount; it has no logic of its own.
 */
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using BelteTix.Data;
using DevExpress.XtraEditors.Repository;

namespace BelteTix
{
    public partial class SupplierCalcControl : DevExpress.XtraEditors.XtraForm
    {
        #region "comission tutar"
        /// <summary>
        /// Each property reads or writes its backing field with no checks, so any int code or
        /// decimal value is accepted.
        /// </summary>
        private class komisyonToplamlari
        {
            private int dvzCinsi;
            private int tipi;
            private decimal tutar;
            public int DvzCinsi { get => dvzCinsi; set => dvzCinsi = value; }
            public int Tipi { get => tipi; set => tipi = value; }
            public decimal Tutar { get => tutar; set => tutar = value; }
        }
        #endregion
    }
}
