/*
 * Drives editing of two grids on the offer price form: gridView1 holds accommodation rows (adult
 * count, child count, child age ranges) and gridView2 holds price periods with begin and end
 * dates. Both grids run the same cycle: InitNewRow fills defaults and keeps the new row object,
 * ValidateRow checks a row before the grid commits it, and FocusedRowChanged snapshots the row
 * gaining focus and sends the row just left to the server through BelteTixMain.rClient. On Escape,
 * KeyDown puts the snapshot back or drops the unsaved new row. It also sets the shared esc flag,
 * which makes the next FocusedRowChanged discard the row it would have sent. Saving therefore
 * happens when focus leaves a row, not on each cell edit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    public partial class SpoPrices : XtraForm
    {
        /// <summary>
        /// Handles the Delete button on the child-age lookup. After the user confirms, it clears
        /// the lookup, closes its popup and nulls all twelve child age bounds on the focused
        /// accommodation row.
        /// </summary>
        private void repositoryItemGridLookUpEdit2_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Delete)
            {

                if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Çocuk yaşları silinecektir."), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    ((GridLookUpEdit)sender).EditValue = null;
                    ((GridLookUpEdit)sender).ClosePopup();
                    // If the focused row is not a PacketAccommodationType, only the lookup value
                    // is cleared.
                    var currentRow = gridView1.GetFocusedRow() as PacketAccommodationType;
                    if (currentRow != null)
                    {
                        currentRow.Child1Begin = null;
                        currentRow.Child1End = null;
                        currentRow.Child2Begin = null;
                        currentRow.Child2End = null;
                        currentRow.Child3Begin = null;
                        currentRow.Child3End = null;
                        currentRow.Child4Begin = null;
                        currentRow.Child4End = null;
                        currentRow.Child5Begin = null;
                        currentRow.Child5End = null;
                        currentRow.Child6Begin = null;
                        currentRow.Child6End = null;
                    }
                }

            }
        }

        private void gridView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            if (gridView1.RowCount < 0) return;

            // The new-item row passes 0 to EnableChildColumn. Any other row passes its Child cell
            // value, with a null cell read as 0.
            if (gridView1.IsNewItemRow(e.FocusedRowHandle)) EnableChildColumn(0);
            else
            {
                var i = Convert.ToInt16(gridView1.GetFocusedRowCellValue(colChild) == null ? "0" : gridView1.GetFocusedRowCellValue(colChild));
                EnableChildColumn(i);
            }

            // Picks the row being left. For the new-item row this is the object InitNewRow stored
            // in newAcc, marked Added when its RecId is still 0 and None otherwise.
            if (gridView1.IsNewItemRow(e.PrevFocusedRowHandle))
            {
                EditAcc = newAcc;
                if(newAcc != null)
                    if (newAcc.RecId == 0)
                        EditAcc.State = State.Added;
                    else
                        EditAcc.State = State.None;
            }
            else
                EditAcc = (PacketAccommodationType)gridView1.GetRow(e.PrevFocusedRowHandle);


            // Copies the newly focused row into orjAcc through MapTo. gridView1_KeyDown writes
            // this copy back into the list when Escape cancels an edit on a saved row.
            if ((PacketAccommodationType)gridView1.GetRow(e.FocusedRowHandle) != null)
            {
                PacketAccommodationType tx = (PacketAccommodationType)gridView1.GetRow(e.FocusedRowHandle);
                if (tx != null)
                {
                    orjAcc = new PacketAccommodationType();
                    tx.MapTo(orjAcc);
                }
            }

            // esc is set by the Escape handling in gridView1_KeyDown. The row being left is then
            // dropped instead of sent, and the flag is reset so only this one focus change is
            // affected.
            if (esc)
            {
                EditAcc = null;
                esc = false;
            }

            // Only rows in Update or Added state are sent. Rows left in None are not sent.
            if (EditAcc != null)
                if (EditAcc.State == State.Update || EditAcc.State == State.Added)
                {
                    // ChildInfo joins the twelve age bounds in order, each as two digits from
                    // Chinfo. For example, child 1 aged 2 to 12 with no other children gives
                    // "0212". Null bounds add nothing.
                    string chline = "";
                    chline += Chinfo(EditAcc.Child1Begin);
                    chline += Chinfo(EditAcc.Child1End);
                    chline += Chinfo(EditAcc.Child2Begin);
                    chline += Chinfo(EditAcc.Child2End);
                    chline += Chinfo(EditAcc.Child3Begin);
                    chline += Chinfo(EditAcc.Child3End);
                    chline += Chinfo(EditAcc.Child4Begin);
                    chline += Chinfo(EditAcc.Child4End);
                    chline += Chinfo(EditAcc.Child5Begin);
                    chline += Chinfo(EditAcc.Child5End);
                    chline += Chinfo(EditAcc.Child6Begin);
                    chline += Chinfo(EditAcc.Child6End);

                    EditAcc.ChildInfo = chline;
                    // The navigation link is cleared before sending. State is recomputed from
                    // RecId: a positive id means Update and anything else means Added. islem is
                    // set to match.
                    EditAcc.PacketSpoRoomType = null;
                    EditAcc.State = EditAcc.RecId > 0 ? State.Update : State.Added;
                    islem = EditAcc.State == State.Update ? islemTipi.Duzeltme : islemTipi.Yeni;

                    // A separate copy is sent, with RecId and State set explicitly after MapTo and
                    // PacketRoomPrices nulled, so the row object bound to the grid keeps its price
                    // list.
                    PacketAccommodationType nw = new PacketAccommodationType();
                    EditAcc.MapTo(nw);
                    nw.RecId = EditAcc.RecId;
                    nw.State = EditAcc.State;
                    nw.PacketRoomPrices = null;

                    // This is a synchronous call. The row's state returns to None whatever the
                    // outcome, and the reply is handed to
                    // oClient_updateSpoAccommodationTypeCompleted for handling.
                    returnMessage oMessage = BelteTixMain.rClient.updateSpoAccommodationType(nw);
                    EditAcc.State = State.None;

                    oClient_updateSpoAccommodationTypeCompleted(oMessage);

                }
        }

        private void gridView1_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            // During InitNewRow the focused row is the new row object the grid has just created.
            var tx = (PacketAccommodationType)gridView1.GetFocusedRow();


            tx.RecId = 0;
            tx.ChildInfo = "";
            tx.Value = 0;
            // Sets the multiplier from the adult count: 1 gives 1.5, 2 gives 2, 3 gives 2.7 and 4
            // gives 3.2. Above 4 the count itself is used, so 5 adults give 5. A null or zero
            // count keeps the default of 1.5.
            tx.Multiplier = 1.5;

            if ((int?)tx.Adult == 1) tx.Multiplier = 1.5;
            if ((int?)tx.Adult == 2) tx.Multiplier = 2;
            if ((int?)tx.Adult == 3) tx.Multiplier = 2.7;
            if ((int?)tx.Adult == 4) tx.Multiplier = 3.2;
            if ((int?)tx.Adult > 4) tx.Multiplier = (double?)tx.Adult;

            tx.Child = 0;
            tx.State = State.Added;
            tx.PacketRoomTypeId = oRoomType.RecId;
            tx.PacketRoomPrices = new List<PacketRoomPrice>();

            // Stored in newAcc so FocusedRowChanged can find this object once the new-item row
            // loses focus.
            newAcc = tx;
        }

        /// <summary>
        /// Formats an age as exactly two characters: 7 becomes "07" and 15 stays "15". A
        /// three-digit byte such as 120 is cut to "12", and null gives an empty string.
        /// </summary>
        private string Chinfo(byte? yas)
        {
            String cc = "";
            if (yas != null)
            {
                cc = yas.ToString();
                if (cc.Length > 2)
                {
                    cc = cc.Substring(0, 2);
                }
                if (cc.Length < 2)
                {
                    cc = cc.PadLeft(2, '0');
                }
            }
            return cc;
        }

        /// <summary>
        /// Any cell edit on an existing period marks it Update. Rows still in Added state keep it,
        /// so they are inserted rather than updated.
        /// </summary>
        private void gridView2_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            var r = (PacketPeriod)gridView2.GetFocusedRow();
            if (r == null) return;
            if (r.State != State.Added)
                r.State = State.Update;
        }

        private void gridView2_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            var tx = (PacketPeriod)gridView2.GetFocusedRow();

            // A new period starts the day after the latest EndDate among the room type's periods.
            // If that date is null, it converts to DateTime.MinValue and the check below falls
            // back to today. For example, a latest end of 10 June gives a begin and end of 11
            // June.
            DateTime? endDate = Convert.ToDateTime(oRoomType.PacketPeriods.Max(p => p.EndDate));
            endDate = Convert.ToDateTime(endDate == null || endDate == new DateTime(1, 1, 1) ? DateTime.Today : endDate);

            DateTime? beginDate = Convert.ToDateTime(endDate);
            DateTime? endDate2 = Convert.ToDateTime(endDate);

            tx.State = State.Added;
            tx.EndDate = Convert.ToDateTime(endDate2).AddDays(1);
            tx.BasicRoomPrice = 0;
            tx.AccommodationType = 0;
            tx.BeginDate = Convert.ToDateTime(beginDate).AddDays(1);
            tx.PacketRoomTypeId = ORoomType.RecId;
            newperiod = tx;
        }

        private void gridView2_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {

            if (gridView2.RowCount < 0) return;

            // Sets islem from the row being left. The new-item row gives Yeni. A row in Delete
            // state gives Iptal. Any other row gives Yeni with Added state when RecId is 0, and
            // Duzeltme with Update state otherwise. Because of this, leaving any saved period
            // sends it, whether it was edited or not.
            if (gridView2.IsNewItemRow(e.PrevFocusedRowHandle))
            {
                EditPeriod = newperiod;
                if(newperiod != null)
                    if (newperiod.RecId == 0)
                        EditPeriod.State = State.Added;
                    else
                        EditPeriod.State = State.None;

                islem = islemTipi.Yeni;
            }
            else
            {
                EditPeriod =(PacketPeriod)gridView2.GetRow(e.PrevFocusedRowHandle);

                if (EditPeriod != null && EditPeriod.State == State.Delete)
                {
                    islem = islemTipi.Iptal;
                }
                else if (EditPeriod != null)
                {
                    if (EditPeriod.RecId == 0)
                    {
                        EditPeriod.State = State.Added;
                        islem = islemTipi.Yeni;
                    }
                    else
                    {
                        islem = islemTipi.Duzeltme;
                        EditPeriod.State = State.Update;
                    }
                }
            }

            // Copies the newly focused period into orjinalPrice for Escape to restore.
            if ((PacketPeriod)gridView2.GetRow(e.FocusedRowHandle) != null)
            {
                PacketPeriod drw = (PacketPeriod)gridView2.GetRow(e.FocusedRowHandle);
                if (drw != null)
                {
                    orjinalPrice = new PacketPeriod();
                    drw.MapTo(orjinalPrice);
                }
            }


            // Escape discards the row being left and also forgets the pending new period.
            if (esc)
            {
                EditPeriod = null;
                newperiod = null;
                esc = false;
            }

            if (EditPeriod != null)
            {
                if (EditPeriod.State != State.None && EditPeriod.State != State.Delete)
                {

                    EditPeriod.PacketSpoRoomType = null;
                    // The price list is set aside and replaced by an empty list so that only the
                    // period itself goes to the server.
                    var roomPrices = EditPeriod.PacketRoomPrices;
                    EditPeriod.PacketRoomPrices = new List<PacketRoomPrice>();
                    EditPeriod.State = EditPeriod.RecId > 0 ? State.Update : State.Added;
                    var oMessage = BelteTixMain.rClient.updateSpoPeriod(EditPeriod);
                    EditPeriod.State = State.None;
                    // The room type link and price list are cleared only for the server call and
                    // are put back afterwards.
                    EditPeriod.PacketSpoRoomType = oRoomType;
                    EditPeriod.PacketRoomPrices = roomPrices;

                    // On a server error the message is shown and the method returns, before the
                    // list is updated and open SpoEdit forms are refreshed.
                    if (oMessage.ErrorType != 0)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, oMessage.Message));
                        return;
                    }

                    if (islem == islemTipi.Iptal)
                    {
                        // On Iptal, removes the period whose RecId the server returned and
                        // refreshes the grid.
                        var idx = ORoomType.PacketPeriods.FindIndex(p => p.RecId == oMessage.RecId);
                        if (idx >= 0)
                        {
                            ORoomType.PacketPeriods.RemoveAt(idx);
                        }

                        gridControl2.RefreshDataSource();
                    }
                    else
                    {
                        if (islem == islemTipi.Yeni)
                        {
                            // For a new period, the id the server returned is written to the last
                            // item of PacketPeriods, which is taken to be the row just added.
                            // EditPeriod then points at that item.
                            if (ORoomType.PacketPeriods.Count > 0)
                            {
                                ORoomType.PacketPeriods[ORoomType.PacketPeriods.Count - 1].RecId = oMessage.RecId;
                                EditPeriod = ORoomType.PacketPeriods[ORoomType.PacketPeriods.Count - 1];
                            }
                        }
                    }

                    // Every open SpoEdit form is refreshed with this room type.
                    foreach (Form form in Application.OpenForms)
                    {
                        if (form.GetType() == typeof(SpoEdit))
                        {
                            ((SpoEdit)form).viewYenile(oRoomType, true);
                        }
                    }
                }
            }

        }

        private void gridView2_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape acts only while the focused row has column errors. For a saved row, the list
            // entry with the same RecId is replaced by the orjinalPrice snapshot.
            if (e.KeyCode == Keys.Escape)
            {
                GridView iView = sender as GridView;
                if (!gridView2.IsNewItemRow(gridView2.FocusedRowHandle))
                {
                    if (iView.HasColumnErrors)
                    {
                        iView.ClearColumnErrors();

                        var draw = iView.GetFocusedRow() as PacketPeriod;
                        var drawidx = ORoomType.PacketPeriods.FindIndex(p => p.RecId == draw.RecId);
                        if (drawidx >= 0)
                        {
                            ORoomType.PacketPeriods[drawidx] = orjinalPrice;
                        }
                        iView.UpdateCurrentRow();
                    }
                }
                else
                {
                    if (iView.HasColumnErrors)
                    {
                        iView.ClearColumnErrors();
                        var draw = iView.GetFocusedRow() as PacketPeriod;
                        if (draw != null)
                        {
                            // esc is set before DeleteRow, so any focus change raised by the
                            // deletion finds the flag already set and sends nothing.
                            esc = true;
                            gridView2.DeleteRow(gridView2.FocusedRowHandle);
                            draw.State = State.None;
                        }
                        iView.UpdateCurrentRow();
                    }
                }
            }
        }

        /// <summary>
        /// NoAction stops the grid's own error handling. The error text is shown instead in a
        /// message box, after passing through BelteTixMain.kelimeKontrol with the form name.
        /// </summary>
        private void gridView2_InvalidRowException(object sender, InvalidRowExceptionEventArgs e)
        {
            e.ExceptionMode = ExceptionMode.NoAction;
            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, e.ErrorText), BelteTixMain.kelimeKontrol(Name, "Kayıt Hata"),
                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Checks, in order, that both dates are present (DateTime.MinValue counts as missing),
        /// that the end is not before the begin, and that the range overlaps no other period.
        /// Errors are added to ErrorText and marked on their columns.
        /// </summary>
        private void gridView2_ValidateRow(object sender, ValidateRowEventArgs e)
        {

            e.ErrorText = "";
            gridView2.ClearColumnErrors();

            Decimal ldBasicRoomPrice = Convert.ToDecimal(gridView2.GetRowCellValue(e.RowHandle, colBasicRoomPrice));

            Int32 liRecId = Convert.ToInt32(gridView2.GetRowCellValue(e.RowHandle, colRecId));

            bool hata = false;

            // The dates are read from the focused row, while the price and RecId are read from
            // e.RowHandle.
            DateTime ldBeginDate = Convert.ToDateTime(gridView2.GetFocusedRowCellValue(colBeginDate));
            if (ldBeginDate == DateTime.MinValue)
            {
                e.ErrorText = e.ErrorText + "Başlangıç tarihi giriniz...\r\n";
                gridView2.SetColumnError(colBeginDate, e.ErrorText);
                e.Valid = false;
                hata = true;
            }

            DateTime ldEndDate = Convert.ToDateTime(gridView2.GetFocusedRowCellValue(colEndDate));
            if (ldEndDate == DateTime.MinValue)
            {
                e.ErrorText = e.ErrorText + "Bitiş tarihi giriniz...\r\n";
                gridView2.SetColumnError(colEndDate, e.ErrorText);
                e.Valid = false;
                hata = true;
            }

            if (!hata)
            {
                if (ldEndDate < ldBeginDate)
                {
                    e.ErrorText = e.ErrorText + "Bitiş Tarihi Başlangıç Tarihinden Küçük Olamaz...\r\n";
                    gridView2.SetColumnError(colEndDate, e.ErrorText);
                    e.Valid = false;
                }
                else
                {
                    // Periods with the same RecId are skipped so an edited period does not clash
                    // with itself. Bounds are inclusive: against an existing period of 1 to 10
                    // June, a range of 10 to 15 June is rejected and 11 to 15 June passes.
                    var carp = this.ORoomType.PacketPeriods.Where(cl => cl.RecId != liRecId && (
                            (ldBeginDate >= cl.BeginDate && ldBeginDate <= cl.EndDate) ||
                            (ldEndDate >= cl.BeginDate && ldEndDate <= cl.EndDate) ||
                            (ldBeginDate <= cl.BeginDate && ldEndDate >= cl.EndDate)))
                        .Select(cl => new { cl.RecId }).Any();


                    if (carp)
                    {
                        e.ErrorText = e.ErrorText + "Girilen Tarih Aralığında Period  Mevcuttur...\r\n";
                        gridView2.SetColumnError(colBeginDate, e.ErrorText);
                        e.Valid = false;
                    }
                }
            }


        }

        private void gridView1_InvalidRowException(object sender, InvalidRowExceptionEventArgs e)
        {
            e.ExceptionMode = ExceptionMode.NoAction;
            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, e.ErrorText), BelteTixMain.kelimeKontrol(Name, "Kayıt Hata"),
                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Requires at least one adult. Then, for each of the first Child children (children 1 to 6
        /// at most), both age bounds must be filled. Those columns are found by name as
        /// colChild{i}Begin and colChild{i}End.
        /// </summary>
        private void gridView1_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            e.ErrorText = "";
            gridView1.ClearColumnErrors();

            int liAdult = Convert.ToInt32(gridView1.GetRowCellValue(e.RowHandle, colAdult));
            int liChild = Convert.ToInt32(gridView1.GetRowCellValue(e.RowHandle, colChild));

            if (liAdult <= 0)
            {
                e.ErrorText = e.ErrorText + "Yetişkin seçiniz...\r\n";
                gridView1.SetColumnError(colAdult, e.ErrorText);
                e.Valid = false;
            }

            if (liChild > 0)
            {
                // With Child = 2, only children 1 and 2 are checked. The bounds of children 3 to 6
                // are ignored even if they hold values.
                for (int i = 1; i <= 6; i++)
                {
                    if (i <= liChild)
                    {
                        if (gridView1.GetRowCellValue(gridView1.FocusedRowHandle, gridView1.Columns.ColumnByName("colChild" + i.ToString() + "Begin")) == null)
                        {
                            e.ErrorText = e.ErrorText + "Çocuk " + (i).ToString() + " in Başlangıc yaşını giriniz \r\n";
                            gridView1.SetColumnError(gridView1.Columns.ColumnByName("colChild" + i.ToString() + "Begin"), "Çocuk " + (i).ToString() + " in Başlangıc yaşını giriniz \r\n");
                            e.Valid = false;
                        }

                        if (gridView1.GetRowCellValue(gridView1.FocusedRowHandle, gridView1.Columns.ColumnByName("colChild" + i.ToString() + "End")) == null)
                        {
                            e.ErrorText = e.ErrorText + "Çocuk " + (i).ToString() + " in Bitiş yaşını giriniz \r\n";
                            gridView1.SetColumnError(gridView1.Columns.ColumnByName("colChild" + i.ToString() + "End"), "Çocuk " + (i).ToString() + " in Bitiş yaşını giriniz \r\n");
                            e.Valid = false;
                        }
                    }
                }
            }



        }

        /// <summary>
        /// Escape handling for the accommodation grid, following gridView2_KeyDown. A saved row
        /// gets its orjAcc snapshot back in PacketAccommodationTypes. A new row sets esc and is
        /// deleted.
        /// </summary>
        private void gridView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                BandedGridView iView = sender as BandedGridView;
                if (!gridView1.IsNewItemRow(gridView1.FocusedRowHandle))
                {
                    if (iView.HasColumnErrors)
                    {
                        iView.ClearColumnErrors();

                        var draw = iView.GetFocusedRow() as PacketAccommodationType;
                        var drawidx = ORoomType.PacketAccommodationTypes.FindIndex(p => p.RecId == draw.RecId);
                        if (drawidx >= 0)
                        {
                            ORoomType.PacketAccommodationTypes[drawidx] = orjAcc;
                        }
                        iView.UpdateCurrentRow();
                    }
                }
                else
                {
                    if (iView.HasColumnErrors)
                    {
                        iView.ClearColumnErrors();
                        var draw = iView.GetFocusedRow() as PacketAccommodationType;
                        if (draw != null)
                        {
                            esc = true;
                            gridView1.DeleteRow(gridView1.FocusedRowHandle);
                            draw.State = State.None;
                        }
                        iView.UpdateCurrentRow();
                    }
                }
            }
        }

        private void simpleButton4_Click_1(object sender, EventArgs e)
        {
            // Closes popupContainerEdit2.
            popupContainerEdit2.ClosePopup();
        }
    }
}
