/*
 * Gives voucher, booking and guest fields fixed integer positions through a private enum nested in
 * the form.
 */
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using BelteTix.Data;
using RestSharp;
using RestSharp.Deserializers;
using Renlator;

namespace BelteTix
{
    public partial class TextIntegrationForm : XtraForm
    {
        private enum JAK_SATIR
        {
            /// <summary>
            /// Values start at 1 with gaps (2, 4, 6, 8, 10, 11 and 16 unused); casting gives the
            /// position, e.g. (int)HOTEL is 7.
            /// </summary>
            VOUCHER = 1,
            STATUS = 3,
            SALE_DATE = 5,
            HOTEL = 7,
            ROOM = 9,
            CHEKIN = 12,
            CHEKOUT = 13,
            DAY = 14,
            OPERATOR = 15,
            FIRSTNAME = 17,
            LASTNAME = 18,
            AGE = 19,
            TITLER = 20,
            ROOMNO = 21,

        }
    }
}
