using System;

namespace BelteTix
{
    public partial class PivodGridReportShop
    {
        /// <summary>Lists the shop calculation rows of the filter through the call the shop account screen
        /// (ShopCalControlEdit) lists them with, then totals them for the pivot (toplamal).</summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            ShopCalcControlList = BelteTixMain.rClient.GetShopCalcControlList(Convert.ToInt32(tourlookUpEdit1.EditValue ?? 0), Convert.ToInt32(searchLookUpEdit1.EditValue ?? 0),
                Convert.ToInt32(RegionlookUpEdit2.EditValue ?? 0), new DateTime(1, 1, 1), new DateTime(1, 1, 1), dateEdit1.DateTime, dateEdit2.DateTime,
                Convert.ToInt32(SatanRehbersearchLookUpEdit4.EditValue ?? 0), 0, Convert.ToInt32(otelsearchLookUpEdit2.EditValue ?? 0), 0, 0, 0, 0,
                SelldateEditbeg.DateTime, SelldateEditEnd.DateTime, 0, new DateTime(1, 1, 1), new DateTime(1, 1, 1), Convert.ToString(TipilookUpEdit1.EditValue), 0, 0);
            toplamal();
        }
    }
}
