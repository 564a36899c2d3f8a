/*
 * Edits the tour charge rows of gridView16 on the hotel form, saving a row when focus leaves it.
 * InitNewRow fills defaults into a new row and passes it on through NewTCrow. FocusedRowChanged
 * sets new or edit mode in Mislem and validates with HataKontrolTC. It then either sends the row
 * through UpdateTourChargeAsync, whose reply goes to oClient_UpdateTourChargeCompleted, or, for
 * edits by users whose ChargeChange is 1, asks for confirmation and calls ChangeChargeNecessary
 * synchronously. Each focus change also stores a snapshot of the newly focused row in
 * orjinaTourCharge, which Escape and the rejection paths write back into TourChargelist.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using BelteTix.Data;
using BelteTix.Framework;


namespace BelteTix
{
    public partial class HotelEdit : XtraForm
    {
        #region Masraf --> Edit, InitNewTC, Service Get

        /// <summary>
        /// Runs when grid focus moves: the row being left (PrevFocusedRowHandle) is the one saved,
        /// and the row being entered is snapshotted and used to load the service list.
        /// </summary>
        private void gridView16_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            if (gridView16.RowCount >= 0)
            {
                //Duruma göre hareketleri duzenle / kaydet
                if (gridView16.IsNewItemRow(e.PrevFocusedRowHandle))
                {
                    // The new-item row's object comes from NewTCrow, set by gridView16_InitNewRow,
                    // rather than from the previous handle.
                    EditedTourCharge = NewTCrow;
                    Mislem = islemTipi.Yeni;
                }
                else
                {
                    // A row with RecId 0 has not been stored by the server yet, so it counts as
                    // new; a null row leaves Mislem as it was.
                    EditedTourCharge = (TourCharge)gridView16.GetRow(e.PrevFocusedRowHandle);

                    if (EditedTourCharge != null)
                    {
                        if (EditedTourCharge.RecId == 0)
                        {
                            Mislem = islemTipi.Yeni;
                        }
                        else
                        {
                            Mislem = islemTipi.Duzeltme;
                        }
                    }
                }

                // Keeps the snapshot taken when the row now being left was focused, so the
                // rejection branches below can restore it after orjinaTourCharge is replaced for
                // the new focus.
                TourCharge oncekiOrjinaTourCharge = orjinaTourCharge;
                //Focuslanan satır yedekleme
                if (gridView16.GetRow(e.FocusedRowHandle) as TourCharge != null)
                {
                    // The result of BelteTixMain.DataContractSerialization for the focused row
                    // becomes orjinaTourCharge, the value Escape in gridView16_KeyDown writes back
                    // into TourChargelist.
                    orjinaTourCharge =
                        BelteTixMain.DataContractSerialization<TourCharge>(
                            (TourCharge)gridView16.GetRow(e.FocusedRowHandle));
                    // When no row was found for the previous handle, a focused row with RecId 0
                    // also sets new mode.
                    if (orjinaTourCharge.RecId == 0 && EditedTourCharge == null)
                    {
                        Mislem = islemTipi.Yeni;
                    }
                }

                if (EditedTourCharge != null)
                {
                    // Only rows whose State has changed are saved; an empty string from
                    // HataKontrolTC means every check passed, otherwise the row stays unsaved with
                    // its column errors shown.
                    if (EditedTourCharge.State != State.Unchanged)
                    {
                        if (HataKontrolTC(EditedTourCharge).Trim().Length == 0)
                        {
                            //Operasyon Tipi Penaltı ise ara bölgeyi boşalt
                            if (EditedTourCharge.ChargeType == 2)
                            {
                                // Matches HataKontrolTC, which needs no sub region for ChargeType
                                // 2, and gridView16_ShowingEditor, which blocks the SubRegion
                                // editor for it.
                                EditedTourCharge.SubRegion = null;
                            }
                            // Edits of stored rows by a user with ChargeChange 1 go through a
                            // confirmed, synchronous ChangeChargeNecessary call; every other save,
                            // new rows included, takes the asynchronous else branch.
                            if (Mislem == islemTipi.Duzeltme && BelteTixMain.bizimUser.ChargeChange == 1)
                            {
                                TourCharge OtourCharge = (TourCharge)gridView16.GetRow(e.PrevFocusedRowHandle);

                                if (OtourCharge != null)
                                {
                                    if (BelteTixMain.bizimUser.ChargeChange == 1)
                                    {
                                        // Stays empty unless a date check below finds a conflict;
                                        // a non-empty value triggers a second confirmation.
                                        string _checkingTicket = "";

                                        if (OtourCharge.EndDate == null || OtourCharge.EndDate != DateTime.MinValue)
                                        {
                                            // Called with 0 and the row's RecId; DateTime.MinValue
                                            // is treated as no result, and a returned date later
                                            // than EndDate sets the warning.
                                            DateTime odate = BelteTixMain.rClient.GetMaxTicketForTCharge(0, OtourCharge.RecId);
                                            if (odate != DateTime.MinValue)
                                            {
                                                if (odate > OtourCharge.EndDate)
                                                {
                                                    _checkingTicket = "Tarih aralığının dışında masraf kaydı mevcut. Esnaf düzetlme servisini çalıştırmanız gereki...";

                                                }
                                            }
                                        }
                                        if (OtourCharge.BeginDate == null || OtourCharge.BeginDate != DateTime.MinValue)
                                        {
                                            // Same check called with 1 and compared against
                                            // BeginDate; an earlier date sets the same warning, so
                                            // either check alone is enough.
                                            DateTime odate = BelteTixMain.rClient.GetMaxTicketForTCharge(1, OtourCharge.RecId);
                                            if (odate != DateTime.MinValue)
                                            {
                                                if (odate < OtourCharge.BeginDate)
                                                {
                                                    _checkingTicket = "Tarih aralığının dışında masraf kaydı mevcut. Esnaf düzetlme servisini çalıştırmanız gereki...";
                                                }
                                            }
                                        }

                                        // Answering No here goes to the final else branch, which
                                        // restores the previous snapshot instead of saving.
                                        if (MessageBox.Show(BelteTixMain.kelimeKontrol("HotelEdit", "Masraf kaydedilecek onaylıyor musunuz?", false),
                                            BelteTixMain.kelimeKontrol("HotelEdit", "Dikkat", false),MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                                        DialogResult.Yes)
                                        {
                                            // After a date conflict the user must confirm again;
                                            // No restores the snapshot by RecId, refreshes the row
                                            // and returns, so the service list below is not
                                            // reloaded.
                                            if (_checkingTicket.Trim().Length > 0)
                                            {
                                                if (MessageBox.Show(BelteTixMain.kelimeKontrol("HotelEdit", _checkingTicket, false),
                                                    BelteTixMain.kelimeKontrol("HotelEdit", "Dikkat", false), MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                                                    DialogResult.No)
                                                {
                                                    TourCharge hataliPrice = gridView16.GetRow(e.PrevFocusedRowHandle) as TourCharge;
                                                    int index = TourChargelist.FindIndex(p => p.RecId == hataliPrice.RecId);
                                                    if (index >= 0)
                                                    {
                                                        TourChargelist[index] = oncekiOrjinaTourCharge;
                                                    }
                                                    gridView16.UpdateCurrentRow();
                                                    return;
                                                }
                                            }

                                            // Blocks the UI thread until the server answers; a
                                            // splash form still open is closed afterwards.
                                            returnMessage oPriceSupplierRM = BelteTixMain.rClient.ChangeChargeNecessary(EditedTourCharge);

                                            if (BelteTixMain.Splash.IsSplashFormVisible)
                                            {
                                                BelteTixMain.Splash.CloseWaitForm();
                                            }

                                            // On failure the message is shown and the handler
                                            // returns, leaving the edited values and their State
                                            // in the row.
                                            if (oPriceSupplierRM.ErrorType != MessageType.Succee)
                                            {
                                                MessageBox.Show(BelteTixMain.kelimeKontrol("HotelEdit", oPriceSupplierRM.Message, false),
                                                    BelteTixMain.kelimeKontrol("HotelEdit", "Dikkat", false),
                                                MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                                return;
                                            }
                                            else
                                            {
                                                // On success the row is reloaded from the server and
                                                // replaces the list entry with the same RecId, so
                                                // the grid shows the stored values.
                                                TourCharge oUTCP = BelteTixMain.rClient.GetTourCharge(OtourCharge.RecId);
                                                int index = TourChargelist.FindIndex(p => p.RecId == OtourCharge.RecId);
                                                if (index >= 0)
                                                {
                                                    TourChargelist[index] = oUTCP;
                                                }
                                                tourChargeGridControl.RefreshDataSource();
                                            }
                                        }
                                        else
                                        {
                                            // The user declined the save, so the snapshot from
                                            // when this row was focused is written back over the
                                            // edited entry.
                                            TourCharge hataliPrice = gridView16.GetRow(e.PrevFocusedRowHandle) as TourCharge;
                                            int index = TourChargelist.FindIndex(p => p.RecId == hataliPrice.RecId);
                                            if (index >= 0)
                                            {
                                                TourChargelist[index] = oncekiOrjinaTourCharge;
                                            }
                                            gridView16.UpdateCurrentRow();
                                            }
                                    }
                                        
                                }
                            }
                            else
                            {
                                // The charge and its State are captured now because
                                // EditedTourCharge and the row's State can change before the reply
                                // arrives.
                                var sentCharge = EditedTourCharge;
                                var sentState = EditedTourCharge.State;
                                BelteTixMain.rClient.UpdateTourChargeAsync(EditedTourCharge, r =>
                                {
                                    // On failure State is restored only if still Unchanged, so the
                                    // row counts as modified again and is resent on the next focus
                                    // change; a newer edit's State is kept.
                                    if (r.ErrorType != MessageType.Succee)
                                    {
                                        if (sentCharge.State == State.Unchanged)
                                            sentCharge.State = sentState;
                                    }
                                    else if (sentCharge.RecId == 0)
                                    {
                                        // A newly stored row takes the server's RecId, which later
                                        // duplicate checks and RecId lookups depend on.
                                        sentCharge.RecId = r.RecId;
                                    }
                                    oClient_UpdateTourChargeCompleted(r);
                                });
                                // Set right after sending so that moving focus again before the
                                // reply does not send the same row twice.
                                EditedTourCharge.State = State.Unchanged;
                            }
                        }
                        
                    }                        
                }
                // Loads the service lookup for the newly focused row, limited to services for
                // which its supplier has price entries.
                try
                {
                    if (gridView16.GetFocusedRowCellValue(colServisId) != null)
                    {
                        TourCharge o = (TourCharge)gridView16.GetFocusedRow();

                        List<SupplierPrice> opsList = BelteTixMain.rClient.GetSupplierPricelistBySupplier(Convert.ToInt32(o.SupplierId), 0);

                        

                        // Keeps only price rows whose SupplierId equals the focused supplier cell,
                        // reduced to their ServiceId values.
                        List<int?> oServices =
                            opsList.AsEnumerable()
                                .Where(cl => cl.SupplierId == (int)gridView16.GetFocusedRowCellValue(colSupplierId))
                                .Select(cl => cl.ServiceId)
                                .ToList();

                        serviceBindingSource.DataSource =
                            BelteTixMain.ServiceList.Where(cl => oServices.Contains(cl.RecId))
                                .Select(cl => new { cl.ServiceCode, cl.ServiceName, cl.RecId })
                                .ToList();
                    }
                    else
                    {
                        // An empty string is bound when the row has no service; the catch binds
                        // the same for any failure above, such as a failed server call or a null
                        // supplier cell in the int cast.
                        serviceBindingSource.DataSource = "";
                    }
                }
                catch
                {
                    serviceBindingSource.DataSource = "";

                }
                
            }

        }
        /// <summary>
        /// Handles the UpdateTourChargeAsync reply, reading Mislem and EditedTourCharge as they are
        /// when it arrives, which may be after focus has moved on.
        /// </summary>
        private void oClient_UpdateTourChargeCompleted(returnMessage e)
        {
            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }

            if (e.ErrorType != MessageType.Succee)
            {
              
                    MessageBox.Show(BelteTixMain.kelimeKontrol("HotelEdit", e.Message, false) , BelteTixMain.kelimeKontrol("HotelEdit", "Dikkat", false),
                        MessageBoxButtons.OK, MessageBoxIcon.Stop);
 
            }
            else
            {
                // Outside cancel mode, a new row's RecId is written to the last entry of
                // TourChargelist, which assumes new rows sit at the end of the list.
                if (Mislem != islemTipi.Iptal)
                {
                    //Kayda ID gonder
                    if (EditedTourCharge != null)
                    {
                        if (Mislem == islemTipi.Yeni)
                        {
                            if (TourChargelist.Count > 0)
                            {
                                TourChargelist[TourChargelist.Count - 1].RecId = e.RecId;
                            }
                        }
                    }
                }
                else
                {
                    //iptale eklenen idyi sil
                    TourCharge oUTCP = BelteTixMain.rClient.GetTourCharge(e.RecId);
                    // In cancel mode the entry with the returned RecId is removed and the grid
                    // refreshed.
                    int index = TourChargelist.FindIndex(p => p.RecId == e.RecId);
                    if (index >= 0)
                    {
                        TourChargelist.RemoveAt(index);
                    }
                    tourChargeGridControl.RefreshDataSource();

                }
            }
            // Focuses the column with visible index 0 so work continues from the first visible
            // cell.
            foreach (GridColumn col in gridView16.Columns)
            {
                int index = col.VisibleIndex;
                string _columnAdi = col.FieldName.ToString();

                if (index == 0)
                {
                    gridView16.FocusedColumn = gridView16.Columns[_columnAdi];
                }
            }
        }
        /// <summary>
        /// Returns all failed checks as one string, a line each, or an empty string when valid.
        /// Earlier column errors are cleared first, and each failed check sets the text gathered so
        /// far as its column's error.
        /// </summary>
        private string HataKontrolTC(TourCharge oTCP)
        {
            string strHata = "";
            gridView16.ClearColumnErrors();

            // Convert.ToInt32 and Convert.ToDateTime turn null into 0 and DateTime.MinValue, so a
            // missing field shows up as 0 in the checks below.
            int Liservice = Convert.ToInt32(oTCP.ServisId);
            int liRecId = Convert.ToInt32(oTCP.RecId);
            int LiSubRegionId = Convert.ToInt32(oTCP.SubRegion);
            int LiSupplier = Convert.ToInt32(oTCP.SupplierId);
            int LichargeType = Convert.ToInt32(oTCP.ChargeType);
            int LichargeType2 = Convert.ToInt32(oTCP.ChargeType);
            int LiTour = oTCP.TourId ?? 0;
            int liBoard = oTCP.BoardId ?? 0;
            int liDay = Convert.ToInt32(oTCP.Day);
            DateTime obegindate = Convert.ToDateTime(oTCP.BeginDate);
            DateTime oenddate = Convert.ToDateTime(oTCP.EndDate);

            if (string.IsNullOrEmpty(Convert.ToString(Liservice)) || Liservice == 0)
            {
                strHata = strHata + "Lütfen Hizmet Seiniz...\r\n";
                gridView16.SetColumnError(colServisId, strHata);
            }

            // ChargeType 2 and 3 need no sub region.
            if (LichargeType != 2 && LichargeType != 3)
            {
                if (string.IsNullOrEmpty(Convert.ToString(LiSubRegionId)) || LiSubRegionId == 0)
                {
                    strHata = strHata + "Lütfen Ara Bölge Seçiniz...\r\n";
                    gridView16.SetColumnError(colSubRegion, strHata);
                }
            }
            if (string.IsNullOrEmpty(Convert.ToString(LiSupplier)) || LiSupplier == 0)
            {
                strHata = strHata + "Lütfen Esnaf Seçiniz...\r\n";
                gridView16.SetColumnError(colSupplierId, strHata);
            }
            if (string.IsNullOrEmpty(Convert.ToString(LichargeType2)) || LichargeType2 == 0)
            {
                strHata = strHata + "Lütfen Operasyon Tipi Seçiniz...\r\n";
                gridView16.SetColumnError(colChargeType, strHata);
            }

            // A duplicate is another row with the same service, sub region, supplier, day, board
            // and tour and an overlapping range. The three tests cover begin inside, end inside,
            // and enclosing: an existing 10 to 20 against 15 to 25 matches by the begin date. Rows
            // with a null BeginDate or EndDate never match. Rows sharing the checked RecId are
            // skipped, so an unsaved row (RecId 0) is not compared with other unsaved rows.
            var v = TourChargelist.Where(cl => cl.RecId != liRecId &&
                        cl.ServisId == Liservice &&
                        Convert.ToInt32(cl.SubRegion) == LiSubRegionId &&
                        cl.SupplierId == LiSupplier &&
                        cl.Day.GetValueOrDefault() == liDay &&
                        cl.BoardId.GetValueOrDefault() == liBoard &&
                        cl.TourId.GetValueOrDefault() == LiTour &&
                        ((obegindate >= cl.BeginDate && obegindate <= cl.EndDate) ||
                         (oenddate >= cl.BeginDate && oenddate <= cl.EndDate) ||
                         (obegindate <= cl.BeginDate && oenddate >= cl.EndDate))
                        ).Select(cl => new { cl.RecId });

            if (v.Count() > 0)
            {
                strHata = strHata + "Aynı Masraf Mevcut...\r\n";
                // The duplicate message is attached to the ChargeType column.
                gridView16.SetColumnError(colChargeType, strHata);
            }

            return strHata;
        }
        /// <summary>
        /// Fills defaults into the row the grid just created and stores it in NewTCrow for
        /// gridView16_FocusedRowChanged. Dates default to the working period in
        /// BelteTixMain.RenlatorParamater, and State Added makes the row count as changed.
        /// </summary>
        private void gridView16_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            ProductDailyPlan o_daily = (ProductDailyPlan)gridView22.GetFocusedRow();

            TourCharge ou = (TourCharge)gridView16.GetFocusedRow();
            Tour oTour = BelteTixMain.tourList.FirstOrDefault(r => r.RecId == otel.TourId.GetValueOrDefault());

            ou.TourId = otel.TourId ?? 0;
            ou.BeginDate = BelteTixMain.RenlatorParamater.WorkingPeriodBegin;
            ou.EndDate = BelteTixMain.RenlatorParamater.WorkingPeriodEnd;
            ou.State = State.Added;
            ou.ProductId = otel.RecId;
                        
            // Necessary and ChargeType are set only when null; the default ChargeType 1 passes its
            // check in HataKontrolTC but still requires a sub region.
            if (ou.Necessary == null)
            {
                ou.Necessary = 0;
            }
            if (ou.ChargeType == null)
            {
                ou.ChargeType = 1;
            }
            ou.RecordUser = BelteTixMain.bizimUser.UserCode;
            ou.RecordDate = System.DateTime.Now;

            NewTCrow = ou;
        }
        /// <summary>
        /// NoAction stops the grid's own invalid-row handling and the translated error text is
        /// shown instead.
        /// </summary>
        private void gridView16_InvalidRowException(object sender, InvalidRowExceptionEventArgs e)
        {
            e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
            XtraMessageBox.Show(BelteTixMain.kelimeKontrol("HotelEdit", e.ErrorText, false), BelteTixMain.kelimeKontrol("HotelEdit", "Kayıt Hata", false),
                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        
        /// <summary>
        /// Escape on a row with column errors discards the edit by writing orjinaTourCharge back
        /// into TourChargelist at the matching RecId.
        /// </summary>
        private void gridView16_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (!gridView2.IsNewItemRow(gridView16.FocusedRowHandle))
                {
                    GridView hh = sender as GridView;
                    if (hh != null && hh.HasColumnErrors)
                    {
                        hh.ClearColumnErrors();

                        TourCharge hataliPrice = hh.GetFocusedRow() as TourCharge;
                        int index = TourChargelist.FindIndex(p => p.RecId == hataliPrice.RecId);
                        if (index >= 0)
                        {
                            // orjinaTourCharge is replaced on every focus change, so this restores
                            // only the row focused last.
                            TourChargelist[index] = orjinaTourCharge;
                        }
                        hh.UpdateCurrentRow();
                    }
                }
            }
        }
        /// <summary>
        /// For a stored row that already has a ticket charge, only BeginDate and EndDate stay
        /// editable unless the user's ChargeChange is 1.
        /// </summary>
        private void gridView16_ShowingEditor(object sender, CancelEventArgs e)
        {

            TourCharge oUTCP = (TourCharge)gridView16.GetRow(gridView16.FocusedRowHandle);

            if (oUTCP != null)
            {

                // This server call runs every time an editor is about to open for a row, including
                // unsaved rows with RecId 0.
                TicketCharge ott = BelteTixMain.rClient.GetTicketChargeByTourChargeId(oUTCP.RecId);

                if (oUTCP.RecId != 0)
                {
                    if (ott != null)
                    {
                        GridView view = sender as GridView;


                        if ((gridView16.FocusedColumn != colBeginDate2 && gridView16.FocusedColumn != colEndDate2))
                        {
                            if (BelteTixMain.bizimUser.ChargeChange != 1)
                            {
                                e.Cancel = true;
                            }
                        }
                    }
                    else
                    {
                        if ((gridView16.FocusedColumn != colBeginDate2 && gridView16.FocusedColumn != colEndDate2))
                        {
                            e.Cancel = false;
                        }
                    }
                }

                // The SubRegion editor is blocked for ChargeType 2 rows, whose sub region is
                // cleared on save.
                if (gridView16.FocusedColumn.FieldName == "SubRegion")
                {
                    if (oUTCP.RecId >= 0)
                    {
                        if (oUTCP.ChargeType == 2)
                        {
                            if ((gridView16.FocusedColumn != colBeginDate2 && gridView16.FocusedColumn != colEndDate2))
                            {
                                e.Cancel = true;
                            }
                        }
                        else
                        {
                            if ((gridView16.FocusedColumn != colBeginDate2 && gridView16.FocusedColumn != colEndDate2) && !e.Cancel)
                            {
                                e.Cancel = false;
                            }
                        }
                    }
                }
            }
        }


        #endregion
    }
}
