/*
 * Manages a contract room type's price periods in the gridView2 grid, plus parts of the
 * accommodation grid (gridView1) and two room-selection popups. A new period row gets default
 * dates in InitNewRow, and ValidateRow checks its dates. When focus leaves a period row,
 * FocusedRowChanged sends that row to rClient.updateContractPeriod. Escape restores an edited row
 * from the snapshot taken when it gained focus, or discards an unsaved new row. The handlers share
 * the fields newperiod, EditPeriod, islem, esc, orjinalPrice and stopInitNewRow, so their order
 * matters. A template button deletes the existing periods and adds periods from a default
 * template.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using BelteTix.Data;
using BelteTix.Framework;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;


namespace BelteTix
{
    public partial class ContractPrices : XtraForm
    {
        /// <summary>
        /// Fills default values into the grid's new row unless stopInitNewRow is set; the template
        /// import sets that flag so it can fill the rows itself. The row is kept in newperiod
        /// because FocusedRowChanged cannot read it back through the new-item row handle.
        /// </summary>
        private void gridView2_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            if (!stopInitNewRow)
            {
                ContractPeriod row = gridView2.GetFocusedRow() as ContractPeriod;

                // The new period starts the day after the latest EndDate among this room type's
                // periods, so appended periods follow on from each other.
                DateTime? eski = Convert.ToDateTime(oRoomType.ContractPeriods.Max(p => p.EndDate));
                // A default DateTime means there is no usable latest end date, so the start falls
                // back to the day before the contract begins; the +1 applied below then lands on
                // the contract BeginDate.
                eski = eski == null || eski == new DateTime() ? BeginDate.AddDays(-1) : eski;
                eski = Convert.ToDateTime(eski);
                DateTime? begindate = eski;
                // With no prior period, the end is the day before the contract end, so the row
                // spans the whole contract. Example: contract 1 Jun–30 Sep gives a row of 1 Jun–30
                // Sep. With a latest end of 15 Jul, both dates become 16 Jul, a one-day period.
                DateTime? enddate = (eski != BeginDate.AddDays(-1) ? eski : EndDate.AddDays(-1));
                row.State = State.Added;
                row.EndDate = Convert.ToDateTime(enddate).AddDays(1);
                row.BasicRoomPrice = 0;
                row.AccommodationType = 0;
                // Product contracts default the accommodation type to 1 instead of 0.
                if (IsProduct)
                {
                    row.AccommodationType = 1;
                }
                row.BeginDate = Convert.ToDateTime(begindate).AddDays(1);
                row.ContractRoomTypeId = ORoomType.RecId;
                newperiod = row;
            }
        }

        /// <summary>
        /// Saves the row that lost focus (PrevFocusedRowHandle), not the row that gained it, and
        /// then snapshots the newly focused row for Escape.
        /// </summary>
        private void gridView2_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            if (gridView2.RowCount < 0) return;

            // A new-item row cannot be read through its handle, so the row prepared in InitNewRow
            // is used instead.
            if (gridView2.IsNewItemRow(e.PrevFocusedRowHandle))
            {
                EditPeriod = newperiod;
                if (newperiod != null)
                {
                    if (newperiod.RecId == 0) EditPeriod.State = State.Added; else
                    {
                        EditPeriod.State = State.Unchanged;
                    }
                }
                islem = islemTipi.Yeni;
            }
            else
            {
                // islem records the kind of operation: Iptal for a row marked Deleted, Yeni for an
                // unsaved row (RecId 0), and Duzeltme for an existing record.
                EditPeriod = gridView2.GetRow(e.PrevFocusedRowHandle) as ContractPeriod;
                if (EditPeriod != null)
                {
                    if (EditPeriod.State == State.Deleted)
                    {
                        islem = islemTipi.Iptal;
                    }
                    else
                    {
                        if (EditPeriod.RecId == 0)
                        {
                            EditPeriod.State = State.Added;
                            islem = islemTipi.Yeni;
                        }
                        else
                        {
                            islem = islemTipi.Duzeltme;
                        }
                    }
                }
            }

            // Takes a serialized copy of the row now in focus, so Escape can put these values back
            // into ContractPeriods.
            if ((ContractPeriod)gridView2.GetRow(e.FocusedRowHandle) != null) orjinalPrice = BelteTixMain.DataContractSerialization((ContractPeriod)gridView2.GetRow(e.FocusedRowHandle));
            // esc is set by the Escape handler after it discards a new row; clearing EditPeriod
            // and newperiod here stops the discarded row from being sent to the service.
            if (esc)
            {
                EditPeriod = null;
                newperiod = null;
                esc = false;
            }


            if (EditPeriod != null)
            {
                // Only rows whose state shows a pending change are sent. The state is then
                // normalised from RecId: a saved record becomes Modified, an unsaved one becomes
                // Added.
                if (EditPeriod.State != State.Unchanged && !(EditPeriod.State == State.Deleted))
                {
                    EditPeriod.State = EditPeriod.RecId > 0 ? State.Modified : State.Added;

                    // Only these eight fields are copied into a fresh ContractPeriod, so the
                    // service receives them and nothing else from the grid row.
                    ContractPeriod validPeri = new ContractPeriod();
                    validPeri.AccommodationType = EditPeriod.AccommodationType;
                    validPeri.BasicRoomPrice = EditPeriod.BasicRoomPrice;
                    validPeri.BeginDate = EditPeriod.BeginDate;
                    validPeri.ContractRoomTypeId = EditPeriod.ContractRoomTypeId;
                    validPeri.EndDate = EditPeriod.EndDate;
                    validPeri.RecId = EditPeriod.RecId;
                    validPeri.State = EditPeriod.State;
                    validPeri.BackRate = EditPeriod.BackRate;

                    returnMessage oMessage = BelteTixMain.rClient.updateContractPeriod(validPeri);

                    // On a service error, the translated message is shown and the row keeps its
                    // pending state, so the save is tried again the next time focus leaves the
                    // row.
                    if (oMessage.ErrorType != ErrorTypes.Normal)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, oMessage.Message, false));
                        return;
                    }

                    if (islem == islemTipi.Iptal) //delete olduğunu olumlu dönmüş
                    {
                        int idx = ORoomType.ContractPeriods.FindIndex(p => p.RecId == oMessage.RecId);
                        if (idx >= 0)
                        {
                            ORoomType.ContractPeriods.RemoveAt(idx);
                        }
                        gridControl2.RefreshDataSource();
                    }
                    else if (islem == islemTipi.Yeni)
                    {
                        // Relies on the newly added period being the last entry of
                        // ContractPeriods, which receives the RecId assigned by the server.
                        if (ORoomType.ContractPeriods.Count > 0)
                        {
                            ORoomType.ContractPeriods[ORoomType.ContractPeriods.Count - 1].RecId = oMessage.RecId;
                            EditPeriod = ORoomType.ContractPeriods[ORoomType.ContractPeriods.Count - 1];
                        }
                    }


                    //************************ oda güncelleme
                    foreach (Form frm in Application.OpenForms)
                    {
                        // Every open ContractEdit form reloads its view of this room type, so it
                        // shows the saved period.
                        if (frm.GetType() == typeof(ContractEdit))
                        {
                            ((ContractEdit)frm).viewYenile(oRoomType, true);
                        }
                    }

                    // Marking the row Unchanged stops the next focus change from sending the same
                    // row again.
                    EditPeriod.State = State.Unchanged;
                }
            }

        }

        /// <summary>
        /// Collects every date problem into e.ErrorText, so one failed validation reports all
        /// messages together. Each SetColumnError receives the text accumulated up to that point.
        /// </summary>
        private void gridView2_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            e.ErrorText = "";
            gridView2.ClearColumnErrors();

            object objDeger = gridView2.GetRowCellValue(e.RowHandle, colBasicRoomPrice);
            // An empty price cell is read as 0 rather than raising a conversion error.
            decimal deger = Convert.ToDecimal(objDeger == null ? "0" : objDeger.ToString());
            object objRecId = gridView2.GetRowCellValue(e.RowHandle, colRecId);
            object objEnd = gridView2.GetRowCellValue(e.RowHandle - 1, colEndDate);
            object objBeg = gridView2.GetRowCellValue(e.RowHandle + 1, colBeginDate);

            // An empty RecId cell counts as 0, which marks an unsaved row.
            int liRecId = Convert.ToInt32(objRecId == null ? "0" : objRecId);

            bool isTarihError = false;
            // The dates come from the focused row. An empty cell converts to DateTime.MinValue,
            // which is treated as a missing date.
            DateTime ldBeginDate = Convert.ToDateTime(gridView2.GetFocusedRowCellValue(colBeginDate));
            if (ldBeginDate == DateTime.MinValue)
            {
                e.ErrorText += "Başlangıç tarihi giriniz...\r\n";
                gridView2.SetColumnError(colBeginDate, e.ErrorText);
                e.Valid = false;
                isTarihError = true;
            }
            DateTime ldEndDate = Convert.ToDateTime(gridView2.GetFocusedRowCellValue(colEndDate));
            if (ldEndDate == DateTime.MinValue)
            {
                e.ErrorText += "Bitiş tarihi giriniz...\r\n";
                gridView2.SetColumnError(colEndDate, e.ErrorText);
                e.Valid = false;
                isTarihError = true;
            }

            // The period must lie inside the contract's BeginDate–EndDate range; both ends are
            // inclusive.
            if (BeginDate > ldBeginDate || EndDate < ldEndDate)
            {
                e.ErrorText += "Period tarihleri kontrat tarihleri arasında olmalı...\r\n";
                gridView2.SetColumnError(colEndDate, e.ErrorText);
                gridView2.SetColumnError(colBeginDate, e.ErrorText);
                e.Valid = false;
                isTarihError = true;
            }

            // The order and overlap checks run only when both dates are present and inside the
            // contract.
            if (!isTarihError)
            {
                if (ldEndDate < ldBeginDate)
                {
                    e.ErrorText += "Bitiş Tarihi Başlangıç Tarihinden Küçük Olamaz...\r\n";
                    gridView2.SetColumnError(colEndDate, e.ErrorText);
                    e.Valid = false;
                }
                else
                {
                    // Two periods overlap when the new start or end falls inside an existing
                    // period, or when the new period encloses one. Bounds are inclusive: against
                    // 1–15 Jul, a period of 15–20 Jul fails but 16–20 Jul passes. Periods with the
                    // same RecId are skipped, so when a new row is validated, every unsaved period
                    // with RecId 0 is skipped.
                    bool _res = ORoomType.ContractPeriods.Where(cl => cl.RecId != liRecId && ((ldBeginDate >= cl.BeginDate && ldBeginDate <= cl.EndDate) || (ldEndDate >= cl.BeginDate && ldEndDate <= cl.EndDate) || (ldBeginDate <= cl.BeginDate && ldEndDate >= cl.EndDate))).Select(cl => new { cl.RecId }).Any();
                    if (_res)
                    {
                        e.ErrorText += "Girilen Tarih Aralığında Period  Mevcuttur...\r\n";
                        gridView2.SetColumnError(colBeginDate, e.ErrorText);
                        e.Valid = false;
                    }

                }
            }


        }

        /// <summary>
        /// NoAction stops the grid's own handling of the invalid row; a translated message box
        /// shows the collected errors instead.
        /// </summary>
        private void gridView2_InvalidRowException(object sender, InvalidRowExceptionEventArgs e)
        {
            e.ExceptionMode = ExceptionMode.NoAction;
            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, e.ErrorText), BelteTixMain.kelimeKontrol(Name, "Kayıt Hata"), MessageBoxButtons.OK, MessageBoxIcon.Error);

        }

        /// <summary>
        /// Escape acts only while the focused period row shows column errors.
        /// </summary>
        private void gridView2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                GridView view = sender as GridView;
                if (!gridView2.IsNewItemRow(gridView2.FocusedRowHandle))
                {
                    if (view.HasColumnErrors)
                    {
                        view.ClearColumnErrors();
                        ContractPeriod periodprice = view.GetFocusedRow() as ContractPeriod;
                        // An existing row is replaced in ContractPeriods by the snapshot taken
                        // when it gained focus, which undoes the invalid edit.
                        int idx = ORoomType.ContractPeriods.FindIndex(p => p.RecId == periodprice.RecId);
                        if (idx >= 0)
                        {
                            ORoomType.ContractPeriods[idx] = orjinalPrice;
                        }
                        view.UpdateCurrentRow();
                    }
                }
                else
                {
                    if (view.HasColumnErrors)
                    {
                        view.ClearColumnErrors();
                        ContractPeriod row = view.GetFocusedRow() as ContractPeriod;
                        if (row != null)
                        {
                            // A new row is deleted instead; esc tells the next FocusedRowChanged
                            // to drop it rather than send it to the service.
                            esc = true;
                            gridView2.DeleteRow(gridView2.FocusedRowHandle);
                            row.State = State.Unchanged;
                        }
                        view.UpdateCurrentRow();
                    }
                }
            }

        }

        /// <summary>
        /// Same handling as the period grid: the grid's own reaction is suppressed and the
        /// translated errors are shown in a message box.
        /// </summary>
        private void gridView1_InvalidRowException(object sender, InvalidRowExceptionEventArgs e)
        {
            e.ExceptionMode = ExceptionMode.NoAction;
            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, e.ErrorText), BelteTixMain.kelimeKontrol(Name, "Kayıt Hata"), MessageBoxButtons.OK, MessageBoxIcon.Error);

        }

        /// <summary>
        /// Mirrors the period grid's Escape handling for accommodation rows, using orjAcc as the
        /// snapshot to restore.
        /// </summary>
        private void gridView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                DevExpress.XtraGrid.Views.BandedGrid.BandedGridView view = sender as DevExpress.XtraGrid.Views.BandedGrid.BandedGridView;
                if (!gridView1.IsNewItemRow(gridView1.FocusedRowHandle))
                {
                    if (gridView1.HasColumnErrors)
                    {
                        gridView1.ClearColumnErrors();
                        AccommodationType periodprice = view.GetFocusedRow() as AccommodationType;
                        int idx = ORoomType.AccommodationTypes.FindIndex(p => p.RecId == periodprice.RecId);
                        if (idx >= 0)
                        {
                            ORoomType.AccommodationTypes[idx] = orjAcc;
                        }
                        gridView1.UpdateCurrentRow();
                    }
                }
                else
                {
                    if (view.HasColumnErrors)
                    {
                        view.ClearColumnErrors();
                        AccommodationType row = view.GetFocusedRow() as AccommodationType;
                        if (row != null)
                        {
                            esc = true;
                            gridView1.DeleteRow(gridView1.FocusedRowHandle);
                            row.State = State.Unchanged;
                        }
                        view.UpdateCurrentRow();
                    }
                }
            }

        }

        /// <summary>
        /// The lookup's Delete button, after a Yes answer, clears the editor value and empties all
        /// five pairs of child age bounds on the focused accommodation row.
        /// </summary>
        private void repositoryItemGridLookUpEdit2_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Delete)
            {
                DialogResult dr = XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Çocuk yaşları silinecektir?"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    (sender as GridLookUpEdit).EditValue = null;
                    (sender as GridLookUpEdit).ClosePopup();
                    AccommodationType selectedRow = gridView1.GetFocusedRow() as AccommodationType;
                    if (selectedRow != null)
                    {
                        selectedRow.Child1Begin = null;
                        selectedRow.Child1End = null;
                        selectedRow.Child2Begin = null;
                        selectedRow.Child2End = null;
                        selectedRow.Child3Begin = null;
                        selectedRow.Child3End = null;
                        selectedRow.Child4Begin = null;
                        selectedRow.Child4End = null;
                        selectedRow.Child5Begin = null;
                        selectedRow.Child5End = null;
                    }
                }
            }

        }
        /// <summary>
        /// The popup closes only when at least one room is checked, so the selection is not left
        /// empty.
        /// </summary>
        private void simpleButton1_Click_1(object sender, EventArgs e)
        {
            if (oRoom.Any(r => r.Check)) popupContainerEdit1.ClosePopup();
        }

        /// <summary>
        /// Builds the editor text from the Remark of each checked room, separated by commas.
        /// Checked "A" and "B" give "A,B"; with none checked, the text is empty.
        /// </summary>
        private void popupContainerEdit1_QueryResultValue(object sender, QueryResultValueEventArgs e)
        {
            List<string> lst = oRoom.Where(r => r.Check).Select(r => r.Remark).ToList();
            string pr = string.Empty;
            foreach (var item in lst)
            {
                pr += item + ",";
            }
            e.Value = pr.TrimEnd(',');
        }
        /// <summary>
        /// This popup closes without requiring a checked room.
        /// </summary>
        private void simpleButton4_Click_1(object sender, EventArgs e)
        {
            popupContainerEdit2.ClosePopup();
        }

        private void popupContainerEdit2_QueryResultValue(object sender, QueryResultValueEventArgs e)
        {
            List<string> lst = oRoom2.Where(r => r.Check).Select(r => r.Remark).ToList();
            string pr = string.Empty;
            foreach (var item in lst)
            {
                pr += item + ",";
            }
            e.Value = pr.TrimEnd(',');
        }

        /// <summary>
        /// Closing the editor commits the changed check state to gridView4 at once, without waiting
        /// for the user to leave the cell.
        /// </summary>
        private void repositoryItemCheckEdit3_CheckStateChanged(object sender, EventArgs e)
        {
            gridView4.CloseEditor();
        }

        /// <summary>
        /// Same immediate commit for gridView10.
        /// </summary>
        private void repositoryItemCheckEdit2_CheckStateChanged(object sender, EventArgs e)
        {
            gridView10.CloseEditor();
        }

        /// <summary>
        /// When true, InitNewRow gives new periods accommodation type 1.
        /// </summary>
        public bool IsProduct { get; set; }
        public ProductType ProductType { get; set; }

        /// <summary>
        /// Replaces the current periods with those of the default template chosen in lookUpEdit1.
        /// Nothing happens when no template is chosen, and nothing is deleted when the template has
        /// no detail rows.
        /// </summary>
        private void simpleButton11_Click(object sender, EventArgs e)
        {

            if (lookUpEdit1.EditValue != null)
            {
                string msg = "Varsayılan periyodlar işlenecek.Onaylıyor musunuz?";
                // Selecting every row supplies the period count for the prompt and the list of row
                // handles to delete.
                gridView2.SelectAll();
                if (gridView2.GetSelectedRows().Count() > 0)
                {
                    msg = "Tanımlı Periodlar silinecek." + msg;
                }
                DialogResult result = XtraMessageBox.Show(msg, "Dikkat", MessageBoxButtons.YesNo);
                if (result == DialogResult.No) return;
                DefaultPeriodTemplate oTem = BelteTixMain.rClient.GetDefaultPeriodTemplates(Convert.ToInt32(lookUpEdit1.EditValue), 0).FirstOrDefault();
                if (oTem != null)
                {
                    if (oTem.DefaultPeriodDetails.Any())
                    {
                        List<int> lstRowHAndle = gridView2.GetSelectedRows().ToList();
                        List<int> tobeDeletedContractPeriod = new List<int>();
                        bool deleteFailed = false;
                        ContractPeriod row = new ContractPeriod();
                        // Each period is deleted on the server one at a time. On failure, its
                        // earlier state is restored and the error is shown; the remaining rows are
                        // still attempted.
                        foreach (var item in lstRowHAndle)
                        {
                            row = gridView2.GetRow(item) as ContractPeriod;
                            State prevState = row.State;
                            row.State = State.Deleted;
                            returnMessage oMessage = BelteTixMain.rClient.DeleteContractPeriod(row.RecId);
                            if (oMessage.ErrorType == ErrorTypes.Normal)
                            {
                                int idx = ORoomType.ContractPeriods.FindIndex(p => p.RecId == oMessage.RecId);
                                if (idx >= 0)
                                {
                                    tobeDeletedContractPeriod.Add(ORoomType.ContractPeriods[idx].RecId);
                                }
                            }
                            else
                            {
                                row.State = prevState;
                                deleteFailed = true;
                                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, oMessage.Message, false));
                            }
                        }
                        // Successful deletions are removed from ContractPeriods only after the
                        // loop, so the row handles gathered earlier still point at the right rows
                        // during it.
                        foreach (var item in tobeDeletedContractPeriod)
                        {
                            int idx = ORoomType.ContractPeriods.FindIndex(p => p.RecId == item);
                            if (idx >= 0)
                            {
                                ORoomType.ContractPeriods.RemoveAt(idx);
                            }
                        }
                        gridControl2.RefreshDataSource();

                        foreach (Form frm in Application.OpenForms)
                        {
                            if (frm.GetType() == typeof(ContractEdit))
                            {
                                ((ContractEdit)frm).viewYenile(oRoomType, true);
                            }
                        }

                        // If any deletion failed, the template periods are not added, which avoids
                        // mixing old and template periods.
                        if (deleteFailed) return;

                        // The flag stops InitNewRow from applying its own default dates while the
                        // template fills each row.
                        stopInitNewRow = true;


                        // Details are added in BeginDate order, so the grid rows follow the
                        // calendar.
                        oTem.DefaultPeriodDetails = oTem.DefaultPeriodDetails.OrderBy(p => p.BeginDate).ToList();
                        foreach (var item in oTem.DefaultPeriodDetails)
                        {



                            gridView2.AddNewRow();
                            ContractPeriod row2 = gridView2.GetFocusedRow() as ContractPeriod;
                            if (row2 != null)
                            {
                                row2.State = State.Added;
                                row2.EndDate = item.EndDate;
                                row2.BasicRoomPrice = 0;
                                // The template's PeriodType is stored as the accommodation type
                                // through a byte cast.
                                row2.AccommodationType = (byte)item.PeriodType;
                                row2.BeginDate = item.BeginDate;
                                row2.ContractRoomTypeId = ORoomType.RecId;
                                newperiod = row2;
                            }
                        }


                        // Focus then leaves the last added row, which raises FocusedRowChanged for
                        // it. The flag is cleared afterwards, so manual new rows get default dates
                        // again.
                        gridView2.MoveFirst();
                        stopInitNewRow = false;
                    }
                }

            }



        }
    }
}
