/*
 * Lets the user pick markets, operators and operator groups for the record held in oOp, and keeps
 * those picks from overlapping. Load translates captions and restores the grid layout; Shown
 * restores the calculation type and calls PrepareOperators to tick the rows already stored on oOp.
 * Each CheckedChanged handler undoes a tick that clashes with another selection, and the paired
 * CheckStateChanged handler posts the value at once so the other handlers' Any queries see it.
 * barButtonItem3 turns the ticked markets, operators and groups into one operator id list for
 * PacketCombineList. Closing asks for confirmation when oOp is Updated, then saves the grid
 * layout.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraSplashScreen;
using BelteTix.Data;
using BelteTix.WebApiClient;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Web;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class OtherPromotion : DevExpress.XtraEditors.XtraForm
    {


        #region other methods
        /// <summary>
        /// Passes the ids from oOp's own PacketOperatorLists, leaving out Deleted entries, instead
        /// of the grid ticks. Every entry that is not deleted must have an OperatorId, because
        /// .Value throws on null. Unlike barButtonItem3, it sets IsForceSave and passes no
        /// SeasonId.
        /// </summary>
        private void OpenCombinationForm()
        {
            PacketCombineList pCom = new PacketCombineList();
            List<int> operatorIdList = new List<int>();
            operatorIdList = oOp.PacketOperatorLists.Where(r => r.State != BelteTix.Data.State.Deleted).Select(r => r.OperatorId.Value).ToList();
            // Setting Owner before Show makes the combination form an owned window of this form.
            pCom.Owner = this;
            pCom.IsForceSave = true;
            pCom.ActivePackets = ActivePackets;
            pCom.PacketBindingStyle = PacketBindingStyle;
            pCom.Show(oOp, operatorIdList);
        }
        #endregion
        #region basic methods
        /// <summary>
        /// Close goes through UserEdit_FormClosing, so unsaved changes still ask for confirmation.
        /// </summary>
        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Close();
        }
        
        private void UserEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Commits any value still held in a bound editor to oOp before its State is read
            // below.
            OpBindingSource.EndEdit();
            if (oOp.State == BelteTix.Data.State.Updated)
            {
                if (DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Değişiklik Yaptınız.Çıkışı Onaylıyor Musunuz?", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    // A cancelled close returns before saveGrid, so the grid layout is saved only
                    // when the form really closes.
                    e.Cancel = true;
                    return;
                }

            }

            BelteTixMain.saveGrid(this.Name, gridControl6);
        }

        /// <summary>
        /// Escape follows the same path as the close button, including the unsaved-changes prompt.
        /// </summary>
        private void UserEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
        private void code1LookUpEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The Delete button empties the lookup by setting its EditValue to an empty string.
            if (e.Button.Kind == ButtonPredefines.Delete)
            {
                ((GridLookUpEdit)sender).EditValue = "";
            }
        }

        private void CurrencyEdit_Load(object sender, EventArgs e)
        {
            // Item descriptions and captions go through kelimeKontrol under this form's Name, and
            // the result replaces the designer text.
            for (int i = 0; i < radioGroup4.Properties.Items.Count; i++)
            {
                radioGroup4.Properties.Items[i].Description = BelteTixMain.kelimeKontrol(this.Name, radioGroup4.Properties.Items[i].Description, false);
            }
            for (int i = 0; i < chkWeek.Items.Count; i++)
            {
                chkWeek.Items[i].Description = BelteTixMain.kelimeKontrol(this.Name, chkWeek.Items[i].Description, false);
            }

            gridColumn17.Caption = BelteTixMain.kelimeKontrol(this.Name, gridColumn17.Caption, false);
            colCode3.Caption = BelteTixMain.kelimeKontrol(this.Name, colCode3.Caption, false);
            this.localize(false, this.Name);
            // The third tab page shows only for a main packet.
            xtraTabPage3.PageVisible = IsMainPacket;
            // Restores the layout that UserEdit_FormClosing saves with saveGrid under the same
            // form name.
            BelteTixMain.loadGrid(this.Name, gridControl6);
        }

        private void ContractEdit_Shown(object sender, EventArgs e)
        {
            // xcheck stays false while the calculation type and ticks are restored, and becomes
            // true only after PrepareOperators has finished.
            xcheck = false;
            if (IsMainPacket)
            {
                // Selects the second page and then the first, so the first page is the one left
                // selected.
                xtraTabControl1.SelectedTabPageIndex = 1;
                xtraTabControl1.SelectedTabPageIndex = 0;
            }
            if (oOp.CalcType != null)
            {
                // A new SelectedIndex raises radioGroup1_SelectedIndexChanged, which shows the
                // weekday or day group to match the stored CalcType.
                radioGroup1.SelectedIndex = oOp.CalcType.Value;
            }
            PrepareOperators();
            xcheck = true;
        }

        /// <summary>
        /// Ticks each row whose id appears in the matching oOp collection. opView matches
        /// PacketOperators, haricView matches PackettOperatorDifs, marketView matches PacketMarkets
        /// by MarketId, and operatorGroupView matches PacketOperatorGroups by GroupId. It only sets
        /// Check to true and never clears it. Any collection entry with a null id throws at .Value.
        /// </summary>
        private void PrepareOperators()
        {
            //Operatörleri işaretle 
            opView.Where(r => oOp.PacketOperators.Select(rs => rs.OperatorId.Value).Contains(r.RecId)).ToList().ForEach((r) => r.Check = true);
            haricView.Where(r => oOp.PackettOperatorDifs.Select(rs => rs.OperatorId.Value).Contains(r.RecId)).ToList().ForEach((r) => r.Check = true);
            // The grids are refreshed so the Check values just set on the view objects appear on
            // screen.
            gridControl10.RefreshDataSource();
            gridControl9.RefreshDataSource();
            marketView.Where(r => oOp.PacketMarkets.Select(rs => rs.MarketId.Value).Contains(r.MarketId)).ToList().ForEach((r) => r.Check = true);
            operatorGroupView.Where(r => oOp.PacketOperatorGroups.Select(rs => rs.OperatorGroupId.Value).Contains(r.GroupId)).ToList().ForEach((r) => r.Check = true);
            gridControl17.RefreshDataSource();
            gridControl16.RefreshDataSource();
        }
        /// <summary>
        /// Replaces tblFiyatlar with a new, empty table of four columns, so any earlier table and
        /// its rows are dropped. Rows must be added after this call.
        /// </summary>
        public void tabloYarat()
        {
            this.tblFiyatlar = new System.Data.DataTable();
            this.tblFiyatlar.Columns.Add("RoomTypeId", typeof(int));
            this.tblFiyatlar.Columns.Add("KonaklamaTipi", typeof(string));
            this.tblFiyatlar.Columns.Add("Multiplier", typeof(double));
            this.tblFiyatlar.Columns.Add("Value", typeof(double));
        }
        private void FreeRoom(int contractID)
        {
        }

        /// <summary>
        /// Fetches the room types for contractID and adds one unticked row per type to roomView,
        /// using Remark as the Code. It then ticks the rows that already have a PacketRoomType with
        /// the same HotelRoomTypeId. roomView is appended to and never cleared, so a second call
        /// adds a second row per type, and only the first of each pair gets ticked.
        /// </summary>
        private void OdaBilgisi(int contractID)
        {
            contractRoomTypeList = BelteTixMain.rClient.GetHotelRoomTypelist(contractID);
            contractRoomTypeList.ForEach(r => roomView.Add(new OperatorView() { Check = false, Code = r.Remark, RecId = r.RecId }));
            using (List<HotelRoomType>.Enumerator enumFree = contractRoomTypeList.GetEnumerator())
            {
                while (enumFree.MoveNext())
                {
                    HotelRoomType oType = enumFree.Current;
                    PacketRoomType fType = oOp.PacketRoomTypes.Where(cl => cl.HotelRoomTypeId == oType.RecId).FirstOrDefault();
                    {
                        if (fType != null)
                        {
                            // The row was added at the start of this method, so FirstOrDefault
                            // finds it here and does not return null.
                            roomView.Where(p => p.RecId == oType.RecId).FirstOrDefault().Check = true;
                        }
                    }
                }
            }
            // The grid is bound after the ticks are set, so it shows the final state when it first
            // binds.
            roomViewBS.DataSource = roomView;
        }
        #endregion
        /// <summary>
        /// Index 0 shows the weekday list in place of the day group, at grpGun's position. For a
        /// record that is not new, each day item follows its flag on oOp: only 1 ticks it, while
        /// null or any other value leaves it unticked. For example, Friday null gives ?? 0, which
        /// is 0, so Unchecked. A new record starts with all seven days ticked. Any other index
        /// hides the weekday list and clears every day.
        /// </summary>
        private void radioGroup1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (radioGroup1.SelectedIndex == 0)
            {
                grpHafta.Visible = true;
                grpGun.Visible = false;
                grpHafta.Top = grpGun.Top;
                grpHafta.Left = grpGun.Left;
                if (islem != islemTipi.Yeni)
                {
                    // chkWeek items 0 to 6 are taken as Monday through Sunday, so the item order
                    // must match.
                    chkWeek.Items[0].CheckState = (oOp.Monday ?? 0) == 1 ? CheckState.Checked : CheckState.Unchecked;
                    chkWeek.Items[1].CheckState = (oOp.Tuesday ?? 0) == 1 ? CheckState.Checked : CheckState.Unchecked;
                    chkWeek.Items[2].CheckState = (oOp.Wednesday ?? 0) == 1 ? CheckState.Checked : CheckState.Unchecked;
                    chkWeek.Items[3].CheckState = (oOp.Thursday ?? 0) == 1 ? CheckState.Checked : CheckState.Unchecked;
                    chkWeek.Items[4].CheckState = (oOp.Friday ?? 0) == 1 ? CheckState.Checked : CheckState.Unchecked;
                    chkWeek.Items[5].CheckState = (oOp.Saturday ?? 0) == 1 ? CheckState.Checked : CheckState.Unchecked;
                    chkWeek.Items[6].CheckState = (oOp.Sunday ?? 0) == 1 ? CheckState.Checked : CheckState.Unchecked;

                }
                else
                {
                    chkWeek.CheckAll();
                }
            }
            else
            {
                grpHafta.Visible = false;
                grpGun.Visible = true;
                chkWeek.UnCheckAll();
            }
        }

        /// <summary>
        /// Index 0 shows the single-amount editors and hides the child-age group, grid and
        /// calculator. Any other index reverses that. spinEdit2 and labelControl5 are only set in
        /// the first branch, so they keep whatever visibility they already had.
        /// </summary>
        private void radioGroup3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (radioGroup3.SelectedIndex == 0)
            {
                spinEdit2.Visible = true;
                labelControl5.Visible = true;
                grpCocuk.Visible = false;
                labelControl10.Visible = false;
                calAge.Visible = false;
                gridControl3.Visible = false;
                labelControl4.Visible = true;
                clEbAmount.Visible = true;
                calcEdit3.Visible = false;
            }
            else
            {
                grpCocuk.Visible = true;
                gridControl3.Visible = true;
                clEbAmount.Visible = false;
                labelControl10.Visible = true;
                calAge.Visible = true;
                labelControl4.Visible = false;
                calcEdit3.Visible = true;
            }
        }

        #region grid
        #region Room 
        /// <summary>
        /// Deletes the focused row only when the view has rows and the focus is on a data row. A
        /// negative handle, such as a group row or no focus, is skipped.
        /// </summary>
        private void simpleButton2_Click_1(object sender, EventArgs e)
        {
            if (gridView4.RowCount > 0)
            {
                if (gridView4.FocusedRowHandle >= 0)
                {
                    gridView4.DeleteRow(gridView4.FocusedRowHandle);
                }
            }
        }

        #endregion
        #region FreeRoom
        /// <summary>
        /// Same guard as the room grid: nothing happens when there are no rows or the focused
        /// handle is negative.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            if (gridView5.RowCount > 0)
            {
                if (gridView5.FocusedRowHandle >= 0)
                {
                    gridView5.DeleteRow(gridView5.FocusedRowHandle);
                }
            }
        }
        #endregion
        #region Relation
        private void barButtonItem3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Runs only when Extra is null or 0.
            if (oOp.Extra.GetValueOrDefault() == 0)
            {
                List<int> secilenler = new List<int>();
                List<int> secilenOp = new List<int>();
                List<int> secilenlerHaric = new List<int>();
                List<int> secilenlerGr = new List<int>();
                if (marketView.Any(r => r.Check))
                {
                    secilenler.AddRange(marketView.Where(r => r.Check).Select(r => r.MarketId).ToList());
                }
                // Adds every operator in a ticked market. With no market ticked, secilenler is
                // empty and nothing is added. An operator with a null MarketId counts as market 0.
                var haric = BelteTixMain.operatorList.Where(r => secilenler.Contains(r.MarketId.GetValueOrDefault())).Select(r => r.RecId).ToList();
                secilenOp.AddRange(haric);
                if (opView.Any(r => r.Check))
                {
                    haric = opView.Where(r => r.Check).Select(r => r.RecId).ToList();
                    secilenOp.AddRange(haric);
                }
                if (operatorGroupView.Any(r => r.Check))
                {
                    secilenlerGr.AddRange(operatorGroupView.Where(r => r.Check).Select(r => r.GroupId).ToList());
                }
                // Adds every operator in a ticked group. An operator that is both in a ticked
                // market and in a ticked group appears twice in secilenOp, because the ids are
                // appended, not merged.
                haric = BelteTixMain.operatorList.Where(r => secilenlerGr.Contains(r.OperatorGroupId.GetValueOrDefault())).Select(r => r.RecId).ToList();
                secilenOp.AddRange(haric);

                PacketCombineList pCom = new PacketCombineList();
                pCom.Owner = this;
                pCom.SeasonId = SeasonId;
                pCom.ActivePackets = ActivePackets;
                pCom.PacketBindingStyle = PacketBindingStyle;
                pCom.Show(oOp, secilenOp);
            }

        }
        /// <summary>
        /// Runs when a market row in gridView9 is ticked, with its RecId used as the MarketId.
        /// Every operator in that market is checked for clashes. If the market has no operators,
        /// the loop does not run and the tick stays. Both clashes can apply, which shows two
        /// messages.
        /// </summary>
        private void repositoryItemCheckEdit18_CheckedChanged(object sender, EventArgs e)
        {
            CheckEdit chk = sender as CheckEdit;
            if (chk.Checked)
            {

                OperatorView pCust = (OperatorView)gridView9.GetFocusedRow();
                if (pCust != null)
                {
                    bool sonuc = false;
                    bool sonuc2 = false;
                    bool sonucr = false;
                    List<BelteTix.Data.Operator> oMm = BelteTixMain.operatorList.Where(r => r.MarketId == pCust.RecId).ToList();
                    foreach (BelteTix.Data.Operator conMar in oMm)
                    {
                        // Every conMar here has MarketId equal to pCust.RecId, so this test asks
                        // whether any ticked operator row belongs to this market.
                        sonucr = opView.Any(r => r.MarketId == conMar.MarketId && r.Check);
                        if (sonucr)
                        {
                            sonuc = true;
                        }
                        // Flags a clash when an operator of this market belongs to a ticked
                        // operator group.
                        sonucr = operatorGroupView.Any(r => r.GroupId == conMar.OperatorGroupId.GetValueOrDefault() && r.Check);
                        if (sonucr)
                        {
                            sonuc2 = true;
                        }
                    }

                    if (sonuc)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Market grubuna dahil operator secilmiş", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Setting Checked to false raises CheckedChanged again, but that call sees
                        // Checked false and does nothing.
                        chk.Checked = false;
                    }
                    if (sonuc2)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Operator grubuna dahil operator secilmiş", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        chk.Checked = false;
                    }

                }
            }
        }

        private void repositoryItemCheckEdit18_CheckStateChanged(object sender, EventArgs e)
        {
            // CloseEditor posts the editor value to the row at once, so the Any queries in the
            // other handlers see the new Check value.
            gridView9.CloseEditor();
        }

        /// <summary>
        /// Runs when a group row in gridView27 is ticked, with its RecId used as the
        /// OperatorGroupId. It rejects the tick if a ticked operator row is in this group, or if a
        /// ticked market contains any operator of this group.
        /// </summary>
        private void repositoryItemCheckEdit19_CheckedChanged(object sender, EventArgs e)
        {
            CheckEdit chk = sender as CheckEdit;
            if (chk.Checked)
            {

                OperatorView pCust = (OperatorView)gridView27.GetFocusedRow();
                if (pCust != null)
                {
                    bool sonuc = false;
                    bool sonuc2 = false;
                    List<BelteTix.Data.Operator> oMm = BelteTixMain.operatorList.Where(r => r.OperatorGroupId == pCust.RecId).ToList();
                    foreach (BelteTix.Data.Operator conMar in oMm)
                    {
                        bool sonucr = opView.Any(r => r.GroupId == conMar.OperatorGroupId && r.Check);
                        if (sonucr)
                        {
                            sonuc = true;
                        }
                        // An operator with no MarketId counts as market 0 here.
                        sonucr = marketView.Any(r => r.MarketId == conMar.MarketId.GetValueOrDefault() && r.Check);
                        if (sonucr)
                        {
                            sonuc2 = true;
                        }
                    }

                    if (sonuc)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Operator grubuna dahil operator secilmiş", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        chk.Checked = false;
                    }
                    if (sonuc2)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Operator grubu ile  Seçili marketler çakışıyor", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Information);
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
        /// Runs when an operator row in gridView19 is ticked. It rejects the tick if the row's own
        /// market or its own group is already ticked, using the MarketId and GroupId stored on the
        /// row rather than operatorList.
        /// </summary>
        private void repositoryItemCheckEdit7_CheckedChanged(object sender, EventArgs e)
        {
            CheckEdit chk = sender as CheckEdit;
            if (chk.Checked)
            {

                OperatorView pCust = (OperatorView)gridView19.GetFocusedRow();
                if (pCust != null)
                {
                    bool sonuc = false;
                    bool sonuc2 = false;
                    bool sonucr = marketView.Any(r => r.MarketId == pCust.MarketId && r.Check);
                    if (sonucr)
                    {
                        sonuc = true;
                    }
                    sonucr = operatorGroupView.Any(r => r.GroupId == pCust.GroupId && r.Check);
                    if (sonucr)
                    {
                        sonuc2 = true;
                    }

                    if (sonuc)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Market grubuna dahil operator secilmiş", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        chk.Checked = false;
                    }
                    if (sonuc2)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Operator grubuna dahil operator secilmiş", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        chk.Checked = false;
                    }
                }
            }

        }

        private void repositoryItemCheckEdit7_CheckStateChanged(object sender, EventArgs e)
        {
            gridView19.CloseEditor();
        }

        /// <summary>
        /// The reverse rule for gridView20: a row may be ticked only when its market or its group
        /// is already ticked. For example, with the market ticked and the group not, sonuc stays
        /// false and the tick is kept. With neither ticked, both flags are true and the tick is
        /// undone.
        /// </summary>
        private void repositoryItemCheckEdit8_CheckedChanged(object sender, EventArgs e)
        {
            CheckEdit chk = sender as CheckEdit;
            if (chk.Checked)
            {

                OperatorView pCust = (OperatorView)gridView20.GetFocusedRow();
                if (pCust != null)
                {
                    bool sonuc = false;
                    bool sonuc2 = false;
                    bool sonucr = marketView.Any(r => r.MarketId == pCust.MarketId && r.Check);
                    if (!sonucr)
                    {
                        sonuc = true;
                    }
                    sonucr = operatorGroupView.Any(r => r.GroupId == pCust.GroupId && r.Check);
                    if (!sonucr)
                    {
                        sonuc2 = true;
                    }

                    if (sonuc && sonuc2)
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Operator veya market Grubu seçilmemiş", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        chk.Checked = false;
                    }

                }
            }
        }

        private void repositoryItemCheckEdit8_CheckStateChanged(object sender, EventArgs e)
        {
            // Posts the value to the row at once, as the other CheckStateChanged handlers do.
            gridView20.CloseEditor();
        }
        #endregion
        #endregion
    }
}
