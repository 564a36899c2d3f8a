/*
 * Declares a private nested row type for OperationControlEdit that pairs an integer id and a
 * boolean Sec flag with the Kod and Ad strings.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using BelteTix.Framework;
using System.Runtime;
using DevExpress.XtraEditors;
using BelteTix.Data;
using System.Data.SqlClient;

namespace BelteTix
{
    public partial class OperationControlEdit : Form
    {
        private class secim
        {
            public int              id { get; set; }
            /// <summary>
            /// Sec defaults to false, so each new instance starts unset.
            /// </summary>
            public Boolean          Sec { get; set; }
            public String           Kod { get; set; }
            public String           Ad { get; set; }
            public secim() { }
        }
    }
}
