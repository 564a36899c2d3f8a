/*
 * Lets a user maintain one special-offer room type: its price periods, its accommodation types
 * (adult and child combinations) and copies of both onto other room types of the same contract.
 * Button handlers change the in-memory lists on ORoomType and send them to the server through
 * BelteTixMain.rClient, some calls blocking and some asynchronous with a completion callback.
 * Asynchronous saves show the shared splash wait form before or while the call runs, and every
 * completion handler shown here closes it again. After a change, any open SpoEdit form, or the
 * opening form acanForm when it is a SpoEdit, is told to refresh so it shows the same data.
 */
using BelteTix.Data;
using BelteTix.Framework;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
namespace BelteTix
{
    public partial class SpoPrices : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Deletes every selected period after one confirmation. The focused row only serves as a
        /// guard that something is selected. Each deletion is a blocking server call, and a period
        /// leaves the local list only if the server reports ErrorType 0.
        /// </summary>
        private void simpleButton3_Click(object sender, EventArgs e)
        {
            PacketPeriod oPrice = (PacketPeriod)gridView2.GetFocusedRow();
            if (oPrice != null)
            {
                if (MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "İptali Onaylıyormusunuz?"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    var selectedRows = gridView2.GetSelectedRows().ToList();
                    // Ids to remove are collected first and removed in a second pass, so the
                    // PacketPeriods list the grid is bound to is not changed while the selected
                    // rows are still being read by handle.
                    var silinecekler = new List<int>();
                    foreach (var selrow in selectedRows)
                    {
                        oPrice = (PacketPeriod)gridView2.GetRow(selrow);
                        // The period is marked Deleted and loses its room prices, even if the
                        // server later refuses the delete.
                        oPrice.PacketRoomPrices = null;
                        oPrice.State = State.Deleted;
                        returnMessage oMessage = BelteTixMain.rClient.DeletePacketPeriod(oPrice.RecId);
                        if (oMessage.ErrorType == 0)
                        {
                            // The lookup uses the RecId the server returns, not the one sent, so a
                            // period is removed only when the reply names a period that is still
                            // in the list.
                            int delrecord3 = ORoomType.PacketPeriods.FindIndex(p => p.RecId == oMessage.RecId);
                            if (delrecord3 >= 0)
                            {
                                silinecekler.Add(ORoomType.PacketPeriods[delrecord3].RecId);
                            }
                        }
                    }
                    foreach (var silinecek in silinecekler)
                    {
                        var delrecord2 = ORoomType.PacketPeriods.FindIndex(p => p.RecId == silinecek);
                        if (delrecord2 >= 0)
                        {
                            ORoomType.PacketPeriods.RemoveAt(delrecord2);
                        }
                    }
                    gridControl2.RefreshDataSource();
                    // Every open SpoEdit window is refreshed, not only the form that opened this
                    // one, so all of them drop the deleted periods.
                    foreach (Form oForm in Application.OpenForms)
                    {
                        if (oForm.GetType() == typeof(SpoEdit))
                        {
                            ((SpoEdit)oForm).viewYenile(oRoomType, true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Callback for an asynchronous period save, read according to the form's current islem
        /// mode. An error only shows the server message. A cancel removes the period with the
        /// returned RecId. A new record gives its server RecId to the last period in the list and
        /// makes that period the one being edited.
        /// </summary>
        void oClient_updateSpoPeriodCompleted(returnMessage e)
        {
            if (BelteTixMain.Splash.IsSplashFormVisible) { BelteTixMain.Splash.CloseWaitForm(); }
            if (e.ErrorType != 0)
            {
                MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, e.Message));
            }
            else
            {
                if (islem == islemTipi.Iptal)
                {
                    int delrecord = ORoomType.PacketPeriods.FindIndex(p => p.RecId == e.RecId);
                    if (delrecord >= 0)
                    {
                        ORoomType.PacketPeriods.RemoveAt(delrecord);
                    }
                    gridControl2.RefreshDataSource();
                }
                else
                if (islem == islemTipi.Yeni)
                {
                    if (ORoomType.PacketPeriods.Count > 0)
                    {
                        // This relies on the new period having been appended to the end of
                        // PacketPeriods before the save started, because the reply is matched by
                        // position, not by any key.
                        ORoomType.PacketPeriods[ORoomType.PacketPeriods.Count - 1].RecId = e.RecId;
                        EditPeriod = ORoomType.PacketPeriods[ORoomType.PacketPeriods.Count - 1];
                    }
                }
                if (acanForm.GetType() == typeof(SpoEdit))
                {
                    ((SpoEdit)acanForm).viewYenile(oRoomType, true);
                }
            }
        }

        /// <summary>
        /// Opens the period editor in correction mode for the focused period. The latest EndDate
        /// among the room type's periods is passed on, with today as the fallback when it is null.
        /// The editor's allowed range is set to the packet's stay dates.
        /// </summary>
        private void gridView2_DoubleClick(object sender, EventArgs e)
        {
            PacketPeriod oPrice = (PacketPeriod)gridView2.GetFocusedRow();

            if (oPrice != null)
            {
                DateTime? maxDate = Convert.ToDateTime(oRoomType.PacketPeriods.Max(p => p.EndDate));
                maxDate = Convert.ToDateTime(maxDate == null ? DateTime.Today : maxDate);
                SpoPeriodEdit oPeriod = new SpoPeriodEdit(islemTipi.Duzeltme, oPrice.RecId, ORoomType.RecId, Convert.ToDateTime(maxDate))
                {
                    BeginDate = Convert.ToDateTime(oRoomType.Packet.StayDateBegin),
                    EndDate = Convert.ToDateTime(oRoomType.Packet.StayDateEnd)
                };
                oPeriod.ShowDialog();
            }
        }

        /// <summary>
        /// Saves only the room type's own fields. EndEdit first pushes any pending editor value
        /// into ORoomType. The request asks for no accommodation or period creation, no contract id
        /// and no special price.
        /// </summary>
        private void simpleButton5_Click(object sender, EventArgs e)
        {
            spoRoomTypesBindingSource.EndEdit();
            if (MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Kaydı Onaylıyormunuz?"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                ORoomType.State = State.Changed;
                var rooms = new List<PacketSpoRoomType>() { ORoomType };
                var request = new updateSpoRoomTypeRequest()
                {
                    oListbool = rooms,
                    accCreat = false,
                    periodCreat = false,
                    contractID = 0,
                    specialPrice = false
                };
                BelteTixMain.rClient.updateSpoRoomTypeAsync(request, oClient_updateSpoRoomTypeCompleted);
                if (!BelteTixMain.Splash.IsSplashFormVisible) { BelteTixMain.Splash.ShowWaitForm(); }
            }
        }

        /// <summary>
        /// Runs when the room type save completes and sets the state back to Unchanged. The
        /// returned list is not read.
        /// </summary>
        private void oClient_updateSpoRoomTypeCompleted(List<PacketSpoRoomType> e)
        {
            if (BelteTixMain.Splash.IsSplashFormVisible) { BelteTixMain.Splash.CloseWaitForm(); }
            ORoomType.State = State.Unchanged;
        }

        /// <summary>
        /// Opens the price editor for the focused period and this room type as a modal dialog.
        /// </summary>
        private void simpleButton6_Click(object sender, EventArgs e)
        {
            PacketPeriod oPrice = (PacketPeriod)gridView2.GetFocusedRow();
            if (oPrice != null)
            {
                SpoPricesEdit oSPoPrice = new SpoPricesEdit(oPrice, ORoomType);
                oSPoPrice.ShowDialog();
            }
        }

        /// <summary>
        /// Builds accommodation types from three spin editors: one adult-only row for each adult
        /// count up to maxAdult, plus one row for each adult count, child count and ordered set of
        /// hotel child-age bands. The whole list is sent in one asynchronous call, and the callback
        /// adds the saved rows.
        /// </summary>
        private void simpleButton7_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("Konaklama Tipleri otomatik yaratılacak.\r\n Kabul ediyormusunuz?", "Dikkat", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr == DialogResult.Yes)
            {
                var newList = new List<PacketAccommodationType>();
                var oHotel = BelteTixMain.rClient.GetHotel(HotelId);
                int maxAdult = Convert.ToInt32(maxYetSpinEdit.EditValue);
                int maxChild = Convert.ToInt32(maxCocSpinEdit.EditValue);
                int maxPax = Convert.ToInt32(maxPaxSpinEdit.EditValue);
                // The child count is capped at the number of child-age bands the hotel defines,
                // because each child must be given one band.
                if (maxChild > oHotel.HotelChildAges.Count)
                {
                    MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Max Çocuk sayısı otel çocuk tanımlarından fazla.\r\n Otel çocuk tanımı kadar konaklama tipi yaratılacak"), "Dikkat", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    maxChild = oHotel.HotelChildAges.Count;
                }
                // Adult-only rows are made for every count from 1 to maxAdult, without the maxPax
                // check used for rows with children.
                for (int i = 0; i < maxAdult; i++)
                {
                    PacketAccommodationType oType = new PacketAccommodationType();
                    oType.PacketRoomTypeId = oRoomType.RecId;
                    oType.Adult = Convert.ToByte(i + 1);
                    oType.Child = 0;
                    oType.ChildInfo = "";
                    // Price multiplier by adult count: 1 gives 1.5, 2 gives 2, 3 gives 2.7, 4
                    // gives 3.2, and above 4 it equals the adult count (i = 5 means 6 adults,
                    // multiplier 6).
                    if (i == 0) oType.Multiplier = 1.5;
                    if (i == 1) oType.Multiplier = 2;
                    if (i == 2) oType.Multiplier = 2.7;
                    if (i == 3) oType.Multiplier = 3.2;
                    if (i > 3) oType.Multiplier = i + 1;
                    oType.State = State.Added;
                    oType.Value = 0;
                    newList.Add(oType);
                }
                for (int a = 1; a <= maxAdult; a++)
                {
                    for (int c = 1; c <= maxChild; c++)
                    {
                        // Combinations whose total adults plus children exceed maxPax are skipped.
                        // With maxPax 3, a = 2 allows only c = 1.
                        if (c + a > maxPax) continue;
                        Permutation oPer = new Permutation();
                        oPer.UseRepeatation = true;
                        var permutationList = new List<string>();
                        // With repetition on, the list holds strings of c characters. Each
                        // character is later read as one digit that indexes HotelChildAges.
                        permutationList = oPer.GetPermutations(oHotel.HotelChildAges.Count, c);
                        var tekrarlist = new List<string>();
                        // Strings in which a character is lower than the one before it are marked
                        // for removal, leaving only non-decreasing sequences so that each mix of
                        // bands appears once regardless of order. Example with 2 bands and c = 2:
                        // "00", "01", "10", "11" become "00", "01", "11".
                        for (int j = 0; j <= permutationList.Count - 1; j++)
                        {
                            var li = permutationList[j];
                            for (int b = 0; b < li.Length - 1; b++)
                            {
                                if (Convert.ToInt32(li[b + 1]) < Convert.ToInt32(li[b]))
                                {
                                    tekrarlist.Add(li);
                                    break;
                                }
                            }
                        }
                        foreach (var li in tekrarlist)
                        {
                            permutationList.Remove(li);
                        }
                        foreach (var li in permutationList)
                        {
                            string ageLine = "";
                            char[] ages = li.ToArray();
                            var newSpoType = new PacketAccommodationType();
                            // cntz is the 1-based child slot. The first character fills
                            // Child1Begin/End, the second fills Child2, and so on up to slot 6.
                            int cntz = 1;
                            foreach (var age in ages)
                            {
                                // Each age is made exactly two characters wide, cut to its first
                                // two characters or padded with a leading zero. MinAge 2 and
                                // MaxAge 12 become "02" and "12", so that child adds "0212" to
                                // ageLine.
                                string val1 = oHotel.HotelChildAges[Convert.ToInt32(age.ToString())].MinAge.ToString();
                                if (val1.Length > 2)
                                {
                                    val1 = val1.Substring(0, 2);
                                }
                                if (val1.Length < 2)
                                {
                                    val1 = val1.PadLeft(2, '0');
                                }
                                if (cntz == 1) newSpoType.Child1Begin = byte.Parse(val1);
                                if (cntz == 2) newSpoType.Child2Begin = byte.Parse(val1);
                                if (cntz == 3) newSpoType.Child3Begin = byte.Parse(val1);
                                if (cntz == 4) newSpoType.Child4Begin = byte.Parse(val1);
                                if (cntz == 5) newSpoType.Child5Begin = byte.Parse(val1);
                                if (cntz == 6) newSpoType.Child6Begin = byte.Parse(val1);
                                ageLine += val1;
                                val1 = oHotel.HotelChildAges[Convert.ToInt32(age.ToString())].MaxAge.ToString();
                                if (val1.Length > 2)
                                {
                                    val1 = val1.Substring(0, 2);
                                }
                                if (val1.Length < 2)
                                {
                                    val1 = val1.PadLeft(2, '0');
                                }
                                if (cntz == 1) newSpoType.Child1End = byte.Parse(val1);
                                if (cntz == 2) newSpoType.Child2End = byte.Parse(val1);
                                if (cntz == 3) newSpoType.Child3End = byte.Parse(val1);
                                if (cntz == 4) newSpoType.Child4End = byte.Parse(val1);
                                if (cntz == 5) newSpoType.Child5End = byte.Parse(val1);
                                if (cntz == 6) newSpoType.Child6End = byte.Parse(val1);
                                ageLine += val1;
                                cntz++;
                            }
                            newSpoType.PacketRoomTypeId = oRoomType.RecId;
                            newSpoType.Adult = Convert.ToByte(a);
                            newSpoType.Child = Convert.ToByte(c);
                            // ChildInfo is all children's min and max ages joined in slot order.
                            // Two children in bands 2–12 and 0–1 give "02120001".
                            newSpoType.ChildInfo = ageLine;
                            // Same multiplier table as the adult-only rows, based here on the
                            // adult count only. Children do not change it.
                            if (a == 1) newSpoType.Multiplier = 1.5;
                            if (a == 2) newSpoType.Multiplier = 2;
                            if (a == 3) newSpoType.Multiplier = 2.7;
                            if (a == 4) newSpoType.Multiplier = 3.2;
                            if (a > 4) newSpoType.Multiplier = a;
                            newSpoType.State = State.Added;
                            newSpoType.Value = 0;
                            // A row is added only if List.Contains, using the type's own equality,
                            // finds no equal entry already in the list.
                            if (!newList.Contains(newSpoType)) { newList.Add(newSpoType); }
                        }
                    }
                }
                BelteTixMain.rClient.updateSpoAccommodationTypeListWithReturnAsync(newList, oClient_updateSpoAccommodationTypeListWithReturnCompleted);
                if (!BelteTixMain.Splash.IsSplashFormVisible) { BelteTixMain.Splash.ShowWaitForm(); }
            }
        }
        /// <summary>
        /// Receives the accommodation types returned by the server. Each one gets an empty price
        /// list and a link back to this room type before being added to it.
        /// </summary>
        private void oClient_updateSpoAccommodationTypeListWithReturnCompleted(List<PacketAccommodationType> e)
        {

            var newList = e;
            foreach (var item in newList)
            {
                item.PacketRoomPrices = new List<PacketRoomPrice>();
                item.PacketSpoRoomType = oRoomType;
            }
            oRoomType.PacketAccommodationTypes.AddRange(newList);
            // The grid is rebound to a new list sorted by adults and then children, so later edits
            // to the room type's collection do not show until it is rebound.
            spoAccommodationTypesBindingSource.DataSource = ORoomType.PacketAccommodationTypes.OrderBy(r => r.Adult).ThenBy(r => r.Child).ToList();
            gridControl1.RefreshDataSource();
            // All accommodation types, old and new, are marked Unchanged once the server has the
            // list, so the next save does not send them again.
            foreach (var item in ORoomType.PacketAccommodationTypes)
            {
                item.State = State.Unchanged;
            }

            if (acanForm.GetType() == typeof(SpoEdit))
            {
                ((SpoEdit)acanForm).refreshContract();
                ((SpoEdit)acanForm).viewKapatAc(Convert.ToInt32(oRoomType.RecId));
            }
            if (BelteTixMain.Splash.IsSplashFormVisible) { BelteTixMain.Splash.CloseWaitForm(); }
        }

        /// <summary>
        /// Copies every period of this room type to each room type ticked in oRoom, changing
        /// BasicRoomPrice as the radio buttons say. Each copy is saved with a blocking call, and it
        /// is added to the target room only when the save succeeds. At the end the copy controls
        /// are hidden again.
        /// </summary>
        private void kopyalaSimpleButton_Click(object sender, EventArgs e)
        {
            var checkedOlanlar = oRoom.Where(r => r.Check).ToList();
            foreach (var item in checkedOlanlar)
            {
                var newId = item.RecId;
                //yeni soctemplatei oda tipinden bul
                var CopyRoom = rooms.Where(cl => cl.RecId == newId).FirstOrDefault();
                foreach (var period in oRoomType.PacketPeriods)
                {
                    double NewPrice = 0;
                    // radioButton1 adds the fixed amount in EkleTutar. With neither button checked
                    // the price stays as it is.
                    if (radioButton1.Checked)
                    {
                        NewPrice = Convert.ToDouble(period.BasicRoomPrice + Convert.ToDouble(EkleTutar.EditValue));
                    }
                    else
                    {
                        NewPrice = Convert.ToDouble(period.BasicRoomPrice);
                    }
                    // radioButton2 adds a percentage: with price 100 and EkleTutar 10, yuzde is
                    // 0.1 and the new price is 100 × 0.1 + 100 = 110.
                    if (radioButton2.Checked)
                    {
                        double yuzde = Convert.ToDouble(EkleTutar.EditValue) / 100;
                        NewPrice = Convert.ToDouble(period.BasicRoomPrice * yuzde + period.BasicRoomPrice);

                    }
                    // The source period goes through DataContractSerialization. The result is then
                    // moved to the target room type: marked Added, its navigation link and room
                    // prices cleared, so only the period row itself is sent.
                    var newPattern = BelteTixMain.DataContractSerialization(period);
                    newPattern.State = State.Added;
                    newPattern.PacketSpoRoomType = null;
                    newPattern.PacketRoomTypeId = newId;
                    newPattern.PacketRoomPrices = null;
                    newPattern.BasicRoomPrice = NewPrice;
                    var rMessage = BelteTixMain.rClient.updateSpoPeriod(newPattern);
                    if (rMessage.ErrorType == 0)
                    {
                        newPattern.RecId = rMessage.RecId;
                        CopyRoom.PacketPeriods.Add(newPattern);
                    }
                }
                if (acanForm.GetType() == typeof(SpoEdit))
                {
                    ((SpoEdit)acanForm).refreshContract();
                    ((SpoEdit)acanForm).viewYenile(CopyRoom, true);
                }
            }
            kopyalaSimpleButton.Visible = false;
            popupContainerEdit1.Visible = false;
            radioButton1.Visible = false;
            radioButton2.Visible = false;
            labelControl5.Visible = false;
            labelControl6.Visible = false;
            EkleTutar.Visible = false;
        }

        /// <summary>
        /// Shows the controls for copying periods: target list, price mode, amount and labels.
        /// kopyalaSimpleButton hides them again after copying.
        /// </summary>
        private void simpleButton8_Click(object sender, EventArgs e)
        {
            kopyalaSimpleButton.Visible = true;
            popupContainerEdit1.Visible = true;
            radioButton1.Visible = true;
            radioButton2.Visible = true;
            labelControl5.Visible = true;
            labelControl6.Visible = true;
            EkleTutar.Visible = true;


        }

        /// <summary>
        /// Shows a room type code in place of the raw id. The chosen contract room type id is
        /// looked up in rooms to get its hotel RoomTypeId, and that id gives the Code in
        /// BelteTixMain.RoomTypeList.
        /// </summary>
        private void roomTypeSearchLookUpEdit_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {

            var srchLook = sender as DevExpress.XtraEditors.SearchLookUpEdit;
            if (srchLook.EditValue != null)
            {
                var contractRoomtypeId = Convert.ToInt32(srchLook.EditValue);
                var roomTypeId = rooms.Where(cl => cl.RecId == contractRoomtypeId).Select(cl => cl.HotelRoomType.RoomTypeId).FirstOrDefault();
                var roomTypeText = BelteTixMain.RoomTypeList.Where(cl => cl.RecId == Convert.ToInt32(roomTypeId)).Select(cl => cl.Code).FirstOrDefault();
                e.DisplayText = roomTypeText;
            }
        }

        /// <summary>
        /// Shows the button and target list for copying accommodation types.
        /// </summary>
        private void simpleButton10_Click(object sender, EventArgs e)
        {

            kopyalaSimpleButton2.Visible = true;
            popupContainerEdit2.Visible = true;


        }

        /// <summary>
        /// Copies every accommodation type of this room type to each room type ticked in oRoom2.
        /// Each copy is saved with a blocking call. RecId is reset to 0 so the server treats it as
        /// a new record, and only a successful save links it to the target room.
        /// </summary>
        private void kopyalaSimpleButton2_Click(object sender, EventArgs e)
        {
            var checkedOlanlar = oRoom2.Where(r => r.Check).ToList();
            foreach (var item in checkedOlanlar)
            {
                var newId = item.RecId;
                //yeni soctemplatei oda tipinden bul
                var CopyRoom = rooms.Where(cl => cl.RecId == newId).FirstOrDefault();
                foreach (var age in oRoomType.PacketAccommodationTypes)
                {
                    var newPattern = BelteTixMain.DataContractSerialization(age);
                    newPattern.State = State.Added;
                    newPattern.PacketSpoRoomType = null;
                    newPattern.PacketRoomTypeId = newId;
                    newPattern.RecId = 0;
                    var rMessage = BelteTixMain.rClient.updateSpoAccommodationType(newPattern);
                    if (rMessage.ErrorType == 0)
                    {
                        newPattern.RecId = rMessage.RecId;
                        newPattern.PacketSpoRoomType = CopyRoom;
                        CopyRoom.PacketAccommodationTypes.Add(newPattern);
                    }
                }
                if (acanForm.GetType() == typeof(SpoEdit))
                {
                    ((SpoEdit)acanForm).refreshContract();
                    ((SpoEdit)acanForm).viewYenile(CopyRoom, true);
                }
            }

            kopyalaSimpleButton2.Visible = false;
            popupContainerEdit2.Visible = false;
        }

        /// <summary>
        /// Any cell edit marks the focused accommodation type Changed, but a row still Added keeps
        /// that state so it is inserted, not updated. A change in the Child column then locks or
        /// unlocks the child age columns.
        /// </summary>
        private void gridView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            PacketAccommodationType oType = (PacketAccommodationType)gridView1.GetFocusedRow();
            if (oType == null) return;
            if (oType.State != State.Added)
            {
                oType.State = State.Changed;
            }
            if (e.Column == colChild)
            {
                // A null child count counts as 0, and any count of 0 or less locks all six child
                // slots.
                var childCount = Convert.ToInt16(e.Value == null ? "0" : e.Value.ToString());
                if (childCount > 0)
                {
                    EnableChildColumn(childCount);
                }
                else
                {
                    EnableChildColumn(0);
                }
            }
        }

        /// <summary>
        /// Makes child slots 1 to col editable and locks slots col+1 to 6, clearing their begin and
        /// end ages on the focused row if either has a value. With col = 2, slots 1–2 stay editable
        /// and slots 3–6 are locked and emptied. A col above 6 unlocks all six.
        /// </summary>
        void EnableChildColumn(int col)
        {
            for (int i = 1; i <= 6; i++)
            {
                if (i <= col)
                {
                    gridView1.Columns.ColumnByName("colChild" + i.ToString() + "Begin").OptionsColumn.AllowEdit = true;
                    gridView1.Columns.ColumnByName("colChild" + i.ToString() + "End").OptionsColumn.AllowEdit = true;
                }
                else
                {
                    gridView1.Columns.ColumnByName("colChild" + i.ToString() + "Begin").OptionsColumn.AllowEdit = false;
                    gridView1.Columns.ColumnByName("colChild" + i.ToString() + "End").OptionsColumn.AllowEdit = false;
                    // Cells are cleared only when they hold a value. SetRowCellValue raises
                    // CellValueChanged again, and skipping empty cells avoids needless repeat
                    // handling.
                    if (gridView1.GetRowCellValue(gridView1.FocusedRowHandle, gridView1.Columns.ColumnByName("colChild" + i.ToString() + "Begin")) != null ||
                        gridView1.GetRowCellValue(gridView1.FocusedRowHandle, gridView1.Columns.ColumnByName("colChild" + i.ToString() + "End")) != null)
                    {
                        gridView1.SetRowCellValue(gridView1.FocusedRowHandle, gridView1.Columns.ColumnByName("colChild" + i.ToString() + "Begin"), null);
                        gridView1.SetRowCellValue(gridView1.FocusedRowHandle, gridView1.Columns.ColumnByName("colChild" + i.ToString() + "End"), null);
                    }
                }
            }
        }
    }
}
