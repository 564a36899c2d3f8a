/*
 * Saves an early-booking packet held in oEb after the user confirms. It validates the form's
 * inputs and fills missing date bounds. It then brings oEb's child collections into line with the
 * rows checked in the views: room types, board costs, markets, operators, operator groups,
 * excluded operators, and the derived operator list. Each child row is marked NewEntry, Deleted or
 * NoAction. The packet is checked with CheckPacketState, sent with UpdatePacket, and on success
 * the opening form is refreshed and this form closes. The oEb_PropertyChanged handler is detached
 * during this work and re-attached only on the paths that leave the form open.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraEditors;
using BelteTix.Data;
using BelteTix.Framework;

#endregion

namespace BelteTix
{
    public partial class EarlyEdit : DevExpress.XtraEditors.XtraForm
    {
        #region Bol-Toolbar-ToolStripMenüleri
        //kaydet
        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Pushes pending edits out of the editors before anything is read. EndEdit commits
            // what ebBindingSource holds, moving focus to textEdit2 lets the previously focused
            // editor give up its value, and CloseEditor posts any open cell in gridView3.
            ebBindingSource.EndEdit();
            textEdit2.Focus();
            gridView3.CloseEditor();
            // Each caption and message text in this handler goes through
            // BelteTixMain.kelimeKontrol along with the form's Name. Answering No ends the handler
            // with nothing changed.
            if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Kaydı Onaylıyor Musunuz?")
                , BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // CiftKay is stored as soon as the user confirms, before validation. A save that
                // stops at a later check still leaves it updated.
                CiftKay = checkEdit1.Checked;
                if (string.IsNullOrEmpty(textEdit2.Text))
                {
                    DialogResult result = XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Early Booking Adı Yazınız"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (oEb.Authority==null)
                {
                    DialogResult result = XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Yetki kodunu Seçiniz"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // Stops the save only when both clEbAmount and spinEdit1 parse to zero, so either
                // one alone is enough. double.Parse reads the text with the current culture.
                if (double.Parse(clEbAmount.Text) == 0 && double.Parse(spinEdit1.Text) == 0)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Early booking yüzdesi yada tutarından en az biri girilmelidir..."), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (dtSave.Text == "")
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Kayıt Tarihi boş geçilemez..."), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (dtSaleBeg.Text == "" || dtSaleEnd.Text == "")
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Satış Tarihleri  boş geçilemez..."), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // Both sale date texts are known to be non-empty at this point, so their EditValue
                // objects are cast to DateTime and compared. For example, a begin on day 10 and an
                // end on day 1 of the same month stops here.
                if ((DateTime)dtSaleBeg.EditValue > (DateTime)dtSaleEnd.EditValue)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Satış Bitiş Tarihi başlangıç tarihinden kücük olamaz"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (dtSaleEnd.DateTime < dtSaleBeg.DateTime)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Satış bitiş tarihi başlangıç tarihinden küçük olamaz..."), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // The check-in range is compared only when an end date is entered. An empty end is
                // later replaced by the far-future default.
                if (dtCheckEnd.Text != "" && dtCheckEnd.DateTime < dtCheckBeg.DateTime)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Giriş bitiş tarihi başlangıç tarihinden küçük olamaz..."), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // Uses the same rule as the check-in range: the stay range is compared only when
                // its end date is filled in.
                if (dtStyEnd.Text != "" && dtStyEnd.DateTime < dtStyBeg.DateTime)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Konaklama bitiş tarihi başlangıç tarihinden küçük olamaz..."), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // At least one board item in checkedListBoxControl1 must be checked. Those checked
                // items become boardList further down.
                if (checkedListBoxControl1.CheckedItems.Count == 0)
                {
                    DialogResult result = XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Pansiyon Seçimi yapılmadı"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // Unset bounds are replaced by 1900-01-01 and 2099-12-31 so an empty bound acts as
                // open-ended. This also lets the .Value read at the sales-end step and the
                // DateTime casts passed to CheckPacketState succeed, since those would fail on
                // null.
                if (oEb.StayDateEnd == null) oEb.StayDateEnd = new DateTime(2099, 12, 31);
                if (oEb.StayDateBegin == null) oEb.StayDateBegin = new DateTime(1900, 1, 1);
                if (oEb.CheckinDateEnd == null) oEb.CheckinDateEnd = new DateTime(2099, 12, 31);
                if (oEb.CheckinDateBegin == null) oEb.CheckinDateBegin = new DateTime(1900, 1, 1);
                if (oEb.SalesDateEnd == null) oEb.SalesDateEnd = new DateTime(2099, 12, 31);
                if (oEb.SalesDateBegin == null) oEb.SalesDateBegin = new DateTime(1900, 1, 1);
                if (oEb.MaxCheckOutDate == null) oEb.MaxCheckOutDate = new DateTime(2099, 12, 31);


                // Takes the captions in BelteTixMain.codeCaptionList whose TableName equals
                // formName and whose Forced is 1, and requires a value for each one. Only the
                // Code1, Code2 and Code3 names are enforced, and the caption is used in the
                // prompt.
                var list = BelteTixMain.codeCaptionList.Where(cl => cl.TableName == formName && cl.Forced == 1).ToList();
                string str = string.Empty;

                foreach (CodeCaption par in list)
                {
                    
                    String a = par.CodeName;
                    str = par.Caption;

                    if (a == "Code1")
                    {
                        // Reads whichever editor is visible, the lookup or the text box.
                        // Convert.ToString turns a null EditValue into an empty string, so a null
                        // value counts as missing.
                        if (string.IsNullOrEmpty(Convert.ToString(code1LookUpEdit.Visible ? code1LookUpEdit.EditValue : code1TextEdit.EditValue)))
                        {
                            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Lütfen " + str + " Seçiniz..."));
                            return;
                        }
                    }
                    if (a == "Code2")
                    {
                        if (string.IsNullOrEmpty(Convert.ToString(code2LookUpEdit.Visible ? code2LookUpEdit.EditValue : code2TextEdit.EditValue)))
                        {
                            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Lütfen " + str + " Seçiniz..."));
                            return;
                        }
                    }
                    if (a == "Code3")
                    {
                        if (string.IsNullOrEmpty(Convert.ToString(code3LookUpEdit.Visible ? code3LookUpEdit.EditValue : code3TextEdit.EditValue)))
                        {
                            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Lütfen " + str + " Seçiniz..."));
                            return;
                        }
                    }
                    
                }

                // Detached from here on, so the many assignments to oEb below do not run
                // oEb_PropertyChanged. The handler is attached again only where the form stays
                // open after a failed or cancelled save.
                oEb.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(oEb_PropertyChanged);

                if (islem == islemTipi.Yeni) { oEb.State = State.NewEntry; }
                List<int> roomList = new List<int>();
                List<int> boardList = new List<int>();
                // A sales end at exactly midnight is stretched to 23:59:59 of the same day so the
                // whole last day counts. A picker value of day 15 at 00:00 becomes day 15 at
                // 23:59:59, and the 2099-12-31 default is stretched the same way.
                if (oEb.SalesDateEnd.Value.Hour == 0 && oEb.SalesDateEnd.Value.Minute == 0) oEb.SalesDateEnd = new DateTime(oEb.SalesDateEnd.Value.Year, oEb.SalesDateEnd.Value.Month, oEb.SalesDateEnd.Value.Day, 23, 59, 59);
                // Only checked roomView rows whose RecId also appears in contractRoomTypeList go
                // into roomList. Checked rows without a matching contract room type are dropped.
                foreach (OperatorView oItem in roomView)
                {
                    HotelRoomType htr = contractRoomTypeList.Where(cl => cl.RecId == oItem.RecId).FirstOrDefault();
                    if (htr != null && oItem.Check)
                    {
                        roomList.Add(htr.RecId);
                    }
                }

                // This and the next two loops are the sync pattern that each child collection
                // below repeats. Rows whose id is not selected are marked Deleted, whatever their
                // previous state.
                foreach (PacketRoomType htr in oEb.PacketRoomTypes)
                {
                    if (!roomList.Contains(Convert.ToInt32(htr.HotelRoomTypeId)))
                    {
                        htr.State = State.Deleted;
                    }
                }
                // Rows that are Deleted with RecId 0 were never stored, so they are removed from
                // the collection instead of being sent for deletion. A ToList snapshot is iterated
                // so the removal does not change the sequence being enumerated.
                foreach (PacketRoomType htr in oEb.PacketRoomTypes.ToList())
                {
                    if (htr.State == State.Deleted && htr.RecId == 0)
                    {
                        oEb.PacketRoomTypes.Remove(htr);
                    }
                }

                // Every selected id gets a row. A new NewEntry row is added when none exists.
                foreach (int marketId in roomList)
                {
                    PacketRoomType oht1 = oEb.PacketRoomTypes.Where(cl => cl.HotelRoomTypeId == marketId && cl.PacketId == oEb.RecId).FirstOrDefault();
                    if (oht1 == null)
                    {
                        PacketRoomType pk = new PacketRoomType();
                        pk.PacketId = oEb.RecId;
                        pk.HotelRoomTypeId = marketId;
                        pk.State = State.NewEntry;
                        oEb.PacketRoomTypes.Add(pk);
                    }
                    else if (oht1.State == State.Deleted) oht1.State = State.NoAction;
                }

                foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem oItem in checkedListBoxControl1.CheckedItems)
                {
                    // oBoardCost is searched for the checked item's value. When no element
                    // matches, FirstOrDefault yields 0, and that 0 is what gets added to
                    // boardList.
                    int opt = oBoardCost.Where(cl => cl == (int)oItem.Value).FirstOrDefault();
                    boardList.Add(opt);
                }

                foreach (PacketBoardCost htr in oEb.PacketBoardCosts)
                {
                    if (!boardList.Contains(Convert.ToInt32(htr.BoardCostId)))
                    {
                        htr.State = State.Deleted;
                    }
                }
                foreach (PacketBoardCost htr in oEb.PacketBoardCosts.ToList())
                {
                    if (htr.State == State.Deleted && htr.RecId == 0)
                    {
                        oEb.PacketBoardCosts.Remove(htr);
                    }
                }

                foreach (int marketId in boardList)
                {
                    PacketBoardCost htr = oEb.PacketBoardCosts.Where(cl => cl.BoardCostId == marketId && cl.PacketId == oEb.RecId).FirstOrDefault();
                    if (htr == null)
                    {
                        PacketBoardCost oht1 = new PacketBoardCost();
                        oht1.PacketId = oEb.RecId;
                        oht1.BoardCostId = marketId;
                        oht1.State = State.NewEntry;
                        oEb.PacketBoardCosts.Add(oht1);
                    }
                    else if (htr.State == State.Deleted) htr.State = State.NoAction;
                }







                // Collects every operator id brought in by the chosen markets, the directly chosen
                // operators and the chosen operator groups. An id can appear more than once. This
                // list decides which PacketOperatorList rows survive.
                List<int> operatorIdList = new List<int>();
                // roomList is reused from here on to hold the checked market ids.
                roomList.Clear();
                roomList = new List<int>();
                StringBuilder pazar = new StringBuilder();
                // Checked market codes are joined with commas for MarketRemark. Codes A and B give
                // "A,B" once TrimEnd drops the trailing comma.
                List<OperatorView> oOpt = marketView.Where(r => r.Check == true).ToList();
                foreach (OperatorView oItem in oOpt)
                {
                    if (oItem != null)
                    {
                        roomList.Add(oItem.RecId);
                        pazar.Append(oItem.Code);
                        pazar.Append(",");
                    }
                }
                if (pazar.Length > 0)
                {
                    // The header is marked Modified when the remark text changes, so it is sent
                    // even if only child rows differ.
                    if (oEb.MarketRemark != pazar.ToString().TrimEnd(','))
                        oEb.State = State.Modified;
                    oEb.MarketRemark = pazar.ToString().TrimEnd(',');
                }
                else
                {
                    // With no market checked, the remark is cleared. A packet that already has a
                    // RecId is marked Modified so the cleared remark is stored.
                    oEb.MarketRemark = string.Empty;
                    if (oEb.RecId > 0)
                        oEb.State = State.Modified;
                }
                foreach (PacketMarket oht in oEb.PacketMarkets)
                {
                    if (!roomList.Contains(Convert.ToInt32(oht.MarketId)))
                    {
                        oht.State = State.Deleted;
                    }
                }
                foreach (PacketMarket oht in oEb.PacketMarkets.ToList())
                {
                    if (oht.State == State.Deleted && oht.RecId == 0)
                    {
                        oEb.PacketMarkets.Remove(oht);
                    }
                }

                foreach (int marketId in roomList)
                {
                    // Unlike the room type and board lookups, the market row is matched on
                    // MarketId alone, without PacketId.
                    PacketMarket oht1 = oEb.PacketMarkets.Where(cl => cl.MarketId == marketId).FirstOrDefault();
                    if (oht1 == null)
                    {
                        PacketMarket oht = new PacketMarket();
                        oht.MarketId = marketId;
                        oht.State = State.NewEntry;
                        oEb.PacketMarkets.Add(oht);
                    }
                    else if (oht1.State == State.Deleted) oht1.State = State.NoAction;
                    // Each operator in BelteTixMain.operatorList whose MarketId is this market
                    // joins operatorIdList and gets a PacketOperatorList row if it has none.
                    // Deleted rows that are still needed are revived in the final reconcile loop.
                    List<int> oprt = BelteTixMain.operatorList.Where(r => r.MarketId == marketId).Select(r => r.RecId).ToList();
                    foreach (int id in oprt)
                    {
                        operatorIdList.Add(id);
                        PacketOperatorList oh = oEb.PacketOperatorLists.Where(r => r.OperatorId == id).FirstOrDefault();
                        if (oh == null)
                        {
                            PacketOperatorList oht2 = new PacketOperatorList();
                            oht2.OperatorId = id;
                            oht2.PacketId = oEb.RecId;
                            oht2.State = State.NewEntry;
                            oEb.PacketOperatorLists.Add(oht2);
                        }
                    }

                }


                // Directly chosen operators from opView follow the same steps as markets. They
                // build OperatorRemark, sync PacketOperators, and each one is added to
                // operatorIdList itself.
                List<int> olist = new List<int>();
                StringBuilder acente = new StringBuilder();
                List<OperatorView> oagn = opView.Where(r => r.Check == true).ToList();
                foreach (OperatorView oItem in oagn)
                {
                    if (oItem != null)
                    {
                        olist.Add(oItem.RecId);
                        acente.Append(oItem.Code);
                        acente.Append(",");
                    }
                }
                if (acente.Length > 0)
                {
                    // As with markets, a changed operator remark marks the header Modified.
                    if (oEb.OperatorRemark != acente.ToString().TrimEnd(','))
                        oEb.State = State.Modified;
                    oEb.OperatorRemark = acente.ToString().TrimEnd(',');
                }
                else
                {
                    // Clearing every operator choice empties the remark and marks a stored packet
                    // Modified.
                    oEb.OperatorRemark = string.Empty;
                    if (oEb.RecId > 0)
                        oEb.State = State.Modified;
                }
                foreach (PacketOperator oht in oEb.PacketOperators)
                {
                    if (!olist.Contains(Convert.ToInt32(oht.OperatorId)))
                    {
                        oht.State = State.Deleted;
                    }
                }
                foreach (PacketOperator oht in oEb.PacketOperators.ToList())
                {
                    if (oht.State == State.Deleted && oht.RecId == 0)
                    {
                        oEb.PacketOperators.Remove(oht);
                    }
                }

                foreach (int opId in olist)
                {
                    PacketOperator oht1 = oEb.PacketOperators.Where(cl => cl.OperatorId == opId).FirstOrDefault();
                    if (oht1 == null)
                    {
                        PacketOperator oht = new PacketOperator();
                        oht.OperatorId = opId;
                        oht.State = State.NewEntry;
                        oEb.PacketOperators.Add(oht);
                    }
                    else if (oht1.State == State.Deleted) oht1.State = State.NoAction;
                    // A directly chosen operator counts toward the derived list and gets a
                    // PacketOperatorList row if it lacks one.
                    operatorIdList.Add(opId);
                    PacketOperatorList oh = oEb.PacketOperatorLists.Where(r => r.OperatorId == opId).FirstOrDefault();
                    if (oh == null)
                    {
                        PacketOperatorList oht2 = new PacketOperatorList();
                        oht2.OperatorId = opId;
                        oht2.PacketId = oEb.RecId;
                        oht2.State = State.NewEntry;
                        oEb.PacketOperatorLists.Add(oht2);
                    }
                }





                // Operator groups from operatorGroupView build GroupRemark and sync
                // PacketOperatorGroups. Each group also pulls in every operator in
                // BelteTixMain.operatorList whose OperatorGroupId matches.
                List<int> oglist = new List<int>();
                StringBuilder grup = new StringBuilder();
                List<OperatorView> ogrp = operatorGroupView.Where(r => r.Check == true).ToList();
                foreach (OperatorView oItem in ogrp)
                {
                    if (oItem != null)
                    {
                        oglist.Add(oItem.RecId);
                        grup.Append(oItem.Code);
                        grup.Append(",");
                    }
                }
                if (grup.Length > 0)
                {
                    // A changed group remark marks the header Modified, in the same way as the
                    // market and operator remarks.
                    if (oEb.GroupRemark != grup.ToString().TrimEnd(','))
                        oEb.State = State.Modified;
                    oEb.GroupRemark = grup.ToString().TrimEnd(',');
                }
                else
                {
                    // Unchecking every group empties the remark and marks a stored packet
                    // Modified.
                    oEb.GroupRemark = string.Empty;
                    if (oEb.RecId > 0)
                        oEb.State = State.Modified;
                }
                foreach (PacketOperatorGroup oht in oEb.PacketOperatorGroups)
                {
                    if (!oglist.Contains(Convert.ToInt32(oht.OperatorGroupId)))
                    {
                        oht.State = State.Deleted;
                    }
                }
                foreach (PacketOperatorGroup oht in oEb.PacketOperatorGroups.ToList())
                {
                    if (oht.State == State.Deleted && oht.RecId == 0)
                    {
                        oEb.PacketOperatorGroups.Remove(oht);
                    }
                }

                foreach (int opId in oglist)
                {
                    PacketOperatorGroup oht1 = oEb.PacketOperatorGroups.Where(cl => cl.OperatorGroupId == opId).FirstOrDefault();
                    if (oht1 == null)
                    {
                        PacketOperatorGroup oht = new PacketOperatorGroup();
                        oht.OperatorGroupId = opId;
                        oht.State = State.NewEntry;
                        oEb.PacketOperatorGroups.Add(oht);
                    }
                    else if (oht1.State == State.Deleted) oht1.State = State.NoAction;
                    // Adds the group's operators to operatorIdList and creates any missing
                    // PacketOperatorList rows, in the same way as for markets.
                    List<int> oprt = BelteTixMain.operatorList.Where(r => r.OperatorGroupId == opId).Select(r => r.RecId).ToList();
                    foreach (int id in oprt)
                    {
                        operatorIdList.Add(id);
                        PacketOperatorList oh = oEb.PacketOperatorLists.Where(r => r.OperatorId == id).FirstOrDefault();
                        if (oh == null)
                        {
                            PacketOperatorList oht2 = new PacketOperatorList();
                            oht2.OperatorId = id;
                            oht2.PacketId = oEb.RecId;
                            oht2.State = State.NewEntry;
                            oEb.PacketOperatorLists.Add(oht2);
                        }
                    }
                }




                // Checked rows of haricView are handled last, so an operator checked here is
                // dropped from the derived list whether a market, a direct choice or a group
                // brought it in. Each one is also kept as a PackettOperatorDif row.
                List<int> hrlist = new List<int>();
                List<OperatorView> ohtl = haricView.Where(r => r.Check == true).ToList();
                foreach (OperatorView oSira in ohtl)
                {
                    if (oSira != null)
                    {
                        hrlist.Add(oSira.RecId);

                        // List.RemoveAll drops every matching entry from operatorIdList.
                        // PacketOperatorList rows whose operator no longer appears there are
                        // marked Deleted below.
                        if (operatorIdList.Contains(oSira.RecId))
                        {
                            operatorIdList.RemoveAll(r => r == oSira.RecId);
                        }
                        // A PackettOperatorDif row is created only when none exists for that
                        // operator, so a repeat save adds no duplicates.
                        if (oEb.PackettOperatorDifs.Any(r => r.OperatorId == oSira.RecId) == false)
                        {
                            PackettOperatorDif oht1 = new PackettOperatorDif();
                            oht1.OperatorId = oSira.RecId;
                            oht1.PacketId = oEb.RecId;
                            oht1.State = State.NewEntry;
                            oEb.PackettOperatorDifs.Add(oht1);
                        }
                    }
                }
                // Difference rows are marked Deleted or set back to NoAction according to whether
                // their operator is still checked in haricView.
                foreach (PackettOperatorDif oht in oEb.PackettOperatorDifs)
                {
                    if (!hrlist.Contains((int)oht.OperatorId))
                    {
                        oht.State = State.Deleted;
                    }
                    else if (oht.State == State.Deleted) oht.State = State.NoAction;
                }
                // Final reconcile of PacketOperatorLists against operatorIdList, after exclusions.
                // A row whose operator is still listed is set back to NoAction if it was Deleted,
                // which covers rows found by the earlier existence checks.
                foreach (PacketOperatorList oht in oEb.PacketOperatorLists)
                {
                    if (!operatorIdList.Contains((int)oht.OperatorId))
                    {
                        oht.State = State.Deleted;
                    }
                    else if (oht.State == State.Deleted) oht.State = State.NoAction;
                }
                // As with the other collections, unsaved rows marked Deleted are removed rather
                // than sent.
                foreach (PacketOperatorList oht in oEb.PacketOperatorLists.ToList())
                {
                    if (oht.State == State.Deleted && oht.RecId == 0)
                    {
                        oEb.PacketOperatorLists.Remove(oht);
                    }
                }

                // BuySale is taken from FrmType, and PacketType is always set to 1 on this path.
                oEb.BuySale = FrmType;
                oEb.PacketType = 1;
                // A packet without a RecId is always sent as NewEntry, overriding any Modified
                // state set by the remark steps above.
                if (oEb.RecId == 0) oEb.State = State.NewEntry;
                // These lists, the date ranges and the stay days describe the packet's shape to
                // CheckPacketState. Null stay days, packet style, percent and amount are sent as
                // 0.
                List<int> selectedOptList = oEb.PacketOperatorLists.Select(r=>(int)r.OperatorId).ToList();
                List<int> selectedRoomList = oEb.PacketRoomTypes.Select(r=>r.HotelRoomTypeId ?? 0).ToList();
                FilterDateInfo fSaleDate = new FilterDateInfo() { BeginDate=(DateTime)oEb.SalesDateBegin,EndDate=(DateTime)oEb.SalesDateEnd };
                FilterDateInfo fStayDate = new FilterDateInfo() { BeginDate = (DateTime)oEb.StayDateBegin, EndDate = (DateTime)oEb.StayDateEnd };
                FilterDateInfo fCheckInDate = new FilterDateInfo() { BeginDate = (DateTime)oEb.CheckinDateBegin, EndDate = (DateTime)oEb.CheckinDateEnd };
                FilterDayInfo fStayDays= new FilterDayInfo() { BeginDay=oEb.StayDaysBegin ?? (Int16)0, EndDay = oEb.StayDaysEnd ?? (Int16)0 };
                // The remote check runs before anything is written. Only ErrorType 3 is acted on;
                // any other value goes straight on to UpdatePacket.
                returnMessage oMessage = BelteTixMain.rClient.CheckPacketState(
                    oEb.RecId,
                    (int)oEb.HotelId,
                    (Int16)oEb.BuySale,
                    selectedOptList,
                    fSaleDate,
                    fStayDate,
                    fCheckInDate,
                    (Int16)oEb.PacketType,
                    Convert.ToInt16(oEb.PacketStyle??(Int16)0),
                    selectedRoomList,
                    fStayDays,
                    (double)(oEb.PacketPercent??0),
                    (double)(oEb.Amount??0)
                    );
                // ErrorType 3 asks whether to continue even though the same packet has been saved
                // before. Yes goes on to the update.
                if (oMessage.ErrorType == 3)
                {
                    if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Aynı paket daha önce kaydedilmiş yinede devam etmek istiyormusunuz?")
                        , BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                    }
                    else
                    {
                        // On No, the handler is attached again and the form stays open. The child
                        // rows keep the states set above, and the next save recomputes them.
                        oEb.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(oEb_PropertyChanged);
                        return;
                    }
                }

                // UpdatePacket runs on the UI thread, so the wait cursor is shown only for the
                // length of the call.
                Cursor = Cursors.WaitCursor;
                var oMSg = BelteTixMain.rClient.UpdatePacket(oEb);
                Cursor = Cursors.Default;
                // A nonzero ErrorType shows the returned message and re-attaches the handler. The
                // form stays open for another try.
                if (oMSg.ErrorType != 0)
                {
                    Cursor = Cursors.Default;
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, oMSg.Message));
                    oEb.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(oEb_PropertyChanged);
                }
                else
                {
                    // The RecId returned by the server is copied into oEb before it is handed to
                    // the combination form and the opening form.
                    oEb.RecId = oMSg.RecId;
                    // OpenCombinationForm runs for a new packet, or when either sales bound
                    // differs from OrjEb.
                    if (islem==islemTipi.Yeni)
                        OpenCombinationForm();
                    else if (oEb.SalesDateBegin != OrjEb.SalesDateBegin || oEb.SalesDateEnd!=OrjEb.SalesDateEnd)
                        OpenCombinationForm();

                    // The form in acanForm is matched by its exact type with GetType, so a
                    // subclass of these forms would match none of the branches. The matching form
                    // is handed the saved oEb.
                    if (acanForm.GetType() == typeof(ContractList))
                    {
                        ((ContractList)acanForm).PacketHelp(oEb);
                    }
                    if (acanForm.GetType() == typeof(ContractEdit))
                    {
                        ((ContractEdit)acanForm).PacketLoad(oEb);
                    }
                    if (acanForm.GetType() == typeof(PacketList))
                    {
                        ((PacketList)acanForm).PacketLoad(oEb);
                    }
                    // The packet is reset to NoAction and the form closes without re-attaching the
                    // PropertyChanged handler.
                    oEb.State = State.NoAction;
                    
                    Close();
                }
            }
        }


    }
    #endregion
}
