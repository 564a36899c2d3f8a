using DevExpress.XtraBars;

namespace BelteTix
{
    public partial class TextIntegrationForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Accepts the listed bookings into reservations with the import method of the definition's
        /// source type: RALMEDEX (29), Prime (31), Anadolu (32), Juniper (34) and BG Excel (38), the
        /// types whose readers fill the list these methods take, and ImportReservations for the types
        /// whose bookings the integration services give (12, 13, 14, 18, 30, 37, 43, 44). Other types
        /// have no import method.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            switch (recr.Type)
            {
                case 29: RALMEDEX_Import(); break;
                case 31: Prime_Import(); break;
                case 32: Anadolu_Import(); break;
                case 34: Juniper_Import(); break;
                case 38: BGExcel_Import(); break;
                case 12: case 13: case 14: case 18: case 30: case 37: case 43: case 44: ImportReservations(); break;
            }
        }

        /// <summary>Checks the listed bookings' mappings, contracts and prices before they are accepted.</summary>
        private void barButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
        {
            price_Control();
        }
    }
}
