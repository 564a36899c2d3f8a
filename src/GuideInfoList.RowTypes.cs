/*
 * Declares two plain data types nested in the GuideInfoList form. MyInfo carries one row's
 * nullable counts, dates, hotel and guide identifiers plus a State value. GuideHotels pairs a
 * guide id with a hotel id. Neither type has logic beyond MyInfo's constructor.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using BelteTix.Data;
using BelteTix.Samo.Data;
using Renlator.Library;
using System;
using System.Windows.Forms;
using BelteTix.Integrations;
using System.Data.Entity;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraPrinting;
using DevExpress.Data;

namespace BelteTix
{
    public partial class GuideInfoList : XtraForm
    {
        public class MyInfo
        {
            public Nullable<int> ArrivalNo { get; set; }
            public Nullable<int> DepartureNo { get; set; }
            public Nullable<DateTime> GelisTarihi { get; set; }
            public Nullable<int> Pax { get; set; }
            public Nullable<int> Adult { get; set; }
            public Nullable<int> Child { get; set; }
            public Nullable<int> Baby { get; set; }
            public string Otel { get; set; }
            /// <summary>
            /// Unlike the other identifiers this one is a non-nullable int, so a row whose hotel is
            /// never assigned reads 0 rather than null.
            /// </summary>
            public int OtelId { get; set; }
            public Nullable<DateTime> InfoTarihi { get; set; }
            public Nullable<DateTime> InfoSaati { get; set; }
            public string OtelRehberi { get; set; }
            public string KisaKod { get; set; }
            public Nullable<int> GuideId { get; set; }
            public State State { get; set; }

            public string OtelRehberiAdi { get; set; }

            public MyInfo()
            {
                // Every new instance starts as Unchanged and keeps that State until code assigns
                // another value.
                this.State = BelteTix.Data.State.Unchanged;
            }
        }


        /// <summary>
        /// Both ids are nullable, so a pair can hold a guide without a hotel or a hotel without a
        /// guide.
        /// </summary>
        class GuideHotels
        {
            public Nullable<int> GuideId { get; set; }
            public Nullable<int> HotelId { get; set; }
        }
    }
}
