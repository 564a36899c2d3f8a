/*
 * Gives the form a test of whether an operator is the one currently chosen in searchLookUpEdit4.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BelteTix.Data;
using BelteTix.Framework;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using System.Xml.Serialization;

namespace BelteTix
{
    public partial class ResStopSaleList : XtraForm
    {
        /// <summary>
        /// The editor's value is converted on each call; a null EditValue becomes 0, which matches
        /// only an operator whose RecId is 0.
        /// </summary>
        private bool IsSelectedOperator(Operator p) => p.RecId == Convert.ToInt32(searchLookUpEdit4.EditValue);
    }
}
