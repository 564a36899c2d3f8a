/*
 * Saves the promotion packet edited on the DayPromotion form when the save bar button is clicked.
 * After confirmation and field validation it fills open date limits on oDo. It then rebuilds each
 * child collection of oDo from the form's grids and check lists, giving every row an Added,
 * Modified, Deleted or NoChanges state; these collections are free-day rules, room types, boards,
 * markets, operators, operator groups, excluded operators and the derived operator list. Next it
 * asks BelteTixMain.rClient.CheckPacketState for a clash and saves through UpdatePacket; when
 * CiftKay is set it also sends stDO with the opposite BuySale. On success it may open the
 * combination form, passes oDo to the form in acanForm and closes, and on failure the form stays
 * open for another try.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using BelteTix.Data;
using BelteTix.Framework;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class DayPromotion : XtraForm
    {
        /// <summary>
        /// Form kaydet
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Runs when the save button is clicked. EndEdit commits pending binding edits into the
            // bound object. Moving focus to textEdit2 takes focus off the active editor so its
            // value is posted. Both must happen before the checks below read the controls and oDo,
            // or the last typed value could be missed.
            doBindingSource.EndEdit();
            textEdit2.Focus();

            // alicisatici collects every operator id reached through the selected markets,
            // operators and operator groups. It may hold the same id several times. The exclusion
            // step later removes all copies of an id, and the ids that remain decide which
            // PacketOperatorLists rows survive.
            List<int> alicisatici = new List<int>();

            // Answering No ends the handler with nothing changed; every step below runs only after
            // this confirmation.
            if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Kaydı Onaylıyor Musunuz?"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // CiftKay starts from checkEdit1 and stays true only if the second prompt is also
                // answered Yes. That prompt uses the buy-side wording when FrmType is 1 and the
                // sale-side wording for any other FrmType.
                CiftKay = checkEdit1.Checked;


                if (CiftKay)
                {
                    if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, (FrmType == 1 ? "Alış " : "Satış ") + "Kısmınında oluşturulmasını onaylıyormusunuz?"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        CiftKay = true;
                    }
                    else
                    {
                        CiftKay = false;
                    }
                }


                // Validation chain: only the first failing check shows its message and the save
                // stops there, because each later check sits in an else branch. Only the final
                // else reaches the save.
                if (string.IsNullOrEmpty(textEdit2.Text))
                {
                    DialogResult sonuc = XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Gün Adı Yazınız"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (oDo.Authority == null)
                {
                    DialogResult sonuc = XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Yetki kodunu Seçiniz"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (checkedListBoxControl1.CheckedItems.Count == 0)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Pansiyon Seçimi yapılmadı"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (dtSaleBeg.Text == "" || dtSaleEnd.Text == "")
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Satış Tarihleri  boş geçilemez..."), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (dtSaleEnd.DateTime < dtSaleBeg.DateTime)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Satış bitiş tarihi başlangıç tarihinden büyük olamaz..."), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (dtCheckEnd.Text != "" && dtCheckEnd.DateTime < dtCheckBeg.DateTime)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Giriş bitiş tarihi başlangıç tarihinden küçük olamaz..."), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (dtStyEnd.Text != "" && dtStyEnd.DateTime < dtStyBeg.DateTime)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Konaklama bitiş tarihi başlangıç tarihinden küçük olamaz..."), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (dateEdit8.Text == "")
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Kayıt Tarihi boş geçilemez..."), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    // Missing range limits become the fixed far-past and far-future dates, turning
                    // an empty side into an open range. This must happen before the FilterDateInfo
                    // objects further down, which read each date with .Value and would throw on
                    // null.
                    if (oDo.StayDateEnd == null) oDo.StayDateEnd = new DateTime(2099, 12, 31);
                    if (oDo.StayDateBegin == null) oDo.StayDateBegin = new DateTime(1900, 1, 1);

                    if (oDo.CheckinDateEnd == null) oDo.CheckinDateEnd = new DateTime(2099, 12, 31);
                    if (oDo.CheckinDateBegin == null) oDo.CheckinDateBegin = new DateTime(1900, 1, 1);

                    if (oDo.SalesDateEnd == null) oDo.SalesDateEnd = new DateTime(2099, 12, 31);
                    if (oDo.SalesDateBegin == null) oDo.SalesDateBegin = new DateTime(1900, 1, 1);

                    if (oDo.MaxCheckOutDate == null) oDo.MaxCheckOutDate = new DateTime(2099, 12, 31);

                    // A sale end with zero hour and minute is widened to 23:59:59 of the same day,
                    // so the whole last sale day is included. An end that already carries a time
                    // is kept as it is. Example: an end picked as a bare day at midnight becomes
                    // that day at 23:59:59.
                    if (oDo.SalesDateEnd.Value.Hour == 0 && oDo.SalesDateEnd.Value.Minute == 0)
                        oDo.SalesDateEnd = new DateTime(oDo.SalesDateEnd.Value.Year, oDo.SalesDateEnd.Value.Month, oDo.SalesDateEnd.Value.Day, 23, 59, 59);

                    // Forced code fields for this form are the CodeCaption rows whose TableName
                    // equals formName and whose Forced is 1. Only Code1, Code2 and Code3 are
                    // checked; any other code name in the list is passed over.
                    List<CodeCaption> oCykList = BelteTixMain.codeCaptionList.Where(cl => cl.TableName == formName && cl.Forced == 1).ToList();

                    string msg = "";
                    foreach (CodeCaption oItem in oCykList)
                    {
                        string code = oItem.CodeName;
                        msg = oItem.Caption;

                        // Each code is read from its lookup editor when that editor is visible,
                        // otherwise from the matching text editor. A null or empty value shows the
                        // caption in the message and leaves the handler, before any state on oDo
                        // has been touched beyond the date defaults.
                        if (code == "Code1")
                        {
                            if (string.IsNullOrEmpty(Convert.ToString(code1LookUpEdit.Visible ? code1LookUpEdit.EditValue : code1TextEdit.EditValue)))
                            {
                                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Lütfen " + msg + " Seçiniz..."));
                                return;
                            }
                        }
                        if (code == "Code2")
                        {
                            if (string.IsNullOrEmpty(Convert.ToString(code2LookUpEdit.Visible ? code2LookUpEdit.EditValue : code2TextEdit.EditValue)))
                            {
                                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Lütfen " + msg + " Seçiniz..."));
                                return;
                            }
                        }
                        if (code == "Code3")
                        {
                            if (string.IsNullOrEmpty(Convert.ToString(code3LookUpEdit.Visible ? code3LookUpEdit.EditValue : code3TextEdit.EditValue)))
                            {
                                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Lütfen " + msg + " Seçiniz..."));
                                return;
                            }
                        }
                    }

                    // Detaches the change handler so the many assignments below don't raise
                    // oEb_PropertyChanged. It is reattached when the save is cancelled at the
                    // duplicate prompt or fails. A return before this line leaves the handler attached.
                    oDo.PropertyChanged -= oEb_PropertyChanged;

                    #region Kurallar

                    // lstRecId holds the ids the user chose, one section at a time. Each section
                    // rebuilds it before comparing it with the stored child rows.
                    List<int> lstRecId = new List<int>();
                    // For a new packet every row of dt_FreDay becomes an Added PacketFreeDay. An
                    // empty EndDay cell is stored as 120. Example: a row with BeginDay 7, EndDay
                    // empty and FreeDay 1 gives a rule from day 7 to 120 with one free day.
                    if (islem == islemTipi.Yeni)
                    {
                        oDo.State = BelteTix.Data.State.Added;
                        foreach (DataRow oControl in dt_FreDay.Rows)
                        {
                            short endDay=0;
                            if(string.IsNullOrEmpty(oControl["EndDay"].ToString()))
                            {
                                endDay = 120;
                            }
                            else
                            {
                                endDay = (short)(oControl["EndDay"] ?? 0);
                            }

                            PacketFreeDay oFreePack = new PacketFreeDay();
                            oFreePack.PacketId = oDo.RecId;
                            oFreePack.BeginDay = (short)(oControl["BeginDay"] ?? 0);
                            oFreePack.EndDay = (short)(endDay);
                            oFreePack.FreeDay = (short)(oControl["FreeDay"] ?? 0);
                            oFreePack.State = BelteTix.Data.State.Added;
                            oDo.PacketFreeDays.Add(oFreePack);
                        }
                    }
                    else
                    {
                        // When editing, grid rows without a RecId are new rules and are added.
                        // Rows with a RecId update the matching stored rule, mark it Modified, and
                        // have their id kept in lstRecId.
                        foreach (DataRow oControl in dt_FreDay.Rows)
                        {
                            if (string.IsNullOrEmpty(oControl["RecId"].ToString()))
                            {
                                PacketFreeDay oFreePack = new PacketFreeDay();
                                oFreePack.PacketId = oDo.RecId;
                                oFreePack.BeginDay = (short)(oControl["BeginDay"]);
                                oFreePack.EndDay = string.IsNullOrEmpty(oControl["EndDay"].ToString()) ? (short)120 : (short)(oControl["EndDay"]);
                                oFreePack.FreeDay = (short)(oControl["FreeDay"]);
                                oFreePack.State = BelteTix.Data.State.Added;
                                oDo.PacketFreeDays.Add(oFreePack);

                            }
                            else
                            {
                                lstRecId.Add((int)oControl["RecId"]);
                                PacketFreeDay oFreePack = oDo.PacketFreeDays.Where(cl => cl.RecId == (int)oControl["RecId"]).FirstOrDefault();

                                if (oFreePack != null)
                                {
                                    oFreePack.BeginDay = (short)(oControl["BeginDay"]);
                                    oFreePack.EndDay = (short)(oControl["EndDay"]);
                                    oFreePack.FreeDay = (short)(oControl["FreeDay"]);
                                    oFreePack.State = BelteTix.Data.State.Modified;
                                }

                            }
                        }

                        // Stored rules whose RecId no longer appears in the grid are marked
                        // Deleted. The RecId > 0 test keeps the rules just added above, which have
                        // no id yet, in the Added state.
                        foreach (PacketFreeDay oRow in oDo.PacketFreeDays)
                        {
                            if (!lstRecId.Contains(Convert.ToInt32(oRow.RecId)))
                            {
                                if (oRow.RecId > 0)
                                {
                                    oRow.State = BelteTix.Data.State.Deleted;
                                }

                            }
                        }
                    }
                    #endregion

                    #region Roomtype
                    // Chosen room types are the checked rows of roomView that also exist in
                    // contractRoomTypeList; a checked row with no match there is ignored.
                    lstRecId = new List<int>();
                    foreach (OperatorView oItem in roomView)
                    {
                        HotelRoomType roomtype = contractRoomTypeList.Where(cl => cl.RecId == oItem.RecId).FirstOrDefault();

                        if (roomtype != null && oItem.Check == true)
                        {
                            lstRecId.Add(roomtype.RecId);
                        }
                    }

                    // The room type, board, market, operator and group sections share one
                    // reconciliation pattern. First every stored row whose id is not chosen is
                    // marked Deleted. Then Deleted rows with RecId 0 are dropped, since they were
                    // never saved and need no delete on the server. Last, each chosen id gets a
                    // new Added row or has a Deleted row set back to NoChanges.
                    foreach (PacketRoomType oRow in oDo.PacketRoomTypes)
                    {
                        if (!lstRecId.Contains(Convert.ToInt32(oRow.HotelRoomTypeId)))
                        {
                            oRow.State = BelteTix.Data.State.Deleted;
                        }
                    }

                    // The loop walks a ToList copy because it removes items from the collection,
                    // and removing from the collection being enumerated would break the
                    // enumeration.
                    foreach (PacketRoomType vRow in oDo.PacketRoomTypes.ToList())
                    {
                        if (vRow.State == BelteTix.Data.State.Deleted && vRow.RecId == 0)
                        {
                            oDo.PacketRoomTypes.Remove(vRow);
                        }
                    }

                    foreach (int marketId in lstRecId)
                    {
                        PacketRoomType oControl = oDo.PacketRoomTypes.Where(cl => cl.HotelRoomTypeId == marketId && cl.PacketId == oDo.RecId).FirstOrDefault();

                        // A Deleted row can reach here when an earlier save attempt marked it and
                        // then failed, because oDo keeps its child rows while the form stays open.
                        // Re-selecting it restores NoChanges instead of adding a second row.
                        if (oControl == null)
                        {
                            PacketRoomType koc = new PacketRoomType();
                            koc.PacketId = oDo.RecId;
                            koc.HotelRoomTypeId = marketId;
                            koc.State = BelteTix.Data.State.Added;
                            oDo.PacketRoomTypes.Add(koc);
                        }
                        else if (oControl.State == BelteTix.Data.State.Deleted) oControl.State = BelteTix.Data.State.NoChanges;
                    }

                    #endregion Roomtype

                    #region Board
                    lstRecId = new List<int>();

                    // Board ids come from the checked items of checkedListBoxControl1, each value
                    // looked up in oBoardCost, and then go through the same reconciliation as room
                    // types.
                    foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem oItem in checkedListBoxControl1.CheckedItems)
                    {
                        int market = oBoardCost.Where(cl => cl == (int)oItem.Value).FirstOrDefault();

                        lstRecId.Add(market);
                    }

                    foreach (PacketBoardCost oRow in oDo.PacketBoardCosts)
                    {
                        if (!lstRecId.Contains(Convert.ToInt32(oRow.BoardCostId)))
                        {
                            oRow.State = BelteTix.Data.State.Deleted;
                        }
                    }

                    foreach (PacketBoardCost vRow in oDo.PacketBoardCosts.ToList())
                    {
                        if (vRow.State == BelteTix.Data.State.Deleted && vRow.RecId == 0)
                        {
                            oDo.PacketBoardCosts.Remove(vRow);
                        }
                    }

                    foreach (int marketId in lstRecId)
                    {
                        PacketBoardCost oControl = oDo.PacketBoardCosts.Where(cl => cl.BoardCostId == marketId && cl.PacketId == oDo.RecId).FirstOrDefault();

                        if (oControl == null)
                        {
                            PacketBoardCost koc = new PacketBoardCost();
                            koc.PacketId = oDo.RecId;
                            koc.BoardCostId = marketId;
                            koc.State = BelteTix.Data.State.Added;
                            oDo.PacketBoardCosts.Add(koc);

                        }
                        else if (oControl.State == BelteTix.Data.State.Deleted) oControl.State = BelteTix.Data.State.NoChanges;
                    }
                    #endregion Board

                    #region Market

                    lstRecId.Clear();
                    lstRecId = new List<int>();
                    // kAltDeger builds a comma-separated list of the chosen codes for the remark
                    // field. Example: checked markets with codes A and B give "A,B," and TrimEnd
                    // leaves "A,B".
                    StringBuilder kAltDeger = new StringBuilder();
                    List<OperatorView> lstKopyalaAltMarket = marketView.Where(r => r.Check == true).ToList();

                    foreach (OperatorView oItem in lstKopyalaAltMarket)
                    {
                        if (oItem != null)
                        {
                            lstRecId.Add(oItem.RecId);

                            kAltDeger.Append(oItem.Code);
                            kAltDeger.Append(",");
                        }
                    }

                    // A changed remark marks the packet header Modified, so the header is sent
                    // even when only the selection changed. With nothing checked the remark is
                    // cleared, and a stored packet (RecId > 0) is marked Modified.
                    if (kAltDeger.Length > 0)
                    {
                        if (oDo.MarketRemark != kAltDeger.ToString().TrimEnd(','))
                            oDo.State = BelteTix.Data.State.Modified;

                        oDo.MarketRemark = kAltDeger.ToString().TrimEnd(',');
                    }
                    else
                    {
                        oDo.MarketRemark = string.Empty;
                        if (oDo.RecId > 0)
                            oDo.State = BelteTix.Data.State.Modified;
                    }

                    foreach (PacketMarket oRow in oDo.PacketMarkets)
                    {
                        if (!lstRecId.Contains(Convert.ToInt32(oRow.MarketId)))
                        {
                            oRow.State = BelteTix.Data.State.Deleted;
                        }
                    }

                    foreach (PacketMarket vRow in oDo.PacketMarkets.ToList())
                    {
                        if (vRow.State == BelteTix.Data.State.Deleted && vRow.RecId == 0)
                        {
                            oDo.PacketMarkets.Remove(vRow);
                        }
                    }

                    foreach (int marketId in lstRecId)
                    {
                        PacketMarket oControl = oDo.PacketMarkets.Where(cl => cl.MarketId == marketId).FirstOrDefault();

                        if (oControl == null)
                        {
                            PacketMarket koc = new PacketMarket();
                            koc.MarketId = marketId;
                            koc.State = BelteTix.Data.State.Added;
                            oDo.PacketMarkets.Add(koc);
                        }
                        else if (oControl.State == BelteTix.Data.State.Deleted) oControl.State = BelteTix.Data.State.NoChanges;

                        // Picking a market also pulls in every operator in
                        // BelteTixMain.operatorList with that MarketId. Their ids go into
                        // alicisatici, and each gets a PacketOperatorList row if it has none.
                        // Existing rows are not touched here; the final pass over
                        // PacketOperatorLists sets their state.
                        List<int> temp = BelteTixMain.operatorList.Where(r => r.MarketId == marketId).Select(r => r.RecId).ToList();

                        foreach (int id in temp)
                        {
                            alicisatici.Add(id);

                            PacketOperatorList kPackOperatorList = oDo.PacketOperatorLists.Where(r => r.OperatorId == id).FirstOrDefault();

                            if (kPackOperatorList == null)
                            {
                                PacketOperatorList koc = new PacketOperatorList();
                                koc.OperatorId = id;
                                koc.PacketId = oDo.RecId;
                                koc.State = BelteTix.Data.State.Added;
                                oDo.PacketOperatorLists.Add(koc);
                            }
                        }
                    }
                    #endregion Market

                    #region Operator

                    lstRecId.Clear();
                    lstRecId = new List<int>();
                    kAltDeger = new StringBuilder();
                    // Directly chosen operators follow the same remark and reconciliation steps,
                    // using OperatorRemark and PacketOperators.
                    List<OperatorView> lstKopyalaAlt = opView.Where(r => r.Check == true).ToList();

                    foreach (OperatorView oItem in lstKopyalaAlt)
                    {
                        if (oItem != null)
                        {
                            lstRecId.Add(oItem.RecId);

                            kAltDeger.Append(oItem.Code);
                            kAltDeger.Append(",");
                        }
                    }

                    if (kAltDeger.Length > 0)
                    {
                        if (oDo.OperatorRemark != kAltDeger.ToString().TrimEnd(','))
                            oDo.State = BelteTix.Data.State.Modified;

                        oDo.OperatorRemark = kAltDeger.ToString().TrimEnd(',');
                    }
                    else
                    {
                        oDo.OperatorRemark = string.Empty;
                        if (oDo.RecId > 0)
                            oDo.State = BelteTix.Data.State.Modified;
                    }

                    foreach (PacketOperator oRow in oDo.PacketOperators)
                    {
                        if (!lstRecId.Contains(Convert.ToInt32(oRow.OperatorId)))
                        {
                            oRow.State = BelteTix.Data.State.Deleted;
                        }
                    }

                    foreach (PacketOperator vRow in oDo.PacketOperators.ToList())
                    {
                        if (vRow.State == BelteTix.Data.State.Deleted && vRow.RecId == 0)
                        {
                            oDo.PacketOperators.Remove(vRow);
                        }
                    }

                    foreach (int opId in lstRecId)
                    {
                        // Each chosen operator also goes into alicisatici and PacketOperatorLists.
                        // The derived list therefore holds operators picked directly as well as
                        // those reached through markets and groups.
                        alicisatici.Add(opId);
                        PacketOperator oControl = oDo.PacketOperators.Where(cl => cl.OperatorId == opId).FirstOrDefault();

                        if (oControl == null)
                        {
                            PacketOperator koc = new PacketOperator();
                            koc.OperatorId = opId;
                            koc.State = BelteTix.Data.State.Added;
                            oDo.PacketOperators.Add(koc);
                        }
                        else if (oControl.State == BelteTix.Data.State.Deleted) oControl.State = BelteTix.Data.State.NoChanges;
                        PacketOperatorList kPackOperatorList = oDo.PacketOperatorLists.Where(r => r.OperatorId == opId).FirstOrDefault();
                        if (kPackOperatorList == null)
                        {
                            PacketOperatorList koc = new PacketOperatorList();
                            koc.OperatorId = opId;
                            koc.PacketId = oDo.RecId;
                            koc.State = BelteTix.Data.State.Added;
                            oDo.PacketOperatorLists.Add(koc);
                        }
                    }
                    #endregion Operator

                    #region Operator Grup
                    lstRecId.Clear();
                    lstRecId = new List<int>();
                    kAltDeger = new StringBuilder();
                    // Operator groups repeat the market steps with GroupRemark and
                    // PacketOperatorGroups.
                    List<OperatorView> lstOperatorGroups = operatorGroupView.Where(r => r.Check == true).ToList();

                    foreach (OperatorView oItem in lstOperatorGroups)
                    {
                        if (oItem != null)
                        {
                            lstRecId.Add(oItem.RecId);

                            kAltDeger.Append(oItem.Code);
                            kAltDeger.Append(",");
                        }
                    }

                    if (kAltDeger.Length > 0)
                    {
                        if (oDo.GroupRemark != kAltDeger.ToString().TrimEnd(','))
                            oDo.State = BelteTix.Data.State.Modified;

                        oDo.GroupRemark = kAltDeger.ToString().TrimEnd(',');
                    }
                    else
                    {
                        oDo.GroupRemark = string.Empty;
                        if (oDo.RecId > 0)
                            oDo.State = BelteTix.Data.State.Modified;
                    }

                    foreach (PacketOperatorGroup oRow in oDo.PacketOperatorGroups)
                    {
                        if (!lstRecId.Contains(Convert.ToInt32(oRow.OperatorGroupId)))
                        {
                            oRow.State = BelteTix.Data.State.Deleted;
                        }
                    }

                    foreach (PacketOperatorGroup vRow in oDo.PacketOperatorGroups.ToList())
                    {
                        if (vRow.State == BelteTix.Data.State.Deleted && vRow.RecId == 0)
                        {
                            oDo.PacketOperatorGroups.Remove(vRow);
                        }
                    }

                    foreach (int opId in lstRecId)
                    {
                        PacketOperatorGroup oControl = oDo.PacketOperatorGroups.Where(cl => cl.OperatorGroupId == opId).FirstOrDefault();

                        if (oControl == null)
                        {
                            PacketOperatorGroup koc = new PacketOperatorGroup();
                            koc.OperatorGroupId = opId;
                            koc.State = BelteTix.Data.State.Added;
                            oDo.PacketOperatorGroups.Add(koc);

                        }
                        else if (oControl.State == BelteTix.Data.State.Deleted) oControl.State = BelteTix.Data.State.NoChanges;

                        // Every operator whose OperatorGroupId is the chosen group joins
                        // alicisatici and gets a PacketOperatorList row if it has none. An
                        // operator reached through both a market and a group sits twice in
                        // alicisatici. Only membership is tested later, so the duplicate makes no
                        // difference.
                        List<int> temp = BelteTixMain.operatorList.Where(r => r.OperatorGroupId == opId).Select(r => r.RecId).ToList();

                        foreach (int id in temp)
                        {
                            alicisatici.Add(id);
                            PacketOperatorList kPackOperatorList = oDo.PacketOperatorLists.Where(r => r.OperatorId == id).FirstOrDefault();
                            if (kPackOperatorList == null)
                            {
                                PacketOperatorList koc = new PacketOperatorList();
                                koc.OperatorId = id;
                                koc.PacketId = oDo.RecId;
                                koc.State = BelteTix.Data.State.Added;
                                oDo.PacketOperatorLists.Add(koc);
                            }

                        }
                    }
                    #endregion Operator Grup

                    #region haric OpertorPackeOperatorDif

                    lstRecId = new List<int>();
                    // Checked rows of haricView are excluded operators. Each one is removed from
                    // alicisatici with RemoveAll, so every copy goes, and gets a
                    // PackettOperatorDif row unless one already exists. Example: operator 12,
                    // reached through a market and a group, appears twice in alicisatici, and
                    // excluding it removes both.
                    List<OperatorView> haricOperators = haricView.Where(r => r.Check == true).ToList();

                    foreach (OperatorView oSira in haricOperators)
                    {
                        if (oSira != null)
                        {
                            lstRecId.Add(oSira.RecId);
                            if (alicisatici.Contains(oSira.RecId))
                            {
                                alicisatici.RemoveAll(x => x == oSira.RecId);
                            }

                            if (!oDo.PackettOperatorDifs.Any(r => r.OperatorId == oSira.RecId))
                            {
                                PackettOperatorDif oPackettOperatorDif = new PackettOperatorDif();
                                oPackettOperatorDif.OperatorId = oSira.RecId;
                                oPackettOperatorDif.PacketId = oDo.RecId;
                                oPackettOperatorDif.State = BelteTix.Data.State.Added;
                                oDo.PackettOperatorDifs.Add(oPackettOperatorDif);
                            }
                        }
                    }

                    // Stored exclusion rows that are no longer checked are marked Deleted, and
                    // those checked again are set back to NoChanges.
                    foreach (PackettOperatorDif oRow in oDo.PackettOperatorDifs)
                    {
                        if (!lstRecId.Contains(oRow.OperatorId.Value))
                        {
                            oRow.State = BelteTix.Data.State.Deleted;
                        }
                        else if (oRow.State == BelteTix.Data.State.Deleted) oRow.State = BelteTix.Data.State.NoChanges;
                    }

                    // The derived operator list is settled only now, after exclusions have left
                    // alicisatici. Rows whose operator is not in it are marked Deleted. Deleted
                    // rows whose operator is reached again return to NoChanges, and Added rows
                    // stay Added. This is why the market, operator and group sections only add
                    // list rows and never delete them.
                    foreach (PacketOperatorList oRow in oDo.PacketOperatorLists)
                    {
                        if (!alicisatici.Contains(oRow.OperatorId.Value))
                        {
                            oRow.State = BelteTix.Data.State.Deleted;
                        }
                        else if (oRow.State == BelteTix.Data.State.Deleted) oRow.State = BelteTix.Data.State.NoChanges;
                    }

                    // Unsaved rows just marked Deleted are dropped so they are never sent. An
                    // excluded operator added to the list earlier in this call is one such row.
                    foreach (PacketOperatorList vRow in oDo.PacketOperatorLists.ToList())
                    {
                        if (vRow.State == BelteTix.Data.State.Deleted && vRow.RecId == 0)
                        {
                            oDo.PacketOperatorLists.Remove(vRow);
                        }
                    }
                    #endregion haric OpertorPackeOperatorDif

                    // A packet without a RecId is forced back to Added, because the remark steps
                    // above may have set Modified on it.
                    if (oDo.RecId == 0)
                        oDo.State = BelteTix.Data.State.Added;

                    oDo.BuySale = FrmType;

                    // PacketType is fixed at 3 for packets saved from this form, and BuySale was
                    // just set from FrmType.
                    oDo.PacketType = (short)3;

                    if (CiftKay)
                    {
                        // stDO is built from oDo only after all reconciliation is done. It gets
                        // the opposite BuySale: FrmType 1 gives 0, and any other FrmType gives 1.
                        // Its header, markets and room types are marked Added so the server takes
                        // them as new rows.
                        stDO = BelteTixMain.DataContractSerialization<Packet>(oDo);
                        stDO.BuySale = (short)(FrmType == 1 ? 0 : 1);
                        stDO.State = BelteTix.Data.State.Added;

                        foreach (PacketMarket kSaleDeger in stDO.PacketMarkets)
                        {
                            kSaleDeger.State = BelteTix.Data.State.Added;
                        }


                        foreach (PacketRoomType kSaleDeger in stDO.PacketRoomTypes)
                        {
                            kSaleDeger.State = BelteTix.Data.State.Added;
                        }

                        foreach (PacketRoomType kSaleDeger in stDO.PacketRoomTypes)
                        {
                            kSaleDeger.State = BelteTix.Data.State.Added;
                        }
                    }

                    // These are the inputs for the clash check. Operator ids come from
                    // PacketOperatorLists and room type ids are read with null as 0. The three
                    // date ranges are those filled above, and stay days are read with null as 0.
                    List<int> OperatorIds = oDo.PacketOperatorLists.Select(r => r.OperatorId.Value).ToList();
                    List<int> RoomtypesIds = oDo.PacketRoomTypes.Select(r => r.HotelRoomTypeId.GetValueOrDefault(0)).ToList();
                    FilterDateInfo saleDates = new FilterDateInfo { BeginDate = oDo.SalesDateBegin.Value, EndDate = oDo.SalesDateEnd.Value };
                    FilterDateInfo serviceDates = new FilterDateInfo { BeginDate = oDo.StayDateBegin.Value, EndDate = oDo.StayDateEnd.Value };
                    FilterDateInfo checkInDates = new FilterDateInfo { BeginDate = oDo.CheckinDateBegin.Value, EndDate = oDo.CheckinDateEnd.Value };
                    FilterDayInfo filterDay = new FilterDayInfo { BeginDay = oDo.StayDaysBegin ?? 0, EndDay = oDo.StayDaysEnd ?? 0 };


                    // CheckPacketState runs before UpdatePacket, so a possible duplicate can be
                    // confirmed or cancelled before anything is written.
                    returnMessage retPack = BelteTixMain.rClient.CheckPacketState(oDo.RecId
                                                                                    , oDo.HotelId.Value
                                                                                    , oDo.BuySale.Value
                                                                                    , OperatorIds
                                                                                    , saleDates
                                                                                    , serviceDates
                                                                                    , checkInDates
                                                                                    , oDo.PacketType.Value
                                                                                    , oDo.PacketStyle.GetValueOrDefault()
                                                                                    , RoomtypesIds
                                                                                    , filterDay
                                                                                    , oDo.PacketPercent.GetValueOrDefault(0)
                                                                                    , oDo.Amount.GetValueOrDefault(0)
                                                                                    );
                    // ErrorType 3 is the case the prompt treats as an identical packet already
                    // saved. Yes goes on to save anyway and No stops the save. Any other ErrorType
                    // from this check is not acted on, and the save proceeds.
                    if (retPack.ErrorType == 3)
                    {
                        if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Aynı paket daha önce kaydedilmiş yinede devam etmek istiyormusunuz?"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {

                        }
                        else
                        {
                            oDo.PropertyChanged += oEb_PropertyChanged;
                            return;
                        }
                    }

                    // The wait cursor covers the blocking UpdatePacket call and is reset as soon
                    // as the call returns.
                    this.Cursor = Cursors.WaitCursor;
                    returnMessage ret = BelteTixMain.rClient.UpdatePacket(oDo);
                    this.Cursor = Cursors.Default;
                    // A non-zero ErrorType means the save failed; the server message is shown and
                    // the form stays open. oDo keeps the states set above, and a new click
                    // rebuilds them from the controls.
                    if (ret.ErrorType != 0)
                    {
                        this.Cursor = Cursors.Default;
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, ret.Message));
                        oDo.PropertyChanged += oEb_PropertyChanged;
                    }
                    else
                    {
                        // The id returned by the server is stored on oDo. This matters for a new
                        // packet, whose RecId was 0 until now.
                        oDo.RecId = ret.RecId;

                        // The mirror is sent asynchronously once the main save succeeds, and
                        // rClient_UpdatePacketCompleted receives the result.
                        if (CiftKay)
                            BelteTixMain.rClient.UpdatePacketAsync(stDO, rClient_UpdatePacketCompleted);

                        // The combination form opens for every new packet. For an edited packet it
                        // opens only when the sale begin or end differs from OrjEb. The comparison
                        // uses the values after the default filling and end-of-day widening above.
                        if (islem == islemTipi.Yeni)
                        {
                            OpenCombinationForm();
                        }
                        else
                        {
                            if (oDo.SalesDateBegin != OrjEb.SalesDateBegin ||
                               oDo.SalesDateEnd != OrjEb.SalesDateEnd)
                            {
                                OpenCombinationForm();
                            }
                        }
                        

                        #region Actif Formlara Bilgi Gönder

                        // The form in acanForm receives the saved packet through its own method.
                        // The checks compare exact types with GetType, so a form derived from one
                        // of these types would not match.
                        if (acanForm.GetType() == typeof(ContractList))
                            ((ContractList)acanForm).PacketHelp(oDo);
                        if (acanForm.GetType() == typeof(ContractEdit))
                            ((ContractEdit)acanForm).PacketLoad(oDo);
                        if (acanForm.GetType() == typeof(PacketList))
                            ((PacketList)acanForm).PacketLoad(oDo);

                        #endregion Actif Formlara Bilgi Gönder

                        // oDo is set back to NoChanges before the form closes.
                        oDo.State = BelteTix.Data.State.NoChanges;
                        Close();
                    }
                }
            }
        }
    }
}
