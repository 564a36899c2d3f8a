/*
 * Declares three nested classes that hold only properties and no logic: a row with an id, a bool
 * flag and text fields; a row pairing two matching sets of flight fields under one transfer date;
 * and a record pairing a hotel name with an error.
 */
using DevExpress.XtraEditors;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraEditors.Controls;
using BelteTix.Framework;

namespace BelteTix.Reports
{
    public partial class _014_TransferInfoFilter : DevExpress.XtraEditors.XtraForm
    {
        class secim
        {
            public int id { get; set; }
            public bool Sec { get; set; }
            public string Kod { get; set; }
            public string Ad { get; set; }
            public string From { get; set; }
            public string To { get; set; }
            public string Hat { get; set; }
            public string GelisDonus { get; set; }
        }

        /// <summary>
        /// Properties ending in 1 repeat Operator, Ucus, Saat, Turu, Pax and Not as a second set,
        /// while both sets share a single TransferDate.
        /// </summary>
        public class ArrivalDepartureDetails
        {
            public string TransferDate { get; set; }
            public string Operator { get; set; }
            public string Ucus { get; set; }
            public string Saat { get; set; }
            public string Turu { get; set; }
            /// <summary>
            /// Pax and Pax1 are nullable, so a missing count stays null instead of becoming zero.
            /// </summary>
            public int? Pax { get; set; }
            public string Not { get; set; }
            public string Operator1 { get; set; }
            public string Ucus1 { get; set; }
            public string Saat1 { get; set; }
            public string Turu1 { get; set; }
            public int? Pax1 { get; set; }
            public string Not1 { get; set; }
        }

        class MailErrors
        {
            public string HotelName { get; set; }
            public string Error { get; set; }
        }
    }
}
