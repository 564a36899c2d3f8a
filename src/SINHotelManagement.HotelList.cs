/*
 * Builds a per-hotel summary grid from the list returned by BelteTixMain.rClient, keeping a wait
 * form up during the fetch, and releases the form's components on disposal.
 */
using DevExpress.XtraMap;
using BelteTix.Data;
using System;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class SINHotelManagement : DevExpress.XtraEditors.XtraForm
    {
        private void simpleButton2_Click_1(object sender, EventArgs e)
        {
            // The visibility check keeps a second wait form from opening if one is already shown.
            if (!BelteTixMain.Splash.IsSplashFormVisible)
                BelteTixMain.Splash.ShowWaitForm();

            try
            {
                var clList = BelteTixMain.rClient.GetSinHotelList();

                // Each hotel becomes an anonymous row of counts over its related collections, and
                // ToList materializes them before binding.
                var sourceList = clList.Select(cl =>
                new
                {
                    HOTEL_NAME = cl.HotelName,
                    HOTEL_BILLING_INFO_COUNT = cl.SINHotelBillingInformations.Count(),
                    HOTEL_CONDITION_COUNT = cl.SINHotelConditions.Count(),
                    HOTEL_DESCRIPTION_COUNT = cl.SINHotelDescriptions.Count(),
                    HOTEL_FEATURE_COUNT = cl.SINHotelFeatures.Count(),
                    HOTEL_GENERAL_INFO_COUNT = cl.SINHotelGeneralInformations.Count(),
                    HOTEL_SINPhoto_COUNT = cl.SINPhotoes.Count(),
                    HOTEL_ROOM_COUNT = cl.SINRoomTypes.Count(),
                    HOTEL_ROOM_TYPE_NAMES = odatipiListesi(cl.SINRoomTypes),
                }).ToList();
            
                gridControl3.DataSource = sourceList;
                // Column widths are refitted to the newly bound rows.
                gridView3.BestFitColumns();
            }
            finally
            {
                // Because this runs in finally, the wait form closes even if the fetch or binding
                // throws.
                if (BelteTixMain.Splash.IsSplashFormVisible)
                    BelteTixMain.Splash.CloseWaitForm();
            }
        }

        private void mapControl1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            MapPoint point = new MapPoint(e.X, e.Y);

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on explicit disposal, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
