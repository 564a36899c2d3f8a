/*
 * Handles the stop-sale editor's room, board and operator selection, and its save and close flow.
 * The current operator set is built from checked markets, groups and operators, minus excluded
 * ones. That set drives the room list loaded when a hotel is chosen, and the board list is
 * reloaded alongside it. Rows that match what `oSale` already holds are ticked. Saving hands the
 * selection views to `StopSaleService`, reports its errors and notes, and closes only on success.
 * The `PropertyChanged` handler marks `oSale` Modified, and `FormClosing` reads that state to ask
 * before discarding edits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using BelteTix.Data;


namespace BelteTix
{
    public partial class ResStopSaleEdit : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Rebuilds `oRoomList` from the rooms of `contractID`, marking rooms that already have a
        /// stop-sale entry as checked and filling in their accommodations. The caller binds it to
        /// `gridControl2`.
        /// </summary>
        private void OdaBilgisi(int contractID, List<int> operators)
        {
            RoomList.Clear();
            oRoomList.Clear();
            // A null or empty operator list falls back to every room type of the hotel instead of
            // the operator-specific list.
            if (operators != null && operators.Any())
            {
                // A null `BeginDate` is passed as 1 January of year 1 rather than skipping the
                // date.
                RoomList = BelteTixMain.rClient.GetOperatorHotelRoomList(operators, contractID, oSale.BeginDate.GetValueOrDefault(new DateTime(1, 1, 1)));
            }
            else
            {
                RoomList = BelteTixMain.rClient.GetHotelRoomTypelist(contractID);
            }

            foreach (var oType in RoomList)
            {

                RoomTypeHotelForStop n = new RoomTypeHotelForStop();
                // `code` stays null when no entry in `RoomTypeList` matches the room's
                // `RoomTypeId`.
                string code = BelteTixMain.RoomTypeList.Where(cl => cl.RecId == oType.RoomTypeId).Select(cl => cl.Code).FirstOrDefault();
                // A saved stop-sale room is matched by comparing its `RoomTypeId` with this room's
                // `RecId`; the first match wins.
                var odaKontrol = oSale.StopSaleRooms.Where(cl => cl.RoomTypeId == oType.RecId).FirstOrDefault();
                if (odaKontrol == null)
                {
                    n.Check = false;
                    n.AccType = 0;
                    n.RoomRemark = oType.Remark;
                    n.RecId = oType.RecId;
                    n.Code = code;
                    n.Accommodation = new List<AccommodationForStop>();
                    n.AccommodationType = string.Empty;
                }
                else
                {
                    n.Check = true;
                    // A null saved `Accommodation` becomes 0, the same value an unchecked row
                    // gets.
                    n.AccType = odaKontrol.Accommodation.GetValueOrDefault();
                    n.RecId = oType.RecId;
                    n.Code = code;
                    n.RoomRemark = oType.Remark;
                    n.AccommodationType = string.Empty;
                    odaKontrol.StopSaleRoomAccAccomodations.ForEach(r => n.Accommodation.Add(new AccommodationForStop() { RecId = r.RecId, Adult = r.Accomodation.Value, RoomId = r.RoomId }));
                    n.AccommodationType = string.Empty;
                    // The label follows the order of `AdultTypeList`, and each adult type is added
                    // at most once, however many accommodations share its adult count. For
                    // example, accommodations with Adult 2, 2 and 3, and types with Adults 2 and 3
                    // remarked "A" and "B", give "A,B,", which is then trimmed to "A,B".
                    foreach (var it in BelteTixMain.AdultTypeList)
                    {
                        if (n.Accommodation.Any(r => r.Adult == it.Adults))
                            n.AccommodationType += it.Remark + ",";
                    }
                    // Removes the trailing comma; when no adult type matched, the label stays
                    // empty.
                    n.AccommodationType = n.AccommodationType.TrimEnd(',');
                }

                oRoomList.Add(n);
            }
            gridControl2.DataSource = oRoomList;
            gridControl2.RefreshDataSource();

        }
        /// <summary>
        /// Ticks the rows in the market, group, operator, excluded-operator and board views whose
        /// ids appear in the saved `oSale` collections. It only sets `Check` to true and never
        /// clears a row that is already ticked.
        /// </summary>
        private void OperatorBilgisi()
        {

            marketView.Where(r => oSale.StopSaleMarkets.Select(rs => rs.MarketId.Value).Contains(r.MarketId)).ToList().ForEach(r => r.Check = true);

            operatorGroupView.Where(r => oSale.StopSaleOpGroups.Select(rs => rs.GroupId.Value).Contains(r.GroupId)).ToList().ForEach(r => r.Check = true);

            gridControl17.RefreshDataSource();
            gridControl16.RefreshDataSource();

            opView.Where(r => oSale.StopSaleOperators.Select(rs => rs.OperatorId.Value).Contains(r.RecId)).ToList().ForEach(r => r.Check = true);
            haricView.Where(r => oSale.StopSaleOperatorDifs.Select(rs => rs.OperatorId.Value).Contains(r.RecId)).ToList().ForEach(r => r.Check = true);
            gridControl9.RefreshDataSource();
            gridControl10.RefreshDataSource();

            boardView.Where(r => oSale.StopSaleBoards.Select(rs => rs.BoardId).Contains(r.RecId)).ToList().ForEach(r => r.Check = true);
            gridControl1.RefreshDataSource();

        }

        /// <summary>
        /// Any property change on `oSale` marks it Modified, which is what makes `FormClosing` ask
        /// for confirmation.
        /// </summary>
        private void oSale_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            oSale.State = BelteTix.Data.State.Modified;
        }

        /// <summary>
        /// Escape goes through `Close`, so the unsaved-changes prompt in `FormClosing` still
        /// applies.
        /// </summary>
        private void ResStopSaleEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Saves the stop sale. Pending grid and binding edits are committed first so that the
        /// checks and accommodation choices are in the bound lists before validation. At least one
        /// board must be checked.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            bindingSource1.EndEdit();
            gridView5.CloseEditor();
            gridView4.CloseEditor();
            if (!boardView.Where(p => p.Check).Any())
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Pansiyon seçiniz"));
                return;
            }
            if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Kaydı Onaylıyor Musunuz?"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Detached so that changes made to `oSale` while saving do not mark it Modified
                // again. It is reattached if the save reports errors.
                oSale.PropertyChanged -= new PropertyChangedEventHandler(oSale_PropertyChanged);

                BelteTix.Helpers.StopSale.StopSaleService stopSaleSave = new BelteTix.Helpers.StopSale.StopSaleService();

                stopSaleSave.MarketView = marketView;
                stopSaleSave.OperatorGroupView = operatorGroupView;
                stopSaleSave.BoardView = boardView;
                stopSaleSave.OperatorView = opView;
                stopSaleSave.HaricOperatorView = haricView;
                stopSaleSave.RoomTypes = oRoomList;
                stopSaleSave.ActionType = islem;
                // When the service reports an existing stop sale in the date range, answering No
                // sets `StopProsses` on the passed object to ask the service to stop.
                stopSaleSave.StopSaleInformation += (m, obj) =>
                {
                    if (XtraMessageBox.Show("Tarihler Arasında Otele StopSale Girilmiş (" + m + ") Devam etmek istiyormusunuz?",
                        BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        obj.StopProsses = true;
                    }
                };
                // Rebuilds `usedOperator` from the current selection so that the list bound to
                // `SpoOperatorSource` matches the checks before `SaveChanges` runs.
                RefreshOperatorList();
                var notify = stopSaleSave.SaveChanges(oSale);
                // Errors and descriptions are both gathered into one message, one per line, but
                // only errors set `hata`. For example, one error plus one description shows two
                // lines and keeps the form open.
                string mesaj = string.Empty; bool hata = false; foreach (var a in notify.Errors)
                {
                    mesaj += a.Description + "\n";
                    hata = true;
                }
                foreach (var a in notify.Descriptions)
                {
                    mesaj += a.Description + "\n";
                }
                if (!string.IsNullOrEmpty(mesaj))
                    XtraMessageBox.Show(mesaj, BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // On errors the form stays open with the handler restored, so further edits mark
                // the record Modified again.
                if (hata)
                {
                    oSale.PropertyChanged += new PropertyChangedEventHandler(oSale_PropertyChanged);
                    return;
                }
                // The state is set to Unchanged before Close so that FormClosing does not ask
                // about unsaved changes. This happens only when the service reported no errors.
                oSale.State = BelteTix.Data.State.Unchanged;
                // The opening form is refreshed only when it is a `ResStopSaleList`.
                if (acanForm.GetType() == typeof(ResStopSaleList))
                {
                    ((ResStopSaleList)acanForm).Yenile();
                }

                Close();
            }
        }

        /// <summary>
        /// Commits pending binding edits before checking State. If the user declines, the close is
        /// cancelled and the handler stays attached; otherwise it is detached as the form goes
        /// away.
        /// </summary>
        private void ResStopSaleEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            bindingSource1.EndEdit();
            if (oSale.State == BelteTix.Data.State.Modified)
            {
                if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Değişiklik Yaptınız.Çıkışı Onaylıyor Musunuz?"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
            }
            oSale.PropertyChanged -= new PropertyChangedEventHandler(oSale_PropertyChanged);
        }

        /// <summary>
        /// Runs only for a non-null, non-empty hotel value. It loads rooms for the operators
        /// currently selected, then reloads the boards for the begin date.
        /// </summary>
        private void hotelSearchLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (hotelSearchLookUpEdit.EditValue != null && !string.IsNullOrEmpty(hotelSearchLookUpEdit.EditValue.ToString()))
            {
                List<int> operators = ReturnOperatorList();

                OdaBilgisi((Int32)hotelSearchLookUpEdit.EditValue, operators);

                hotelBoards = BelteTixMain.rClient.GetHotelBoardList((int)hotelSearchLookUpEdit.EditValue, beginDateEdit.DateTime);
                // `boardView` is cleared only when the hotel returns boards, so an empty result
                // leaves the previous board rows in place.
                if (hotelBoards.Any())
                    boardView.Clear();
                foreach (var kl in hotelBoards)
                {
                    boardView.Add(new OperatorView() { Check = false, Code = kl.Code, RecId = kl.RecId });
                }
                // Boards already saved on `oSale` are ticked again after the reload.
                if (oSale.StopSaleBoards.Any())
                {
                    boardView.Where(r => oSale.StopSaleBoards.Select(rs => rs.BoardId).Contains(r.RecId)).ToList().ForEach(r => r.Check = true);
                }
                gridControl1.RefreshDataSource();
            }
        }

        /// <summary>
        /// The Delete button of the accommodation lookup resets the focused room row's `AccType` to
        /// 0 and clears the editor.
        /// </summary>
        private void repositoryItemLookUpEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Delete)
            {
                var fRow = gridView5.GetFocusedRow() as RoomTypeHotelForStop;
                fRow.AccType = 0;
                ((LookUpEdit)sender).EditValue = null;
                ((LookUpEdit)sender).ClosePopup();
            }
        }

        /// <summary>
        /// Closing the editor on each check change writes the value to the bound row at once,
        /// instead of only when the cell loses focus.
        /// </summary>
        private void repositoryItemCheckEdit1_CheckStateChanged(object sender, EventArgs e)
        {
            gridView5.CloseEditor();
        }
        /// <summary>
        /// Returns the operator ids built from four sources: operators of checked markets, directly
        /// checked operators, and operators of checked groups, with checked excluded operators then
        /// removed. Ids can repeat, and repeats are kept unless excluded. For example, operator 7,
        /// reached through both its market and its group, appears twice.
        /// </summary>
        private List<int> ReturnOperatorList()
        {
            List<int> secilenler = new List<int>();
            List<int> selectOperator = new List<int>();
            List<int> tekrarKontrol = new List<int>();
            List<int> secilenlerGr = new List<int>();

            if (marketView.Any(r => r.Check))
            {
                secilenler.AddRange(marketView.Where(r => r.Check == true).Select(r => r.MarketId).ToList());
            }
            // With no market checked, `secilenler` is empty and this adds nothing. Operators with
            // a null `MarketId` are compared as 0.
            var list = BelteTixMain.operatorList.Where(r => secilenler.Contains(r.MarketId.GetValueOrDefault())).Select(r => r.RecId).ToList();
            selectOperator.AddRange(list);
            if (opView.Any(r => r.Check))
            {
                list = opView.Where(r => r.Check == true).Select(r => r.RecId).ToList();
                selectOperator.AddRange(list);
            }
            if (operatorGroupView.Any(r => r.Check))
            {
                secilenlerGr.AddRange(operatorGroupView.Where(r => r.Check == true).Select(r => r.GroupId).ToList());
            }
            // Same as for markets: a null `OperatorGroupId` is compared as 0, and no checked group
            // adds nothing.
            list = BelteTixMain.operatorList.Where(r => secilenlerGr.Contains(r.OperatorGroupId.GetValueOrDefault())).Select(r => r.RecId).ToList();
            selectOperator.AddRange(list);
            if (haricView.Any(r => r.Check))
            {
                list = haricView.Where(r => r.Check == true).Select(r => r.RecId).ToList();
                for (int i = 0; i < list.Count; i++)
                {
                    if (selectOperator.Contains(list[i]))
                    {
                        // RemoveAll drops every copy, since an operator can be added twice, for
                        // example through both its market and its group.
                        selectOperator.RemoveAll(id => id == list[i]);
                    }

                }
            }
            return selectOperator;
        }
        /// <summary>
        /// Rebinds `usedOperator` with one unchecked row per id from `ReturnOperatorList`, so
        /// repeated ids give repeated rows. Ids not found in `operatorList` are skipped.
        /// </summary>
        private void RefreshOperatorList()
        {
            List<int> selectOperator = ReturnOperatorList();
            usedOperator.Clear();
            foreach (var it in selectOperator)
            {
                var cl = BelteTixMain.operatorList.Where(r => r.RecId == it).FirstOrDefault();
                if (cl != null)
                {
                    usedOperator.Add(new OperatorView() { Check = false, Code = cl.OperatorCode, RecId = cl.RecId, Remark = cl.OperatorCode, GroupId = cl.OperatorGroupId.GetValueOrDefault(), MarketId = cl.MarketId.GetValueOrDefault() });
                }
            }

            SpoOperatorSource.DataSource = usedOperator;

            gridControl11.RefreshDataSource();
        }

        /// <summary>
        /// The operator list is recalculated each time `xtraTabPage10` is selected, so it reflects
        /// checks made on the other tabs.
        /// </summary>
        private void xtraTabControl3_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            if (e.Page.Name == "xtraTabPage10")
            {
                RefreshOperatorList();
            }
        }

        private void repositoryItemCheckEdit18_CheckStateChanged(object sender, EventArgs e)
        {
            gridView9.CloseEditor();
        }

        /// <summary>
        /// When a row in `gridView9` is checked, its `RecId` is treated as a market id and compared
        /// with the other selections. For every operator in that market, a checked operator row
        /// with the same market, or a checked group containing that operator, undoes the check.
        /// Each conflict shows its own message, so both can appear.
        /// </summary>
        private void repositoryItemCheckEdit18_CheckedChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.CheckEdit chkE = sender as DevExpress.XtraEditors.CheckEdit;
            if (chkE.Checked)
            {
                var pCust = (OperatorView)gridView9.GetFocusedRow();
                if (pCust != null)
                {
                    bool kontrol = false;
                    bool kontrolGr = false;
                    // A market with no operators gives an empty list, so no conflict is found and
                    // the check stands.
                    var clist = BelteTixMain.operatorList.Where(r => r.MarketId == pCust.RecId).ToList();
                    foreach (var conMar in clist)
                    {
                        var yrkontrol = opView.Any(r => r.MarketId == conMar.MarketId && r.Check);
                        if (yrkontrol)
                        {
                            kontrol = true;
                        }
                        yrkontrol = operatorGroupView.Any(r => r.GroupId == conMar.OperatorGroupId.GetValueOrDefault() && r.Check);
                        if (yrkontrol)
                        {
                            kontrolGr = true;
                        }
                    }
                    if (kontrol)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Market grubuna dahil operator secilmiş"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        chkE.Checked = false;
                    }
                    if (kontrolGr)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Operator grubuna dahil operator secilmiş"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        chkE.Checked = false;
                    }
                }
            }
        }

        private void repositoryItemCheckEdit19_CheckStateChanged(object sender, EventArgs e)
        {
            gridView27.CloseEditor();
        }

        /// <summary>
        /// When a row in `gridView27` is checked, its `RecId` is treated as an operator group id.
        /// For each operator in that group, a checked operator row in the same group, or a checked
        /// market holding that operator, shows a message and undoes the check.
        /// </summary>
        private void repositoryItemCheckEdit19_CheckedChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.CheckEdit chkE = sender as DevExpress.XtraEditors.CheckEdit;
            if (chkE.Checked)
            {
                var pCust = (OperatorView)gridView27.GetFocusedRow();
                if (pCust != null)
                {
                    bool kontrol = false;
                    bool kontrolGr = false;
                    var clist = BelteTixMain.operatorList.Where(r => r.OperatorGroupId == pCust.RecId).ToList();
                    foreach (var conMar in clist)
                    {
                        var yrkontrol = opView.Any(r => r.GroupId == conMar.OperatorGroupId && r.Check);
                        if (yrkontrol)
                        {
                            kontrol = true;
                        }
                        yrkontrol = marketView.Any(r => r.MarketId == conMar.MarketId.GetValueOrDefault() && r.Check);
                        if (yrkontrol)
                        {
                            kontrolGr = true;
                        }
                    }
                    if (kontrol)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Operator grubuna dahil operator secilmiş"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        chkE.Checked = false;
                    }
                    if (kontrolGr)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Operator grubu ile  Seçili marketler çakışıyor"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        chkE.Checked = false;
                    }

                }
            }
        }

        private void repositoryItemCheckEdit7_CheckStateChanged(object sender, EventArgs e)
        {
            gridView19.CloseEditor();
        }

        /// <summary>
        /// When a row in `gridView19` is checked, the row's own `MarketId` and `GroupId` are
        /// compared with the checked markets and groups. Either match shows a message and undoes
        /// the check.
        /// </summary>
        private void repositoryItemCheckEdit7_CheckedChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.CheckEdit chkE = sender as DevExpress.XtraEditors.CheckEdit;
            if (chkE.Checked)
            {
                var pCust = (OperatorView)gridView19.GetFocusedRow();
                if (pCust != null)
                {
                    bool kontrol = false;
                    bool kontrolGr = false;

                    var yrkontrol = marketView.Any(r => r.MarketId == pCust.MarketId && r.Check);
                    if (yrkontrol)
                    {
                        kontrol = true;
                    }
                    yrkontrol = operatorGroupView.Any(r => r.GroupId == pCust.GroupId && r.Check);
                    if (yrkontrol)
                    {
                        kontrolGr = true;
                    }

                    if (kontrol)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Market grubuna dahil operator secilmiş"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        chkE.Checked = false;
                    }
                    if (kontrolGr)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Operator grubuna dahil operator secilmiş"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        chkE.Checked = false;
                    }
                }
            }
        }

        /// <summary>
        /// Commits each check change to the row bound in `gridView20` immediately, as the other
        /// check handlers do.
        /// </summary>
        private void repositoryItemCheckEdit8_CheckStateChanged(object sender, EventArgs e)
        {
            gridView20.CloseEditor();
        }
    }
}
