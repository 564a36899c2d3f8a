/*
 * Adds to the partial report form a private nested class holding an integer id, a boolean flag and
 * two strings.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraPivotGrid;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix.Reports
{
    public partial class _007_CustomerPerformList : XtraForm
    {
        private class secim
        {
            public int id { get; set; }

            /// <summary>
            /// Starts as false until a caller sets it.
            /// </summary>
            public bool Sec { get; set; }

            public string Kod { get; set; }

            public string Ad { get; set; }
        }
    }
}
