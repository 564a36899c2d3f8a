/*
 * Handles the grid events of the tour price list form for the charge grid (gridView2), the shop
 * grid (gridView3), the packet grid (gridView4) and the age/service grid (bandedGridView1). They
 * decide which cells may be edited, fill editor data sources per row, track each row's State
 * (Added, Modified, Deleted, Equal) and push changes to the server through BelteTixMain.rClient. A
 * shop row is saved when focus leaves it: gridView3_FocusedRowChanged takes the previous row, or
 * NewTSrow captured in gridView3_InitNewRow, and sends it asynchronously. Packet changes are
 * marked on the shared oTour object, and the whole tour is then sent synchronously with
 * UpdateTour.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using System.ComponentModel;
using DevExpress.XtraGrid.Views.Grid;
using BelteTix.Data;
using BelteTix.Framework;
using DevExpress.XtraGrid.Views.Base;



namespace BelteTix
{
    public partial class TourPriceList : XtraForm
    {
        #region GENEL

        /// <summary>
        /// Before a charge cell is edited, limits the service lookup to services on the row's
        /// supplier price list. It fetches that supplier's price entries, collects their ServiceId
        /// values and binds only the matching BelteTixMain.ServiceList items as lz values of code,
        /// name and RecId. With no supplier, or if any step throws, the binding source is reset to
        /// an empty string instead of a list.
        /// </summary>
        private void gridView2_CustomRowCellEditForEditing(object sender, CustomRowCellEditEventArgs e)
        {
            try
            {
                if (gridView2.GetFocusedRowCellValue(colSupplierId) != null)
                {
                    TourCharge oCharge = (TourCharge)gridView2.GetFocusedRow();

                    List<SupplierPrice> oSplId = BelteTixMain.rClient.GetSupplierPricelistBySupplier(Convert.ToInt32(oCharge.SupplierId), 0);

                    // The (int) cast needs the cell to hold a boxed int; any other type throws and
                    // lands in the catch below.
                    List<int?> oServices = oSplId.AsEnumerable().Where(cl => cl.SupplierId == (int)gridView2.GetFocusedRowCellValue(colSupplierId)).Select(cl => cl.ServiceId).ToList();

                    serviceBindingSource.DataSource = BelteTixMain.ServiceList.Where(cl => oServices.Contains(cl.RecId)).Select(cl => new lz<string, string, int>(cl.ServiceCode, cl.ServiceName, cl.RecId)).ToList();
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
        #endregion

        #region TourPrice
        /// <summary>
        /// Marking the spin as handled stops spin input, such as the mouse wheel, from stepping the
        /// calc editor's value.
        /// </summary>
        private void repositoryItemCalcEdit2_Spin(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
        {
            e.Handled = true;
        }
        /// <summary>
        /// Decides whether a charge cell may open an editor. For a saved charge (RecId not 0) that
        /// already has a ticket charge, every column except the two date columns is locked unless
        /// the user's ChargeChange is 1. The SubRegion rules that follow can then override that
        /// result for the SubRegion column.
        /// </summary>
        private void gridView2_ShowingEditor(object sender, CancelEventArgs e)
        {
            TourCharge oTour = (TourCharge)gridView2.GetRow(gridView2.FocusedRowHandle);
            if (oTour != null)
            {
                // This server call runs every time an editor opens; a non-null result triggers the
                // lock applied below.
                TicketCharge oCharge = BelteTixMain.rClient.GetTicketChargeByTourChargeId(oTour.RecId);
                if (oTour.RecId != 0)
                {
                    if (oCharge != null)
                    {
                        GridView view = sender as GridView;
                        if (gridView2.FocusedColumn != colBeginDate2 && gridView2.FocusedColumn != colEndDate2)
                        {
                            if (BelteTixMain.bizimUser.ChargeChange != 1)
                            {
                                e.Cancel = true;
                            }
                        }
                    }
                    else
                    {
                        if (gridView2.FocusedColumn != colBeginDate2 && gridView2.FocusedColumn != colEndDate2)
                        {
                            e.Cancel = false;
                        }
                    }
                }
                // SubRegion gets its own rule. With ChargeType 2 it is never editable, even for a
                // user whose ChargeChange is 1; otherwise it is re-allowed, but only when the
                // ticket-charge lock above does not apply.
                if (gridView2.FocusedColumn.FieldName == "SubRegion")
                {
                    if (oTour.RecId >= 0)
                    {
                        if (oTour.ChargeType == 2)
                        {
                            if (gridView2.FocusedColumn != colBeginDate2 && gridView2.FocusedColumn != colEndDate2)
                            {
                                e.Cancel = true;
                            }
                        }
                        else
                        {
                            if (gridView2.FocusedColumn != colBeginDate2 && gridView2.FocusedColumn != colEndDate2 && !(oTour.RecId != 0 && oCharge != null && BelteTixMain.bizimUser.ChargeChange != 1))
                            {
                                e.Cancel = false;
                            }
                        }
                    }
                }
            }
        }

        
        #endregion

        #region TourShop
        /// <summary>
        /// Any cell change marks the focused shop row Modified so the focus-change handler will
        /// send it. A row still in Added keeps that state.
        /// </summary>
        private void gridView3_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            TourShop oShop = (TourShop)gridView3.GetFocusedRow();

            if (oShop != null)
            {
                if (oShop.State != State.Added)
                {
                    oShop.State = State.Modified;
                }
            }
        }

        /// <summary>
        /// Saves the shop row being left (PrevFocusedRowHandle), not the one being entered. islem
        /// is set to Yeni for the new-item row or a RecId of 0, and to Duzeltme for any other
        /// existing row.
        /// </summary>
        private void gridView3_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            if (gridView3.RowCount >= 0)
            {
                //Eğer yeni satır ise
                if (gridView3.IsNewItemRow(e.PrevFocusedRowHandle))
                {
                    // The new-item row's object is taken from NewTSrow, which gridView3_InitNewRow
                    // stored.
                    EditedTourShop = NewTSrow;
                    islem = islemTipi.Yeni;
                }
                else
                {
                    EditedTourShop = (TourShop)gridView3.GetRow(e.PrevFocusedRowHandle);
                    if (EditedTourShop != null)
                    {
                        if (EditedTourShop.RecId == 0)
                        {
                            islem = islemTipi.Yeni;
                        }
                        else
                        {
                            islem = islemTipi.Duzeltme;
                        }
                    }
                }

                if ((TourShop)gridView3.GetRow(e.FocusedRowHandle) != null)
                {
                    // A serialized copy of the row now focused is kept in orjinaTourShop so that
                    // gridView3_KeyDown can put it back on Escape.
                    orjinaTourShop = BelteTixMain.DataContractSerialization(((TourShop)gridView3.GetRow(e.FocusedRowHandle)));

                    if (orjinaTourShop.RecId == 0 && EditedTourShop == null)
                    {
                        islem = islemTipi.Yeni;
                    }
                }

                // A row is sent only if its State is not Equal and HataKontrolTS returns empty or
                // whitespace text. State becomes Equal as soon as the async call starts, so a
                // later focus change does not send it again; the reply goes to
                // oClient_UpdateTourShopCompleted.
                if (EditedTourShop != null)
                {
                    if (EditedTourShop.State != State.Equal)
                    {
                        if (HataKontrolTS(EditedTourShop).Trim().Length == 0)
                        {
                            BelteTixMain.rClient.UpdateTourShopAsync(EditedTourShop, oClient_UpdateTourShopCompleted);
                            EditedTourShop.State = State.Equal;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Needs a tour focused in gridView5, whose RecId becomes the new row's TourId. Dates
        /// default to the working period. A null Neccesary or ShopType becomes 0, and a ShopType of
        /// 0 then fails gridView3_ValidateRow until the user picks a type.
        /// </summary>
        private void gridView3_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            Tour oTour = (Tour)gridView5.GetFocusedRow();
            TourShop oTS = (TourShop)gridView3.GetFocusedRow();
            oTS.TourId = oTour.RecId;
            oTS.State = State.Added;
            oTS.BeginDate = BelteTixMain.RenlatorParamater.WorkingPeriodBegin;
            oTS.EndDate = BelteTixMain.RenlatorParamater.WorkingPeriodEnd;

            if (oTS.Neccesary == null)
            {
                oTS.Neccesary = 0;
            }
            if (oTS.ShopType == null)
            {
                oTS.ShopType = 0;
            }
            NewTSrow = oTS;
        }
        /// <summary>
        /// NoAction suppresses the grid's own error dialog. ErrorText is instead shown in a message
        /// box after passing through BelteTixMain.kelimeKontrol with the form's Name.
        /// </summary>
        private void gridView3_InvalidRowException(object sender, InvalidRowExceptionEventArgs e)
        {
            e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, e.ErrorText), BelteTixMain.kelimeKontrol(this.Name, "Kayıt Hata"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        /// <summary>
        /// Escape on an existing row with column errors clears the errors and swaps the row in
        /// TourShoplist for the orjinaTourShop snapshot, matched by RecId. If no RecId matches
        /// (index -1), nothing is replaced. Rows not yet saved all have RecId 0, so the first such
        /// row in the list is the one matched.
        /// </summary>
        private void gridView3_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (!gridView3.IsNewItemRow(gridView3.FocusedRowHandle))
                {
                    GridView view = sender as GridView;
                    if (view.HasColumnErrors)
                    {
                        view.ClearColumnErrors();

                        TourShop hataliPrice = view.GetFocusedRow() as TourShop;

                        int itemIndex = TourShoplist.FindIndex(p => p.RecId == hataliPrice.RecId);

                        if (itemIndex >= 0)
                        {
                            TourShoplist[itemIndex] = orjinaTourShop;
                        }
                        view.UpdateCurrentRow();
                    }
                }
            }
        }
        private void gridView3_ShownEditor(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// ErrorText grows with each failed check, and each SetColumnError receives the text
        /// gathered so far. Example: if both shop and type are 0, the shop column shows one message
        /// and the type column shows both. Convert.ToInt32 of a null cell gives 0 and
        /// Convert.ToDateTime of null gives DateTime.MinValue, so empty cells count as missing.
        /// </summary>
        private void gridView3_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            e.ErrorText = "";
            gridView3.ClearColumnErrors();

            int Shop = Convert.ToInt32(gridView3.GetRowCellValue(e.RowHandle, colShopId));
            int ShopType = Convert.ToInt32(gridView3.GetRowCellValue(e.RowHandle, colShopType));
            int oShopRecId = Convert.ToInt32(gridView3.GetRowCellValue(e.RowHandle, colRecId4));
            DateTime BegDate = Convert.ToDateTime(gridView3.GetRowCellValue(e.RowHandle, colBeginDate3));
            DateTime EndDate = Convert.ToDateTime(gridView3.GetRowCellValue(e.RowHandle, colEndDate3));


            if (string.IsNullOrEmpty(Convert.ToString(Shop)) || Shop == 0)
            {
                e.ErrorText += "Mağaza Seçiniz...\r\n";
                gridView3.SetColumnError(colShopId, e.ErrorText);
                e.Valid = false;
            }
            if (string.IsNullOrEmpty(Convert.ToString(ShopType)) || ShopType == 0)
            {
                e.ErrorText += "Operasyon Tipi Seçiniz...\r\n";
                gridView3.SetColumnError(colShopType, e.ErrorText);
                e.Valid = false;
            }

            // The date checks run only for existing rows. GetMaxTicketForTshop is called with 0
            // for the end-date check and 1 for the begin-date check. An end date earlier than the
            // returned date fails, and so does a begin date later than it.
            if (!gridView3.IsNewItemRow(gridView3.FocusedRowHandle))
            {
                if (EndDate != DateTime.MinValue)
                {
                    DateTime oMaxDate = BelteTixMain.rClient.GetMaxTicketForTshop(0, oShopRecId);

                    // A 1900-01-01 result is turned into DateTime.MinValue (year 1, January 1). It
                    // then counts as no date and the comparison is skipped.
                    if (oMaxDate == new DateTime(1900, 1, 1))
                    {
                        oMaxDate = new DateTime(1, 1, 1);
                    }

                    if (oMaxDate != DateTime.MinValue)
                    {
                        if (oMaxDate > EndDate)
                        {
                            e.ErrorText += "Mağaza Bitiş Tarihi Hatalı...\r\n";
                            gridView3.SetColumnError(colEndDate3, e.ErrorText);
                            e.Valid = false;
                        }
                    }
                }

                if (BegDate != DateTime.MinValue)
                {
                    DateTime oMaxDate = BelteTixMain.rClient.GetMaxTicketForTshop(1, oShopRecId);

                    if (oMaxDate == new DateTime(1900, 1, 1))
                    {
                        oMaxDate = new DateTime(1, 1, 1);
                    }

                    if (oMaxDate != DateTime.MinValue)
                    {
                        if (oMaxDate < BegDate)
                        {
                            e.ErrorText += "Mağaza Başlangıç Tarihi Hatalı...\r\n";
                            gridView3.SetColumnError(colBeginDate3, e.ErrorText);
                            e.Valid = false;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// After confirmation, the focused shop row is marked Deleted, islem is set to Iptal and
        /// the row is sent asynchronously. The wait form is shown here and is not closed in this
        /// method.
        /// </summary>
        private void simpleButton3_Click_1(object sender, EventArgs e)
        {
            TourShop seciliTourShop = (TourShop)gridView3.GetFocusedRow();

            if (seciliTourShop != null)
            {
                if (MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Tur Mağaza İptalini Onaylıyor Musunuz?"),
                    BelteTixMain.kelimeKontrol(this.Name, "Dikkat"),
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Validate runs on the focused control before the row is read again, so a
                    // pending cell edit is committed first.
                    Validate();
                    TourShop iptalTourShop = (TourShop)gridView3.GetFocusedRow();
                    iptalTourShop.State = State.Deleted;
                    islem = islemTipi.Iptal;
                    BelteTixMain.rClient.UpdateTourShopAsync(iptalTourShop, oClient_UpdateTourShopCompleted);
                    if (!BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.ShowWaitForm();
                    }
                }
            }
        }
        #endregion

        #region TourPacket
        /// <summary>
        /// A packet edit marks both the packet and the shared oTour as Modified.
        /// bandedGridView3_FocusedRowChanged uses oTour.State to decide whether to save, so both
        /// flags are needed.
        /// </summary>
        private void bandedGridView3_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {

            if (gridView4.RowCount > 0)
            {
                TourPacket oDate = (TourPacket)gridView4.GetFocusedRow();

                if (oDate != null)
                {
                    if (oDate.State != State.Added)
                    {
                        oTour.State = State.Modified;
                        oDate.State = State.Modified;
                    }
                }
            }
        }

        /// <summary>
        /// A new packet is marked Added, the tour is flagged Modified, and the packet gets the
        /// tour's RecId. It is appended to oTour.TourPackets unless a packet with the same Packet
        /// and SupplierId is already there.
        /// </summary>
        private void bandedGridView3_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            TourPacket oDate = (TourPacket)gridView4.GetFocusedRow();
            if (oDate != null)
            {
                oDate.State = State.Added;
                oTour.State = State.Modified;
                oDate.TourId = oTour.RecId;
                if (!oTour.TourPackets.Any(c => (c.Packet == oDate.Packet && c.SupplierId == oDate.SupplierId)))
                {
                    oTour.TourPackets.Add(oDate);
                }
            }
        }

        private void repositoryItemButtonEdit1_ButtonClick_1(object sender, ButtonPressedEventArgs e)
        {

        }

        /// <summary>
        /// When focus moves and oTour is Modified, sends the whole tour if at least one packet is
        /// not Equal; with none, it returns and oTour stays Modified. On success the tour becomes
        /// Equal and the packet list is reloaded. Any exception is swallowed after the wait form is
        /// closed.
        /// </summary>
        private void bandedGridView3_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            if (oTour != null)
            {
                if (oTour.TourPackets != null)
                {
                    if (oTour.State == State.Modified)
                    {
                        try
                        {
                            var empList = oTour.TourPackets.Where(p => p.State != State.Equal).ToList();

                            if (empList.Count == 0) return;

                            if (!BelteTixMain.Splash.IsSplashFormVisible)
                            {
                                BelteTixMain.Splash.ShowWaitForm();
                            }

                            // TourDates is emptied on the shared oTour before the call, so the
                            // update goes without dates and the local list stays empty afterwards.
                            oTour.TourDates.Clear();
                            returnMessage oRetMess = BelteTixMain.rClient.UpdateTour(oTour);
                            if (oRetMess.ErrorType != 0)
                            {
                                if (BelteTixMain.Splash.IsSplashFormVisible)
                                {
                                    BelteTixMain.Splash.CloseWaitForm();
                                }
                                // After a failure every packet goes back to Equal, so the next
                                // focus change finds nothing to send, while oTour stays Modified.
                                // A foreign-key delete error is replaced with the form's own
                                // message.
                                oTour.TourPackets.ForEach(c => c.State = State.Equal);
                                if (oRetMess.Message.Contains("The DELETE statement conflicted with the REFERENCE constraint"))
                                {
                                    oRetMess.Message = BelteTixMain.kelimeKontrol(this.Name, "Kayıt Referansı Başka Yerlerde Kullanılmıştır Silinemez");
                                }

                                MessageBox.Show(oRetMess.Message);
                                return;
                            }

                            oTour.State = State.Equal;
                            // Local packet objects are replaced with the server's copies, sorted
                            // by RecId, and rebound to the grid.
                            oTour.TourPackets = BelteTixMain.rClient.GetTourPacketForTicket(oTour.RecId).OrderBy(p => p.RecId).ToList();
                            tourPacketBindingSource.DataSource = oTour.TourPackets;

                            if (BelteTixMain.Splash.IsSplashFormVisible)
                            {
                                BelteTixMain.Splash.CloseWaitForm();
                            }
                        }
                        catch
                        {
                            if (BelteTixMain.Splash.IsSplashFormVisible)
                            {
                                BelteTixMain.Splash.CloseWaitForm();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the focused packet by marking it Deleted and sending the whole tour with
        /// UpdateTour. A packet with no TourId is ignored. Only after a successful reply is it
        /// removed from oTour.TourPackets and the grid refreshed; a failure resets all packets to
        /// Equal and shows the server message.
        /// </summary>
        private void simpleButton5_Click(object sender, EventArgs e)
        {
            TourPacket oPacket = (TourPacket)gridView4.GetFocusedRow();

            if (oPacket != null)
            {
                if (oPacket.TourId == null)
                {
                    return;
                }
                if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "İptali Onaylıyor Musunuz?"),
                    BelteTixMain.kelimeKontrol(this.Name, "Dikkat"),
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
                try
                {
                    if (!BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.ShowWaitForm();
                    }
                    oPacket.State = State.Deleted;
                    oTour.State = State.Modified;

                    oTour.TourDates.Clear();
                    returnMessage oRetMess = BelteTixMain.rClient.UpdateTour(oTour);
                    if (oRetMess.ErrorType != 0)
                    {
                        if (BelteTixMain.Splash.IsSplashFormVisible)
                        {
                            BelteTixMain.Splash.CloseWaitForm();
                        }
                        if (oRetMess.Message.Contains("The DELETE statement conflicted with the REFERENCE constraint"))
                        {
                            oRetMess.Message = "Kayıt Referansı Başka Yerlerde Kullanılmıştır Silinemez";
                        }

                        oTour.TourPackets.ForEach(c => c.State = State.Equal);
                        MessageBox.Show(oRetMess.Message);
                        return;
                    }

                    oTour.TourPackets.Remove(oPacket);
                    tourPacketBindingSource.DataSource = oTour.TourPackets;
                    gridControl4.RefreshDataSource();
                    oTour.State = State.Equal;

                    if (BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.CloseWaitForm();
                    }
                }
                catch
                {
                    if (BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.CloseWaitForm();
                    }
                }
            }
        }

        /// <summary>
        /// The age/service grid is editable only when SecControl for "Tours" with oTour.Authority
        /// and Duzeltme returns empty text. This check runs only while a tour is focused in
        /// gridView5.
        /// </summary>
        private void bandedGridView1_ShowingEditor(object sender, CancelEventArgs e)
        {

            Tour seciliTour = (Tour)gridView5.GetFocusedRow();
            if (seciliTour != null)
            {
                string islemKodu = BelteTixMain.SecControl("Tours", oTour.Authority, islemTipi.Duzeltme);

                if (!string.IsNullOrEmpty(islemKodu))
                {
                    e.Cancel = true;
                    return;
                }
            }



            // A null LockPax counts as 0 (unlocked). When it is 1, each editor opening overwrites
            // the focused row's four age cells with the tour's baby and child ranges and keeps
            // those four columns read-only; other columns stay editable.
            if (Convert.ToInt32(oTour.LockPax.GetValueOrDefault()) == 1)
            {
                bandedGridView1.SetRowCellValue(bandedGridView1.FocusedRowHandle, colBabyAge11, Convert.ToInt16(oTour.BabyBegin));
                bandedGridView1.SetRowCellValue(bandedGridView1.FocusedRowHandle, colBabyAge21, Convert.ToInt16(oTour.BabyEnd));
                bandedGridView1.SetRowCellValue(bandedGridView1.FocusedRowHandle, colChildAge11, Convert.ToInt16(oTour.ChildBegin));
                bandedGridView1.SetRowCellValue(bandedGridView1.FocusedRowHandle, colChildAge21, Convert.ToInt16(oTour.ChildEnd));

                if (bandedGridView1.FocusedColumn.FieldName == "BabyAge1")
                {
                    e.Cancel = true;
                }

                if (bandedGridView1.FocusedColumn.FieldName == "BabyAge2")
                {
                    e.Cancel = true;
                }

                if (bandedGridView1.FocusedColumn.FieldName == "ChildAge1")
                {
                    e.Cancel = true;
                }

                if (bandedGridView1.FocusedColumn.FieldName == "ChildAge2")
                {
                    e.Cancel = true;
                }
            }
            else
            {
                e.Cancel = false;
            }
        }
        #endregion

        #region Aktivite
        /// <summary>
        /// With no column errors in the packet grid, Escape closes the whole form.
        /// </summary>
        private void gridView4_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (!gridView4.HasColumnErrors)
                {
                    if (!gridView4.HasColumnErrors)
                    {
                        this.Close();
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// Only the row being edited gets lookupHizmet as its ServiceId editor; every other row
        /// shows its ServiceId through LookupServiceAll.
        /// </summary>
        private void bandedGridView1_CustomRowCellEditForEditing(object sender, CustomRowCellEditEventArgs e)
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
        /// Opens HotelTimesList for the focused tour, owned by this form, after a SecControl check
        /// with formName, the tour's Authority and OtelSaatleri. This local oTour hides the form's
        /// oTour field.
        /// </summary>
        private void barButtonItem8_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridView5.RowCount > 0)
            {
                Tour oTour = (Tour)gridView5.GetFocusedRow();

                if (oTour != null)
                {
                    string islemKodu = BelteTixMain.SecControl(formName, oTour.Authority, islemTipi.OtelSaatleri);
                    // The answer is trimmed, so whitespace-only text counts as permission; any
                    // other text is shown as an error and stops here.
                    string islemKodu2 = islemKodu.ToString().Trim();
                    if (islemKodu2.Length > 0)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, islemKodu2),
                            BelteTixMain.kelimeKontrol(this.Name, "Dikkat"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        return;
                    }
                    HotelTimesList frm = new HotelTimesList();
                    frm.Owner = this;
                    frm.Show(oTour.RecId);
                }
            }
        }

        /// <summary>
        /// Exports gridControl5 through FormExtensions.Export2AnyDocument in xls format; the
        /// handler that follows does the same in xlsx format.
        /// </summary>
        private void barButtonItem3_ItemClick_1(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FormExtensions.Export2AnyDocument(this, "xls", gridControl5);
        }

        private void barButtonItem4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FormExtensions.Export2AnyDocument(this, "xlsx", gridControl5);
        }
    }
}
