using System;
using System.Collections.Generic;
using System.Linq;

namespace BelteTix.Reports {
    partial class QuotaControlForm {
        private void barButtonItem8_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            List<DevExpress.XtraGrid.Views.Base.GridCell> SelectedCells = bandedGridView1.GetSelectedCells().ToList();
            if (SelectedCells.Count() == 0)
                return;

            if (!BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.ShowWaitForm();
            }
            SelectedCells = SelectedCells.OrderBy(p => p.Column.VisibleIndex).ToList();
            List<BelteTix.Data.QuotaOpenSaleObject> updateResult = new List<BelteTix.Data.QuotaOpenSaleObject>();
            BelteTix.Framework.returnMessage result;
            foreach (DevExpress.XtraGrid.Views.Base.GridCell GC in SelectedCells)
            {
                DevExpress.XtraGrid.Columns.GridColumn col = GC.Column;
                int rHandle = GC.RowHandle;

                BelteTix.Data.QuotaOpenSaleObject quotaOpen = new BelteTix.Data.QuotaOpenSaleObject();
                quotaOpen.RoomTypeId = Convert.ToInt32(bandedGridView1.GetRowCellValue(rHandle, "RoomTypeId"));
                quotaOpen.HotelId = Convert.ToInt32(HotelSearchLookUpEdit.EditValue);
                quotaOpen.OperatorId = Convert.ToInt32(OperatorSearchLookUpEdit.EditValue);

                string y = col.FieldName;
                if (y == null || y.Length < 6 || !y.Substring(0, 6).All(char.IsDigit))
                    continue;
                var x = new DateTime(Convert.ToInt32("20" + y.Substring(4, 2)), Convert.ToInt32(y.Substring(2, 2)), Convert.ToInt32(y.Substring(0, 2)));
                quotaOpen.OpenDate = x;
                quotaOpen.Quota = list.Where(p => p.HotelId == quotaOpen.HotelId && p.RoomTypeId == quotaOpen.RoomTypeId && p.QuotaDate == quotaOpen.OpenDate).Sum(p => p.QuotaRoom);
                updateResult.Add(quotaOpen);
            }
            result = BelteTixMain.rClient.UpdateQuotaOpenSale(updateResult);

            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }
            SearchButton.PerformClick();
        }
        private void barButtonItem9_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            panelControlSalableRoom.Visible = true;
            Txt_SalableRoom.EditValue = 0;
            Txt_SalableRoom.Focus();

            blokade = true;
            FreeSale = false;
        }
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
