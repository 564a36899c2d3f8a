/*
 * Operator, market and group selection rules for the packet edit form, plus its close handling and
 * list loading. PrepareOperators ticks the market, group, operator and exclusion lists from the
 * packet in oEb when the form is shown. The check-box handlers then reject ticks that overlap a
 * ticked market or group. ReturnOperatorList turns the ticks into operator ids, first adding
 * markets, single operators and groups, then removing exclusions. Those ids feed the used-operator
 * grid and the combine form. PansiyonBilgisi and OdaBilgisi fill the board and room lists from the
 * service and mark the entries the packet already has.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BelteTix;
using BelteTix.Framework;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using BelteTix.Data;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraNavBar;


namespace BelteTix
{
    public partial class EarlyEdit : DevExpress.XtraEditors.XtraForm
    {
       
        /// <summary>
        /// Opens the combine form with the operator ids of the packet's operator-list rows whose
        /// state is not Deleted, rather than the ids from the current ticks. OperatorId.Value
        /// throws if any such row has a null OperatorId.
        /// </summary>
        private void OpenCombinationForm()
        {
            PacketCombineList pfrm = new PacketCombineList();
            List<int> intList = new List<int>();
            intList = oEb.PacketOperatorLists.Where(r => r.State != State.Deleted).Select(r => r.OperatorId.Value).ToList();
            pfrm.Owner = this;
            pfrm.IsForceSave = true;
            pfrm.ActivePackets = ActivePackets;
            pfrm.PacketBindingStyle = PacketBindingStyle;
            pfrm.Show(oEb, intList);
        }

        #region

        private void barButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// EndEdit runs first so that pending edits in bound controls are written to oEb before its
        /// State is read. Answering No sets e.Cancel and keeps the form open. Closes that come from
        /// the toolbar button or Escape pass through this same prompt.
        /// </summary>
        private void UserEdit_FormClosing(object sender, FormClosingEventArgs e)
        {


            ebBindingSource.EndEdit();


            if (oEb.State == State.Modified)
            {

                if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Değişiklik Yaptınız.Çıkışı Onaylıyor Musunuz?"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    e.Cancel = true;

                }


            }

           
        }

        private void UserEdit_KeyDown(object sender, KeyEventArgs e)
        {

            // Escape goes through Close, so a modified packet still raises the confirmation in the
            // closing handler.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }


        }

        private void code1LookUpEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Only the predefined Delete button clears the lookup; other buttons leave the value
            // as it is.
            if (e.Button.Kind == ButtonPredefines.Delete)
            {
                ((GridLookUpEdit)sender).EditValue = "";
            }
        }



        private void CurrencyEdit_Load(object sender, EventArgs e)
        {
            this.localize(false, Name);
        }

        private void ContractEdit_Shown(object sender, EventArgs e)
        {
            PrepareOperators();

        }

        /// <summary>
        /// Only sets Check to true and never clears it, so a row ticked before this runs stays
        /// ticked. Each list is matched by id against the packet's own rows, for example market
        /// rows whose MarketId is in PacketMarkets. xcheck is false only while this pass runs. Each
        /// grid is refreshed after its list changes, because changing the items does not repaint
        /// the grid by itself.
        /// </summary>
        private void PrepareOperators()
        {
            xcheck = false;
            marketView.Where(r => oEb.PacketMarkets.Select(rs => rs.MarketId.Value).Contains(r.MarketId)).ToList().ForEach(r => r.Check = true);
            operatorGroupView.Where(r => oEb.PacketOperatorGroups.Select(rs => rs.OperatorGroupId.Value).Contains(r.GroupId)).ToList().ForEach(r => r.Check = true);
            gridControl17.RefreshDataSource();
            gridControl16.RefreshDataSource();
            opView.Where(r => oEb.PacketOperators.Select(rs => rs.OperatorId.Value).Contains(r.RecId)).ToList().ForEach(r => r.Check = true);
            haricView.Where(r => oEb.PackettOperatorDifs.Select(rs => rs.OperatorId.Value).Contains(r.RecId)).ToList().ForEach(r => r.Check = true);
            gridControl10.RefreshDataSource();
            gridControl9.RefreshDataSource();
            xcheck = true;
        }

        /// <summary>
        /// Replaces tblFiyatlar with a new, empty table on each call, so rows that were added
        /// before are dropped. It has four columns: an int room type id, a string, and two doubles.
        /// </summary>
        public void tabloYarat()
        {

            tblFiyatlar = new DataTable();
            tblFiyatlar.Columns.Add("RoomTypeId", typeof(System.Int32));
            tblFiyatlar.Columns.Add("KonaklamaTipi", typeof(System.String));
            tblFiyatlar.Columns.Add("Multiplier", typeof(System.Double));
            tblFiyatlar.Columns.Add("Value", typeof(System.Double));

        }

        /// <summary>
        /// Adds one checked-list item for each board id that the service returns for the hotel and
        /// the buy/sell flag. The item's caption is the code from BoardList, which is null when no
        /// match exists. The item is ticked if the packet already has that board cost. If not, it
        /// is ticked only for a new record whose board is in usedContractBoard. Example: with ids 4
        /// and 7 returned, 4 in PacketBoardCosts, and 7 only in usedContractBoard, both are ticked
        /// when islem is Yeni, but only 4 otherwise.
        /// </summary>
        private void PansiyonBilgisi(int hotelId,byte buySale)
        {

            oBoardCost = BelteTixMain.rClient.GetHotelBoardCostList(hotelId, buySale);

            foreach (int oType in oBoardCost)
            {

                String scode = (from cl in BelteTixMain.BoardList where cl.RecId == oType select cl.Code).FirstOrDefault();
                var cos = (from cl in oEb.PacketBoardCosts where cl.BoardCostId == oType select cl).FirstOrDefault();
  
            if (cos == null)
            {
                if (islem == islemTipi.Yeni)
                {
                    if (usedContractBoard.Any() && usedContractBoard.Contains(oType))
                    {
                        this.checkedListBoxControl1.Items.Add(oType, scode, CheckState.Checked, true);
                    }
                    else {
                        this.checkedListBoxControl1.Items.Add(oType, scode, CheckState.Unchecked, true);
                    }
                   
                }
                else {
                    this.checkedListBoxControl1.Items.Add(oType, scode, CheckState.Unchecked, true);
                }

            }
            else
            {
                this.checkedListBoxControl1.Items.Add(oType, scode, CheckState.Checked, true);
                }
            }
        }

        /// <summary>
        /// Adds every room type of the contract to roomView unticked, then ticks those present in
        /// PacketRoomTypes. The lookup by RecId uses FirstOrDefault, so when roomView already holds
        /// a row with the same RecId, the earlier row is the one ticked. The binding source is set
        /// last, after all ticks are in place.
        /// </summary>
        private void OdaBilgisi(int contractID)
        {
            contractRoomTypeList = BelteTixMain.rClient.GetHotelRoomTypelist(contractID);
            contractRoomTypeList.ForEach(r => roomView.Add(new OperatorView { Check = false, Code = r.Remark, RecId = r.RecId }));
            foreach (HotelRoomType oType in contractRoomTypeList)
            {
                var cos = (from cl in oEb.PacketRoomTypes where cl.HotelRoomTypeId == oType.RecId select cl).FirstOrDefault();

                if (cos != null)
                {

                    roomView.Where(p => p.RecId == oType.RecId).FirstOrDefault().Check = true;

                }
            }

            this.roomViewBS.DataSource = roomView;
        }

        #endregion

        /// <summary>
        /// Builds the operator id list in the same way as ReturnOperatorList, but without removing
        /// excluded operators. An id can appear more than once, for example when it is ticked
        /// singly and its market is also ticked. Unlike OpenCombinationForm, this passes SeasonId
        /// and does not set IsForceSave.
        /// </summary>
        private void barButtonItem3_ItemClick(object sender, ItemClickEventArgs e)
        {
            List<int> secilenler = new List<int>();
            List<int> secilenlerIn = new List<int>();
            List<int> secilenlerH = new List<int>();
            List<int> secilenlerGr = new List<int>();
            if (marketView.Any(r => r.Check))
            {
                secilenler.AddRange(marketView.Where(r => r.Check).Select(r => r.MarketId).ToList());
            }

            // When no market is ticked, secilenler is empty and this adds nothing. Operators with
            // a null MarketId are compared as 0.
            List<int> okunanOper = BelteTixMain.operatorList.Where(r => secilenler.Contains(r.MarketId.GetValueOrDefault())).Select(r => r.RecId).ToList();
            secilenlerIn.AddRange(okunanOper);
            if (opView.Any(r => r.Check))
            {
                okunanOper = opView.Where(r => r.Check).Select(r => r.RecId).ToList();
                secilenlerIn.AddRange(okunanOper);
            }
            if (operatorGroupView.Any(r => r.Check))
            {
                secilenlerGr.AddRange(operatorGroupView.Where(r => r.Check).Select(r => r.GroupId).ToList());
            }
            okunanOper = BelteTixMain.operatorList.Where(r => secilenlerGr.Contains(r.OperatorGroupId.GetValueOrDefault())).Select(r => r.RecId).ToList();
            secilenlerIn.AddRange(okunanOper);

            PacketCombineList pfrm = new PacketCombineList();
            pfrm.Owner = this;
            pfrm.ActivePackets = ActivePackets;
            pfrm.PacketBindingStyle = PacketBindingStyle;
            pfrm.SeasonId = SeasonId;
            pfrm.Show(oEb, secilenlerIn);
        }

        /// <summary>
        /// CloseEditor posts the toggled value into the focused row. Without it, Check on the bound
        /// object could lag behind the visible box when the lists are read.
        /// </summary>
        private void repositoryItemCheckEdit7_CheckStateChanged(object sender, EventArgs e)
        {
            gridView19.CloseEditor();
        }

        /// <summary>
        /// Refuses to tick a single operator whose market or whose group is already ticked, because
        /// that operator is already covered. Both conditions are tested separately, so an operator
        /// covered by both sees two messages before the box is cleared.
        /// </summary>
        private void repositoryItemCheckEdit7_CheckedChanged(object sender, EventArgs e)
        {
            CheckEdit edit = sender as CheckEdit;
            if (edit.Checked)
            {
                OperatorView pCust = (OperatorView)gridView19.GetFocusedRow();
                if (pCust != null)
                {
                    Boolean marketChek = false, groupCheck = false;
                    Boolean anyChecked = marketView.Any(r => r.MarketId == pCust.MarketId && r.Check);
                    if (anyChecked)
                    {
                        marketChek = true;
                    }
                    anyChecked = operatorGroupView.Any(r => r.GroupId == pCust.GroupId && r.Check);
                    if (anyChecked)
                    {
                        groupCheck = true;
                    }

                    if (marketChek)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(base.Name, "Market grubuna dahil operator secilmiş"), BelteTixMain.kelimeKontrol(base.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        edit.Checked = false;
                    }
                    if (groupCheck)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(base.Name, "Operator grubuna dahil operator secilmiş"), BelteTixMain.kelimeKontrol(base.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        edit.Checked = false;
                    }
                }
            }
        }

        private void repositoryItemCheckEdit8_CheckStateChanged(object sender, EventArgs e)
        {
            gridView20.CloseEditor();
        }

        /// <summary>
        /// The focused row's RecId is treated as an operator group id: groupAll holds every
        /// operator whose OperatorGroupId equals it. For each of those, the first flag is set if
        /// any ticked single operator has the same group id. The second flag is set if the
        /// operator's market is ticked. Example: group 5 has operators in markets 2 and 3, and
        /// market 3 is ticked, so the market message shows and the tick is cleared.
        /// </summary>
        private void repositoryItemCheckEdit19_CheckedChanged(object sender, EventArgs e)
        {
            CheckEdit edit = sender as CheckEdit;
            if (edit.Checked)
            {
                OperatorView pCust = (OperatorView)gridView27.GetFocusedRow();
                if (pCust != null)
                {
                    Boolean groupChek = false, marketCheck = false;
                    List<Operator> groupAll = BelteTixMain.operatorList.Where(r => r.OperatorGroupId == pCust.RecId).ToList();

                    foreach (Operator conMar in groupAll)
                    {
                        Boolean groupCheck = opView.Any(r => r.GroupId == conMar.OperatorGroupId.GetValueOrDefault() && r.Check);
                        if (groupCheck)
                        {
                            groupChek = true;
                        }
                        Boolean marketCheck2 = marketView.Any(r => r.MarketId == conMar.MarketId.GetValueOrDefault() && r.Check);
                        if (marketCheck2)
                        {
                            marketCheck = true;
                        }
                    }

                    if (groupChek)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(base.Name, "Operator grubuna dahil operator secilmiş"), BelteTixMain.kelimeKontrol(base.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        edit.Checked = false;
                    }
                    if (marketCheck)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(base.Name, "Operator grubu ile  Seçili marketler çakışıyor"), BelteTixMain.kelimeKontrol(base.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        edit.Checked = false;
                    }
                }
            }
        }

        private void repositoryItemCheckEdit19_CheckStateChanged(object sender, EventArgs e)
        {
            gridView27.CloseEditor();
        }

        /// <summary>
        /// The focused row's RecId is treated as a market id, and groupAll holds that market's
        /// operators. groupChek becomes true when a ticked single operator shares the market.
        /// marketCheck becomes true when any of these operators belongs to a ticked group. The
        /// variable names are swapped relative to what they test, but each still drives the
        /// matching message.
        /// </summary>
        private void repositoryItemCheckEdit18_CheckedChanged(object sender, EventArgs e)
        {

            CheckEdit edit = sender as CheckEdit;
            if (edit.Checked)
            {
                OperatorView pCust = (OperatorView)gridView9.GetFocusedRow();
                if (pCust != null)
                {
                    Boolean groupChek = false, marketCheck = false;
                    List<Operator> groupAll = BelteTixMain.operatorList.Where(r => r.MarketId == pCust.RecId).ToList();
                    foreach (Operator conMar in groupAll)
                    {
                        Boolean marketCheck2 = opView.Any(r => r.MarketId == conMar.MarketId.GetValueOrDefault() && r.Check);
                        if (marketCheck2)
                        {
                            groupChek = true;
                        }
                        Boolean groupCheck = operatorGroupView.Any(r => r.GroupId == conMar.OperatorGroupId.GetValueOrDefault() && r.Check);
                        if (groupCheck)
                        {
                            marketCheck = true;
                        }
                    }

                    if (groupChek)
                    {


                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(base.Name, "Market grubuna dahil operator secilmiş"), BelteTixMain.kelimeKontrol(base.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        edit.Checked = false;
                    }
                    if (marketCheck)
                    {


                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(base.Name, "Operator grubuna dahil operator secilmiş"), BelteTixMain.kelimeKontrol(base.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        edit.Checked = false;
                    }
                }
            }

        }

        private void repositoryItemCheckEdit18_CheckStateChanged(object sender, EventArgs e)
        {
            gridView9.CloseEditor();
        }

        /// <summary>
        /// Here the rule is reversed compared with the other handlers: the tick is refused only
        /// when neither the operator's market nor its group is ticked. If either one is ticked, the
        /// tick stays without a message.
        /// </summary>
        private void repositoryItemCheckEdit8_CheckedChanged(object sender, EventArgs e)
        {
            CheckEdit edit = sender as CheckEdit;
            if (edit.Checked)
            {
                OperatorView pCust = (OperatorView)gridView20.GetFocusedRow();

                if (pCust != null)
                {
                    Boolean groupChek = false, marketCheck = false;
                    Boolean anyChecked = marketView.Any(r => r.MarketId == pCust.MarketId && r.Check);
                    if (!anyChecked)
                    {
                        marketCheck = true;
                    }
                    anyChecked = operatorGroupView.Any(r => r.GroupId == pCust.GroupId && r.Check);
                    if (!anyChecked)
                    {
                        groupChek = true;
                    }
                    if (groupChek && marketCheck)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(base.Name, "Operator veya market Grubu seçilmemiş"), BelteTixMain.kelimeKontrol(base.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        edit.Checked = false;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds usedOperator from scratch with the current selection, so it reflects the ticks
        /// at the moment it is called. Ids that no longer exist in operatorList are skipped. Every
        /// row starts unticked, with GroupId and MarketId set to 0 when the operator has none.
        /// </summary>
        void RefreshOperatorList() {
            
            List<int> intOparetorList = ReturnOperatorList();
            usedOperator.Clear();
            foreach (int item in intOparetorList)
            {
                var oper = BelteTixMain.operatorList.Where(r => r.RecId == item).FirstOrDefault();
                if (oper != null)
                {
                    usedOperator.Add(new OperatorView { Check = false, Code = oper.OperatorCode, RecId = oper.RecId, Remark = oper.OperatorCode, GroupId = oper.OperatorGroupId.GetValueOrDefault(), MarketId = oper.MarketId.GetValueOrDefault() });
                }

            }
            this.SpoOperatorSource.DataSource = usedOperator;
            this.gridControl11.RefreshDataSource();
        }

        /// <summary>
        /// The result is the operators of ticked markets, then the ticked single operators, then
        /// the operators of ticked groups, minus every ticked exclusion. Duplicates are kept until
        /// an exclusion hits them. Example: market 3 holds operators 10 and 11, operator 11 is also
        /// ticked singly, group 5 holds 12, and 11 is excluded. The list [10,11,11,12] becomes
        /// [10,12].
        /// </summary>
        List<int> ReturnOperatorList() {
            List<int> secilenler = new List<int>();
            List<int> secilenlerIn = new List<int>();
            List<int> secilenlerH = new List<int>();
            List<int> secilenlerGr = new List<int>();
            if (marketView.Any(r => r.Check))
            {
                secilenler.AddRange(marketView.Where(r => r.Check).Select(r => r.MarketId).ToList());
            }

            List<int> okunanOper = BelteTixMain.operatorList.Where(r => secilenler.Contains(r.MarketId.GetValueOrDefault())).Select(r => r.RecId).ToList();
            secilenlerIn.AddRange(okunanOper);
            if (opView.Any(r => r.Check))
            {
                okunanOper = opView.Where(r => r.Check).Select(r => r.RecId).ToList();
                secilenlerIn.AddRange(okunanOper);
            }
            if (operatorGroupView.Any(r => r.Check))
            {
                secilenlerGr.AddRange(operatorGroupView.Where(r => r.Check).Select(r => r.GroupId).ToList());
            }
            okunanOper = BelteTixMain.operatorList.Where(r => secilenlerGr.Contains(r.OperatorGroupId.GetValueOrDefault())).Select(r => r.RecId).ToList();
            secilenlerIn.AddRange(okunanOper);

            // RemoveAll drops every copy of an excluded id, so an operator added through both its
            // market and its group is still removed completely. Exclusions that match nothing are
            // ignored.
            if (haricView.Where(r => r.Check).Any())
            {
                okunanOper = haricView.Where(r => r.Check).Select(r => r.RecId).ToList();
                for (int i = 0; i < okunanOper.Count; i++)
                {
                    if(secilenlerIn.Contains(okunanOper[i]))
                    {
                        secilenlerIn.RemoveAll(x => x == okunanOper[i]);
                    }
                }
            }
            return secilenlerIn;
        }
        /// <summary>
        /// The list is rebuilt as the page is being entered, so the used-operator grid shows the
        /// ticks made on the other pages. Only a page with that exact Name triggers the rebuild.
        /// </summary>
        private void xtraTabControl2_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
        {
            if (e.Page.Name == "xtraTabPage4")
            {
                RefreshOperatorList();
            }
        }

    }
}
