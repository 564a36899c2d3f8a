/*
 * Turns a cell's text into a DateTime, using fixed bounds for blank cells, date parsing for dotted
 * dates and other text, and OLE Automation conversion for numbers.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraSplashScreen;
using HtmlAgilityPack;
using BelteTix;
using BelteTix.Data;
using Sedna.Library.Extensions;
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Windows.Forms;
using static Sedna.Library.Extensions.StringsExtensions;

namespace BelteTix
{
    public partial class TextIntegrationForm : XtraForm
    {
        /// <summary>
        /// isEnd only matters for blank input, where it picks the upper bound instead of the lower
        /// one.
        /// </summary>
        private DateTime getDate(string value, bool isEnd = false)
        {
            if (value.IsnullOrEmpty())
            {
                // A blank start becomes 1 Jan 1900 and a blank end becomes 31 Dec 2099, so the
                // range stays open.
                var date = new DateTime(1900, 1, 1);
                if (isEnd)
                {
                    date = new DateTime(2099, 12, 31);
                }
                return date;
            }

            // A plain number, such as a serial with a time part, is not dotted date text. Group
            // separators are not allowed here, so "05.03.2019" stays date text in every culture.
            if (!value.IsnullOrEmpty() && !double.TryParse(value, System.Globalization.NumberStyles.Float, null, out _))
            {
                // Text such as "05.03.2019" is parsed by Convert.ToDateTime in the current
                // culture.
                if (value.Contains(".201"))
                {
                    return System.Convert.ToDateTime(value);
                }

                if (value.Contains(".202"))
                {
                    return System.Convert.ToDateTime(value);
                }
            }

            if (value.IsNumeric())
            {
                // Numbers count days from 30 Dec 1899, so 43529.5 gives noon on 5 Mar 2019.
                return DateTime.FromOADate(System.Convert.ToDouble(value));
            }

            // Convert.ToDateTime throws FormatException when the text is not a date in the current
            // culture.
            return System.Convert.ToDateTime(value);
        }
    }
}
