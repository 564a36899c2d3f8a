/*
 * Checks the oSpo record edited on this form and brings its child collections in line with the
 * form's selections before it is saved. It returns false whenever a check fails or the user
 * declines a prompt. ContractDataControl first commits bound edits, asks for confirmations and
 * checks required fields, then fills open-ended dates with fixed bounds. Next it reconciles board
 * costs, markets, operators, operator groups, releases and excluded operators by setting each
 * row's State to Added, Deleted or Unchanged, and it drops deleted rows that have RecId 0. Finally
 * it compares the operator set with OrjSpo, sets IsChangeCombination when they differ, and passes
 * the result to BelteTixMain.rClient.CheckPacketState, letting the user continue or cancel when
 * that call reports ErrorType 3.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Xml.Linq;
using System.Xml.Serialization;
using BelteTix.Data;
using BelteTix.Framework;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;


namespace BelteTix
{
    /// <summary>
    /// Summary description for SpoEdit.
    /// </summary>
    /// 
    public partial class SpoEdit : DevExpress.XtraEditors.XtraForm
    {
        #region Methods     
        /// <summary>
        /// Returns true when oSpo may be saved. Besides validating, it writes to oSpo and its child
        /// lists and to the form fields CiftKay, AffectedRes and IsChangeCombination. A false
        /// return after the date defaults therefore still leaves those changes on oSpo.
        /// </summary>
        private bool ContractDataControl()
        {
            // Commits pending edits held by spoBindingSource before the checks below read the
            // form's values.
            spoBindingSource.EndEdit();
            // Moves focus to textEdit2, the editor whose text is the first required field checked
            // below.
            textEdit2.Focus();

            // Collects every operator implied by the checked markets, operators and groups.
            // Excluded operators are removed from it in the exclusion loop further down, and any
            // PacketOperatorList row whose operator is not in it is then marked Deleted.
            List<int> secilenler = new List<int>();
            
            // CiftKay starts from checkEdit1. When the box is checked the user must confirm, and a
            // No answer clears it; an unchecked box keeps it false without asking. The prompt
            // wording is chosen by BuySale == 1. Neither answer stops the save.
            CiftKay = checkEdit1.Checked;

            if (CiftKay)
            {
                if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, (BuySale == 1
                            ? "Alış " : "Satış ") + "Kısmınında oluşturulmasını onaylıyormusunuz?"), BelteTixMain.kelimeKontrol(Name, "Dikkat"),
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
       
                    CiftKay = true;
                }
                else
                {
                    CiftKay = false;
                }
            }
            


            // Each of these checks shows one message and returns false before any oSpo field is
            // changed, so the user can correct the field and save again.
            if (String.IsNullOrEmpty(textEdit2.Text))
            {
                DialogResult MesajSonuc = XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Akisyon Açıklaması Yazınız"), BelteTixMain.kelimeKontrol(Name, "Dikkat"),
                                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            if (oSpo.Authority == null)
            {
                DialogResult MesajSonuc = XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Yetki kodunu Seçiniz"), BelteTixMain.kelimeKontrol(Name, "Dikkat"),
                                                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            // Equal dates pass; only an end date earlier than the start date is rejected.
            if (dateEdit2.DateTime < dateEdit1.DateTime)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Satış Bitiş Tarihi Başlangıç Tarihiinden küçük olamaz"), BelteTixMain.kelimeKontrol(Name, "Dikkat"),
                                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
               
            // Open-ended ranges are filled with 1900-01-01 or 2099-12-31. The .Value reads that
            // fill SaleDates, StayDates and CheckinDates below rely on this and would throw on an
            // empty date.
            if (!oSpo.StayDateEnd.HasValue) oSpo.StayDateEnd = new DateTime(2099, 12, 31);
            if (!oSpo.StayDateBegin.HasValue) oSpo.StayDateBegin = new DateTime(1900, 1, 1);
            if (!oSpo.MaxCheckOutDate.HasValue) oSpo.MaxCheckOutDate = new DateTime(2099, 12, 31);
            if (!oSpo.SalesDateBegin.HasValue) oSpo.SalesDateBegin = new DateTime(1900, 1, 1);
            if (!oSpo.SalesDateEnd.HasValue) oSpo.SalesDateEnd = new DateTime(2099, 12, 31);
            if (!oSpo.CheckinDateBegin.HasValue) oSpo.CheckinDateBegin = new DateTime(1900, 1, 1);
            if (!oSpo.CheckinDateEnd.HasValue) oSpo.CheckinDateEnd = new DateTime(2099, 12, 31);
            

            // Only Spoes captions whose Forced is 1 are required, and a null Forced counts as 0.
            // Each caption's CodeName picks the code field to check, and names other than Code1,
            // Code2 and Code3 are skipped.
            List<CodeCaption> captions = BelteTixMain.codeCaptionList.Where(cl => cl.TableName == "Spoes" && (cl.Forced ?? 0) == 1).ToList();
            string Caption = "";
            foreach (CodeCaption x in captions)
            {
                string Deger = x.CodeName;
                Caption = x.Caption;

                // The visible editor decides which value is read: the lookup when it is shown,
                // otherwise the text box. Convert.ToString turns a null EditValue into an empty
                // string, so an unset editor fails. The first missing code stops the loop, and the
                // message names its caption.
                if (Deger == "Code1") { if (String.IsNullOrEmpty(Convert.ToString(code1LookUpEdit.Visible ? code1LookUpEdit.EditValue : code1TextEdit.EditValue))) { XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Lütfen " + Caption + " Seçiniz..."));  return false; } }
                if (Deger == "Code2") { if (String.IsNullOrEmpty(Convert.ToString(code2LookUpEdit.Visible ? code2LookUpEdit.EditValue : code2TextEdit.EditValue))) { XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Lütfen " + Caption + " Seçiniz..."));  return false; } }
                if (Deger == "Code3") { if (String.IsNullOrEmpty(Convert.ToString(code3LookUpEdit.Visible ? code3LookUpEdit.EditValue : code3TextEdit.EditValue))) { XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Lütfen " + Caption + " Seçiniz...")); return false; } }
            }


            // A new record is flagged Added. An existing one keeps its state here, but the
            // PacketSpoRoomType link is cleared on every accommodation type and period of each of
            // its room types.
            if (islem == islemTipi.Yeni) oSpo.State = State.Added;
            else
            {
                foreach (PacketSpoRoomType xx in oSpo.PacketSpoRoomTypes)
                {
                    foreach (PacketAccommodationType xy in xx.PacketAccommodationTypes)
                    {
                        xy.PacketSpoRoomType = null; ;
                    }
                    foreach (PacketPeriod xz in xx.PacketPeriods)
                    {
                        xz.PacketSpoRoomType = null;
                    }
                }
            }

            // The three remarks are cleared here, so the market, operator and group remark
            // comparisons below always see an empty string. Any non-empty selection therefore
            // marks the offer Modified. An empty operator or group selection leaves its remark
            // empty.
            oSpo.MarketRemark = string.Empty;
            oSpo.OperatorRemark = string.Empty;
            oSpo.GroupRemark = string.Empty;

            // AffectedRes is consumed here. UpdateDate and UpdateUser are stamped once and the
            // flag is reset, so a later call stamps them again only if the flag is set anew.
            if (AffectedRes)
            {
                AffectedRes = false;
                oSpo.UpdateDate = DateTime.Now;
                oSpo.UpdateUser = BelteTixMain.bizimUser.UserCode;
            }

            // Only hour and minute are tested, so an end at 00:00 of a day becomes 23:59:59 of
            // that same day and the whole last day falls inside the sales range. An end at 14:30
            // is kept as it is.
            DateTime end = oSpo.SalesDateEnd.Value;
            if (end.Hour == 0 && end.Minute == 0)
                oSpo.SalesDateEnd = new DateTime(end.Year, end.Month, end.Day, 23, 59, 59);


            List<int> cboardcosts = new List<int>();
            foreach (var oItem in checkedListBoxControl1.CheckedItems)
            {
                // Each checked item's Value is looked up in oBoardCost. FirstOrDefault returns 0
                // when the value is absent, so an unknown id adds 0 to the list instead of being
                // skipped.
                int boardcosts = oBoardCost.Where(cl => cl == (int)((DevExpress.XtraEditors.Controls.CheckedListBoxItem)oItem).Value).FirstOrDefault<int>();
                cboardcosts.Add(boardcosts);

            }

            // This reconciliation is repeated for every child list below. Rows whose id is no
            // longer selected are marked Deleted, and Deleted rows with RecId 0 are dropped. Each
            // selected id then gets a new Added row, or its row goes back to Unchanged if it had
            // been Deleted. Example: stored ids 4 and 5 with selection 5 and 6 give 4 Deleted, 5
            // kept and 6 Added.
            foreach (PacketBoardCost xz in oSpo.PacketBoardCosts)
            {
                if (!cboardcosts.Contains(Convert.ToInt32(xz.BoardCostId)))
                {
                    xz.State = State.Deleted;
                }
            }

            // Iterates a ToList copy so rows can be removed from PacketBoardCosts inside the loop.
            foreach (PacketBoardCost xz in oSpo.PacketBoardCosts.ToList<PacketBoardCost>())
            {
                if (xz.State == State.Deleted && xz.RecId == 0)
                {
                    oSpo.PacketBoardCosts.Remove(xz);
                }
            }

            foreach (int marketId in cboardcosts)
            {
                // Unlike the other lists, a board cost match also requires PacketId to equal
                // oSpo.RecId. A row carrying another packet id is not reused, and a new row is
                // added beside it.
                PacketBoardCost cm = oSpo.PacketBoardCosts.Where(cl => cl.BoardCostId == marketId && cl.PacketId == oSpo.RecId).FirstOrDefault<PacketBoardCost>();
                if (cm == null)
                {
                    PacketBoardCost xy = new PacketBoardCost();
                    xy.PacketId = oSpo.RecId;
                    xy.BoardCostId = marketId;
                    xy.State = State.Added;
                    oSpo.PacketBoardCosts.Add(xy);
                }
                else if (cm.State == State.Deleted) cm.State = State.Unchanged;
            }

            //Kullanıcı seçtiyse Market kaydet
            List<int> cMarkets = new List<int>();
            // Codes are joined with a trailing comma that is trimmed before use, so checked
            // markets with codes A and B give the remark "A,B".
            StringBuilder sMarket = new StringBuilder();
            List<OperatorView> cChecked = marketView.Where(r => r.Check == true).ToList<OperatorView>();
            foreach (OperatorView oSira in cChecked)
            {
                if (oSira != null)
                {
                    cMarkets.Add(oSira.RecId);
                    sMarket.Append(oSira.Code);
                    sMarket.Append(",");
                }
            }

            if (sMarket.Length > 0)
            {
                if (oSpo.MarketRemark != sMarket.ToString().TrimEnd(new char[] { ',' }))
                    oSpo.State = State.Modified;

                oSpo.MarketRemark = sMarket.ToString().TrimEnd(new char[] { ',' });
            }
            else
            {
                // With no market checked, a record that already has a RecId is still flagged
                // Modified; a new record keeps its state.
                oSpo.MarketRemark = string.Empty;
                if (oSpo.RecId > 0) oSpo.State = State.Modified;
            }

            // Market rows follow the same reconciliation as board costs and are matched by
            // MarketId alone.
            foreach (PacketMarket xz in oSpo.PacketMarkets)
            {
                if (!cMarkets.Contains(Convert.ToInt32(xz.MarketId)))
                {
                    xz.State = State.Deleted;
                }
            }

            foreach (PacketMarket xz in oSpo.PacketMarkets.ToList<PacketMarket>())
            {
                if (xz.State == State.Deleted && xz.RecId == 0)
                {
                    oSpo.PacketMarkets.Remove(xz);
                }
            }

            foreach (int marketId in cMarkets)
            {
                PacketMarket cm = oSpo.PacketMarkets.Where(cl => cl.MarketId == marketId).FirstOrDefault<PacketMarket>();
                if (cm == null)
                {
                    PacketMarket xy = new PacketMarket();
                    xy.MarketId = marketId;
                    xy.State = State.Added;
                    oSpo.PacketMarkets.Add(xy);
                }
                else if (cm.State == State.Deleted) cm.State = State.Unchanged;

                // Every operator whose MarketId matches the checked market joins secilenler, so an
                // id can appear there several times when a group or a direct pick also reaches it.
                // A PacketOperatorList row is added only when none exists. An existing Deleted row
                // is left as it is here and restored by the pass over PacketOperatorLists near the
                // end.
                List<int> cOperators = BelteTixMain.operatorList.Where(r => r.MarketId == marketId).Select(r => r.RecId).ToList<int>();
                foreach (int id in cOperators)
                {
                    secilenler.Add(id);
                    PacketOperatorList cc = oSpo.PacketOperatorLists.Where(r => r.OperatorId == id).FirstOrDefault<PacketOperatorList>();
                    if (cc == null)
                    {
                        PacketOperatorList yy = new PacketOperatorList();
                        yy.OperatorId = id;
                        yy.PacketId = oSpo.RecId;
                        yy.State = State.Added;
                        oSpo.PacketOperatorLists.Add(yy);
                    }
                }
            }

            List<int> cOperators1 = new List<int>();
            StringBuilder sOperator = new StringBuilder();
            // Directly checked operators fill PacketOperators by the same pattern. Each is also
            // added to secilenler, and a PacketOperatorList row is created for it when missing.
            List<OperatorView> cChecked2 = opView.Where(r => r.Check == true).ToList<OperatorView>();
            foreach (OperatorView oSira in cChecked2)
            {
                if (oSira != null)
                {
                    cOperators1.Add(oSira.RecId);
                    sOperator.Append(oSira.Code);
                    sOperator.Append(",");
                }
            }

            if (sOperator.Length > 0)
            {
                if (oSpo.OperatorRemark != sOperator.ToString().TrimEnd(new char[] { ',' }))
                    oSpo.State = State.Modified;

                oSpo.OperatorRemark = sOperator.ToString().TrimEnd(new char[] { ',' });
            }

            foreach (PacketOperator xz in oSpo.PacketOperators)
            {
                if (!cOperators1.Contains(Convert.ToInt32(xz.OperatorId)))
                {
                    xz.State = State.Deleted;
                }
            }

            foreach (PacketOperator xz in oSpo.PacketOperators.ToList<PacketOperator>())
            {
                if (xz.State == State.Deleted && xz.RecId == 0)
                {
                    oSpo.PacketOperators.Remove(xz);
                }
            }

            foreach (int opId in cOperators1)
            {
                // Matched by OperatorId alone; a revived row keeps its stored RecId.
                PacketOperator cm = oSpo.PacketOperators.Where(cl => cl.OperatorId == opId).FirstOrDefault<PacketOperator>();
                if (cm == null)
                {
                    PacketOperator oo = new PacketOperator();
                    oo.OperatorId = opId;
                    oo.State = State.Added;
                    oSpo.PacketOperators.Add(oo);
                }
                else if (cm.State == State.Deleted) cm.State = State.Unchanged;
                secilenler.Add(opId);
                PacketOperatorList ss1 = oSpo.PacketOperatorLists.Where(r => r.OperatorId == opId).FirstOrDefault<PacketOperatorList>();
                if (ss1 == null)
                {
                    PacketOperatorList cl1 = new PacketOperatorList();
                    cl1.OperatorId = opId;
                    cl1.PacketId = oSpo.RecId;
                    cl1.State = State.Added;
                    oSpo.PacketOperatorLists.Add(cl1);
                }
            }

            //Kullanıcı seçtiyse Group RoomType Kaydet
            List<int> cGroups = new List<int>();
            StringBuilder sGroup = new StringBuilder();
            // Checked groups fill PacketOperatorGroups the same way and are matched by
            // OperatorGroupId.
            List<OperatorView> cChecked1 = operatorGroupView.Where(r => r.Check == true).ToList<OperatorView>();
            foreach (OperatorView oSira in cChecked1)
            {
                if (oSira != null)
                {
                    cGroups.Add(oSira.RecId);
                    sGroup.Append(oSira.Code);
                    sGroup.Append(",");
                }
            }

            if (sGroup.Length > 0)
            {
                if (oSpo.GroupRemark != sGroup.ToString().TrimEnd(new char[] { ',' }))
                    oSpo.State = State.Modified;

                oSpo.GroupRemark = sGroup.ToString().TrimEnd(new char[] { ',' });
            }

            foreach (PacketOperatorGroup xz in oSpo.PacketOperatorGroups)
            {
                if (!cGroups.Contains(Convert.ToInt32(xz.OperatorGroupId)))
                {
                    xz.State = State.Deleted;
                }
            }

            foreach (PacketOperatorGroup xz in oSpo.PacketOperatorGroups.ToList<PacketOperatorGroup>())
            {
                if (xz.State == State.Deleted && xz.RecId == 0)
                {
                    oSpo.PacketOperatorGroups.Remove(xz);
                }
            }

            foreach (int opId in cGroups)
            {
                PacketOperatorGroup cm = oSpo.PacketOperatorGroups.Where(cl => cl.OperatorGroupId == opId).FirstOrDefault<PacketOperatorGroup>();
                if (cm == null)
                {
                    PacketOperatorGroup cCheckedMarket = new PacketOperatorGroup();
                    cCheckedMarket.OperatorGroupId = opId;
                    cCheckedMarket.State = State.Added;
                    oSpo.PacketOperatorGroups.Add(cCheckedMarket);
                }
                else if (cm.State == State.Deleted) cm.State = State.Unchanged;

                // A checked group pulls in its operators the same way a checked market does above.
                List<int> cOperators = BelteTixMain.operatorList.Where(r => r.OperatorGroupId == opId).Select(r => r.RecId).ToList<int>();
                foreach (int id in cOperators)
                {
                    secilenler.Add(id);
                    PacketOperatorList cRoomControl = oSpo.PacketOperatorLists.Where(r => r.OperatorId == id).FirstOrDefault<PacketOperatorList>();
                    if (cRoomControl == null)
                    {
                        PacketOperatorList cRoomAdd = new PacketOperatorList();
                        cRoomAdd.OperatorId = id;
                        cRoomAdd.PacketId = oSpo.RecId;
                        cRoomAdd.State = State.Added;
                        oSpo.PacketOperatorLists.Add(cRoomAdd);
                    }
                }
            }

            //Release Temizleme Aşaması
            List<int> secilenlerRel = new List<int>();


            // Every release in oSpo is touched. One with RecId 0 is flagged Added and bound to
            // oSpo.RecId, and any other is flagged Modified whether or not it changed.
            foreach (PacketRelease cItem in oSpo.PacketReleases)
            {
                if (cItem.RecId == 0) //Yeni Eklenenler kullanıcnın oluşturduğu Releaseler
                {
                    cItem.State = State.Added;
                    cItem.PacketId = oSpo.RecId;
                }
                else
                {
                    cItem.State = State.Modified;
                }


                // secilenlerRel is reused for each release, so it is cleared before that release's
                // rooms are read.
                secilenlerRel.Clear();
                if (cItem.RoomRemark != null)
                {
                    // RoomRemark holds room names separated by commas. Each part is matched
                    // against an oRoom Remark whose commas are replaced by spaces, and no match
                    // yields 0. A remark "X,Y" gives two ids, one per part. A null RoomRemark
                    // leaves the list empty, so every room of the release is marked Deleted below.
                    string[] cReleaseChecked = cItem.RoomRemark.Split(new char[] { ',' });
                    foreach (string SecilenRoom in cReleaseChecked)
                    {
                        int roomTypeId = oRoom.Where(r => r.Remark.Replace(",", " ") == SecilenRoom).Select(r => r.RecId).FirstOrDefault<int>();
                        secilenlerRel.Add(roomTypeId);
                    }
                }

                // RoomTypeId.Value is read for every room, so each room must carry a room type id.
                // Rooms whose type is not selected are found by reference in PacketReleaseRooms,
                // and that same object is flagged Deleted.
                List<PacketReleaseRoom> cReleaseRooms = cItem.PacketReleaseRooms.Where(rs => !secilenlerRel.Contains(rs.RoomTypeId.Value)).ToList<PacketReleaseRoom>();
                foreach (PacketReleaseRoom Item in cReleaseRooms)
                {
                    int cIndex = cItem.PacketReleaseRooms.FindIndex(r => ReferenceEquals(r, Item));
                    if (cIndex > -1) cItem.PacketReleaseRooms[cIndex].State = State.Deleted;
                }

                for (int i = 0; i < secilenlerRel.Count; i++)
                {
                    // A room counts as present only when it is not Deleted. A room type that was
                    // dropped and then picked again therefore gets a fresh Added row next to the
                    // Deleted one. New rooms take cItem.RecId, which is 0 for a release added in
                    // this call.
                    PacketReleaseRoom cRelease = cItem.PacketReleaseRooms.Where(rs => rs.RoomTypeId == secilenlerRel[i] && rs.State != State.Deleted).FirstOrDefault<PacketReleaseRoom>();
                    if (cRelease == null)
                    {
                        PacketReleaseRoom cc = new PacketReleaseRoom();
                        cc.State = State.Added;
                        cc.RoomTypeId = secilenlerRel[i];
                        cc.ReleaseId = cItem.RecId;
                        cItem.PacketReleaseRooms.Add(cc);
                    }
                }
            }

            // A release in CRelease whose RecId no longer appears in oSpo.PacketReleases is
            // flagged Deleted and put back into oSpo, so its removal travels with the record.
            foreach (PacketRelease item in CRelease)
            {
                PacketRelease find = oSpo.PacketReleases.Where(cl => cl.RecId == item.RecId).FirstOrDefault<PacketRelease>();
                if (find == null)
                {
                    item.State = State.Deleted;
                    oSpo.PacketReleases.Add(item);
                }
            }
            secilenlerRel.Clear();

            List<int> Hariclist = new List<int>();
            // Checked entries in haricView are exclusions. RemoveAll takes every copy of the id
            // out of secilenler, since markets, groups and direct picks may each have added it.
            // This runs after all additions, so an exclusion wins over any inclusion. Each
            // exclusion also gets a PackettOperatorDif row when none exists.
            List<OperatorView> Harics = haricView.Where(r => r.Check == true).ToList<OperatorView>();
            foreach (OperatorView oSira in Harics)
            {
                if (oSira != null)
                {
                    Hariclist.Add(oSira.RecId);
                    if (secilenler.Contains(oSira.RecId)) { secilenler.RemoveAll(x => x == oSira.RecId); }
                    if (oSpo.PackettOperatorDifs.Any(r => r.OperatorId == oSira.RecId) == false)
                    {
                        PackettOperatorDif cRoomHaric = new PackettOperatorDif();
                        cRoomHaric.OperatorId = oSira.RecId;
                        cRoomHaric.PacketId = oSpo.RecId;
                        cRoomHaric.State = State.Added;
                        oSpo.PackettOperatorDifs.Add(cRoomHaric);
                    }
                }
            }
            // Exclusion rows not checked now are marked Deleted, and checked rows are restored
            // from Deleted. OperatorId.Value is read, so each row needs an operator id.
            foreach (PackettOperatorDif xz in oSpo.PackettOperatorDifs)
            {
                if (!Hariclist.Contains(xz.OperatorId.Value))
                {
                    xz.State = State.Deleted;
                }
                else if (xz.State == State.Deleted) xz.State = State.Unchanged;
            }

            foreach (PackettOperatorDif xz in oSpo.PackettOperatorDifs.ToList<PackettOperatorDif>())
            {
                if (xz.State == State.Deleted && xz.RecId == 0)
                {
                    oSpo.PackettOperatorDifs.Remove(xz);
                }
            }

            //Üye Kurumlara gönderilmeyecek acentelerin seçim kısmı
            foreach (PacketOperatorList xz in oSpo.PacketOperatorLists)
            {
                // An operator row survives only when a market, group or direct pick added its id
                // and no exclusion removed it. A Deleted row whose id is selected again is
                // restored to Unchanged.
                if (!secilenler.Contains(xz.OperatorId.Value))
                {
                    xz.State = State.Deleted;
                }
                else if (xz.State == State.Deleted) xz.State = State.Unchanged;
            }

            foreach (PacketOperatorList xz in oSpo.PacketOperatorLists.ToList<PacketOperatorList>())
            {
                if (xz.State == State.Deleted && xz.RecId == 0)
                {
                    oSpo.PacketOperatorLists.Remove(xz);
                }
            }

            // PacketType is always written as 0 before the server check, which reads
            // PacketType.Value.
            oSpo.BuySale = BuySale;
            oSpo.PacketType = 0;

            // A record with RecId 0 ends as Added, even if a remark comparison above flagged it
            // Modified.
            if (oSpo.RecId == 0)
            {
                oSpo.State = State.Added;
            }

            List<int> printOperatorIds = oSpo.PacketOperatorLists.Select(r => r.OperatorId.Value).ToList();
            // Room types with no HotelRoomTypeId are sent as 0.
            List<int> roomTypeIds = oSpo.PacketSpoRoomTypes.Select(r => r.HotelRoomTypeId.GetValueOrDefault(0)).ToList();

            FilterDateInfo SaleDates = new FilterDateInfo();
            SaleDates.BeginDate = oSpo.SalesDateBegin.Value;
            SaleDates.EndDate = oSpo.SalesDateEnd.Value;

            FilterDateInfo StayDates = new FilterDateInfo();
            StayDates.BeginDate = oSpo.StayDateBegin.Value;
            StayDates.EndDate = oSpo.StayDateEnd.Value;

            FilterDateInfo CheckinDates = new FilterDateInfo();
            CheckinDates.BeginDate = oSpo.CheckinDateBegin.Value;
            CheckinDates.EndDate = oSpo.CheckinDateEnd.Value;

            FilterDayInfo StayDays = new FilterDayInfo();
            // Missing stay-day bounds are sent as 0.
            StayDays.BeginDay = oSpo.StayDaysBegin.GetValueOrDefault(0);
            StayDays.EndDay = oSpo.StayDaysEnd.GetValueOrDefault(0);

            // Without OrjSpo no comparison is made and IsChangeCombination keeps its earlier
            // value; this method only ever sets it to true. Except works on distinct values, so
            // order and repeats do not count. Current {1,1,2} against original {2,1} is no change.
            // Original {1,2} with current {2,3} gives 3 from the first difference and sets the
            // flag.
            if (OrjSpo != null)
            {
                List<int> newprintOperatorIds = OrjSpo.PacketOperatorLists.Select(r => r.OperatorId.GetValueOrDefault()).ToList();

                // Deleted rows are left out here, but printOperatorIds, built above from the same
                // list, still includes them.
                List<int> cOperatorList = oSpo.PacketOperatorLists.Where(r => r.State != State.Deleted).Select(r => r.OperatorId.GetValueOrDefault()).ToList();
                var fark = cOperatorList.Except(newprintOperatorIds);
                if (fark.Any())
                {
                    IsChangeCombination = true;
                }
                else
                {
                    var fark1 = newprintOperatorIds.Except(cOperatorList);
                    if (fark1.Any())
                    {
                        IsChangeCombination = true;
                    }
                }
            }

            // HotelId and BuySale are read with .Value, and BuySale was just assigned from the
            // form field. The returned ErrorType decides the last step.
            returnMessage cr = BelteTixMain.rClient.CheckPacketState(oSpo.RecId, oSpo.HotelId.Value, oSpo.BuySale.Value, printOperatorIds, SaleDates,
                StayDates, CheckinDates, oSpo.PacketType.Value, oSpo.PacketStyle.GetValueOrDefault(), roomTypeIds, StayDays, oSpo.PacketPercent.GetValueOrDefault(0d), oSpo.Amount.GetValueOrDefault(0d));

            // Only ErrorType 3 asks the user anything. Any other value falls through to return
            // true.
            if (cr.ErrorType == 3)
            {

                // Yes continues to return true. No returns false and leaves every change made
                // above on oSpo and its child lists.
                if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Aynı paket daha önce kaydedilmiş yinede devam etmek istiyormusunuz?"), BelteTixMain.kelimeKontrol(Name, "Dikkat"),
                             MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {

                }
                else
                {
                    return false;
                }

            }

            // Reaching this line means every check passed or the user confirmed it.
            return true;

        }

        #endregion

    }
}
