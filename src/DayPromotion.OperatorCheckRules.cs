/*
 * Lets the user pick the markets, operator groups and operators a promotion applies to, and loads
 * its board and room choices. When the form is shown, PrepareOperators ticks rows in the selection
 * views from the collections already stored on oDo. Each selection check box warns about and
 * undoes choices that overlap with another view. The toolbar handler gathers operator ids from all
 * three views and opens PacketCombineList with them. Entering the tab page named xtraTabPage5
 * rebuilds usedOperator from ReturnOperatorList, and closing asks for confirmation when oDo is
 * Modified.
 */
using DevExpress.XtraEditors;
using BelteTix.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class DayPromotion : DevExpress.XtraEditors.XtraForm
    {

        /// <summary>
        /// Opens PacketCombineList from the operators already saved on oDo, not from the ticked
        /// views, and with IsForceSave set. barButtonItem3_ItemClick opens the same form from the
        /// current ticks and passes SeasonId instead.
        /// </summary>
        private void OpenCombinationForm()
        {
            PacketCombineList f = new PacketCombineList();
            List<int> oOperatorId = new List<int>();
            // Rows in the Deleted state are left out. OperatorId.Value throws
            // InvalidOperationException if a remaining row has no operator id.
            oOperatorId = oDo.PacketOperatorLists.Where(r => r.State != BelteTix.Data.State.Deleted).Select(r => r.OperatorId.Value).ToList();
            f.Owner = this;
            f.IsForceSave = true;
            f.ActivePackets = ActivePackets;
            f.PacketBindingStyle = PacketBindingStyle;
            f.Show(oDo, oOperatorId);
        }

        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Close();
        }

        private void UserEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Commits any value still being edited in a bound control before oDo.State is read, so
            // that edit is not silently lost on close.
            doBindingSource.EndEdit();
            // Only the Modified state prompts. Answering No cancels the close and Yes lets it
            // proceed. Any other state closes without asking.
            if (oDo.State == BelteTix.Data.State.Modified)
                if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Değişiklik Yaptınız.Çıkışı Onaylıyor Musunuz?"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    e.Cancel = true;
        }

        private void UserEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void code1LookUpEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The Delete button clears the lookup by writing an empty string, not null, into
            // EditValue.
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
                ((DevExpress.XtraEditors.GridLookUpEdit)sender).EditValue = "";
        }

        private void CurrencyEdit_Load(object sender, EventArgs e)
        {
            this.localize(false, Name);
        }


        private void ContractEdit_Shown(object sender, EventArgs e)
        {
            // xcheck stays false while saved selections and CalcType are written into the
            // controls, and becomes true only after they are restored.
            xcheck = false;
            PrepareOperators();
            if (oDo.CalcType.HasValue)
                radioGroup1.SelectedIndex = (oDo.CalcType.Value - 1);
            xcheck = true;
        }

        private void PrepareOperators()
        {
            // Each view row whose id appears in the matching oDo collection gets Check = true. The
            // id list is rebuilt for every row, and a null id in the collection throws on .Value.
            marketView.Where(r => oDo.PacketMarkets.Select(rs => rs.MarketId.Value).Contains(r.MarketId)).ToList().ForEach(r => r.Check = true);
            operatorGroupView.Where(r => oDo.PacketOperatorGroups.Select(rs => rs.OperatorGroupId.Value).Contains(r.GroupId)).ToList().ForEach(r => r.Check = true);
            // Check is set directly on the row objects, so the grids are refreshed to redraw the
            // ticks.
            gridControl17.RefreshDataSource();
            gridControl16.RefreshDataSource();
            opView.Where(r => oDo.PacketOperators.Select(rs => rs.OperatorId.Value).Contains(r.RecId)).ToList().ForEach(r => r.Check = true);
            // haricView is ticked from PackettOperatorDifs, which is separate from the directly
            // chosen operators in PacketOperators.
            haricView.Where(r => oDo.PackettOperatorDifs.Select(rs => rs.OperatorId.Value).Contains(r.RecId)).ToList().ForEach(r => r.Check = true);
            gridControl10.RefreshDataSource();

            gridControl9.RefreshDataSource();
        }

        public void tabloYarat()
        {
            // Replaces tblFiyatlar with a new empty table on every call, so rows added earlier are
            // dropped.
            tblFiyatlar = new DataTable();
            tblFiyatlar.Columns.Add("RoomTypeId", typeof(int));
            tblFiyatlar.Columns.Add("KonaklamaTipi", typeof(string));
            tblFiyatlar.Columns.Add("Multiplier", typeof(double));
            tblFiyatlar.Columns.Add("Value", typeof(double));
        }

        void FreeRoom(int contractID)
        {
        }

        private void PansiyonBilgisi(int hotelId, byte buySale)
        {
            // Each board id returned for the hotel and buySale becomes one item in
            // checkedListBoxControl1. An id already in PacketBoardCosts is checked. Otherwise,
            // when islem is Yeni, it is checked only if usedContractBoard contains it, and in any
            // other mode it is unchecked. For example, id 3 absent from PacketBoardCosts but
            // present in usedContractBoard is checked only for Yeni.
            oBoardCost = BelteTixMain.rClient.GetHotelBoardCostList(hotelId, buySale);
            foreach (int oType in oBoardCost)
            {
                // cType is null when the id has no entry in BoardList. The item is still added,
                // with no code.
                string cType = BelteTixMain.BoardList.Where(cl => cl.RecId == oType).Select(cl => cl.Code).FirstOrDefault();
                PacketBoardCost oPack = oDo.PacketBoardCosts.Where(cl => cl.BoardCostId == oType).FirstOrDefault();
                if (oPack == null)
                    if (islem == islemTipi.Yeni)
                    {
                        if (usedContractBoard.Any() && usedContractBoard.Contains(oType))
                            checkedListBoxControl1.Items.Add(oType, cType, CheckState.Checked, true);
                        else
                            checkedListBoxControl1.Items.Add(oType, cType, CheckState.Unchecked, true);
                    }
                    else
                    {
                        checkedListBoxControl1.Items.Add(oType, cType, CheckState.Unchecked, true);
                    }
                else
                    checkedListBoxControl1.Items.Add(oType, cType, CheckState.Checked, true);
            }
        }

        private void OdaBilgisi(int contractID)
        {
            // roomView is not cleared here, so each call appends new unchecked rows for every room
            // type of the contract.
            contractRoomTypeList = BelteTixMain.rClient.GetHotelRoomTypelist(contractID);
            contractRoomTypeList.ForEach(r => roomView.Add(new OperatorView { Check = false, Code = r.Remark, RecId = r.RecId }));

            foreach (BelteTix.Data.HotelRoomType oType in contractRoomTypeList)
            {
                PacketRoomType oPack = oDo.PacketRoomTypes.Where(cl => cl.HotelRoomTypeId == oType.RecId).FirstOrDefault();
                // The row for this RecId was added just above, so FirstOrDefault finds it. If an
                // earlier call left a row with the same RecId, that earlier row is the one ticked.
                if (oPack != null)
                    roomView.Where(p => p.RecId == oType.RecId).FirstOrDefault().Check = true;
            }
            roomViewBS.DataSource = roomView;

        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            if (gridView4.RowCount > 0)
            {
                // Negative handles belong to group or new-item rows, so only a focused data row is
                // deleted.
                if (gridView4.FocusedRowHandle >= 0)
                    gridView4.DeleteRow(gridView4.FocusedRowHandle);
            }
        }

        private void barButtonItem3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Collects operator ids from three sources: operators in ticked markets, directly
            // ticked operators, and operators in ticked groups. Duplicates are kept, so an
            // operator that is directly ticked and also in a ticked market appears twice in the
            // list passed to PacketCombineList.
            List<int> secilenler = new List<int>();
            List<int> markOp = new List<int>();
            List<int> oOperatorId = new List<int>();
            List<int> secilenlerGr = new List<int>();
            if (marketView.Any(r => r.Check))
                secilenler.AddRange(marketView.Where(r => r.Check).Select(r => r.MarketId).ToList());
            // GetValueOrDefault maps an operator with no market to 0, so it matches only if a
            // ticked market has MarketId 0. With no market ticked, secilenler is empty and no
            // operators are added.
            markOp = BelteTixMain.operatorList.Where(r => secilenler.Contains(r.MarketId.GetValueOrDefault())).Select(r => r.RecId).ToList();
            oOperatorId.AddRange(markOp);

            if (opView.Any(r => r.Check))
            {
                markOp = opView.Where(r => r.Check).Select(r => r.RecId).ToList();
                oOperatorId.AddRange(markOp);
            }

            if (operatorGroupView.Any(r => r.Check))
            {
                secilenlerGr.AddRange(operatorGroupView.Where(r => r.Check).Select(r => r.GroupId).ToList());
            }

            // This runs even when no group is ticked. secilenlerGr is then empty and nothing is
            // added.
            markOp = BelteTixMain.operatorList.Where(r => secilenlerGr.Contains(r.OperatorGroupId.GetValueOrDefault())).Select(r => r.RecId).ToList();
            oOperatorId.AddRange(markOp);

            PacketCombineList f = new PacketCombineList();
            f.Owner = this;
            f.SeasonId = SeasonId;
            f.ActivePackets = ActivePackets;
            f.PacketBindingStyle = PacketBindingStyle;
            f.Show(oDo, oOperatorId);
        }

        private void gridView4_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if (e.Column == gridColumn4)
            {
                if (e.CellValue != null)
                {
                    // An empty-string value is left as drawn. Any other non-null value must be a
                    // boxed short or the cast throws, and 120 is drawn as blank text.
                    if (e.CellValue.ToString() == "")
                        return;

                    if ((short)e.CellValue == 120)
                        e.DisplayText = "";
                }
            }
        }

        private void repositoryItemCheckEdit19_CheckedChanged(object sender, EventArgs e)
        {
            // Runs when a row of gridView27 is ticked. Operators whose OperatorGroupId equals the
            // row's RecId are tested against ticked operators in the same group and against ticked
            // markets holding any of them. Either overlap shows a warning and unticks, and both
            // warnings can appear. Unticking raises CheckedChanged again, but Checked is then
            // false, so the handler does nothing the second time.
            DevExpress.XtraEditors.CheckEdit check = sender as DevExpress.XtraEditors.CheckEdit;
            if (check.Checked)
            {
                OperatorView pCust = (OperatorView)gridView27.GetFocusedRow();
                if (pCust != null)
                {
                    bool grus = false;
                    bool marketd = false;

                    List<BelteTix.Data.Operator> secOperator = BelteTixMain.operatorList.Where(r => r.OperatorGroupId == pCust.RecId).ToList();
                    foreach (BelteTix.Data.Operator conMar in secOperator)
                    {
                        bool contain = opView.Any(r => r.GroupId == conMar.OperatorGroupId && r.Check);
                        if (contain)
                            grus = true;

                        contain = marketView.Any(r => r.MarketId == conMar.MarketId.GetValueOrDefault() && r.Check);
                        if (contain)
                            marketd = true;
                    }
                    if (grus)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Operator grubuna dahil operator secilmiş"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        check.Checked = false;
                    }
                    if (marketd)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Operator grubu ile  Seçili marketler çakışıyor"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        check.Checked = false;
                    }
                }
            }
        }

        private void repositoryItemCheckEdit19_CheckStateChanged(object sender, EventArgs e)
        {
            // CloseEditor posts the in-place editor value to the row at once, so Check on the view
            // objects reflects the click before other code reads it.
            gridView27.CloseEditor();
        }

        /// <summary>
        /// Handles ticking a row of gridView9. Operators whose MarketId equals the row's RecId
        /// conflict with a ticked operator in the same market, or with a ticked group that contains
        /// any of them.
        /// </summary>
        private void repositoryItemCheckEdit18_CheckedChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.CheckEdit check = sender as DevExpress.XtraEditors.CheckEdit;
            if (check.Checked)
            {
                OperatorView pCust = (OperatorView)gridView9.GetFocusedRow();
                if (pCust != null)
                {
                    bool grus = false;
                    bool marketd = false;

                    List<BelteTix.Data.Operator> secOperator = BelteTixMain.operatorList.Where(r => r.MarketId == pCust.RecId).ToList();
                    foreach (BelteTix.Data.Operator conMar in secOperator)
                    {
                        bool contain = opView.Any(r => r.MarketId == conMar.MarketId && r.Check);
                        if (contain)
                            grus = true;
                        contain = operatorGroupView.Any(r => r.GroupId == conMar.OperatorGroupId.GetValueOrDefault() && r.Check);
                        if (contain)
                            marketd = true;
                    }
                    if (grus)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Market grubuna dahil operator secilmiş"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        check.Checked = false;
                    }
                    if (marketd)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Operator grubuna dahil operator secilmiş"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        check.Checked = false;
                    }

                }
            }
        }

        private void repositoryItemCheckEdit18_CheckStateChanged(object sender, EventArgs e)
        {
            gridView9.CloseEditor();
        }

        /// <summary>
        /// Handles ticking a single operator row of gridView19. It is refused if its own market or
        /// its own group is already ticked, because that operator would then be covered twice.
        /// </summary>
        private void repositoryItemCheckEdit7_CheckedChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.CheckEdit check = sender as DevExpress.XtraEditors.CheckEdit;
            if (check.Checked)
            {
                OperatorView pCust = (OperatorView)gridView19.GetFocusedRow();
                if (pCust != null)
                {
                    bool grus = false;
                    bool marketd = false;
                    bool contain = marketView.Any(r => r.MarketId == pCust.MarketId && r.Check);
                    if (contain)
                        grus = true;
                    contain = operatorGroupView.Any(r => r.GroupId == pCust.GroupId && r.Check);
                    if (contain)
                        marketd = true;

                    if (grus)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Market grubuna dahil operator secilmiş"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        check.Checked = false;
                    }
                    if (marketd)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Operator grubuna dahil operator secilmiş"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        check.Checked = false;
                    }
                }
            }
        }

        private void repositoryItemCheckEdit7_CheckStateChanged(object sender, EventArgs e)
        {
            gridView19.CloseEditor();
        }

        /// <summary>
        /// Handles ticking a row of gridView20, which requires cover instead of forbidding overlap.
        /// The tick is undone only when neither the row's market nor its group is ticked. For
        /// example, a ticked market with an unticked group sets grus false, so no warning is shown.
        /// </summary>
        private void repositoryItemCheckEdit8_CheckedChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.CheckEdit check = sender as DevExpress.XtraEditors.CheckEdit;
            if (check.Checked)
            {
                OperatorView pCust = (OperatorView)gridView20.GetFocusedRow();
                if (pCust != null)
                {
                    bool grus = false;
                    bool marketd = false;
                    bool contain = marketView.Any(r => r.MarketId == pCust.MarketId && r.Check);
                    if (!contain)
                        grus = true;
                    contain = operatorGroupView.Any(r => r.GroupId == pCust.GroupId && r.Check);
                    if (!contain)
                        marketd = true;

                    if (grus && marketd)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Operator veya market Grubu seçilmemiş"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        check.Checked = false;
                    }

                }
            }
        }

        private void repositoryItemCheckEdit8_CheckStateChanged(object sender, EventArgs e)
        {
            gridView20.CloseEditor();
        }

        private void xtraTabControl2_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
        {
            // SelectedPageChanging fires before the page becomes visible, so the operator list is
            // rebuilt before it is displayed.
            if (e.Page.Name == "xtraTabPage5")
            {
                RefreshOperatorList();
            }
        }

        private void RefreshOperatorList()
        {
            List<int> allOperatorIdsTemp = ReturnOperatorList();
            // Clearing first keeps repeated visits to the page from stacking rows. Every rebuilt
            // row starts unticked, so earlier ticks in this list are lost.
            usedOperator.Clear();
            foreach (int it in allOperatorIdsTemp)
            {
                BelteTix.Data.Operator fOper = BelteTixMain.operatorList.Where(r => r.RecId == it).FirstOrDefault();
                // Ids with no match in operatorList are skipped. A missing group or market becomes
                // 0.
                if (fOper != null)
                    usedOperator.Add(new OperatorView { Check = false, Code = fOper.OperatorCode, RecId = fOper.RecId, Remark = fOper.OperatorCode, GroupId = fOper.OperatorGroupId.GetValueOrDefault(), MarketId = fOper.MarketId.GetValueOrDefault() });
            }

            // The data source is reassigned and then refreshed, so the grid shows the rebuilt
            // list.
            SpoOperatorSource.DataSource = usedOperator;
            gridControl11.RefreshDataSource();

        }
    }
}
