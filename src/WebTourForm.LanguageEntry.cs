/*
 * Nests, inside the form, a private holder that pairs a langcode string with a remark string, both
 * publicly readable and settable.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using HtmlAgilityPack;
using BelteTix.Data;
using BelteTix.WebApiClient;
using System.Data.OleDb;
using System.IO.Compression;
using System.Web;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class WebTourForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// With no constructor or checks, both properties start null until assigned.
        /// </summary>
        private class sinlanguages
        {
            public string langcode { get; set; }
            public string remark { get; set; }
        }
    }
}
