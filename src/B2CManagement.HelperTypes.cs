/*
 * Small private property holders nested in the form, each pairing an integer id or language code
 * with a remark string or a selection flag.
 */
using System;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class B2CManagement : Form
    {
        private class placeCategory
        {
            public string Remark { get; set; }

            public int Id { get; set; }
        }

        private class FixedPageObject
        {
            public int Id { get; set; }

            public string Remark { get; set; }
        }

        /// <summary>
        /// Until assigned, _select is false and HotelId is zero.
        /// </summary>
        private class hotelselect
        {
            public Boolean _select { get; set; }

            public int HotelId { get; set; }
        }

        /// <summary>
        /// Both strings stay null until assigned.
        /// </summary>
        private class sinlanguages
        {
            public string langcode { get; set; }

            public string remark { get; set; }
        }
    }
}
