/*
 * Validates tour price rows in bandedGridView1 before they are committed, saves the row being left
 * when focus moves, and rebuilds the service lookup and the extras list from the current
 * selection. gridView1_ValidateRow checks prices, currency, both date ranges and overlap with the
 * other entries in tourPricelist, collecting every failure in e.ErrorText.
 * gridView1_FocusedRowChanged runs its own HataKontrol check before sending a changed row to
 * UpdateTourPriceAsync, and keeps a serialized copy of the newly focused row in orjinalPrice. The
 * form-level fields EditedPrice, newRow, islem and orjinalPrice carry state between these
 * handlers.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using BelteTix.Framework;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace BelteTix
{
    public partial class TourPriceList : DevExpress.XtraEditors.XtraForm
    {
        #region "Controllers"

        /// <summary>
        /// Runs when the grid commits a row. Each failed check appends a line to e.ErrorText and
        /// sets e.Valid to false, so several problems are reported together. Each SetColumnError
        /// call receives all the text gathered so far, not just its own message.
        /// </summary>
        void gridView1_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            // Reset here so that errors from an earlier validation attempt on this row do not
            // carry over.
            e.ErrorText = "";
            ((ColumnView)bandedGridView1).ClearColumnErrors();
            // Convert.ToInt32 turns a null cell into 0. An unset lookup therefore reads as 0 and
            // matches a null field coalesced with ?? 0 in the overlap queries below.
            int liCurrency = System.Convert.ToInt32(bandedGridView1.GetRowCellValue(e.RowHandle, colCurrency));
            int liSubRegion = System.Convert.ToInt32(bandedGridView1.GetRowCellValue(e.RowHandle, colSubRegionId));
            int liRecId = System.Convert.ToInt32(bandedGridView1.GetRowCellValue(e.RowHandle, colRecId2));
            int liGroupId = System.Convert.ToInt32(bandedGridView1.GetRowCellValue(e.RowHandle, colGroupId1));
            int OperatorGroupId = System.Convert.ToInt32(bandedGridView1.GetRowCellValue(e.RowHandle, colOperatorGroupId));
            int LiOperaTor = System.Convert.ToInt32(bandedGridView1.GetRowCellValue(e.RowHandle, colOperatorId));
            int LiOtelId = System.Convert.ToInt32(bandedGridView1.GetRowCellValue(e.RowHandle, colOtelId));
            int LiPacket = System.Convert.ToInt32(bandedGridView1.GetRowCellValue(e.RowHandle, colPacketId));
            int LiSupplier = System.Convert.ToInt32(bandedGridView1.GetRowCellValue(e.RowHandle, colSupplierId1));
            int LiService = System.Convert.ToInt32(bandedGridView1.GetRowCellValue(e.RowHandle, colServiceId));
            int LiGuideGroup = System.Convert.ToInt32(bandedGridView1.GetRowCellValue(e.RowHandle, colGuideGroupId));
            int LiHotelGroup = System.Convert.ToInt32(bandedGridView1.GetRowCellValue(e.RowHandle, colHotelGroupId));
            int LiTransGroup = System.Convert.ToInt32(bandedGridView1.GetRowCellValue(e.RowHandle, colTransferRegionGroupId));
            // Convert.ToInt32 never returns null, so these nullable ints always hold a value, and
            // an empty cell becomes 0.
            int? boardId = System.Convert.ToInt32(bandedGridView1.GetRowCellValue(e.RowHandle, colBoardId));
            int? productId = System.Convert.ToInt32(bandedGridView1.GetRowCellValue(e.RowHandle, colProductId));
            decimal adultPrice = System.Convert.ToDecimal((bandedGridView1.GetRowCellValue(e.RowHandle, colAdultPrice1)));
            decimal childPrice = System.Convert.ToDecimal((bandedGridView1.GetRowCellValue(e.RowHandle, colChildPrice1)));
            decimal babyPrice = System.Convert.ToDecimal((bandedGridView1.GetRowCellValue(e.RowHandle, colBabyPrice1)));
            int liTour = System.Convert.ToInt32(bandedGridView1.GetRowCellValue(e.RowHandle, colTour1));

            // The row is rejected only when the three prices sum to zero or less. For example,
            // adult 0, child 50 and baby 0 give 50, which passes. The error is shown on the adult
            // column.
            if (babyPrice + childPrice + adultPrice <= 0)
            {
                e.ErrorText += "Fiyat giriniz...\r\n";
                ((ColumnView)bandedGridView1).SetColumnError(colAdultPrice1, e.ErrorText);
                e.Valid = false;
            }

            // A currency of 0, which includes an empty cell, counts as not selected.
            if (string.IsNullOrEmpty(liCurrency.ToString()) || liCurrency == 0)
            {
                e.ErrorText += "Döviz cinsi Seçiniz...\r\n";
                ((ColumnView)bandedGridView1).SetColumnError(colCurrency2, e.ErrorText);
                e.Valid = false;
            }

            // lbFail skips the range and overlap checks when either stay date is missing, because
            // a comparison with MinValue would mean nothing.
            bool lbFail = false;
            // These dates come from the focused row. Convert.ToDateTime of null gives
            // DateTime.MinValue, and the checks below treat that value as missing.
            DateTime ldBeginDate = System.Convert.ToDateTime(((ColumnView)bandedGridView1).GetFocusedRowCellValue(colBeginDate1));
            DateTime ldBeginDateSale = System.Convert.ToDateTime(((ColumnView)bandedGridView1).GetFocusedRowCellValue(colSalesDateBegin));
            DateTime ldEndDateSale = System.Convert.ToDateTime(((ColumnView)bandedGridView1).GetFocusedRowCellValue(colSalesDateEnd));

            if (ldBeginDate == DateTime.MinValue)
            {
                e.ErrorText += "Başlangıç tarihi giriniz...\r\n";
                ((ColumnView)bandedGridView1).SetColumnError(colBeginDate1, e.ErrorText);
                e.Valid = false;
                lbFail = true;
            }

            DateTime ldEndDate = System.Convert.ToDateTime(((ColumnView)bandedGridView1).GetFocusedRowCellValue(colEndDate1));
            if (ldEndDate == DateTime.MinValue)
            {
                e.ErrorText += "Bitiş tarihi giriniz...\r\n";
                ((ColumnView)bandedGridView1).SetColumnError(colEndDate1, e.ErrorText);
                e.Valid = false;
                lbFail = true;
            }

            if (!lbFail)
            {
                // An end date equal to the begin date is accepted.
                if (ldEndDate < ldBeginDate)
                {
                    e.ErrorText += "Bitiş Tarihi Başlangıç Tarihinden Küçük Olamaz...\r\n";
                    ((ColumnView)bandedGridView1).SetColumnError(colEndDate1, e.ErrorText);
                    e.Valid = false;
                }
                else
                {
                    // A new row has RecId 0 and no database id yet, so the row being validated is
                    // left out of the search by reference instead.
                    if (liRecId == 0)
                    {
                        // A row conflicts with an existing price when it has the same currency and
                        // the same value for every lookup key, with null taken as 0, and both its
                        // stay period and its sales period overlap. The three OR terms cover the
                        // begin date falling inside, the end date falling inside, or the entered
                        // range enclosing the existing one. For example, an entry of 10–20 against
                        // an existing 15–25 overlaps because 20 lies in 15–25.
                        var pList = tourPricelist
                                            .Where(
                                            cl => (cl.OperatorGroupId ?? 0) == OperatorGroupId
                                            && cl.Currency == liCurrency
                                            && (cl.BoardId ?? 0) == (boardId ?? 0)
                                            && (cl.ProductId ?? 0) == (productId ?? 0)
                                            && (cl.GroupId ?? 0) == liGroupId && !ReferenceEquals(cl, e.Row)
                                            && (cl.SubRegionId ?? 0) == liSubRegion
                                            && (cl.OperatorId ?? 0) == LiOperaTor
                                            && (cl.ServiceId ?? 0) == LiService && (cl.OtelId ?? 0) == LiOtelId && (cl.ServiceId ?? 0) == LiService
                                            && (cl.SupplierId ?? 0) == LiSupplier
                                            && (cl.PacketId ?? 0) == LiPacket
                                            && (cl.GuideGroupId ?? 0) == LiGuideGroup
                                            && (cl.HotelGroupId ?? 0) == LiHotelGroup
                                            && (cl.TransferRegionGroupId ?? 0) == LiTransGroup
                                            && ((ldBeginDate >= cl.BeginDate && ldBeginDate <= cl.EndDate)
                                            || (ldEndDate >= cl.BeginDate && ldEndDate <= cl.EndDate)
                                            || (ldBeginDate <= cl.BeginDate && ldEndDate >= cl.EndDate))
                                            && ((ldBeginDateSale >= cl.SalesDateBegin && ldBeginDateSale <= cl.SalesDateEnd)
                                            || (ldEndDateSale >= cl.SalesDateBegin && ldEndDateSale <= cl.SalesDateEnd)
                                            || (ldBeginDateSale <= cl.SalesDateBegin && ldEndDateSale >= cl.SalesDateEnd))
                                            )
                                            .Select(cl => new { cl.GroupId });
                        // Any match blocks the row. The selected GroupId values themselves are not
                        // used.
                        if (pList.Count() > 0)
                        {
                            e.ErrorText += "Girilen Tarih Aralığında Tur Kaydı Mevcuttur...\r\n";
                            ((ColumnView)bandedGridView1).SetColumnError(colBeginDate1, e.ErrorText);
                            e.Valid = false;
                        }
                    }
                    // A saved row is left out by its RecId, so it does not conflict with its own
                    // earlier copy in tourPricelist.
                    if (liRecId != 0)
                    {
                        var pList2 = tourPricelist
                                        .Where(
                                        cl =>
                                        (cl.OperatorGroupId ?? 0) == OperatorGroupId
                                            && cl.Currency == liCurrency
                                            && (cl.BoardId ?? 0) == (boardId ?? 0)
                                            && (cl.ProductId ?? 0) == (productId ?? 0)
                                            && (cl.GroupId ?? 0) == liGroupId && cl.RecId != liRecId
                                            && (cl.SubRegionId ?? 0) == liSubRegion
                                            && (cl.OperatorId ?? 0) == LiOperaTor
                                            && (cl.ServiceId ?? 0) == LiService && (cl.OtelId ?? 0) == LiOtelId && (cl.ServiceId ?? 0) == LiService
                                            && (cl.SupplierId ?? 0) == LiSupplier
                                            && (cl.PacketId ?? 0) == LiPacket
                                            && (cl.GuideGroupId ?? 0) == LiGuideGroup
                                            && (cl.HotelGroupId ?? 0) == LiHotelGroup
                                            && (cl.TransferRegionGroupId ?? 0) == LiTransGroup
                                            && ((ldBeginDate >= cl.BeginDate && ldBeginDate <= cl.EndDate)
                                            || (ldEndDate >= cl.BeginDate && ldEndDate <= cl.EndDate)
                                            || (ldBeginDate <= cl.BeginDate && ldEndDate >= cl.EndDate))
                                            && ((ldBeginDateSale >= cl.SalesDateBegin && ldBeginDateSale <= cl.SalesDateEnd)
                                            || (ldEndDateSale >= cl.SalesDateBegin && ldEndDateSale <= cl.SalesDateEnd)
                                            || (ldBeginDateSale <= cl.SalesDateBegin && ldEndDateSale >= cl.SalesDateEnd))
                                        )
                                        .Select(cl => new { cl.GroupId });
                        if (pList2.Count() > 0)
                        {
                            e.ErrorText += "Girilen Tarih Aralığında Tur Kaydı Mevcuttur...\r\n";
                            ((ColumnView)bandedGridView1).SetColumnError(colBeginDate1, e.ErrorText);
                            e.Valid = false;
                        }
                    }
                }
            }


            // The flag is reused for the sales-date pair. These checks run whether or not the stay
            // dates passed.
            lbFail = false;
            if (ldBeginDateSale == DateTime.MinValue)
            {
                e.ErrorText += "Başlangıç satış tarihi giriniz...\r\n";
                ((ColumnView)bandedGridView1).SetColumnError(colSalesDateBegin, e.ErrorText);
                e.Valid = false;
                lbFail = true;
            }

            if (ldEndDateSale == DateTime.MinValue)
            {
                e.ErrorText += "Bitiş satış tarihi giriniz...\r\n";
                ((ColumnView)bandedGridView1).SetColumnError(colSalesDateEnd, e.ErrorText);
                e.Valid = false;
                lbFail = true;
            }

            if (!lbFail)
            {
                // The same rule as for the stay dates applies: equal sales begin and end dates are
                // accepted.
                if (ldEndDateSale < ldBeginDateSale)
                {
                    e.ErrorText += "Satış Bitiş Tarihi Başlangıç Tarihinden Küçük Olamaz...\r\n";
                    ((ColumnView)bandedGridView1).SetColumnError(colSalesDateEnd, e.ErrorText);
                    e.Valid = false;
                }
            }
        }

        #endregion

        #region "Rutinler"

        /// <summary>
        /// On a focus change, the row being left is the one to save, so it is taken from
        /// PrevFocusedRowHandle.
        /// </summary>
        void gridView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            if (bandedGridView1.RowCount >= 0)
            {
                // The new-item row has no bound object, so EditedPrice is set to the form's newRow
                // object and islem to Yeni.
                if (((ColumnView)bandedGridView1).IsNewItemRow(e.PrevFocusedRowHandle))
                {
                    EditedPrice = newRow;
                    islem = islemTipi.Yeni;
                }
                else
                {
                    // For an existing row, islem becomes Duzeltme only when the row's State shows
                    // a change. Otherwise islem keeps its previous value.
                    EditedPrice = (TourPrice)bandedGridView1.GetRow(e.PrevFocusedRowHandle);
                    if (EditedPrice != null)
                    {
                        if (EditedPrice.State != State.Unchanged)
                        { islem = islemTipi.Duzeltme; }
                    }
                }
                // The newly focused row is copied through BelteTixMain.DataContractSerialization
                // before any edits and kept in orjinalPrice.
                if ((TourPrice)bandedGridView1.GetRow(e.FocusedRowHandle) != null)
                {
                    orjinalPrice = BelteTixMain.DataContractSerialization((TourPrice)bandedGridView1.GetRow(e.FocusedRowHandle));
                }
                if (EditedPrice != null)
                {
                    if (EditedPrice.State != State.Unchanged)
                    {
                        // HataKontrol returns error text. An empty or whitespace-only result means
                        // the row may be saved.
                        if (HataKontrol(EditedPrice).Trim().Length == 0)
                        {
                            // The save is asynchronous and completes in
                            // oClient_UpdateTourPriceCompleted. State is set to Unchanged at once,
                            // so a later focus change fails the State check above and does not
                            // send the same row again. The wait form is shown only if it is not
                            // already visible.
                            BelteTixMain.rClient.UpdateTourPriceAsync(EditedPrice, oClient_UpdateTourPriceCompleted);
                            EditedPrice.State = State.Unchanged;
                            if (!BelteTixMain.Splash.IsSplashFormVisible) BelteTixMain.Splash.ShowWaitForm();
                        }
                    }
                }
            }
            try
            {
                    // The service lookup is limited to services that the focused row's supplier
                    // has a price for. With no service cell value, the lookup source is cleared
                    // instead.
                    if (bandedGridView1.GetFocusedRowCellValue(colServiceId) != null)
                    {
                        TourPrice cPrice = (TourPrice)bandedGridView1.GetFocusedRow();      
                        // Fetched synchronously from the remote client using the row's SupplierId,
                        // which becomes 0 when null, with 0 as the second argument.
                        var Supplierpricelist = BelteTixMain.rClient.GetSupplierPricelistBySupplier(System.Convert.ToInt32(cPrice.SupplierId), 0);

                        // The supplier price list is filtered again by the supplier in the focused
                        // row, and its ServiceId values are kept for the Contains match below.
                        List<int?> oServices = (from cl in Supplierpricelist.AsEnumerable()
                                                where cl.SupplierId == (int)bandedGridView1.GetFocusedRowCellValue(colSupplierId1)
                                                select cl.ServiceId).ToList();
                        serviceBindingSource.DataSource = BelteTixMain.ServiceList
                                  .Where(cl => oServices.Contains(cl.RecId))
                                  .Select(cl => new { cl.ServiceCode, cl.ServiceName, cl.RecId })
                                  .ToList();
                    }
                    else
                    {
                        serviceBindingSource.DataSource = "";
                    }
            }
            catch
            {
                // Any exception in the lookup rebuild, such as the int cast on an empty supplier
                // cell, clears the service list instead of propagating.
                serviceBindingSource.DataSource = "";
            }
        }
        #endregion

        /// <summary>
        /// Opens a TourEdit form with islemTipi.Yeni and id 0.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            TourEdit tEdit = new TourEdit();
            tEdit.Show(islemTipi.Yeni, 0);
        }

        /// <summary>
        /// Fills bs_ExtraPrice with the TourPriceExtras whose PacketId equals the RecId of the Tour
        /// focused in gridView5. If no tour is focused or any exception occurs, it gets an empty
        /// list, and gc_Extra is then redrawn.
        /// </summary>
        void RefreshExtras()
        {
            // Cleared first so the extras grid never keeps the previous tour's rows if the lookup
            // below fails.
            bs_ExtraPrice.DataSource = new List<TourPriceExtra>();


            try
            {
                var tPrice = (Tour)gridView5.GetFocusedRow();
                if (tPrice == null)
                {
                    bs_ExtraPrice.DataSource = new List<TourPriceExtra>();
                }
                else
                {
                    bs_ExtraPrice.DataSource = (from p in TourPriceExtras where p.PacketId == tPrice.RecId select p).ToList();
                }

            }
            catch
            {
                bs_ExtraPrice.DataSource = new List<TourPriceExtra>();
            }
            // Runs in every case, so the grid shows whichever list was assigned last.
            gc_Extra.RefreshDataSource();
        }
    }
}
