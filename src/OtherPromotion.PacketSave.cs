/*
 * Saves the promotion packet bound to oOp when the toolbar item is clicked. After a confirmation
 * it validates the form and fills open date ranges. It then reconciles every child collection of
 * oOp with the grids, check lists and views by setting each row's State to Added, Modified,
 * Deleted or Unchanged, and drops unsaved rows that end up Deleted. The whole packet graph goes to
 * BelteTixMain.rClient.UpdatePacket in one blocking call, with a duplicate check first for packets
 * that are not main packets. The field stDO carries a second packet: the mirrored buy/sell copy
 * when CiftKay is set, then, for a main packet, each sub-packet built or refreshed per matching
 * contract. On success the calling form in acanForm is refreshed and this form closes; on failure
 * oOp keeps the states written here, so the next click runs the same passes over them.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using BelteTix.Data;
using BelteTix.Framework;
using BelteTix.WebApiClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class OtherPromotion : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Control leaves early in five cases: the first prompt answered No, the first failed
        /// check, a forced code left empty, a declined duplicate or a failed main save. Only a
        /// successful main save goes on to the mirrored copy, the sub-packets, the caller refresh
        /// and the close.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            // EndEdit pushes pending binding edits into oOp. Moving the focus makes the current
            // editor post its value before validation reads it.
            OpBindingSource.EndEdit();
            textEdit2.Focus();
            // This collects the effective operator ids from markets, direct operators and groups.
            // Excluded operators are removed from it later.
            List<int> effectiveOperatorIds = new List<int>();
            // Answering No ends the handler with nothing changed, not even CiftKay or the handler
            // attachment on oOp.
            if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Kaydı Onaylıyor Musunuz?"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The checkbox alone is not enough. The mirrored copy is saved only when the
                // second prompt is also answered Yes.
                this.CiftKay = checkEdit1.Checked;
                if (this.CiftKay)
                {
                    // The prompt text is picked by FrmType: 1 gives the first text, any other
                    // value the second. FrmType is the same value that later becomes BuySale and
                    // decides the mirrored side.
                    if ((XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, ((this.FrmType == 1) ? "Alış " : "Satış ") + "Kısmınında oluşturulmasını onaylıyormusunuz?"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes))
                    {
                        this.CiftKay = true;
                    }
                    else
                    {
                        this.CiftKay = false;
                    }
                }

                // The first failed check shows its message and stops. Nothing on oOp has been
                // changed at that point.
                if (string.IsNullOrEmpty(oOp.PacketName))
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, " Adı Yazınız"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (!oOp.Authority.HasValue)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Yetki kodunu Seçiniz"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (!oOp.SalesDateBegin.HasValue || !oOp.SalesDateEnd.HasValue)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Satış Tarihleri  boş geçilemez..."), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (oOp.SalesDateEnd < oOp.SalesDateBegin)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Satış bitiş tarihi başlangıç tarihinden büyük olamaz..."), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (this.checkedListBoxControl1.CheckedItems.Count == 0)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Pansiyon Seçimi yapılmadı"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (this.dtCheckEnd.Text != "" && this.dtCheckEnd.DateTime < this.dtCheckBeg.DateTime)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Giriş bitiş tarihi başlangıç tarihinden küçük olamaz..."), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (this.dtStyEnd.Text != "" && this.dtStyEnd.DateTime < this.dtStyBeg.DateTime)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Konaklama bitiş tarihi başlangıç tarihinden küçük olamaz..."), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (this.dateEdit8.Text == "")
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Kayıt Tarihi boş geçilemez..."), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (oOp.PacketAccAdultPrices.Any() && oOp.RoomPaxPercent > 0)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "yaş indiriminde hem yüzde hemde tutar indirimi olamaz..."), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (gridView7.HasColumnErrors)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Konaklama tutar girişinde hata var"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    // Open ranges get wide defaults, 1900-01-01 to 2099-12-31, so the later .Value
                    // reads for the duplicate check and the contract lookup never meet a null. An
                    // empty rollingDay becomes 0 and an empty AdultAgeEnd becomes 99.
                    if (!oOp.StayDateEnd.HasValue)
                        oOp.StayDateEnd = new DateTime(2099, 12, 31);
                    if (!oOp.StayDateBegin.HasValue)
                        oOp.StayDateBegin = new DateTime(1900, 01, 01);
                    if (!oOp.CheckinDateEnd.HasValue)
                        oOp.CheckinDateEnd = new DateTime(2099, 12, 31);
                    if (!oOp.CheckinDateBegin.HasValue)
                        oOp.CheckinDateBegin = new DateTime(1900, 01, 01);
                    if (!oOp.SalesDateEnd.HasValue)
                        oOp.SalesDateEnd = new DateTime(2099, 12, 31);
                    if (!oOp.MaxCheckOutDate.HasValue)
                        oOp.MaxCheckOutDate = new DateTime(2099, 12, 31);
                    if (!oOp.SalesDateBegin.HasValue)
                        oOp.SalesDateBegin = new DateTime(1900, 01, 01);
                    if (!oOp.rollingDay.HasValue)
                        oOp.rollingDay = 0;
                    if (!oOp.AdultAgeEnd.HasValue)
                        oOp.AdultAgeEnd = 99;

                    var salesDateEnd = oOp.SalesDateEnd.Value;

                    // An end date entered without a time is moved to 23:59:59 of the same day, so
                    // sales on the last day are included. An end with any hour or minute set is
                    // left unchanged.
                    if (salesDateEnd.Hour == 0 && salesDateEnd.Minute == 0)
                        oOp.SalesDateEnd = new DateTime(salesDateEnd.Year, salesDateEnd.Month, salesDateEnd.Day, 23, 59, 59);

                    // Captions flagged Forced for this form make the matching code lookup
                    // mandatory. The return happens before any collection is touched.
                    var forcedCaptions = BelteTixMain.codeCaptionList.Where(cl => cl.TableName == formName && cl.Forced == 1).ToList();

                    // Holds the caption of the forced code being checked, so the message can name
                    // the field the user must fill.
                    string caption = "";
                    foreach (CodeCaption codeCaption in forcedCaptions)
                    {
                        var codeName = codeCaption.CodeName;
                        caption = codeCaption.Caption;
                        // Each forced caption is tied to one of the three code fields through
                        // CodeName. A caption with any other CodeName is passed over without a
                        // check.
                        if (codeName == "Code1")
                        {
                            // The lookup editor is read when it is visible, otherwise the plain
                            // text editor. Convert.ToString turns a null EditValue into an empty
                            // string, so null and empty both fail the check.
                            if (string.IsNullOrEmpty(Convert.ToString(code1LookUpEdit.Visible ? code1LookUpEdit.EditValue : code1TextEdit.EditValue)))
                            {
                                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Lütfen " + caption + " Seçiniz..."));
                                return;
                            }
                        }
                        if (codeName == "Code2")
                        {
                            if (string.IsNullOrEmpty(Convert.ToString(code2LookUpEdit.Visible ? code2LookUpEdit.EditValue : code2TextEdit.EditValue)))
                            {
                                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Lütfen " + caption + " Seçiniz..."));
                                return;
                            }
                        }
                        if (codeName == "Code3")
                        {
                            if (string.IsNullOrEmpty(Convert.ToString(code3LookUpEdit.Visible ? code3LookUpEdit.EditValue : code3TextEdit.EditValue)))
                            {
                                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Lütfen " + caption + " Seçiniz..."));
                                return;
                            }
                        }
                    }
                    // The handler is detached before the many field writes below, so
                    // oEb_PropertyChanged does not fire for each one. It is attached again when the
                    // save is declined at the duplicate question or fails.
                    oOp.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(this.oEb_PropertyChanged);
                    // Collects the ids that must survive in the collection being synced. The same
                    // variable is refilled for days, child prices, room types, markets, operators,
                    // groups and exclusions in turn.
                    List<int> keptIds = new List<int>();
                    // A new packet adds every day and child row as new. An edited packet syncs
                    // them against the grids by RecId.
                    if (islem == islemTipi.Yeni)
                    {
                        // The header of a new packet is flagged Added here. The remark passes
                        // below may switch it to Modified; the RecId 0 check after the weekday
                        // flags sets it back to Added while the packet is unsaved.
                        oOp.State = BelteTix.Data.State.Added;
                        // Day rows are copied from dt_chouseDay only when radioGroup1 has index 1.
                        // With any other index a new packet gets no day rules at all.
                        if(radioGroup1.SelectedIndex == 1)
                        {
                            foreach (DataRow dayRow in this.dt_chouseDay.Rows)
                            {

                                PacketDay item = new PacketDay();
                                item.PacketId = new int?(oOp.RecId);
                                // Unboxing with (short) needs the column's type to be exactly
                                // Int16, or it throws InvalidCastException.
                                item.BeginDay = new short?((short)dayRow["BeginDay"]);
                                item.EndDay = new short?((short)dayRow["EndDay"]);
                                item.DayNumber = new short?((short)dayRow["DayNumber"]);
                                item.State = BelteTix.Data.State.Added;
                                oOp.PacketDays.Add(item);
                            }
                        }
                        // Child price rows follow the same rule with radioGroup3: only index 1
                        // copies dt_ChildPrice into PacketChilds.
                        if (radioGroup3.SelectedIndex == 1)
                        {
                            foreach (DataRow childRow in this.dt_ChildPrice.Rows)
                            {
                                PacketChild item = new PacketChild();
                                item.PacketId = new int?(oOp.RecId);
                                item.ChildAgeBegin = new short?((short)((childRow["ChildAgeBegin"] ?? 0)));
                                item.ChildAgeEnd = new short?((short)((childRow["ChildAgeEnd"] ?? 0)));
                                var val1 = childRow["Price"] ?? 0;
                                var val2 = childRow["Child1"] ?? 0;
                                var val3 = childRow["Child2"] ?? 0;
                                var val4 = childRow["Child3"] ?? 0;
                                var val5 = childRow["Child4"] ?? 0;
                                var val6 = childRow["Child5"] ?? 0;
                                var val7 = childRow["Child6"] ?? 0;
                                // A DBNull cell prints as an empty string, so it is stored as 0.
                                item.Price = new double?(Convert.ToDouble(((val1 == (object)0) || (val1 == null) || (val1.ToString() == string.Empty) ? "0" : val1.ToString())));
                                item.State = BelteTix.Data.State.Added;
                                item.Child1 = new double?(Convert.ToDouble(((val2 == (object)0) || (val2 == null) || (val2.ToString() == string.Empty) ? "0" : val2.ToString())));
                                item.Child2 = new double?(Convert.ToDouble(((val3 == (object)0) || (val3 == null) || (val3.ToString() == string.Empty) ? "0" : val3.ToString())));
                                item.Child3 = new double?(Convert.ToDouble(((val4 == (object)0) || (val4 == null) || (val4.ToString() == string.Empty) ? "0" : val4.ToString())));
                                item.Child4 = new double?(Convert.ToDouble(((val5 == (object)0) || (val5 == null) || (val5.ToString() == string.Empty) ? "0" : val5.ToString())));
                                item.Child5 = new double?(Convert.ToDouble(((val6 == (object)0) || (val6 == null) || (val6.ToString() == string.Empty) ? "0" : val6.ToString())));
                                item.Child6 = new double?(Convert.ToDouble(((val7 == (object)0) || (val7 == null) || (val7.ToString() == string.Empty) ? "0" : val7.ToString())));

                                oOp.PacketChilds.Add(item);
                            }
                        }
                    }
                    else
                    {
                        // Index 0 turns day rules off, so every saved day row is flagged Deleted.
                        if(radioGroup1.SelectedIndex == 0)
                        {
                            foreach (PacketDay item in oOp.PacketDays)
                            {
                                item.State = BelteTix.Data.State.Deleted;
                            }
                        }
                        // Grid rows are matched to saved PacketDay rows through the RecId column
                        // kept in dt_chouseDay. That column is empty only for rows typed in since
                        // loading.
                        foreach (DataRow dayRow in this.dt_chouseDay.Rows)
                        {

                            // An empty RecId cell marks a row added in the grid since loading.
                            if (string.IsNullOrEmpty(dayRow["RecId"].ToString()))
                            {
                                PacketDay item = new PacketDay();
                                item.PacketId = new int?(oOp.RecId);
                                item.BeginDay = new short?((short)dayRow["BeginDay"]);
                                item.EndDay = new short?((short)dayRow["EndDay"]);
                                item.DayNumber = new short?((short)dayRow["DayNumber"]);
                                item.State = BelteTix.Data.State.Added;
                                oOp.PacketDays.Add(item);
                            }
                            else
                            {
                                // The (int) unboxing needs the RecId column to hold Int32 values.
                                // The id is recorded even when no matching PacketDay is found;
                                // that grid row is then not applied to anything.
                                keptIds.Add((int)dayRow["RecId"]);
                                PacketDay packetDay = oOp.PacketDays.Where(cl => cl.RecId == (int)dayRow["RecId"]).FirstOrDefault();
                                if (packetDay != null)
                                {
                                    packetDay.BeginDay = new short?((short)dayRow["BeginDay"]);
                                    packetDay.EndDay = new short?((short)dayRow["EndDay"]);
                                    packetDay.DayNumber = new short?((short)dayRow["DayNumber"]);
                                    // A matched row is flagged Modified whether or not any of its
                                    // three values changed.
                                    packetDay.State = BelteTix.Data.State.Modified;
                                }
                            }
                        }     
                        // Example: saved rows 10, 11 and 12 with grid rows 10 and 12 leave keptIds
                        // as [10, 12], so row 11 is flagged Deleted and rows 10 and 12 stay
                        // Modified.
                        foreach (PacketDay packetDay in oOp.PacketDays)
                        {
                            // The RecId > 0 test keeps rows added just above (RecId 0) from being
                            // flagged Deleted.
                            if (!keptIds.Contains(Convert.ToInt32(packetDay.RecId)) && packetDay.RecId > 0)
                            {
                                packetDay.State = BelteTix.Data.State.Deleted;
                            }
                        }
                        // keptIds is reused for each collection and must be reset, or day ids would
                        // leak into the child-price sync.
                        keptIds = new List<int>();

                        // Child price rows go through the same three steps as the day rows: a new
                        // Added row for an empty RecId, an update flagged Modified for a matched
                        // id, and Deleted for a saved row no longer in the grid.
                        foreach (DataRow childRow in this.dt_ChildPrice.Rows)
                        {
                            if (string.IsNullOrEmpty(childRow["RecId"].ToString()))
                            {
                                PacketChild item = new PacketChild();
                                item.PacketId = new int?(oOp.RecId);
                                // These direct casts need every cell filled with the column's
                                // exact type. A DBNull cell throws InvalidCastException.
                                item.ChildAgeBegin = new short?((short)childRow["ChildAgeBegin"]);
                                item.ChildAgeEnd = new short?((short)childRow["ChildAgeEnd"]);
                                item.Price = new double?((double)childRow["Price"]);
                                item.State = BelteTix.Data.State.Added;
                                item.Child1 = new double?((double)childRow["Child1"]);
                                item.Child2 = new double?((double)childRow["Child2"]);
                                item.Child3 = new double?((double)childRow["Child3"]);
                                item.Child4 = new double?((double)childRow["Child4"]);
                                item.Child5 = new double?((double)childRow["Child5"]);
                                item.Child6 = new double?((double)childRow["Child6"]);
                                oOp.PacketChilds.Add(item);
                            }
                            else
                            {
                                keptIds.Add((int)childRow["RecId"]);
                                PacketChild packetChild = oOp.PacketChilds.Where(cl => cl.RecId == (int)childRow["RecId"]).FirstOrDefault();
                                if (packetChild != null)
                                {
                                    packetChild.ChildAgeBegin = new short?((short)childRow["ChildAgeBegin"]);
                                    packetChild.ChildAgeEnd = new short?((short)childRow["ChildAgeEnd"]);
                                    packetChild.Price = new double?((double)childRow["Price"]);
                                    packetChild.Child1 = new double?((double)childRow["Child1"]);
                                    packetChild.Child2 = new double?((double)childRow["Child2"]);
                                    packetChild.Child3 = new double?((double)childRow["Child3"]);
                                    packetChild.Child4 = new double?((double)childRow["Child4"]);
                                    packetChild.Child5 = new double?((double)childRow["Child5"]);
                                    packetChild.Child6 = new double?((double)childRow["Child6"]);
                                    packetChild.State = BelteTix.Data.State.Modified;
                                }
                            }
                        }
                        foreach (PacketChild packetChild in oOp.PacketChilds)
                        {
                            // As with the days, PacketChild rows added just above carry RecId 0
                            // and so stay Added instead of being flagged Deleted.
                            if (!keptIds.Contains(Convert.ToInt32(packetChild.RecId)) && packetChild.RecId > 0)
                            {
                                packetChild.State = BelteTix.Data.State.Deleted;
                            }
                        }


                    }
                    // With RoomPax 0 the adult prices are cleared. The pAdultPrice pass below then
                    // re-adds every one of them as Deleted.
                    if (oOp.RoomPax == 0)
                    {
                        oOp.PacketAccAdultPrices.Clear();
                    }
                    // Prices with RecId 0 are new and get the packet id. Every saved price is sent
                    // as Modified whether or not it changed.
                    foreach (PacketAccAdultPrice item in oOp.PacketAccAdultPrices)
                    {
                        if (item.RecId == 0)
                        {
                            item.State = BelteTix.Data.State.Added;
                            item.PacketId = new int?(oOp.RecId);
                        }
                        else
                        {
                            item.State = BelteTix.Data.State.Modified;
                        }
                    }
                    // Entries of pAdultPrice with no RecId match in the current list are appended
                    // flagged Deleted, so the server removes the rows dropped in the grid.
                    foreach (PacketAccAdultPrice oldPrice in this.pAdultPrice)
                    {
                        PacketAccAdultPrice existingPrice = oOp.PacketAccAdultPrices.Where(cl => cl.RecId == oldPrice.RecId).FirstOrDefault();
                        if (existingPrice == null)
                        {
                            // The old entry object itself is added back. It keeps its saved RecId,
                            // which lets the server find the row it must remove.
                            oldPrice.State = BelteTix.Data.State.Deleted;
                            oOp.PacketAccAdultPrices.Add(oldPrice);
                        }
                    }
                    // For room types keptIds holds HotelRoomType RecIds, which are compared below
                    // with PacketRoomType.HotelRoomTypeId.
                    keptIds = new List<int>();              
                    foreach (OperatorView oItem in this.roomView)
                    {
                        // Only checked rows that also exist in contractRoomTypeList count as
                        // selected room types.
                        HotelRoomType item = contractRoomTypeList.Where(cl => cl.RecId == oItem.RecId).FirstOrDefault();
                        if (item != null && oItem.Check)
                        {
                            keptIds.Add(item.RecId);
                        }
                    }
                    foreach (PacketRoomType item in oOp.PacketRoomTypes)
                    {
                        // Convert.ToInt32 turns a null HotelRoomTypeId into 0, so such a row is
                        // compared as 0.
                        if (!keptIds.Contains(Convert.ToInt32(item.HotelRoomTypeId)))
                        {
                            item.State = BelteTix.Data.State.Deleted;
                        }
                    }
                    // Rows with RecId 0 were never saved, so there is nothing to delete on the
                    // server and they are simply dropped. Saved rows keep the Deleted flag so the
                    // server removes them. The ToList copy lets the loop remove items from the
                    // collection it walks. The same pattern repeats for board costs, markets,
                    // operators, groups, operator lists and hotel lists.
                    foreach (PacketRoomType roomType in oOp.PacketRoomTypes.ToList())
                    {
                        if (roomType.State == BelteTix.Data.State.Deleted && roomType.RecId == 0)
                        {
                            oOp.PacketRoomTypes.Remove(roomType);
                        }
                    }
                    // Example: saved room types 3 and 4 with 4 and 7 checked. Row 3 is flagged
                    // Deleted, row 4 keeps its state, and room type 7 gets a new Added row with
                    // the packet's RecId.
                    foreach (int roomTypeId in keptIds)
                    {
                        // The match uses both HotelRoomTypeId and PacketId. For an unsaved packet,
                        // PacketId is compared against RecId 0.
                        PacketRoomType existingRoomType = oOp.PacketRoomTypes.Where(cl => cl.HotelRoomTypeId == roomTypeId && cl.PacketId == oOp.RecId).FirstOrDefault();
                        if (existingRoomType == null)
                        {

                            PacketRoomType item = new PacketRoomType();
                            item.PacketId = new int?(oOp.RecId);
                            item.HotelRoomTypeId = new int?(roomTypeId);
                            item.State = BelteTix.Data.State.Added;
                            oOp.PacketRoomTypes.Add(item);
                        }
                        else if (existingRoomType.State == BelteTix.Data.State.Deleted) existingRoomType.State = BelteTix.Data.State.Unchanged;
                    }
                    List<int> boardCostIds = new List<int>();
                    foreach (DevExpress.XtraEditors.Controls.ListBoxItem listBoxItem in this.checkedListBoxControl1.CheckedItems)
                    {
                        // A checked value not found in oBoardCost comes back as 0 from
                        // FirstOrDefault and is added as 0.
                        int item = this.oBoardCost.Where(cl => cl == (int)listBoxItem.Value).FirstOrDefault();
                        boardCostIds.Add(item);
                    }
                    // Saved board cost rows are compared by BoardCostId against the checked
                    // values. Rows whose board is no longer checked are flagged Deleted.
                    foreach (PacketBoardCost pca in oOp.PacketBoardCosts)
                    {
                        if (!boardCostIds.Contains(Convert.ToInt32(pca.BoardCostId)))
                        {
                            pca.State = BelteTix.Data.State.Deleted;
                        }
                    }
                    foreach (PacketBoardCost boardCost in oOp.PacketBoardCosts.ToList())
                    {
                        if (boardCost.State == BelteTix.Data.State.Deleted && boardCost.RecId == 0)
                        {
                            oOp.PacketBoardCosts.Remove(boardCost);
                        }
                    }
                    // Board costs use the same add-or-revive step as room types and match on
                    // BoardCostId and PacketId together.
                    foreach (int boardCostId in boardCostIds)
                    {
                        PacketBoardCost existingBoardCost = oOp.PacketBoardCosts.Where(cl => cl.BoardCostId == boardCostId && cl.PacketId == oOp.RecId).FirstOrDefault();
                        if (existingBoardCost == null)
                        {
                            PacketBoardCost item = new PacketBoardCost();
                            item.PacketId = new int?(oOp.RecId);
                            item.BoardCostId = new int?(boardCostId);
                            item.State = BelteTix.Data.State.Added;
                            oOp.PacketBoardCosts.Add(item);
                        }
                        else if (existingBoardCost.State == BelteTix.Data.State.Deleted) existingBoardCost.State = BelteTix.Data.State.Unchanged;
                    }
                    keptIds.Clear();
                    keptIds = new List<int>();
                    // The builder gathers the checked market codes for MarketRemark, while keptIds
                    // gathers their RecIds for the PacketMarket sync.
                    StringBuilder stringBuilder = new StringBuilder();
                    List<OperatorView> checkedMarkets = this.marketView.Where(r => r.Check).ToList<OperatorView>();
                    foreach (OperatorView checkedItem in checkedMarkets)
                    {
                        if (checkedItem != null)
                        {
                            keptIds.Add(checkedItem.RecId);
                            stringBuilder.Append(checkedItem.Code);
                            stringBuilder.Append(",");
                        }
                    }
                    // With checked codes A and B, MarketRemark becomes "A,B". The header is
                    // flagged Modified only when that text changes, or when a saved packet ends up
                    // with no markets.
                    if (stringBuilder.Length > 0)
                    {
                        if (oOp.MarketRemark != stringBuilder.ToString().TrimEnd(','))
                            oOp.State = BelteTix.Data.State.Modified;
                        oOp.MarketRemark = stringBuilder.ToString().TrimEnd(',');
                    }
                    else
                    {
                        oOp.MarketRemark = string.Empty;
                        if (oOp.RecId > 0)
                            oOp.State = BelteTix.Data.State.Modified;
                    }
                    foreach (PacketMarket market in oOp.PacketMarkets)
                    {
                        if (!keptIds.Contains(Convert.ToInt32(market.MarketId)))
                        {
                            market.State = BelteTix.Data.State.Deleted;
                        }
                    }
                    foreach (PacketMarket market in oOp.PacketMarkets.ToList())
                    {
                        if (market.State == BelteTix.Data.State.Deleted && market.RecId == 0)
                        {
                            oOp.PacketMarkets.Remove(market);
                        }
                    }
                    foreach (int marketId in keptIds)
                    {
                        // Markets are matched by MarketId alone. Unlike room types and board
                        // costs, PacketId is not part of the match.
                        PacketMarket item = oOp.PacketMarkets.Where(cl => cl.MarketId == marketId).FirstOrDefault();
                        if (item == null)
                        {
                            PacketMarket item2 = new PacketMarket();
                            item2.MarketId = new int?(marketId);
                            item2.State = BelteTix.Data.State.Added;
                            oOp.PacketMarkets.Add(item2);
                        }
                        else if (item.State == BelteTix.Data.State.Deleted) item.State = BelteTix.Data.State.Unchanged;
                        // Every operator of a checked market joins the flattened operator list,
                        // even when it is not checked by itself.
                        var marketOperatorIds = (from r in BelteTixMain.operatorList where r.MarketId == marketId select r.RecId).ToList<int>();
                        foreach (int opId in marketOperatorIds)
                        {
                            // An operator is added once for each source that brings it, so
                            // effectiveOperatorIds can hold the same id more than once. The later
                            // Contains and RemoveAll calls work the same whatever the count.
                            effectiveOperatorIds.Add(opId);
                            // Only a missing PacketOperatorList row is created here. An existing
                            // row, even one flagged Deleted, is left for the pass after the
                            // exclusions, which revives it.
                            PacketOperatorList packetOperatorList = oOp.PacketOperatorLists.Where(r => r.OperatorId == opId).FirstOrDefault();
                            if (packetOperatorList == null)
                            {
                                PacketOperatorList packetOperator = new PacketOperatorList();
                                packetOperator.OperatorId = new int?(opId);
                                packetOperator.PacketId = new int?(oOp.RecId);
                                packetOperator.State = BelteTix.Data.State.Added;
                                oOp.PacketOperatorLists.Add(packetOperator);
                            }
                        }
                    }
                    keptIds = new List<int>();
                    // Directly checked operators build OperatorRemark in the same way the markets
                    // build MarketRemark, with the same rule for when the header becomes Modified.
                    StringBuilder operatorCodes = new StringBuilder();
                    List<OperatorView> checkedOperators = this.opView.Where(r => r.Check).ToList<OperatorView>();
                    foreach (OperatorView checkedItem in checkedOperators)
                    {
                        if (checkedItem != null)
                        {
                            keptIds.Add(checkedItem.RecId);
                            operatorCodes.Append(checkedItem.Code);
                            operatorCodes.Append(",");
                        }
                    }
                    if (operatorCodes.Length > 0)
                    {
                        if (oOp.OperatorRemark != operatorCodes.ToString().TrimEnd(','))
                            oOp.State = BelteTix.Data.State.Modified;
                        oOp.OperatorRemark = operatorCodes.ToString().TrimEnd(',');
                    }
                    else
                    {
                        oOp.OperatorRemark = string.Empty;
                        if (oOp.RecId > 0)
                            oOp.State = BelteTix.Data.State.Modified;
                    }
                    foreach (PacketOperator packetOperator in oOp.PacketOperators)
                    {
                        if (!keptIds.Contains(Convert.ToInt32(packetOperator.OperatorId)))
                        {
                            packetOperator.State = BelteTix.Data.State.Deleted;
                        }
                    }
                    foreach (PacketOperator packetOperator in oOp.PacketOperators.ToList())
                    {
                        if (packetOperator.State == BelteTix.Data.State.Deleted && packetOperator.RecId == 0)
                        {
                            oOp.PacketOperators.Remove(packetOperator);
                        }
                    }
                    // Each checked operator goes into effectiveOperatorIds and is recorded twice:
                    // as a PacketOperator row for the direct choice and as a PacketOperatorList
                    // row in the flattened set.
                    foreach (int opId in keptIds)
                    {
                        effectiveOperatorIds.Add(opId);
                        PacketOperator existingOperator = oOp.PacketOperators.Where(cl => cl.OperatorId == opId).FirstOrDefault();
                        if (existingOperator == null)
                        {
                            PacketOperator packetOperator = new PacketOperator();
                            packetOperator.OperatorId = new int?(opId);
                            packetOperator.State = BelteTix.Data.State.Added;
                            oOp.PacketOperators.Add(packetOperator);
                        }
                        else if (existingOperator.State == BelteTix.Data.State.Deleted) existingOperator.State = BelteTix.Data.State.Unchanged;
                        PacketOperatorList packetOperatorList = oOp.PacketOperatorLists.Where(r => r.OperatorId == opId).FirstOrDefault();
                        if (packetOperatorList == null)
                        {
                            PacketOperatorList packetOperator = new PacketOperatorList();
                            packetOperator.OperatorId = new int?(opId);
                            packetOperator.PacketId = new int?(oOp.RecId);
                            packetOperator.State = BelteTix.Data.State.Added;
                            oOp.PacketOperatorLists.Add(packetOperator);
                        }
                    }
                    keptIds = new List<int>();
                    // Groups follow the market pattern: codes go into GroupRemark and RecIds into
                    // keptIds for the PacketOperatorGroup sync.
                    StringBuilder groupCodes = new StringBuilder();
                    List<OperatorView> checkedGroups = this.operatorGroupView.Where(r => r.Check).ToList<OperatorView>();
                    foreach (OperatorView checkedItem in checkedGroups)
                    {
                        if (checkedItem != null)
                        {
                            keptIds.Add(checkedItem.RecId);
                            groupCodes.Append(checkedItem.Code);
                            groupCodes.Append(",");
                        }
                    }
                    if (groupCodes.Length > 0)
                    {
                        if (oOp.GroupRemark != groupCodes.ToString().TrimEnd(','))
                            oOp.State = BelteTix.Data.State.Modified;
                        oOp.GroupRemark = groupCodes.ToString().TrimEnd(',');
                    }
                    else
                    {
                        oOp.GroupRemark = string.Empty;
                        if (oOp.RecId > 0)
                            oOp.State = BelteTix.Data.State.Modified;
                    }
                    foreach (PacketOperatorGroup operatorGroup in oOp.PacketOperatorGroups)
                    {
                        if (!keptIds.Contains(Convert.ToInt32(operatorGroup.OperatorGroupId)))
                        {
                            operatorGroup.State = BelteTix.Data.State.Deleted;
                        }
                    }
                    foreach (PacketOperatorGroup operatorGroup in oOp.PacketOperatorGroups.ToList())
                    {
                        if (operatorGroup.State == BelteTix.Data.State.Deleted && operatorGroup.RecId == 0)
                        {
                            oOp.PacketOperatorGroups.Remove(operatorGroup);
                        }
                    }
                    foreach (int opId in keptIds)
                    {
                        PacketOperatorGroup existingGroup = oOp.PacketOperatorGroups.Where(cl => cl.OperatorGroupId == opId).FirstOrDefault();
                        if (existingGroup == null)
                        {
                            PacketOperatorGroup packetOperatorGroup = new PacketOperatorGroup();
                            packetOperatorGroup.OperatorGroupId = new int?(opId);
                            packetOperatorGroup.State = BelteTix.Data.State.Added;
                            oOp.PacketOperatorGroups.Add(packetOperatorGroup);
                        }
                        else if (existingGroup.State == BelteTix.Data.State.Deleted) existingGroup.State = BelteTix.Data.State.Unchanged;

                        // Each checked group also brings in all of its operators from
                        // BelteTixMain.operatorList.
                        var groupOperatorIds = (from r in BelteTixMain.operatorList where r.OperatorGroupId == opId select r.RecId).ToList<int>();
                        foreach (int id in groupOperatorIds)
                        {
                            effectiveOperatorIds.Add(id);
                            PacketOperatorList packetOperatorList = oOp.PacketOperatorLists.Where(r => r.OperatorId == id).FirstOrDefault();
                            if (packetOperatorList == null)
                            {
                                PacketOperatorList packetOperator = new PacketOperatorList();
                                packetOperator.OperatorId = new int?(id);
                                packetOperator.PacketId = new int?(oOp.RecId);
                                packetOperator.State = BelteTix.Data.State.Added;
                                oOp.PacketOperatorLists.Add(packetOperator);
                            }
                        }
                    }
                    // For exclusions keptIds holds the RecIds of the checked operators, compared
                    // below with PackettOperatorDif.OperatorId.
                    keptIds = new List<int>();
                    List<OperatorView> checkedExclusions = this.haricView.Where(r => r.Check).ToList<OperatorView>();
                    foreach (OperatorView checkedItem in checkedExclusions)
                    {
                        if (checkedItem != null)
                        {
                            keptIds.Add(checkedItem.RecId);

                            // List.RemoveAll drops every occurrence of the excluded id from
                            // effectiveOperatorIds. The operator-list pass below then flags the
                            // matching row Deleted.
                            if (effectiveOperatorIds.Contains(checkedItem.RecId))
                            {
                                effectiveOperatorIds.RemoveAll(x => x == checkedItem.RecId);
                            }

                            // An exclusion row is added only once per operator. An existing row
                            // keeps its state here, and the next loop decides whether it is
                            // revived.
                            if (!oOp.PackettOperatorDifs.Any(r => r.OperatorId == checkedItem.RecId))
                            {
                                PackettOperatorDif item = new PackettOperatorDif();
                                item.OperatorId = new int?(checkedItem.RecId);
                                item.PacketId = new int?(oOp.RecId);
                                item.State = BelteTix.Data.State.Added;
                                oOp.PackettOperatorDifs.Add(item);
                            }
                        }
                    }
                    // OperatorId.Value throws for a row with no operator id, so every
                    // PackettOperatorDif must carry one. A row checked again after an earlier
                    // Deleted flag returns to Unchanged.
                    foreach (PackettOperatorDif excludedOperator in oOp.PackettOperatorDifs)
                    {
                        if (!keptIds.Contains(excludedOperator.OperatorId.Value))
                        {
                            excludedOperator.State = BelteTix.Data.State.Deleted;
                        }
                        else if (excludedOperator.State == BelteTix.Data.State.Deleted) excludedOperator.State = BelteTix.Data.State.Unchanged;
                    }
                    // PacketOperatorLists is the flattened operator set. It holds the operators of
                    // the checked markets, the directly checked operators and the operators of the
                    // checked groups, with the excluded operators taken out. Any row whose
                    // operator is no longer in effectiveOperatorIds is flagged Deleted.
                    foreach (PacketOperatorList listedOperator in oOp.PacketOperatorLists)
                    {
                        // Example: market M brings operators 1 and 2, operator 3 is checked
                        // directly and operator 2 is excluded. effectiveOperatorIds ends as [1,
                        // 3], so rows 1 and 3 stay or are revived and row 2 is flagged Deleted, or
                        // dropped below if it was never saved.
                        if (!effectiveOperatorIds.Contains(listedOperator.OperatorId.Value))
                        {
                            listedOperator.State = BelteTix.Data.State.Deleted;
                        }
                        else if (listedOperator.State == BelteTix.Data.State.Deleted) listedOperator.State = BelteTix.Data.State.Unchanged;
                    }
                    foreach (PacketOperatorList listedOperator in oOp.PacketOperatorLists.ToList())
                    {
                        if (listedOperator.State == BelteTix.Data.State.Deleted && listedOperator.RecId == 0)
                        {
                            oOp.PacketOperatorLists.Remove(listedOperator);
                        }
                    }

                    // chkWeek items 0 to 6 are Monday to Sunday. A checked day is stored as 1, any
                    // other state as 0.
                    oOp.Monday = new short?((short)((this.chkWeek.Items[0].CheckState == CheckState.Checked) ? ((byte)1) : ((byte)0)));
                    oOp.Tuesday = new short?((short)((this.chkWeek.Items[1].CheckState == CheckState.Checked) ? ((byte)1) : ((byte)0)));
                    oOp.Wednesday = new short?((short)((this.chkWeek.Items[2].CheckState == CheckState.Checked) ? ((byte)1) : ((byte)0)));
                    oOp.Thursday = new short?((short)((this.chkWeek.Items[3].CheckState == CheckState.Checked) ? ((byte)1) : ((byte)0)));
                    oOp.Friday = new short?((short)((this.chkWeek.Items[4].CheckState == CheckState.Checked) ? ((byte)1) : ((byte)0)));
                    oOp.Saturday = new short?((short)((this.chkWeek.Items[5].CheckState == CheckState.Checked) ? ((byte)1) : ((byte)0)));
                    oOp.Sunday = new short?((short)((this.chkWeek.Items[6].CheckState == CheckState.Checked) ? ((byte)1) : ((byte)0)));
                    // PacketType is always 4 on this form. CheckPacketState falls back to the same
                    // value.
                    oOp.BuySale = FrmType;
                    oOp.PacketType = 4;
                    // This runs after all remark passes, which may have set Modified. An unsaved
                    // packet with RecId 0 is therefore sent as Added.
                    if (oOp.RecId == 0)
                        oOp.State = BelteTix.Data.State.Added;

                    // Only a main packet carries hotel selections and the flattened hotel list.
                    // Other packets go straight on to the mirrored copy.
                    if (this.IsMainPacket)
                    {
                        List<int> selectredHotel = new List<int>();
                        List<int> hotelIds = new List<int>();
                        // hotelInfo rows hold region, hotel or group RecIds, depending on
                        // radioGroup4. Only the checked rows count.
                        List<TransferRegionInfo> checkedHotelInfo = this.hotelInfo.Where(r => r.Check).ToList<TransferRegionInfo>();
                        foreach (TransferRegionInfo checkedItem in checkedHotelInfo)
                        {
                            if (checkedItem != null)
                            {
                                selectredHotel.Add(checkedItem.RecId);
                            }
                        }

                        // radioGroup4 decides what the hotelInfo RecIds stand for: 0 is regions, 1
                        // is hotels, 2 is hotel form groups. Choosing one mode flags the other two
                        // selection collections Deleted.
                        if (radioGroup4.SelectedIndex == 0)
                        {
                            // Saved region rows whose RegionId is no longer checked are flagged
                            // Deleted. A null RegionId is compared as 0.
                            foreach (var item in oOp.PacketHotelRegions)
                            {
                                if (!selectredHotel.Contains(Convert.ToInt32(item.RegionId)))
                                {
                                    item.State = BelteTix.Data.State.Deleted;
                                }
                            }

                            oOp.PacketHotelFormGroups.ForEach(r => r.State = BelteTix.Data.State.Deleted);
                            oOp.PacketHotels.ForEach(r => r.State = BelteTix.Data.State.Deleted);
                            foreach (int selectedId in selectredHotel)
                            {
                                PacketHotelRegion item = oOp.PacketHotelRegions.Where(cl => cl.RegionId == selectedId).FirstOrDefault();
                                if (item == null)
                                {
                                    PacketHotelRegion item2 = new PacketHotelRegion();
                                    item2.RegionId = new int?(selectedId);
                                    item2.State = BelteTix.Data.State.Added;
                                    oOp.PacketHotelRegions.Add(item2);
                                }
                            }
                            if (selectredHotel.Any())
                            {
                                // Region mode expands the checked regions into their hotels
                                // through BelteTixMain.hotelList. Nothing is checked means hotelIds
                                // stays empty.
                                hotelIds = (from r in BelteTixMain.hotelList where selectredHotel.Contains(r.Region) select r).Select(r => r.RecId).ToList<int>();
                            }
                        }
                        // In hotel mode the checked ids are hotels themselves. Each one goes
                        // straight into hotelIds in the loop below.
                        if (radioGroup4.SelectedIndex == 1)
                        {
                            foreach (var item in oOp.PacketHotels)
                            {
                                if (!selectredHotel.Contains(Convert.ToInt32(item.HotelId)))
                                {
                                    item.State = BelteTix.Data.State.Deleted;
                                }
                            }
                            oOp.PacketHotelFormGroups.ForEach(r => r.State = BelteTix.Data.State.Deleted);
                            oOp.PacketHotelRegions.ForEach(r => r.State = BelteTix.Data.State.Deleted);
                            foreach (int selectedId in selectredHotel)
                            {
                                PacketHotel packetHotel = oOp.PacketHotels.Where(cl => cl.HotelId == selectedId).FirstOrDefault();
                                if (packetHotel == null)
                                {
                                    PacketHotel item = new PacketHotel();
                                    item.HotelId = new int?(selectedId);
                                    item.State = BelteTix.Data.State.Added;
                                    oOp.PacketHotels.Add(item);
                                }
                                hotelIds.Add(selectedId);
                            }
                        }

                        // In group mode hotelIds stays empty, so the pass below flags every saved
                        // PacketHotelList row Deleted.
                        if (radioGroup4.SelectedIndex == 2)
                        {
                            foreach (var item in oOp.PacketHotelFormGroups)
                            {
                                if (!selectredHotel.Contains(Convert.ToInt32(item.GroupId)))
                                {
                                    item.State = BelteTix.Data.State.Deleted;
                                }
                            }
                            oOp.PacketHotelRegions.ForEach(r => r.State = BelteTix.Data.State.Deleted);
                            oOp.PacketHotels.ForEach(r => r.State = BelteTix.Data.State.Deleted);
                            foreach (int selectedId in selectredHotel)
                            {
                                PacketHotelFormGroup item = oOp.PacketHotelFormGroups.Where(cl => cl.GroupId == selectedId).FirstOrDefault();
                                if (item == null)
                                {
                                    PacketHotelFormGroup item2 = new PacketHotelFormGroup();
                                    item2.GroupId = new int?(selectedId);
                                    item2.State = BelteTix.Data.State.Added;
                                    oOp.PacketHotelFormGroups.Add(item2);
                                }
                            }
                        }
                        // hotelIds now holds the hotels the packet covers: the hotels of the
                        // checked regions, the checked hotels, or nothing in group mode.
                        // PacketHotelList rows outside it are flagged Deleted, and HotelId.Value
                        // throws on a row with no hotel.
                        foreach (PacketHotelList item in oOp.PacketHotelLists)
                        {
                            if (!hotelIds.Contains(item.HotelId.Value))
                            {
                                item.State = BelteTix.Data.State.Deleted;
                            }
                        }
                        foreach (PacketHotelList listedHotel in oOp.PacketHotelLists.ToList())
                        {
                            if (listedHotel.State == BelteTix.Data.State.Deleted && listedHotel.RecId == 0)
                            {
                                oOp.PacketHotelLists.Remove(listedHotel);
                            }
                        }
                        // A hotel with no list row gets a new Added row carrying the packet's
                        // RecId. An existing row is left with its state.
                        foreach (int hotelId in hotelIds)
                        {
                            PacketHotelList item = oOp.PacketHotelLists.Where(r => r.HotelId == hotelId).FirstOrDefault();
                            if (item == null)
                            {
                                PacketHotelList pHotelList = new PacketHotelList();
                                pHotelList.HotelId = new int?(hotelId);
                                pHotelList.PacketId = new int?(oOp.RecId);
                                pHotelList.State = BelteTix.Data.State.Added;
                                oOp.PacketHotelLists.Add(pHotelList);
                            }
                        }

                        // A main packet is not bound to one contract or hotel; the sub-packets
                        // created after saving carry those.
                        oOp.IsManinPacket = new bool?(true);
                        oOp.ContractId = null;
                        oOp.HotelId = null;
                    }

                    // The mirrored copy is a deep copy of the fully synced oOp with the opposite
                    // BuySale (FrmType 1 gives 0, anything else gives 1). The header and the
                    // market, room, day and child rows are flagged Added so the server inserts
                    // them. It is sent asynchronously once the main save below succeeds, and its
                    // result is handled in oClient_UpdatePacketCompleted.
                    if (this.CiftKay)
                    {

                        // stDO is a form field and is reused later for each sub-packet.
                        // UpdatePacketAsync receives the current reference when it is called after
                        // the main save, before the sub-packet loop assigns stDO again, so the
                        // mirrored copy is the one sent.
                        stDO = BelteTixMain.DataContractSerialization(oOp);
                        stDO.BuySale = (this.FrmType == 1) ? (short)0 : (short)1;
                        stDO.State = BelteTix.Data.State.Added;

                        foreach (var item in stDO.PacketMarkets)
                        {
                            item.State = BelteTix.Data.State.Added;
                        }
                        foreach (var item in stDO.PacketRoomTypes)
                        {
                            item.State = BelteTix.Data.State.Added;
                        }
                        foreach (var item in stDO.PacketDays)
                        {
                            item.State = BelteTix.Data.State.Added;
                        }
                        foreach (var item in stDO.PacketChilds)
                        {
                            item.State = BelteTix.Data.State.Added;
                        }
                    }
                    // These ids and date ranges feed the duplicate check below and the contract
                    // lookup after the save.
                    List<int> operatorIds = (from r in oOp.PacketOperatorLists select r.OperatorId.Value).ToList();
                    List<int> roomTypeIds = (from r in oOp.PacketRoomTypes select r.HotelRoomTypeId.GetValueOrDefault()).ToList();
                    // The defaults set earlier ensure that every .Value read for the date filters
                    // below has a value. The sales dates were required, and the stay and check-in
                    // dates fall back to the wide default range.
                    FilterDateInfo oSatisTarih = new FilterDateInfo();
                    oSatisTarih.BeginDate = oOp.SalesDateBegin.Value;
                    oSatisTarih.EndDate = oOp.SalesDateEnd.Value;
                    FilterDateInfo oKonakTarih = new FilterDateInfo();

                    oKonakTarih.BeginDate = oOp.StayDateBegin.Value;
                    oKonakTarih.EndDate = oOp.StayDateEnd.Value;
                    FilterDateInfo oGirisTarih = new FilterDateInfo();

                    oGirisTarih.BeginDate = oOp.CheckinDateBegin.Value;
                    oGirisTarih.EndDate = oOp.CheckinDateEnd.Value;
                    FilterDayInfo oKonakGunu = new FilterDayInfo();
                    // Stay days are optional. An empty bound is sent as 0.
                    oKonakGunu.BeginDay = oOp.StayDaysBegin.GetValueOrDefault();
                    oKonakGunu.EndDay = oOp.StayDaysEnd.GetValueOrDefault();

                    // The duplicate check runs only for packets that are not main packets.
                    // ErrorType 3 means an identical packet exists, and the user can go on or stop
                    // the save.
                    if (!IsMainPacket)
                    {
                        var updResult = BelteTixMain.rClient.CheckPacketState(oOp.RecId, oOp.HotelId.GetValueOrDefault(0), oOp.BuySale.Value, operatorIds, oSatisTarih, oKonakTarih, oGirisTarih, oOp.PacketType.GetValueOrDefault(4), oOp.PacketStyle.GetValueOrDefault(), roomTypeIds, oKonakGunu, oOp.PacketPercent.GetValueOrDefault(0), oOp.Amount.GetValueOrDefault(0));
                        // Any ErrorType other than 3 is not acted on here, and the save goes
                        // ahead.
                        if (updResult.ErrorType == 3)
                        {
                            // Yes falls through the empty branch to the save. No reattaches the
                            // handler and returns, and oOp keeps every state set above.
                            if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Aynı paket daha önce kaydedilmiş yinede devam etmek istiyormusunuz?"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {

                            }
                            else
                            {
                                oOp.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.oEb_PropertyChanged);
                                return;
                            }
                        }
                    }

                    // The wait cursor covers only the blocking UpdatePacket call. It is reset
                    // right after, whether the call succeeds or not.
                    this.Cursor = Cursors.WaitCursor;

                    // The main packet is saved synchronously. Its returned RecId must be stored
                    // before GetPacketForMainPacket looks up sub-packets by that id.
                    var rtnResult = BelteTixMain.rClient.UpdatePacket(oOp);

                    this.Cursor = Cursors.Default;
                    // On failure the form stays open with oOp as synced here. A later click runs
                    // every sync pass again, and the revive-to-Unchanged steps undo Deleted flags
                    // for items the user has checked again in the meantime.
                    if (rtnResult.ErrorType != 0)
                    {
                        this.Cursor = Cursors.Default;
                        DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, rtnResult.Message));
                        oOp.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.oEb_PropertyChanged);
                    }
                    else
                    {                        
                        // The server's RecId is stored at once. Sub-packets copy it as
                        // MainPacketId, GetPacketForMainPacket looks them up by it, and the
                        // calling form receives the packet with this id.
                        oOp.RecId = rtnResult.RecId;

                        // The mirrored copy is sent only after the main save succeeds, and without
                        // waiting for it; this method goes on while it runs.
                        if (this.CiftKay)
                            BelteTixMain.rClient.UpdatePacketAsync(stDO, oClient_UpdatePacketCompleted);

                        if (this.IsMainPacket)
                        {
                            // Hotels and board costs are read from oOp after the save, so they
                            // reflect the synced collections rather than the controls.
                            List<int> hotels = (from r in oOp.PacketHotelLists select r.HotelId.GetValueOrDefault()).ToList();
                            List<int> packetBoardCostIds = (from r in oOp.PacketBoardCosts select r.BoardCostId.GetValueOrDefault()).ToList();
                            this.Cursor = Cursors.WaitCursor;

                            // Contracts are matched on buy/sell side, the packet's hotel list,
                            // board costs, operators, currency, season and the sales date range.
                            // Each matching contract gets one sub-packet.
                            var contracts = BelteTixMain.rClient.GetContractForPackets(oOp.BuySale.Value, hotels, packetBoardCostIds, operatorIds, oOp.CurrencyId.GetValueOrDefault(0), oOp.SeasonId.GetValueOrDefault(0), oOp.SalesDateBegin.Value, oOp.SalesDateEnd.Value);

                            // Only one list of existing sub-packets is fetched, before the loop.
                            // Each contract without a matching entry in it gets a new sub-packet.
                            var packets = BelteTixMain.rClient.GetPacketForMainPacket(oOp.RecId);
                            foreach (var item in contracts)
                            {
                                // A contract already has a sub-packet when both HotelId and
                                // ContractId match. Otherwise a new sub-packet is built from a
                                // copy of the main packet.
                                int packetIndex = packets.FindIndex(r=> r.HotelId == item.HotelId && r.ContractId == item.RecId);

                                if (packetIndex > -1)
                                {                                    
                                    // For an existing sub-packet, every child row is flagged
                                    // Deleted and rebuilt as Added. Room types and board costs
                                    // come from the contract; markets, operators, groups,
                                    // exclusions, days and child prices come from the main packet.
                                    // Only the header fields listed below are copied across.
                                    this.stDO = packets[packetIndex];
                                    if (this.stDO != null)
                                    {
                                        // The contract and hotel are written again even though
                                        // they already match, and the header is flagged Modified
                                        // so the server updates it.
                                        this.stDO.ContractId = new int?(item.RecId);
                                        this.stDO.HotelId = item.HotelId;
                                        this.stDO.State = BelteTix.Data.State.Modified;
                                        this.stDO.IsManinPacket = new bool?(false);

                                        this.stDO.PacketRoomTypes.ForEach(r => r.State = BelteTix.Data.State.Deleted);
                                        this.stDO.PacketBoardCosts.ForEach(r => r.State = BelteTix.Data.State.Deleted);
                                        this.stDO.PacketMarkets.ForEach(r => r.State = BelteTix.Data.State.Deleted);
                                        this.stDO.PacketOperators.ForEach(r => r.State = BelteTix.Data.State.Deleted);
                                        this.stDO.PacketOperatorGroups.ForEach(r => r.State = BelteTix.Data.State.Deleted);
                                        this.stDO.PackettOperatorDifs.ForEach(r => r.State = BelteTix.Data.State.Deleted);
                                        this.stDO.PacketDays.ForEach(r => r.State = BelteTix.Data.State.Deleted);
                                        this.stDO.PacketOperatorLists.ForEach(r => r.State = BelteTix.Data.State.Deleted);
                                        this.stDO.PacketChilds.ForEach(r => r.State = BelteTix.Data.State.Deleted);

                                        // Room types of an existing sub-packet come only from the
                                        // contract. The main packet's own room type choices are
                                        // not copied into it.
                                        foreach (var roomItem in item.ContractRoomTypes)
                                        {
                                            PacketRoomType it = new PacketRoomType();
                                            it.State = BelteTix.Data.State.Added;
                                            it.HotelRoomTypeId = roomItem.HotelRoomTypeId;
                                            it.PacketId = new int?(this.stDO.RecId);
                                            this.stDO.PacketRoomTypes.Add(it);
                                        }
                                        foreach (var bcItem in item.BoardCosts)
                                        {
                                            PacketBoardCost it = new PacketBoardCost();
                                            it.State = BelteTix.Data.State.Added;
                                            it.BoardCostId = bcItem.BoardId;
                                            it.PacketId = new int?(this.stDO.RecId);
                                            this.stDO.PacketBoardCosts.Add(it);
                                        }

                                        foreach (var marketItem in oOp.PacketMarkets)
                                        {
                                            PacketMarket it = new PacketMarket();
                                            it.State = BelteTix.Data.State.Added;
                                            it.MarketId = marketItem.MarketId;
                                            it.PacketId = new int?(this.stDO.RecId);
                                            this.stDO.PacketMarkets.Add(it);
                                        }

                                        foreach (var operatorItem in oOp.PacketOperators)
                                        {
                                            PacketOperator it = new PacketOperator();
                                            it.State = BelteTix.Data.State.Added;
                                            it.OperatorId = operatorItem.OperatorId;
                                            it.PacketId = new int?(this.stDO.RecId);
                                            this.stDO.PacketOperators.Add(it);
                                        }

                                        foreach (var operatorItem in oOp.PacketOperatorLists)
                                        {
                                            PacketOperatorList it = new PacketOperatorList();
                                            it.State = BelteTix.Data.State.Added;
                                            it.OperatorId = operatorItem.OperatorId;
                                            it.PacketId = new int?(this.stDO.RecId);
                                            this.stDO.PacketOperatorLists.Add(it);
                                        }

                                        foreach (var operatorItem in oOp.PacketOperatorGroups)
                                        {
                                            PacketOperatorGroup it = new PacketOperatorGroup();
                                            it.State = BelteTix.Data.State.Added;
                                            it.OperatorGroupId = operatorItem.OperatorGroupId;
                                            it.PacketId = new int?(this.stDO.RecId);
                                            this.stDO.PacketOperatorGroups.Add(it);
                                        }

                                        foreach (var operatorItem in oOp.PackettOperatorDifs)
                                        {
                                            PackettOperatorDif it = new PackettOperatorDif();
                                            it.State = BelteTix.Data.State.Added;
                                            it.OperatorId = operatorItem.OperatorId;
                                            it.PacketId = new int?(this.stDO.RecId);
                                            this.stDO.PackettOperatorDifs.Add(it);
                                        }

                                        foreach (var dayItem in oOp.PacketDays)
                                        {
                                            PacketDay it = new PacketDay();
                                            it.State = BelteTix.Data.State.Added;
                                            it.BeginDay = dayItem.BeginDay;
                                            it.PacketId = new int?(this.stDO.RecId);
                                            it.DayNumber = dayItem.DayNumber;
                                            it.EndDay = dayItem.EndDay;
                                            this.stDO.PacketDays.Add(it);
                                        }

                                        foreach (var childItem in oOp.PacketChilds)
                                        {
                                            PacketChild it = new PacketChild();
                                            // MapTo copies every field, so RecId is reset to 0
                                            // afterwards. That makes the server insert a new row
                                            // instead of touching the main packet's row.
                                            childItem.MapTo(it);
                                            it.State = BelteTix.Data.State.Added;
                                            it.PacketId = new int?(this.stDO.RecId);
                                            it.RecId = 0;
                                            this.stDO.PacketChilds.Add(it);
                                        }

                                        // Header fields outside this list, such as the sales and
                                        // stay dates, keep the values already saved on the
                                        // sub-packet.
                                        this.stDO.AddDiscount = oOp.AddDiscount;
                                        this.stDO.AdultAge = oOp.AdultAge;
                                        this.stDO.AdultAgeEnd = oOp.AdultAgeEnd;
                                        this.stDO.ApplyCode = oOp.ApplyCode;
                                        this.stDO.CalcStyle = oOp.CalcStyle;
                                        this.stDO.CalcType = oOp.CalcType;
                                        this.stDO.CheckinDateBegin = oOp.CheckinDateBegin;
                                        this.stDO.CheckinDateEnd = oOp.CheckinDateEnd;
                                        this.stDO.Code1 = oOp.Code1;
                                        this.stDO.Code2 = oOp.Code2;
                                        this.stDO.Code3 = oOp.Code3;
                                        this.stDO.DayType = oOp.DayType;
                                        this.stDO.Extra = oOp.Extra;
                                        this.stDO.GrossTotal = oOp.GrossTotal;
                                        this.stDO.GroupRemark = oOp.GroupRemark;
                                    }
                                }
                                else
                                {
                                    // A new sub-packet starts as a deep copy of the main packet,
                                    // with RecId 0 and MainPacketId pointing back to it. It is
                                    // tied to one contract and hotel, so the hotel-selection
                                    // collections and board costs are emptied. Board costs are
                                    // then refilled from the contract. The contract's room types
                                    // are appended to the copied ones.
                                    stDO = BelteTixMain.DataContractSerialization(oOp);
                                    // Unlike the mirrored copy, a sub-packet keeps the main
                                    // packet's BuySale.
                                    stDO.BuySale = oOp.BuySale;
                                    // With RecId 0 here, the room type and board cost rows added
                                    // below take PacketId 0 from stDO.RecId.
                                    stDO.RecId = 0;
                                    stDO.State = BelteTix.Data.State.Added;

                                    stDO.MainPacketId = oOp.RecId;
                                    stDO.ContractId = new int?(item.RecId);
                                    stDO.HotelId = item.HotelId;

                                    stDO.IsManinPacket = new bool?(false);
                                    stDO.PacketHotelFormGroups = new List<PacketHotelFormGroup>();
                                    stDO.PacketHotelLists = new List<PacketHotelList>();
                                    stDO.PacketHotelRegions = new List<PacketHotelRegion>();
                                    stDO.PacketHotels = new List<PacketHotel>();
                                    stDO.PacketBoardCosts = new List<PacketBoardCost>();

                                    // The adult prices, markets, room types, days and child rows
                                    // copied from the main packet are flagged Added, so the server
                                    // inserts them for the new sub-packet.
                                    foreach (var price in stDO.PacketAccAdultPrices)
                                    {
                                        price.State = BelteTix.Data.State.Added;
                                    }
                                    foreach (var market in stDO.PacketMarkets)
                                    {
                                        market.State = BelteTix.Data.State.Added;
                                    }
                                    foreach (var roomType in stDO.PacketRoomTypes)
                                    {
                                        roomType.State = BelteTix.Data.State.Added;
                                    }
                                    foreach (var day in stDO.PacketDays)
                                    {
                                        day.State = BelteTix.Data.State.Added;
                                    }
                                    foreach (var child in stDO.PacketChilds)
                                    {
                                        child.State = BelteTix.Data.State.Added;
                                    }
                                    foreach (var roomItem in item.ContractRoomTypes)
                                    {
                                        PacketRoomType it = new PacketRoomType();
                                        it.State = BelteTix.Data.State.Added;
                                        it.HotelRoomTypeId = roomItem.HotelRoomTypeId;
                                        it.PacketId = new int?(this.stDO.RecId);
                                        this.stDO.PacketRoomTypes.Add(it);
                                    }
                                    foreach (var bcItem in item.BoardCosts)
                                    {
                                        PacketBoardCost it = new PacketBoardCost();
                                        it.State = BelteTix.Data.State.Added;
                                        it.BoardCostId = bcItem.BoardId;
                                        it.PacketId = new int?(this.stDO.RecId);
                                        this.stDO.PacketBoardCosts.Add(it);
                                    }
                                }

                                // Each sub-packet is saved on its own. A failure shows the server
                                // message, and the loop goes on with the next contract.
                                var rItem = BelteTixMain.rClient.UpdatePacket(stDO);

                                if (rItem.ErrorType != 0)
                                {
                                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, rItem.Message));
                                }
                            }
                            // The default cursor returns only after every contract has been
                            // handled.
                            this.Cursor = Cursors.Default;
                        }
                        // The combination form opens only after the first save of a sub-packet
                        // whose Extra is 0.
                        if (!this.IsMainPacket && this.islem == islemTipi.Yeni && oOp.Extra == 0)
                        {
                            this.OpenCombinationForm();
                        }

                        // The exact type of the calling form is compared, so a subclass of these
                        // forms is not refreshed.
                        if (this.acanForm.GetType() == typeof(ContractList))
                        {
                            ((ContractList)this.acanForm).PacketHelp(oOp);               
                        }
                        if (this.acanForm.GetType() == typeof(ContractEdit))
                        {
                            ((ContractEdit)this.acanForm).PacketLoad(oOp);
                        }
                        if (this.acanForm.GetType() == typeof(PacketList))
                        {
                            ((PacketList)this.acanForm).PacketLoad(oOp);
                        }                                      
                        // MainPacketList reloads without being given the saved packet. The other
                        // three caller types receive oOp with its new RecId.
                        if (this.acanForm.GetType() == typeof(MainPacketList))
                        {
                            ((MainPacketList)this.acanForm).PacketLoad();
                        }

                        // The packet is marked Unchanged before closing, so the state left on oOp
                        // does not show as a pending edit.
                        oOp.State = BelteTix.Data.State.Unchanged;
                        // base.Close is reached only on the success path. Every failure above
                        // leaves the form open with the user's input in place.
                        base.Close();
                    }
                }

            }
        }
    }
}
