/*
 * Validates rows of a tour charge grid before they are committed, and saves rows of a tour price
 * grid one at a time as the user moves focus off them. In the price grid, a cell edit marks the
 * bound TourPrice as Edited. Leaving that row sends it through UpdateTourPriceAsync, and the reply
 * handler closes the wait form, reports errors and writes back the RecId from the server. The
 * EditedPrice and Mislem fields carry the saved row and its operation kind to that handler. The
 * focused row's service lookup is rebuilt from its supplier's price list when the supplier changes
 * or focus moves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Reflection.Emit;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using System.Data.SqlClient;
using System.Data.Sql;
using Renlator;
using BelteTix.Data;
using BelteTix.Framework;
using System.ServiceModel;
using DevExpress.XtraGrid.Views.BandedGrid;
namespace BelteTix
{
    public partial class HotelEdit : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Rejects the row by setting e.Valid to false when a required key is missing or another
        /// charge has the same keys and an overlapping date range. Messages build up in
        /// e.ErrorText, so each column error shows every message added so far: with no tour and no
        /// service, the service column shows both.
        /// </summary>
        private void gridView16_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            e.ErrorText = "";
            gridView16.ClearColumnErrors();
            // Convert.ToInt32 turns a null cell into 0, so an empty cell reaches the checks below
            // as 0.
            int liServiceId = Convert.ToInt32(gridView16.GetRowCellValue(e.RowHandle, colServisId));
            int liRecId = Convert.ToInt32(gridView16.GetRowCellValue(e.RowHandle, colRecId3));
            int liSupplierId = Convert.ToInt32(gridView16.GetRowCellValue(e.RowHandle, colSupplierId));
            int liSubRegion = Convert.ToInt32(gridView16.GetRowCellValue(e.RowHandle, colSubRegion));
            int liChargeType = Convert.ToInt32(gridView16.GetRowCellValue(e.RowHandle, colChargeType));
            int? liTourId = Convert.ToInt32(gridView16.GetRowCellValue(e.RowHandle, colTourId));
            // This reads the same column as liChargeType and is used only to exempt the sub-region
            // check.
            int tourType = Convert.ToInt32(gridView16.GetRowCellValue(e.RowHandle, colChargeType));
            int LiDay = Convert.ToInt32(gridView16.GetRowCellValue(e.RowHandle, colDay));
            int? boardId = Convert.ToInt32(gridView16.GetRowCellValue(e.RowHandle, colBoardId2));

            if (liTourId == 0)
            {
                e.ErrorText += "Tur Seçiniz...\r\n";
                gridView16.SetColumnError(colTourId, e.ErrorText);
                e.Valid = false;

            }
            if (String.IsNullOrEmpty(Convert.ToString(liServiceId)) || liServiceId == 0)
            {
                e.ErrorText += "Hizmet Seçiniz...\r\n";
                gridView16.SetColumnError(colServisId, e.ErrorText);
                e.Valid = false;
            }

            if (String.IsNullOrEmpty(Convert.ToString(liSupplierId)) || liSupplierId == 0)
            {
                e.ErrorText += "Esnaf Seçiniz...\r\n";
                gridView16.SetColumnError(colSupplierId, e.ErrorText);
                e.Valid = false;

            }

            // A sub-region of 0 is accepted only when the charge type is 2 or 3.
            if (String.IsNullOrEmpty(Convert.ToString(liSubRegion)) || (liSubRegion == 0 && tourType != 2 && tourType != 3))
            {
                e.ErrorText += "Ara Bölge Seçiniz...\r\n";
                gridView16.SetColumnError(colSubRegion, e.ErrorText);
                e.Valid = false;

            }

            if (String.IsNullOrEmpty(Convert.ToString(liChargeType)) || liChargeType == 0)
            {
                e.ErrorText += "Operasyon Tipi Seçiniz...\r\n";
                gridView16.SetColumnError(colChargeType, e.ErrorText);
                e.Valid = false;

            }
            DateTime obegindate = Convert.ToDateTime(gridView16.GetRowCellValue(e.RowHandle, colBeginDate2));
            DateTime oenddate = Convert.ToDateTime(gridView16.GetRowCellValue(e.RowHandle, colEndDate2));
            // Two charges clash when every key matches and their dates overlap, with both ends
            // inclusive. The row itself is excluded by RecId. Example: an existing charge runs
            // 1–10; a new range 10–15 clashes through its start date, and 0–20 clashes through the
            // third clause because it covers the whole existing range.
            var overlap = TourChargelist
                .Where(cl => cl.RecId != liRecId && cl.ServisId == liServiceId &&
                    Convert.ToInt32(cl.SubRegion) == liSubRegion && cl.SupplierId == liSupplierId && cl.Day.GetValueOrDefault() == LiDay &&
                    cl.TourId.GetValueOrDefault() == liTourId.GetValueOrDefault() && cl.BoardId.GetValueOrDefault() == boardId.GetValueOrDefault() &&
                    ((obegindate >= cl.BeginDate && obegindate <= cl.EndDate) ||
                    (oenddate >= cl.BeginDate && oenddate <= cl.EndDate) ||
                    (obegindate <= cl.BeginDate && oenddate >= cl.EndDate))
                     )
                    .Select(c => new
                    {
                        RecId = c.RecId

                    });
           

            if (overlap.Count() > 0)
            {
                e.ErrorText += "Aynı Masraf Mevcut...\r\n";
                // The duplicate error is placed on the charge type column, not on a date column.
                gridView16.SetColumnError(colChargeType, e.ErrorText);
                e.Valid = false;

            }
        }
        /// <summary>
        /// Any change to a row that is not Added marks it Edited, which is what the focus-change
        /// handler checks before saving. A null or negative value in a price, age, rate or currency
        /// field is replaced with 0.
        /// </summary>
        private void bandedGridView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            TourPrice cRow;
            cRow = (TourPrice)(bandedGridView1.GetFocusedRow());
            if (cRow == null)
                return;
            if (cRow.State != BelteTix.Data.State.Added)
                cRow.State = BelteTix.Data.State.Edited;

            if (e.Column.FieldName == "ChildRate" || e.Column.FieldName == "ChildPrice" || e.Column.FieldName == "ChildAge2" || e.Column.FieldName == "ChildAge1" ||
            e.Column.FieldName == "BabyRate" || e.Column.FieldName == "BabyPrice" || e.Column.FieldName == "BabyAge2" || e.Column.FieldName == "BabyAge1" ||
            e.Column.FieldName == "AdultPrice1" || e.Column.FieldName == "Currency" || e.Column.FieldName == "AdultPrice")
            {
                if (e.Value == null)
                {
                    bandedGridView1.SetFocusedRowCellValue(e.Column, 0);
                }
                else
                {
                    if (Convert.ToDecimal(e.Value) < 0)
                    {
                        bandedGridView1.SetFocusedRowCellValue(e.Column, 0);
                    }
                }
            }
            // Changing the supplier reloads the service lookup with only the services in that
            // supplier's price list. A null supplier clears the lookup.
            if (e.Column == colSupplierId1)
            {
                if (e.Value == null)
                {
                    serviceBindingSource.DataSource = "";
                }
                else
                {
                    List<SupplierPrice> liM = BelteTixMain.rClient.GetSupplierPricelistBySupplier(Convert.ToInt32(cRow.SupplierId), 0);
                    // The filter compares against the supplier cell's current value, cast straight
                    // to int.
                    var oServices = liM.AsEnumerable().Where(cl => cl.SupplierId == (int)bandedGridView1.GetFocusedRowCellValue(colSupplierId1)).Select(cl => cl.ServiceId).ToList();
                    var vers = BelteTixMain
                         .ServiceList
                         .Where(cl => oServices.Contains(cl.RecId))
                         .Select(cl => new
                         {
                             Text1 = cl.ServiceCode,
                             Text2 = cl.ServiceName,
                             Value = cl.RecId

                         })
                         .ToList();
                    serviceBindingSource.DataSource = vers;
                }
            }

        }

        /// <summary>
        /// Only the focused row gets the supplier-filtered service editor. Every other row uses
        /// LookupServiceAll, so the filtered list never decides what the other rows show.
        /// </summary>
        private void bandedGridView1_CustomRowCellEditForEditing(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            if (e.Column == colServiceId)
            {
                if (e.RowHandle == bandedGridView1.FocusedRowHandle)
                {
                    e.RepositoryItem = lookupHizmet;
                }
                else
                {
                    e.RepositoryItem = LookupServiceAll;
                }
            }
        }


        /// <summary>
        /// Saves the row just left if it has changes and passes HataKontrol, then rebuilds the
        /// service lookup for the newly focused row.
        /// </summary>
        private void bandedGridView1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (bandedGridView1.RowCount < 0)
                return;
            // Leaving the new item row means an insert. The row sent without a RecId takes the one
            // the service returns when its save answers.
            if (bandedGridView1.IsNewItemRow(e.PrevFocusedRowHandle))
            {
                EditedPrice = newRow;
                Mislem = islemTipi.Yeni;
            }
            else
            {
                EditedPrice = (TourPrice)bandedGridView1.GetRow(e.PrevFocusedRowHandle);
                Mislem = islemTipi.Duzeltme;
            }
            // Keeps a serialized snapshot of the row now being focused in orjinalPrice.
            if ((TourPrice)bandedGridView1.GetRow(e.FocusedRowHandle) != null)
                orjinalPrice = BelteTixMain.DataContractSerialization<TourPrice>((TourPrice)bandedGridView1.GetRow(e.FocusedRowHandle));
            if (EditedPrice != null)
            {
                if (EditedPrice.State != BelteTix.Data.State.Unchanged)
                {
                    // A non-blank result from HataKontrol means the row has errors, so it is not
                    // sent and stays in its changed state.
                    if (HataKontrol(EditedPrice).Trim().Length == 0)
                    {
                        // The row and its state are captured because EditedPrice is a field that a
                        // later focus change can reassign before the reply arrives.
                        var sentPrice = EditedPrice;
                        var sentState = EditedPrice.State;
                        BelteTixMain.rClient.UpdateTourPriceAsync(EditedPrice, r =>
                        {
                            if (r.ErrorType != 0)
                            {
                                // If the save fails while the row is still marked Unchanged, its
                                // earlier state is restored, so leaving the row again sends it
                                // again. A state set by a newer edit is left alone.
                                if (sentPrice.State == BelteTix.Data.State.Unchanged)
                                    sentPrice.State = sentState;
                            }
                            else if (sentPrice.RecId == 0)
                            {
                                sentPrice.RecId = r.RecId;
                            }
                            oClient_UpdateTourPriceCompleted(r);
                        });
                        // The row is marked Unchanged as soon as it is sent, so moving focus again
                        // before the reply does not send it a second time.
                        EditedPrice.State = BelteTix.Data.State.Unchanged;
                        if (!BelteTixMain.Splash.IsSplashFormVisible)
                        {
                            BelteTixMain.Splash.ShowWaitForm();
                        }
                    }
                }
            }

            // Any exception while building the lookup leaves it empty instead of stopping the
            // focus change.
            try
            {
                if (bandedGridView1.GetFocusedRowCellValue(colServiceId) != null)
                {
                    TourPrice cRow;
                    cRow = (TourPrice)(bandedGridView1.GetFocusedRow());

                    List<SupplierPrice> liM = BelteTixMain.rClient.GetSupplierPricelistBySupplier(Convert.ToInt32(cRow.SupplierId), 0);
                    var oServices = liM.AsEnumerable().Where(cl => cl.SupplierId == (int)bandedGridView1.GetFocusedRowCellValue(colSupplierId1)).Select(cl => cl.ServiceId).ToList();
                    var vers = BelteTixMain
                         .ServiceList
                         .Where(cl => oServices.Contains(cl.RecId))
                         .Select(cl => new
                         {
                             Text1 = cl.ServiceCode,
                             Text2 = cl.ServiceName,
                             Value = cl.RecId

                         })
                         .ToList();
                    serviceBindingSource.DataSource = vers;
                }
                else
                {
                    serviceBindingSource.DataSource = "";
                }
            }
            catch
            {
                serviceBindingSource.DataSource = "";
            }
        }



        /// <summary>
        /// Runs once a save reply arrives. It reads Mislem and EditedPrice as they stand then, not
        /// as they were when the request was sent.
        /// </summary>
        private void oClient_UpdateTourPriceCompleted(returnMessage e)
        {
            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }
            if (e.ErrorType != 0)
            {
                MessageBox.Show(BelteTixMain.kelimeKontrol("HotelEdit", e.Message), BelteTixMain.kelimeKontrol("HotelEdit", "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            else
            {
                if (Mislem != islemTipi.Iptal)
                {
                    if (EditedPrice != null)
                    {
                        if (Mislem == islemTipi.Yeni)
                        {
                            // For an insert, the returned RecId is written into the last element
                            // of tourPricelist.
                            if (tourPricelist.Count > 0)
                                tourPricelist[tourPricelist.Count - 1].RecId = e.RecId;
                        }
                    }
                }
                else
                {
                    // For a cancel operation, the row whose RecId matches the reply is removed
                    // from the list and the grid is redrawn. If no row matches, only the redraw
                    // happens.
                    TourPrice op = BelteTixMain.rClient.GetTourPrice(e.RecId);
                    int Pos = tourPricelist.FindIndex(p => p.RecId == e.RecId);
                    if (Pos >= 0)
                    {
                        tourPricelist.RemoveAt(Pos);
                    }
                    gridControlPrice.RefreshDataSource();
                }

            }
            // Moves the focus to the column at visible index 0. If several columns report index 0,
            // the last one in the collection wins.
            foreach (BandedGridColumn col in bandedGridView1.Columns)
            {
                int oIndex = col.VisibleIndex;
                string aField = col.FieldName.ToString();
                if (oIndex == 0)
                {
                    bandedGridView1.FocusedColumn = bandedGridView1.Columns[aField];
                }

            }
        }
    }
}
