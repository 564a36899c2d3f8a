/*
 * Checks rows of the tour price grid before they are accepted, and deletes tour charges and tour
 * prices through the remote client. The ValidateRow handler appends each failed check's message to
 * e.ErrorText, marks a column with the text gathered so far and sets e.Valid to false. It then
 * compares the row against the other entries in tourPricelist for overlapping stay and sales
 * periods. Both delete handlers mark the focused object State.Deleted, set Mislem to Iptal, send
 * it with an asynchronous update call with a completion callback, and show the splash wait form.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using BelteTix.Framework;
using System.ServiceModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using Chilkat;
using DevExpress.Utils;
using System.Web.Services;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using System.IO.Compression;
using Microsoft.Win32;

namespace BelteTix
{
    public partial class HotelEdit : DevExpress.XtraEditors.XtraForm
    {
        private void bandedGridView1_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            // Messages are appended with += below, so the text and the column errors from an
            // earlier validation are cleared first to keep them from piling up.
            e.ErrorText = "";
            bandedGridView1.ClearColumnErrors();

            // Convert.ToInt32 turns a null cell into 0, so an empty lookup reads as 0 here, which
            // the checks treat as "not selected".
            int liCurrency = Convert.ToInt32(bandedGridView1.GetRowCellValue(e.RowHandle, colCurrency));
            int liSubRegion = Convert.ToInt32(bandedGridView1.GetRowCellValue(e.RowHandle, colSubRegionId));
            // A RecId of 0 marks a row that has not been saved yet; this picks which overlap query
            // runs below.
            int liRecId = Convert.ToInt32(bandedGridView1.GetRowCellValue(e.RowHandle, colRecId2));
            int liGroupId = Convert.ToInt32(bandedGridView1.GetRowCellValue(e.RowHandle, colGroupId1));

            int LiOperaTor = Convert.ToInt32(bandedGridView1.GetRowCellValue(e.RowHandle, colOperatorId));
            int LiOtelId = Convert.ToInt32(bandedGridView1.GetRowCellValue(e.RowHandle, colOtelId));
            int LiPacket = Convert.ToInt32(bandedGridView1.GetRowCellValue(e.RowHandle, colPacketId));
            int LiSupplier = Convert.ToInt32(bandedGridView1.GetRowCellValue(e.RowHandle, colSupplierId1));
            int LiService = Convert.ToInt32(bandedGridView1.GetRowCellValue(e.RowHandle, colServiceId));
            int LiGuideGroup = Convert.ToInt32(bandedGridView1.GetRowCellValue(e.RowHandle, colGuideGroupId));
            int LiHotelGroup = Convert.ToInt32(bandedGridView1.GetRowCellValue(e.RowHandle, colHotelGroupId));
            int LiTransGroup = Convert.ToInt32(bandedGridView1.GetRowCellValue(e.RowHandle, colTransferRegionGroupId));


            // Although declared nullable, this always holds a number. A stored record whose
            // BoardId is null therefore never equals it in the queries below.
            int? liBoardId = Convert.ToInt32(bandedGridView1.GetRowCellValue(e.RowHandle, colBoardId));
            // The product id comes from the hotel being edited, not from the grid row.
            int liProductId = otel.RecId;
            decimal ldBabyPrice = Convert.ToDecimal(bandedGridView1.GetRowCellValue(e.RowHandle, colBabyPrice1));
            decimal ldChildPrice = Convert.ToDecimal(bandedGridView1.GetRowCellValue(e.RowHandle, colChildPrice1));
            decimal ldAdultPrice = Convert.ToDecimal(bandedGridView1.GetRowCellValue(e.RowHandle, colAdultPrice1));
            int? liTourId = Convert.ToInt32(bandedGridView1.GetRowCellValue(e.RowHandle, colTour2));
            // Only the sum is tested. Baby 0, child 0 and adult 0 fails, and so do adult -5 with
            // child 3 (sum -2). Adult 0 with child 10 passes.
            if (ldBabyPrice + ldChildPrice + ldAdultPrice <= 0)
            {
                e.ErrorText += "Fiyat giriniz...\r\n";
                // The column error receives the whole accumulated text, not just this line's
                // message.
                bandedGridView1.SetColumnError(colAdultPrice1, e.ErrorText);
                e.Valid = false;
            }
            // An empty currency cell arrives as 0 and fails here.
            if (string.IsNullOrEmpty(liCurrency.ToString()) || liCurrency == 0)
            {
                e.ErrorText += "Döviz cinsi Seçiniz...\r\n";
                bandedGridView1.SetColumnError(colCurrency2, e.ErrorText);
                e.Valid = false;
            }
            if (liTourId == 0)
            {
                e.ErrorText += "Tur Seçiniz...\r\n";
                bandedGridView1.SetColumnError(colTour2, e.ErrorText);
                e.Valid = false;
            }
            // This flag keeps the range and overlap checks from running when either stay date is
            // missing.
            bool error = false;
            // These dates come from the focused row, not from e.RowHandle. Convert.ToDateTime
            // turns a null cell into DateTime.MinValue, which is the "missing" test below.
            DateTime ldBeginDate = Convert.ToDateTime(bandedGridView1.GetFocusedRowCellValue(colBeginDate1));
            DateTime ldBeginDateSale = Convert.ToDateTime(bandedGridView1.GetFocusedRowCellValue(colSalesDateBegin));
            DateTime ldEndDateSale = Convert.ToDateTime(bandedGridView1.GetFocusedRowCellValue(colSalesDateEnd));

            if (ldBeginDate == DateTime.MinValue)
            {
                e.ErrorText += "Başlangıç tarihi giriniz...\r\n";
                bandedGridView1.SetColumnError(colBeginDate1, e.ErrorText);
                e.Valid = false;
                error = true;
            }
            DateTime ldEndDate = Convert.ToDateTime(bandedGridView1.GetFocusedRowCellValue(colEndDate1));
            if (ldEndDate == DateTime.MinValue)
            {
                e.ErrorText += "Bitiş tarihi giriniz...\r\n";
                bandedGridView1.SetColumnError(colEndDate1, e.ErrorText);
                e.Valid = false;
                error = true;
            }
            if (error == false)
            {
                // Equal begin and end dates are allowed; only an end before the begin is rejected.
                if (ldEndDate < ldBeginDate)
                {
                    e.ErrorText += "Bitiş Tarihi Başlangıç Tarihinden Küçük Olamaz...\r\n";
                    bandedGridView1.SetColumnError(colEndDate1, e.ErrorText);
                    e.Valid = false;
                }
                else
                {
                    // For an unsaved row, cl.RecId != 0 leaves out every entry still carrying
                    // RecId 0, including this row if it already sits in tourPricelist.
                    if (liRecId == 0)
                    {
                        // A conflict needs every key to match. Nullable keys are coalesced to 0 so
                        // a stored null matches an empty grid cell. The stay ranges must overlap,
                        // meaning one endpoint of the new range lies inside the stored one or the
                        // new range encloses it. The sales ranges must overlap in the same way.
                        // For example, a stored stay of 1–10 June and a new one of 5–15 June
                        // overlap because the 5th lies inside. A new stay of 11–20 June does not
                        // overlap.
                        var list = from cl in tourPricelist
                                   where cl.Currency == liCurrency && cl.Tour == liTourId && cl.BoardId == liBoardId && cl.ProductId == liProductId && (cl.GroupId ?? 0) == liGroupId && cl.RecId != liRecId && (cl.SubRegionId ?? 0) == liSubRegion
                                   && (cl.OperatorId ?? 0) == LiOperaTor && (cl.ServiceId ?? 0) == LiService && (cl.OtelId ?? 0) == LiOtelId && (cl.ServiceId ?? 0) == LiService
                                   && (cl.SupplierId ?? 0) == LiSupplier && (cl.PacketId ?? 0) == LiPacket && (cl.GuideGroupId ?? 0) == LiGuideGroup && (cl.HotelGroupId ?? 0) == LiHotelGroup
                                   && (cl.TransferRegionGroupId ?? 0) == LiTransGroup
                                       && ((ldBeginDate >= cl.BeginDate && ldBeginDate <= cl.EndDate || ldEndDate >= cl.BeginDate && ldEndDate <= cl.EndDate || (ldBeginDate <= cl.BeginDate && ldEndDate >= cl.EndDate))
                                                && ((ldBeginDateSale >= cl.SalesDateBegin
                                                && ldBeginDateSale <= cl.SalesDateEnd)
                                                || (ldEndDateSale >= cl.SalesDateBegin
                                                && ldEndDateSale <= cl.SalesDateEnd)
                                                || (ldBeginDateSale <= cl.SalesDateBegin && ldEndDateSale >= cl.SalesDateEnd)))
                                   select new { groupId = cl.GroupId };

                        // Any single match is enough to reject the row.
                        if (list.Count() > 0)
                        {
                            e.ErrorText += "Girilen Tarih Aralığında Tur Kaydı Mevcuttur...\r\n";
                            bandedGridView1.SetColumnError(colBeginDate1, e.ErrorText);
                            e.Valid = false;
                        }
                    }
                    // For a saved row, the same filter runs, with cl.RecId != liRecId keeping the
                    // row from matching its own stored entry.
                    if (liRecId != 0)
                    {
                        var list2 = from cl in tourPricelist
                                    where
                                         cl.Currency == liCurrency && cl.BoardId == liBoardId && cl.ProductId == liProductId && cl.Tour == liTourId && (cl.GroupId ?? 0) == liGroupId && cl.RecId != liRecId && (cl.SubRegionId ?? 0) == liSubRegion
                                         && (cl.OperatorId ?? 0) == LiOperaTor && (cl.ServiceId ?? 0) == LiService && (cl.OtelId ?? 0) == LiOtelId && (cl.ServiceId ?? 0) == LiService
                                   && (cl.SupplierId ?? 0) == LiSupplier && (cl.PacketId ?? 0) == LiPacket && (cl.GuideGroupId ?? 0) == LiGuideGroup && (cl.HotelGroupId ?? 0) == LiHotelGroup
                                   && (cl.TransferRegionGroupId ?? 0) == LiTransGroup
                                    && ((ldBeginDate >= cl.BeginDate && ldBeginDate <= cl.EndDate || ldEndDate >= cl.BeginDate && ldEndDate <= cl.EndDate || (ldBeginDate <= cl.BeginDate && ldEndDate >= cl.EndDate))
                                                 && ((ldBeginDateSale >= cl.SalesDateBegin
                                                && ldBeginDateSale <= cl.SalesDateEnd)
                                                || (ldEndDateSale >= cl.SalesDateBegin
                                                && ldEndDateSale <= cl.SalesDateEnd)
                                                || (ldBeginDateSale <= cl.SalesDateBegin && ldEndDateSale >= cl.SalesDateEnd)))
                                    select new { groupId = cl.GroupId };
                        if (list2.Count() > 0)
                        {
                            e.ErrorText += "Girilen Tarih Aralığında Tur Kaydı Mevcuttur...\r\n";
                            bandedGridView1.SetColumnError(colBeginDate1, e.ErrorText);
                            e.Valid = false;
                        }
                    }
                }
            }

            // The flag is reset so the sales-date checks run whatever the stay-date checks found.
            error = false;

            if (ldBeginDateSale == DateTime.MinValue)
            {
                e.ErrorText += "Başlangıç satış tarihi giriniz...\r\n";
                bandedGridView1.SetColumnError(colSalesDateBegin, e.ErrorText);
                e.Valid = false;
                error = true;
            }
            if (ldEndDateSale == DateTime.MinValue)
            {
                e.ErrorText += "Bitiş satış tarihi giriniz...\r\n";
                bandedGridView1.SetColumnError(colSalesDateEnd, e.ErrorText);
                e.Valid = false;
                error = true;
            }
            if (error == false)
            {
                // As with stay dates, equal sales begin and end dates pass.
                if (ldEndDateSale < ldBeginDateSale)
                {
                    e.ErrorText += "Satış Bitiş Tarihi Başlangıç Tarihinden Küçük Olamaz...\r\n";
                    bandedGridView1.SetColumnError(colSalesDateEnd, e.ErrorText);
                    e.Valid = false;
                }
            }
        }

        /// <summary>
        /// Cancels the tour charge focused in gridView16. When ChargeChange is 1, the server is
        /// asked whether the charge is used: 2 blocks deletion, and 1 leads to a second
        /// confirmation and a direct DeleteTourCharge. Any other answer falls through to the soft
        /// delete further down. When ChargeChange is not 1, deletion is blocked if a ticket charge
        /// references this charge; otherwise it also goes on to the soft delete.
        /// </summary>
        private void simpleButton3_Click(object sender, EventArgs e)
        {
            TourCharge OtourCharge = (TourCharge)gridView16.GetFocusedRow();
            if (OtourCharge != null)
            {
                if (MessageBox.Show(BelteTixMain.kelimeKontrol("HotelEdit", "Tur Masraf İptalini Onaylıyor Musunuz?", false), BelteTixMain.kelimeKontrol("HotelEdit", "Dikkat", false), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (BelteTixMain.bizimUser.ChargeChange == 1)
                    {
                        // IsUsedTourCharge reports usage through ErrorType, not through an
                        // exception.
                        returnMessage rm = BelteTixMain.rClient.IsUsedTourCharge(OtourCharge.RecId);

                        if (rm.ErrorType == 2)
                        {
                            XtraMessageBox.Show("Masrafın Faturası Mevcut Silinemez");
                            return;
                        }
                        if (rm.ErrorType == 1)
                        {
                            if (BelteTixMain.bizimUser.ChargeChange == 1)
                            {
                                DialogResult DR = MessageBox.Show(BelteTixMain.kelimeKontrol("HotelEdit", "Biletlere kayıtlı masraflar mevcut, silinecek. Onaylıyor musunuz", false), BelteTixMain.kelimeKontrol("HotelEdit", "Dikkat", false), MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                                if (DR == DialogResult.Yes)
                                {
                                    // This direct delete is synchronous, so the local list is
                                    // updated only after the server has answered.
                                    returnMessage returnMessageID = BelteTixMain.rClient.DeleteTourCharge(OtourCharge);
                                    if (returnMessageID.ErrorType != 0)
                                    {
                                        MessageBox.Show(BelteTixMain.kelimeKontrol("HotelEdit", returnMessageID.Message, false), BelteTixMain.kelimeKontrol("HotelEdit", "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        // The wait form is closed here in case it is still open
                                        // from an earlier call, so the error box is not left
                                        // behind it.
                                        if (BelteTixMain.Splash.IsSplashFormVisible == true)
                                        {
                                            BelteTixMain.Splash.CloseWaitForm();
                                        }
                                        return;
                                    }

                                    TourCharge ozemin = BelteTixMain.rClient.GetTourCharge(OtourCharge.RecId);
                                    // FindIndex returns -1 when the charge is no longer in the
                                    // local list, hence the guard before RemoveAt.
                                    var silunecek = TourChargelist.FindIndex(p => p.RecId == OtourCharge.RecId);
                                    if (silunecek >= 0)
                                    {
                                        TourChargelist.RemoveAt(silunecek);
                                    }

                                    // The grid is bound to TourChargelist, so it must be refreshed
                                    // to drop the removed row.
                                    tourChargeGridControl.RefreshDataSource();
                                }
                                // Returning whether or not the user confirmed keeps this branch
                                // from reaching the soft delete below.
                                return;
                            }

                        }
                    }
                    else if (OtourCharge != null)
			        {
				        TicketCharge OtourBusChargeT = BelteTixMain.rClient.GetTicketChargeByTourChargeId(OtourCharge.RecId);
				        if (OtourBusChargeT!=null)
				        {
					         MessageBox.Show(BelteTixMain.kelimeKontrol("HotelEdit", "Tur Masrafı Bilet Girişinde Kullanılmış Silinemez", false), BelteTixMain.kelimeKontrol("HotelEdit", "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
					         return;
				        }
			        }
                    // Validate ends any pending edit on the active control before the focused row
                    // is read again and changed.
                    this.Validate();
                    TourCharge OBusCharge = (TourCharge)gridView16.GetFocusedRow();
                    OBusCharge.State = State.Deleted; Mislem = islemTipi.Iptal;
                    // A null Day is sent as 0.
                    if (OBusCharge.Day == null)
                    {
                        OBusCharge.Day = 0;
                    }
                    // The result comes back in oClient_UpdateTourChargeCompleted. The wait form is
                    // opened only if it is not already showing.
                    BelteTixMain.rClient.UpdateTourChargeAsync(OBusCharge, oClient_UpdateTourChargeCompleted);
                    if (BelteTixMain.Splash.IsSplashFormVisible == false)
                    {
                        BelteTixMain.Splash.ShowWaitForm();
                    }
                }
            }
        }

        /// <summary>
        /// Cancels the tour price focused in bandedGridView1 through the same soft-delete path, but
        /// without any usage check on the server. Nothing happens when the grid has no rows.
        /// </summary>
        private void masrafsilsimpleButton2_Click(object sender, EventArgs e)
        {
            if (bandedGridView1.RowCount > 0)
            {
                if (MessageBox.Show(BelteTixMain.kelimeKontrol("HotelEdit", "Tur Fiyat İptalini Onaylıyor Musunuz?", false), BelteTixMain.kelimeKontrol("HotelEdit", "Dikkat", false), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Pending edits are committed before the focused TourPrice is read and marked
                    // deleted.
                    this.Validate(); TourPrice OtourPrice = (TourPrice)bandedGridView1.GetFocusedRow();
                    OtourPrice.State = State.Deleted; Mislem = islemTipi.Iptal;
                    // The outcome is handled in oClient_UpdateTourPriceCompleted. The wait form is
                    // shown only if it is not already visible.
                    BelteTixMain.rClient.UpdateTourPriceAsync(OtourPrice, oClient_UpdateTourPriceCompleted);
                    if (BelteTixMain.Splash.IsSplashFormVisible == false)
                    {
                        BelteTixMain.Splash.ShowWaitForm();
                    }
                }
            }
        }
    }
}
