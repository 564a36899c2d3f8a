/*
 * Validates and saves rows of a supplier price grid, and opens the supplier editor from the
 * toolbar. gridView1_ValidateRow checks a row before the grid accepts it: prices, currency,
 * service and dates must be set, date ranges must be in order, and SupplierPricelist must hold no
 * overlapping record with the same key. gridView1_FocusedRowChanged works on the row that focus
 * has just left. If that row's State is not UnChanged and HataKontrol passes, it sends the row
 * through UpdateSupplierPriceAsync, asking first for an edited row, or else puts back the snapshot
 * kept in OldOginalPrice. Snapshots of each newly focused row are stored in orjinalSupplierPrice
 * and OldOginalPrice for that rollback.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using BelteTix.Data;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class SupplierPriceList : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Runs before the grid commits a row. Each failed check adds a line to e.ErrorText and
        /// sets e.Valid false, and no check sets it back to true, so every failure is collected in
        /// one pass instead of stopping at the first.
        /// </summary>
        private void gridView1_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            // Clearing first removes marks left by an earlier attempt on this row. Each
            // SetColumnError below gets the text gathered so far, so if price and currency are
            // both missing, the currency column shows both lines.
            e.ErrorText = "";
            bandedGridView1.ClearColumnErrors();

            // Convert.ToInt32 gives 0 for an empty cell, so 0 stands for "not chosen" for each of
            // these ids in the checks and in the overlap key below.
            int liCurrency = Convert.ToInt32(bandedGridView1.GetRowCellValue(e.RowHandle, colCurrencyType));
            int liTaxType = Convert.ToInt32(bandedGridView1.GetRowCellValue(e.RowHandle, colPriceType));
            int LiServiceId = Convert.ToInt32(bandedGridView1.GetRowCellValue(e.RowHandle, colServiceId));
            int liRecId = Convert.ToInt32(bandedGridView1.GetRowCellValue(e.RowHandle, colRecId2));
            int liGroupId = Convert.ToInt32(bandedGridView1.GetRowCellValue(e.RowHandle, colGroupId1));
            int liOpGroupId = Convert.ToInt32(bandedGridView1.GetRowCellValue(e.RowHandle, colOperatorGroupId));
            int LiOperaTor = Convert.ToInt32(bandedGridView1.GetRowCellValue(e.RowHandle, colOperatorId));
            int LiOtelId = Convert.ToInt32(bandedGridView1.GetRowCellValue(e.RowHandle, colOtelId));
            int LiRegion = Convert.ToInt32(bandedGridView1.GetRowCellValue(e.RowHandle, colSubregionId));
            int LiTrRegion = Convert.ToInt32(bandedGridView1.GetRowCellValue(e.RowHandle, colTransferRegion));
            int LiPacket = Convert.ToInt32(bandedGridView1.GetRowCellValue(e.RowHandle, colPaketId));

            int LiTrRegionGroup = Convert.ToInt32(bandedGridView1.GetRowCellValue(e.RowHandle, colTransferRegionGroupId));


            // Convert.ToInt32 turns a null cell into 0, so BoardId and ProductId are never null
            // here; the overlap search reads a stored row's null BoardId or ProductId as 0 too.
            int? BoardId = Convert.ToInt32(bandedGridView1.GetRowCellValue(e.RowHandle, colBoardId));
            int? ProductId = Convert.ToInt32(bandedGridView1.GetRowCellValue(e.RowHandle, colProductId));

            decimal adult, child, child2, baby;

            // Empty price cells convert to 0, so they count as nothing in the sum test.
            baby = Convert.ToDecimal(bandedGridView1.GetRowCellValue(e.RowHandle, colBabyPrice1));
            child = Convert.ToDecimal(bandedGridView1.GetRowCellValue(e.RowHandle, colChildPrice1));
            child2 = Convert.ToDecimal(bandedGridView1.GetRowCellValue(e.RowHandle, colChild2Price));
            adult = Convert.ToDecimal(bandedGridView1.GetRowCellValue(e.RowHandle, colAdultPrice1));

            // The four prices are judged by their sum: all four at 0 fails, while any positive
            // total passes. A price type of 2 skips this check, so such rows are accepted without
            // prices.
            if ((baby + child + adult + child2) <= 0 && liTaxType != 2)
            {
                e.ErrorText += "Fiyat Giriniz...\r\n";
                bandedGridView1.SetColumnError(colAdultPrice1, e.ErrorText);
                e.Valid = false;
            }
            if (String.IsNullOrEmpty(liCurrency.ToString()) || liCurrency == 0)
            {
                e.ErrorText += "Döviz cinsi Seçiniz...\r\n";
                bandedGridView1.SetColumnError(colCurrency, e.ErrorText);
                e.Valid = false;
            }
            if (String.IsNullOrEmpty(LiServiceId.ToString()) || LiServiceId == 0)
            {
                e.ErrorText += "Hizmet Seçiniz...\r\n";
                bandedGridView1.SetColumnError(colServiceId, e.ErrorText);
                e.Valid = false;
            }
            // A row may name an operator or an operator group, not both; either one alone, or
            // neither, passes.
            if (LiOperaTor != 0 && liOpGroupId != 0)
            {
                e.ErrorText += "Operator ve Operator grubu aynı anda kullanılamaz...\r\n";
                bandedGridView1.SetColumnError(colOperatorGroupId, e.ErrorText);
                e.Valid = false;
            }

            // deneme records that at least one of the four dates is empty. The ordering and
            // overlap checks need all four dates and run only while it stays false.
            bool deneme = false;
            /////Fiyat Geçerlilik tarih kontrolü/////
            DateTime ldBeginDate = Convert.ToDateTime(bandedGridView1.GetFocusedRowCellValue(colValidDateBegin));
            if (ldBeginDate == DateTime.MinValue)
            {
                e.ErrorText += "Başlangıç Tarihi Giriniz...\r\n";
                bandedGridView1.SetColumnError(colValidDateBegin, e.ErrorText);
                e.Valid = false;
                deneme = true;
            }
            DateTime ldEndDate = Convert.ToDateTime(bandedGridView1.GetFocusedRowCellValue(colValidDateEnd));

            if (ldEndDate == DateTime.MinValue)
            {
                e.ErrorText += "Bitiş Tarihi Giriniz...\r\n";
                bandedGridView1.SetColumnError(colValidDateEnd, e.ErrorText);
                e.Valid = false;
                deneme = true;
            }

            DateTime slBeginDate = Convert.ToDateTime(bandedGridView1.GetFocusedRowCellValue(colSaleDateBegin));
            if (slBeginDate == DateTime.MinValue)
            {
                e.ErrorText += "Satış Başlangıç Tarihi Giriniz...\r\n";
                bandedGridView1.SetColumnError(colSaleDateBegin, e.ErrorText);
                e.Valid = false;
                deneme = true;
            }
            DateTime slEndDate = Convert.ToDateTime(bandedGridView1.GetFocusedRowCellValue(colSaleDateEnd));

            if (slEndDate == DateTime.MinValue)
            {
                e.ErrorText += "Satış Bitiş Tarihi Giriniz...\r\n";
                bandedGridView1.SetColumnError(colSaleDateEnd, e.ErrorText);
                e.Valid = false;
                deneme = true;
            }
            if (!deneme)
            {
                // If either range is reversed, it is reported and the overlap search is skipped;
                // the search runs only when both ranges are in order.
                if (ldEndDate < ldBeginDate || slEndDate < slBeginDate)
                {
                    if (ldEndDate < ldBeginDate)
                    {
                        e.ErrorText += "Bitiş Tarihi Başlangıç Tarihinden Küçük Olamaz...\r\n";
                        bandedGridView1.SetColumnError(colValidDateEnd, e.ErrorText);
                        e.Valid = false;
                    }
                    if (slEndDate < slBeginDate)
                    {
                        e.ErrorText += "Satış Bitiş Tarihi Satış Başlangıç Tarihinden Küçük Olamaz...\r\n";
                        bandedGridView1.SetColumnError(colSaleDateEnd, e.ErrorText);
                        e.Valid = false;
                    }
                }
                else
                {

                    // A row with RecId 0 is compared against every stored price in
                    // SupplierPricelist.
                    if (liRecId == 0)
                    {

                        // A match needs the same value on every key id, with stored nulls read as
                        // 0, plus the same currency and overlapping validity and sale ranges.
                        // Range tests include both ends: new 1–10 June against stored 5–20 June
                        // matches because 10 June falls inside, and new 1–5 June matches too
                        // because the ends touch. Both ranges must overlap, so overlapping
                        // validity dates with separate sale dates are accepted.
                        SupplierPrice CheckList = SupplierPricelist.Where(cl => (cl.BoardId ?? 0) == BoardId && (cl.ProductId ?? 0) == ProductId && (((ldBeginDate) >= cl.ValidDateBegin && (ldBeginDate) <= cl.ValidDateEnd) || ((ldEndDate) >= cl.ValidDateBegin && (ldEndDate) <= cl.ValidDateEnd) || ((ldBeginDate) <= cl.ValidDateBegin && (ldEndDate) >= cl.ValidDateEnd)) && (((slBeginDate) >= cl.SaleDateBegin && (slBeginDate) <= cl.SaleDateEnd) || ((slEndDate) >= cl.SaleDateBegin && (slEndDate) <= cl.SaleDateEnd) || ((slBeginDate) <= cl.SaleDateBegin && (slEndDate) >= cl.SaleDateEnd)) && (cl.GroupId ?? 0) == liGroupId && cl.RecId != liRecId && cl.CurrencyType == liCurrency && (cl.ServiceId ?? 0) == LiServiceId && (cl.OperatorId ?? 0) == LiOperaTor && (cl.SubregionId ?? 0) == LiRegion && (cl.TransferRegion ?? 0) == LiTrRegion && (cl.TransferRegionGroupId ?? 0) == LiTrRegionGroup && (cl.OtelId ?? 0) == LiOtelId && (cl.PaketId ?? 0) == LiPacket && (cl.OperatorGroupId ?? 0) == liOpGroupId).FirstOrDefault();
                        if (CheckList != null)
                        {

                            e.ErrorText += "Girilen Tarih Aralığında Esnaf Fiyat Kaydı Mevcuttur...\r\n";
                            e.Valid = false;
                            // The duplicate error is marked on colBeginDate, and only the first
                            // match found is used.
                            bandedGridView1.SetColumnError(colBeginDate, e.ErrorText);
                        }
                    }
                    if (liRecId != 0)
                    {
                        // An edited row is compared as a new one is, on the same key and both
                        // ranges. The RecId filter keeps the row from matching its own stored copy.
                        SupplierPrice CheckList = SupplierPricelist.Where(cl => (cl.BoardId ?? 0) == BoardId && (cl.ProductId ?? 0) == ProductId && (((ldBeginDate) >= cl.ValidDateBegin && (ldBeginDate) <= cl.ValidDateEnd) || ((ldEndDate) >= cl.ValidDateBegin && (ldEndDate) <= cl.ValidDateEnd) || ((ldBeginDate) <= cl.ValidDateBegin && (ldEndDate) >= cl.ValidDateEnd)) && (((slBeginDate) >= cl.SaleDateBegin && (slBeginDate) <= cl.SaleDateEnd) || ((slEndDate) >= cl.SaleDateBegin && (slEndDate) <= cl.SaleDateEnd) || ((slBeginDate) <= cl.SaleDateBegin && (slEndDate) >= cl.SaleDateEnd)) && (cl.GroupId ?? 0) == liGroupId && cl.RecId != liRecId && cl.CurrencyType == liCurrency && (cl.ServiceId ?? 0) == LiServiceId && (cl.OperatorId ?? 0) == LiOperaTor && (cl.SubregionId ?? 0) == LiRegion && (cl.TransferRegion ?? 0) == LiTrRegion && (cl.TransferRegionGroupId ?? 0) == LiTrRegionGroup && (cl.OtelId ?? 0) == LiOtelId && (cl.PaketId ?? 0) == LiPacket && (cl.OperatorGroupId ?? 0) == liOpGroupId).FirstOrDefault();
                        if (CheckList != null)
                        {

                            e.ErrorText += "Girilen Tarih Aralığında Esnaf Fiyat Kaydı Mevcuttur...\r\n";
                            e.Valid = false;
                            bandedGridView1.SetColumnError(colBeginDate, e.ErrorText);
                        }
                    }
                }
            }
            //Fiyat Geçerlilik tarih kontrolü//////
            DateTime ldInValidBegin = Convert.ToDateTime(bandedGridView1.GetFocusedRowCellValue(colValidDateBegin));

            if (ldInValidBegin == DateTime.MinValue)
            {
                e.ErrorText += "Başlangıç Tarihi Giriniz...\r\n";
                bandedGridView1.SetColumnError(colValidDateBegin, e.ErrorText);
                e.Valid = false;
                deneme = true;
            }

            DateTime ldInvalidEnd = Convert.ToDateTime(bandedGridView1.GetFocusedRowCellValue(colValidDateEnd));

            if (ldInvalidEnd == DateTime.MinValue)
            {
                e.ErrorText += "Bitiş Tarihi Giriniz...\r\n";
                bandedGridView1.SetColumnError(colValidDateEnd, e.ErrorText);
                e.Valid = false;
                deneme = true;
            }
        }
        /// <summary>
        /// Works on the row that focus has just left (e.PrevFocusedRowHandle), not the one it moves
        /// to. It decides whether that row is new or edited, saves it if HataKontrol passes, and
        /// then snapshots the newly focused row for a later rollback.
        /// </summary>
        private void gridView1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (bandedGridView1.RowCount >= 0)
            {
                // The new-item row is taken from the newRow field, not from the grid, and is
                // handled as islemTipi.Yeni.
                if (bandedGridView1.IsNewItemRow(e.PrevFocusedRowHandle) == true)
                {
                    EditedPrice = newRow;
                    islem = islemTipi.Yeni;
                }
                else
                {
                    EditedPrice = (SupplierPrice)bandedGridView1.GetRow(e.PrevFocusedRowHandle);
                    islem = islemTipi.Duzeltme;
                }

                if ((SupplierPrice)bandedGridView1.GetRow(e.FocusedRowHandle) != null)
                {
                    // orjinalSupplierPrice is refreshed on every focus change from the serialized
                    // form of the row that now has focus.
                    orjinalSupplierPrice = BelteTixMain.DataContractSerialization((SupplierPrice)bandedGridView1.GetRow(e.FocusedRowHandle));
                    // A row left without a change takes no snapshot below, so the one that a
                    // declined change on this row puts back is taken here.
                    if (EditedPrice == null || EditedPrice.State == State.UnChanged)
                        OldOginalPrice = BelteTixMain.DataContractSerialization((SupplierPrice)bandedGridView1.GetRow(e.FocusedRowHandle));
                }
                if (EditedPrice != null)
                {
                    // Rows whose State is UnChanged are left alone. A failed HataKontrol
                    // (non-empty trimmed text) skips everything below and leaves State as it was,
                    // so the row is checked again the next time focus leaves it.
                    if (EditedPrice.State != State.UnChanged)
                    {

                        string hataMesaji = HataKontrol(EditedPrice);
                        if (hataMesaji.Trim().Length == 0)
                        {
                            // An edited row is saved only after the user answers Yes. State is
                            // reset as soon as the call starts, before
                            // oClient_UpdateSupplierPriceCompleted runs, and the wait form is
                            // shown if it is not already visible.
                            if (islem == islemTipi.Duzeltme && DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Kaydı Değiştirmeyi Onaylıyor Musunuz?"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                BelteTixMain.rClient.UpdateSupplierPriceAsync(EditedPrice, new Action<BelteTix.Framework.returnMessage>(oClient_UpdateSupplierPriceCompleted));
                                EditedPrice.State = State.UnChanged;
                                if (!BelteTixMain.Splash.IsSplashFormVisible)
                                    BelteTixMain.Splash.ShowWaitForm();
                            }
                            else
                            {
                                // This branch runs whenever the row is not an edit confirmed with
                                // Yes. The row that lost focus is found in SupplierPricelist by
                                // RecId and replaced with OldOginalPrice, the snapshot taken when
                                // it gained focus; then the grid is refreshed.
                                SupplierPrice oOldTicket = (SupplierPrice)bandedGridView1.GetRow(e.PrevFocusedRowHandle);
                                if (oOldTicket != null)
                                {
                                    int i = SupplierPricelist.FindIndex(p => p.RecId == oOldTicket.RecId);
                                    if (i >= 0)
                                    {
                                        SupplierPricelist[i] = OldOginalPrice;
                                        bandedGridView1.RefreshRow(0);
                                    }
                                }
                            }
                            if ((SupplierPrice)bandedGridView1.GetRow(e.FocusedRowHandle) != null)
                            {
                                // After the save or rollback, the snapshot moves to the newly
                                // focused row, so a change declined there later restores that
                                // row's current values.
                                OldOginalPrice = BelteTixMain.DataContractSerialization((SupplierPrice)bandedGridView1.GetRow(e.FocusedRowHandle));
                                gridControl1.RefreshDataSource();
                            }
                            if (islem == islemTipi.Iptal && DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "İptali Onaylıyor Musunuz?"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                BelteTixMain.rClient.UpdateSupplierPriceAsync(EditedPrice, new Action<BelteTix.Framework.returnMessage>(oClient_UpdateSupplierPriceCompleted));
                                EditedPrice.State = State.UnChanged;
                                if (!BelteTixMain.Splash.IsSplashFormVisible)
                                    BelteTixMain.Splash.ShowWaitForm();

                            }

                            // A new row is saved without a confirmation prompt, through the same
                            // update call and callback as an edit. Its State is reset after the
                            // call starts.
                            if (islem == islemTipi.Yeni)
                            {
                                BelteTixMain.rClient.UpdateSupplierPriceAsync(EditedPrice, new Action<BelteTix.Framework.returnMessage>(oClient_UpdateSupplierPriceCompleted));
                                if (EditedPrice != null)
                                {
                                    EditedPrice.State = State.UnChanged;
                                }
                                if (!BelteTixMain.Splash.IsSplashFormVisible)
                                    BelteTixMain.Splash.ShowWaitForm();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens SupplierEdit in islemTipi.Yeni mode with record id 0.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SupplierEdit ofrm = new SupplierEdit();
            ofrm.Show(islemTipi.Yeni, 0);
        }
        /// <summary>
        /// Every focus move in the supplier grid calls RaidoIndexChanged.
        /// </summary>
        private void gridView5_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            RaidoIndexChanged();
        }

        private void barButtonItem3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Nothing happens when the supplier grid is empty or has no focused Supplier.
            if (gridView5.RowCount > 0)
            {
                Supplier activetable = (Supplier)gridView5.GetFocusedRow();
                if (activetable == null) return;
                // SecControl checks the supplier's Authority for edit mode. A non-empty trimmed
                // message is shown as an error and the editor is not opened; an empty one opens
                // SupplierEdit on the supplier's RecId.
                string controlMessage = BelteTixMain.SecControl(formName, activetable.Authority, islemTipi.Duzeltme).ToString().Trim();
                if (controlMessage.Length > 0)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, controlMessage), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    SupplierEdit ofrm = new SupplierEdit();
                    ofrm.Show(islemTipi.Duzeltme, activetable.RecId);
                }
            }
        }

        private void barButtonItem4_ItemClick_1(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridView5.RowCount > 0)
            {
                Supplier activetable = (Supplier)gridView5.GetFocusedRow();
                if (activetable == null) return;
                // Same gate as the edit button, but for view mode (islemTipi.Izleme), and the
                // editor opens in that mode.
                string controlMessage = BelteTixMain.SecControl(formName, activetable.Authority, islemTipi.Izleme).ToString().Trim();
                if (controlMessage.Length > 0)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, controlMessage), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    SupplierEdit ofrm = new SupplierEdit();
                    ofrm.Show(islemTipi.Izleme, activetable.RecId);
                }
            }
        }
    }
}
