/*
 * Edits the record held in oKb through a form. It fills a price table, board and room check lists
 * and four operator-selection views (operators, excluded operators, markets, operator groups),
 * checking entries already present in oKb's packet collections. The CheckedChanged handlers keep
 * those selections from overlapping: a conflicting check is undone and a warning is shown. Two
 * paths gather operator ids and pass them, with oKb, to a PacketCombineList window. Closing, by
 * Escape or button, asks for confirmation while oKb.State is Update.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout.Utils;
using RestSharp;
using BelteTix.Data;

using BelteTix.WebApiClient;
using Renlator.Library;
using BelteTix;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Windows.Forms;


namespace BelteTix
{
    public partial class KıckBackEdit : XtraForm
    {
        /// <summary>
        /// Replaces tblFiyatlar with a new empty four-column table, so any rows of the previous
        /// table are dropped; call it before filling prices.
        /// </summary>
        public void tabloYarat()
        {
            tblFiyatlar = new System.Data.DataTable();
            tblFiyatlar.Columns.Add("RoomTypeId", typeof(int));
            tblFiyatlar.Columns.Add("KonaklamaTipi", typeof(string));
            tblFiyatlar.Columns.Add("Multiplier", typeof(double));
            tblFiyatlar.Columns.Add("Value", typeof(double));
        }

        /// <summary>
        /// Adds one item per board cost id returned for the hotel and buySale; the item value is
        /// the id and its text is the matching Code from BoardList, or null if the id is not in
        /// BoardList. Example: ids 3 and 5, oKb holds a PacketBoardCost for 5, usedContractBoard is
        /// {3}: a new record (Yeni) gets both checked, any other mode checks only 5.
        /// </summary>
        private void PansiyonBilgisi(int hotelId, byte buySale)
        {
            // Overwrites the oBoardCost field on every call.
            oBoardCost = BelteTixMain.rClient.GetHotelBoardCostList(hotelId, buySale);
            foreach (var oType in oBoardCost)
            {
                var Code = BelteTixMain.BoardList.Where(cl => cl.RecId == oType).Select(cl => cl.Code).FirstOrDefault();
                var oPacketBoard = oKb.PacketBoardCosts.Where(cl => cl.BoardCostId == oType).FirstOrDefault();

                if (oPacketBoard == null)
                {

                    // Only new records take defaults from usedContractBoard; existing records
                    // trust oKb's own board costs.
                    if (islem == islemTipi.Yeni)
                    {

                        if (usedContractBoard.Any() && usedContractBoard.Contains(oType))
                            checkedListBoxControl1.Items.Add(oType, Code, CheckState.Checked, true);
                        else
                            checkedListBoxControl1.Items.Add(oType, Code, CheckState.Unchecked, true);
                    }

                    else
                        checkedListBoxControl1.Items.Add(oType, Code, CheckState.Unchecked, true);
                }
                else
                    checkedListBoxControl1.Items.Add(oType, Code, CheckState.Checked, true);

            }

        }

        /// <summary>
        /// EndEdit pushes pending edits from bound controls into the bound object before State is
        /// read.
        /// </summary>
        private void UserEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            kbBindingSource.EndEdit();
            if (oKb.State == State.Update)
            {
                if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Değişiklik Yaptınız.Çıkışı Onaylıyor Musunuz?"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    // Answering No cancels the close and keeps the form open; in any state other
                    // than Update the form closes without a prompt.
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Escape goes through Close, so the FormClosing confirmation still applies.
        /// </summary>
        private void UserEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// The right-hand predefined button clears the lookup by setting EditValue to an empty
        /// string, not null.
        /// </summary>
        private void code1LookUpEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Right)
            {
                ((GridLookUpEdit)sender).EditValue = "";
            }
        }

        private void CurrencyEdit_Load(object sender, EventArgs e)
        {
            this.localize(false, Name);
        }
        /// <summary>
        /// Appends one unchecked entry per room type of the contract to roomView, using Remark as
        /// Code, then checks those whose RecId appears in oKb.PacketRoomTypes and binds roomView to
        /// roomViewBS.
        /// </summary>
        private void OdaBilgisi(int contractID)
        {
            contractRoomTypeList = BelteTixMain.rClient.GetHotelRoomTypelist(contractID);
            contractRoomTypeList.ForEach(r => roomView.Add(new OperatorView { Check = false, Code = r.Remark, RecId = r.RecId }));
            foreach (var oType in contractRoomTypeList)
            {
                var oRoom = oKb.PacketRoomTypes.Where(cl => cl.HotelRoomTypeId == oType.RecId).FirstOrDefault();
                if (oRoom != null)
                {
                    // FirstOrDefault finds an entry here because every room type was added to
                    // roomView just above.
                    roomView.Where(p => p.RecId == oType.RecId).FirstOrDefault().Check = true;
                }
            }
            roomViewBS.DataSource = roomView;
        }
        /// <summary>
        /// Restores the saved selections once the form is visible; for a new record dateEdit8
        /// starts at today's date with no time part.
        /// </summary>
        private void ContractEdit_Shown(object sender, EventArgs e)
        {
            PrepareOperators();

            if (islem == islemTipi.Yeni)
            {
                dateEdit8.EditValue = DateTime.Now.Date;
            }
        }

        /// <summary>
        /// Checks view rows whose ids occur in oKb: opView from PacketOperators, haricView from
        /// PackettOperatorDifs, marketView from PacketMarkets, operatorGroupView from
        /// PacketOperatorGroups. It only sets checks to true and never clears one, and .Value
        /// throws if any stored id is null.
        /// </summary>
        private void PrepareOperators()
        {
            // xcheck stays false while the checks are set in bulk and turns true again when they
            // are done.
            xcheck = false;
            opView.Where(r => oKb.PacketOperators.Select(rs => rs.OperatorId.Value).Contains(r.RecId)).ToList().ForEach(r => r.Check = true);
            haricView.Where(r => oKb.PackettOperatorDifs.Select(rs => rs.OperatorId.Value).Contains(r.RecId)).ToList().ForEach(r => r.Check = true);
            gridControl10.RefreshDataSource();
            gridControl9.RefreshDataSource();

            marketView.Where(r => oKb.PacketMarkets.Select(rs => rs.MarketId.Value).Contains(r.MarketId)).ToList().ForEach(r => r.Check = true);
            operatorGroupView.Where(r => oKb.PacketOperatorGroups.Select(rs => rs.OperatorGroupId.Value).Contains(r.GroupId)).ToList().ForEach(r => r.Check = true);
            gridControl17.RefreshDataSource();
            gridControl16.RefreshDataSource();
            xcheck = true;
        }
        /// <summary>
        /// Collects operator ids from three sources into sonops: operators of checked markets,
        /// directly checked operators, and operators of checked groups. Duplicates are kept.
        /// Example: market 2 and group 7 checked, operator 10 checked, operatorList has 10 (market
        /// 2, group 7) and 11 (group 7): sonops is [10, 10, 10, 11].
        /// </summary>
        private void barButtonItem3_ItemClick(object sender, ItemClickEventArgs e)
        {
            List<int> secilenler = new List<int>();
            List<int> sonops = new List<int>();
            List<int> secilenlerGr = new List<int>();
            if (marketView.Any(r => r.Check))
                secilenler.AddRange(marketView.Where(r => r.Check).Select(r => r.MarketId).ToList());

            // GetValueOrDefault maps a null MarketId to 0, so such operators match only if a
            // market with id 0 is checked; with no markets checked this adds nothing.
            var oplar = BelteTixMain.operatorList.Where(r => secilenler.Contains(r.MarketId.GetValueOrDefault())).Select(r => r.RecId).ToList();
            sonops.AddRange(oplar);

            if (opView.Any(r => r.Check))
            {
                oplar = opView.Where(r => r.Check).Select(r => r.RecId).ToList();
                sonops.AddRange(oplar);
            }
            if (operatorGroupView.Any(r => r.Check))
            {
                secilenlerGr.AddRange(operatorGroupView.Where(r => r.Check).Select(r => r.GroupId).ToList());
            }
            oplar = BelteTixMain.operatorList.Where(r => secilenlerGr.Contains(r.OperatorGroupId.GetValueOrDefault())).Select(r => r.RecId).ToList();
            sonops.AddRange(oplar);


            // Owner ties the combination window to this form; season, active packets and binding
            // style are copied over before Show receives oKb and the collected ids.
            PacketCombineList fTarif = new PacketCombineList() { Owner = this };
            fTarif.SeasonId = SeasonId;
            fTarif.ActivePackets = ActivePackets;
            fTarif.PacketBindingStyle = PacketBindingStyle;
            fTarif.Show(oKb, sonops);
        }


        /// <summary>
        /// CloseEditor commits the new check value to the row object right away instead of waiting
        /// for the cell to lose focus.
        /// </summary>
        private void repositoryItemCheckEdit7_CheckStateChanged(object sender, EventArgs e)
        {
            gridView19.CloseEditor();
        }

        /// <summary>
        /// Runs only when a box becomes checked. An operator is refused if its market is checked in
        /// marketView or its group in operatorGroupView; each conflict shows its own message, so
        /// both can appear before the box is unchecked.
        /// </summary>
        private void repositoryItemCheckEdit7_CheckedChanged(object sender, EventArgs e)
        {
            CheckEdit chk = sender as CheckEdit;
            if (chk.Checked)
            {
                OperatorView pCust = (OperatorView)gridView19.GetFocusedRow();
                if (pCust != null)
                {
                    bool hataMarket = false;
                    bool hataOper = false;
                    bool localcheck = false;
                    localcheck = marketView.Any(r => r.MarketId == pCust.MarketId && r.Check);
                    if (localcheck)
                        hataMarket = true;

                    localcheck = operatorGroupView.Any(r => r.GroupId == pCust.GroupId && r.Check);
                    if (localcheck)
                        hataOper = true;

                    if (hataMarket)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Market grubuna dahil operator secilmiş"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        chk.Checked = false;
                    }
                    if (hataOper)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Operator grubuna dahil operator secilmiş"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        chk.Checked = false;
                    }

                }
            }
        }

        private void repositoryItemCheckEdit8_CheckStateChanged(object sender, EventArgs e)
        {
            gridView20.CloseEditor();
        }

        /// <summary>
        /// Treats the focused row's RecId as a group id and walks the operators of that group. A
        /// checked opView entry with the same group, or a checked market of any of those operators,
        /// undoes the check. A group with no operators in operatorList never conflicts.
        /// </summary>
        private void repositoryItemCheckEdit19_CheckedChanged(object sender, EventArgs e)
        {
            CheckEdit chk = sender as CheckEdit;
            if (chk.Checked)
            {
                OperatorView pCust = (OperatorView)gridView27.GetFocusedRow();
                if (pCust != null)
                {
                    bool hataOper = false;
                    bool hataMarket = false;
                    bool localcheck = false;
                    var gruptakiler = BelteTixMain.operatorList.Where(r => r.OperatorGroupId == pCust.RecId).ToList();
                    foreach (var conMar in gruptakiler)
                    {
                        localcheck = opView.Any(r => r.GroupId == conMar.OperatorGroupId && r.Check);
                        if (localcheck)
                            hataOper = true;

                        localcheck = marketView.Any(r => r.MarketId == conMar.MarketId.GetValueOrDefault() && r.Check);
                        if (localcheck)
                            hataMarket = true;

                    }

                    if (hataOper)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Operator grubuna dahil operator secilmiş"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        chk.Checked = false;
                    }
                    if (hataMarket)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Operator grubu ile  Seçili marketler çakışıyor"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        chk.Checked = false;
                    }
                }
            }
        }

        private void repositoryItemCheckEdit19_CheckStateChanged(object sender, EventArgs e)
        {
            gridView27.CloseEditor();
        }

        /// <summary>
        /// Treats the focused row's RecId as a market id and walks the operators of that market. A
        /// checked opView entry in the same market, or a checked group of any of those operators,
        /// undoes the check. Example: market 2 with operator 10 in group 7; if group 7 is checked,
        /// checking market 2 is refused.
        /// </summary>
        private void repositoryItemCheckEdit18_CheckedChanged(object sender, EventArgs e)
        {
            CheckEdit chk = sender as CheckEdit;
            if (chk.Checked)
            {
                OperatorView pCust = (OperatorView)gridView9.GetFocusedRow();
                if (pCust != null)
                {
                    bool hataOper = false;
                    bool hataMarket = false;
                    bool localcheck = false;
                    var gruptakiler = BelteTixMain.operatorList.Where(r => r.MarketId == pCust.RecId).ToList();
                    foreach (var conMar in gruptakiler)
                    {
                        localcheck = opView.Any(r => r.MarketId == conMar.MarketId && r.Check);
                        if (localcheck)
                            hataOper = true;

                        localcheck = operatorGroupView.Any(r => r.GroupId == conMar.OperatorGroupId.GetValueOrDefault() && r.Check);
                        if (localcheck)
                            hataMarket = true;

                    }

                    if (hataOper)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Market grubuna dahil operator secilmiş"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        chk.Checked = false;
                    }
                    if (hataMarket)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Operator grubuna dahil operator secilmiş"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        chk.Checked = false;
                    }
                }
            }
        }

        private void repositoryItemCheckEdit18_CheckStateChanged(object sender, EventArgs e)
        {
            gridView9.CloseEditor();
        }

        /// <summary>
        /// Here the rule runs the other way: checking a row is allowed only when its market or its
        /// group is already checked. Example: market 2 unchecked and group 7 checked, a row with
        /// market 2 and group 7 may be checked; with neither checked it is refused.
        /// </summary>
        private void repositoryItemCheckEdit8_CheckedChanged(object sender, EventArgs e)
        {
            CheckEdit chk = sender as CheckEdit;
            if (chk.Checked)
            {
                OperatorView pCust = (OperatorView)gridView20.GetFocusedRow();
                if (pCust != null)
                {
                    bool hataMarket = false;
                    bool hataOper = false;
                    bool localcheck = false;
                    localcheck = marketView.Any(r => r.MarketId == pCust.MarketId && r.Check);
                    if (!localcheck)
                        hataMarket = true;

                    localcheck = operatorGroupView.Any(r => r.GroupId == pCust.GroupId && r.Check);
                    if (!localcheck)
                        hataOper = true;

                    if (hataMarket && hataOper)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Operator veya market Grubu seçilmemiş"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        chk.Checked = false;
                    }
                }
            }
        }

        /// <summary>
        /// Runs before the page switch, and only for xtraTabPage4, so that page always shows
        /// operators built from the current selections.
        /// </summary>
        private void xtraTabControl2_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
        {
            if (e.Page.Name == "xtraTabPage4")
            {
                RefreshOperatorList();
            }
        }

        /// <summary>
        /// Rebuilds usedOperator from the ids returned by ReturnOperatorList: ids not found in
        /// operatorList are skipped, each found one becomes an unchecked row, and a null group or
        /// market becomes 0. The list is cleared first, so repeated calls do not pile up rows.
        /// </summary>
        private void RefreshOperatorList()
        {
            var oplar = ReturnOperatorList();
            usedOperator.Clear();
            foreach (var it in oplar)
            {
                var tio = BelteTixMain.operatorList.Where(r => r.RecId == it).FirstOrDefault();
                if (tio != null)
                    usedOperator.Add(new OperatorView { Check = false, Code = tio.OperatorCode, RecId = tio.RecId, Remark = tio.OperatorCode, GroupId= tio.OperatorGroupId.GetValueOrDefault(), MarketId = tio.MarketId.GetValueOrDefault() });
            }
            SpoOperatorSource.DataSource = usedOperator;
            gridControl11.RefreshDataSource();
        }

        /// <summary>
        /// Passes the operator ids of PacketOperatorLists that are not marked Delete and sets
        /// IsForceSave; unlike barButtonItem3, no SeasonId is set here.
        /// </summary>
        void OpenCombinationForm()
        {
            var is_default_list = oKb.PacketOperatorLists.Where(r => r.State != State.Delete).Select(r => r.OperatorId.Value).ToList();
            PacketCombineList fTarif = new PacketCombineList() { Owner = this };
            fTarif.IsForceSave = true;
            fTarif.ActivePackets = ActivePackets;
            fTarif.PacketBindingStyle = PacketBindingStyle;
            fTarif.Show(oKb, is_default_list);
        }

        /// <summary>
        /// Closing this way also raises FormClosing and its confirmation.
        /// </summary>
        private void barButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
        {
            Close();
        }
    }
}
