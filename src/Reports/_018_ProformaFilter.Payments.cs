/*
 * Declares a private class nested in the form that holds three settable values (a nullable amount,
 * a type string and a currency code) with no logic of its own.
 */
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Sedna.Library;
using System.Data.SqlClient;
using System.Web.Services.Description;
using DevExpress.XtraReports.UI;
using DevExpress.XtraRichEdit;
using DevExpress.Utils;
using Newtonsoft.Json;
using DevExpress.Export;
using BelteTix.Data;
using BelteTix.Framework;
using RestSharp;

namespace BelteTix.Reports {
    public partial class _018_ProformaFilter : DevExpress.XtraEditors.XtraForm {
        #region Private methods
        private class Odemeler
        {
            /// <summary>
            /// Nullable, so an instance may hold no amount; callers must check for null before
            /// using it in arithmetic.
            /// </summary>
            public double? Amount { get; set; }
            public string type { get; set; }
            /// <summary>
            /// Nothing checks the string's format or content, so any value, including null, is kept
            /// as given.
            /// </summary>
            public string CurencyCode { get; set; }

        }
        #endregion
    }
}
