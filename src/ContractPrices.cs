/*
 * Maintains one contract room type's periods, prices and accommodation types. Service work goes
 * through BelteTixMain.rClient, either as direct calls or as async calls with a completion
 * callback. Each async start opens the shared BelteTixMain.oProgress dialog modally, and the
 * matching callback closes it and stores a new ProgessDialog there for the next operation. After
 * data changes, any open ContractEdit form is told to reload its view. Copying periods to other
 * room types uses text boxes and check boxes that are hidden by default, shown by one button and
 * hidden again once the copy finishes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using BelteTix.Framework;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

using DevExpress.XtraPrinting;
using DevExpress.XtraEditors.Repository;
using System.Xml.Serialization;
using DevExpress.XtraEditors.Controls;

using DevExpress.XtraReports.UI;

namespace BelteTix
{
    public partial class ContractPrices : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Cancels every selected period, not only the focused one; the focused row only decides
        /// whether the confirmation is asked at all. Each selected period is deleted on the server
        /// one by one with direct calls. Only the periods the server reports as deleted are removed
        /// from ORoomType.ContractPeriods, and that removal runs in a second pass after all service
        /// calls.
        /// </summary>
        private void simpleButton3_Click(object sender, EventArgs e)
        {
            BelteTix.Data.ContractPeriod oRow = (BelteTix.Data.ContractPeriod)gridView2.GetFocusedRow();
            if (oRow != null)
            {
                if (MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "İptali Onaylıyormusunuz?"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    List<int> oSelectedRowHandles = gridView2.GetSelectedRows().ToList<int>();
                    List<int> DeletedPeriodId = new List<int>();
                    foreach (var rowHandle in oSelectedRowHandles)
                    {
                        oRow = (BelteTix.Data.ContractPeriod)gridView2.GetRow(rowHandle);
                        oRow.State = BelteTix.Data.State.Deleted;
                        returnMessage oMessage = BelteTixMain.rClient.DeleteContractPeriod(oRow.RecId);
                        if (oMessage.ErrorType == 0)
                        {
                            // The match uses the RecId returned in the service reply, not
                            // oRow.RecId, so a reply whose id is not in the local list adds
                            // nothing to DeletedPeriodId.
                            int _index = ORoomType.ContractPeriods.FindIndex(delegate(BelteTix.Data.ContractPeriod p) { return p.RecId == oMessage.RecId; });
                            if (_index >= 0)
                            {
                                DeletedPeriodId.Add(ORoomType.ContractPeriods[_index].RecId);
                            }
                        }
                    }
                    foreach (var item in DeletedPeriodId)
                    {
                        int _index = ORoomType.ContractPeriods.FindIndex(delegate(BelteTix.Data.ContractPeriod p) { return p.RecId == item; });
                        if (_index >= 0)
                        {
                            ORoomType.ContractPeriods.RemoveAt(_index);
                        }
                    }

                    // The grid is refreshed once, after all removals, instead of once per deleted
                    // row.
                    gridControl2.RefreshDataSource();

                    // Every open ContractEdit is refreshed, not just the first one found, and this
                    // also happens when some of the deletions failed.
                    foreach (Form frm in Application.OpenForms)
                    {
                        if (frm.GetType() == typeof(ContractEdit))
                        {
                            ((ContractEdit)frm).viewYenile(oRoomType, true);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Completion callback for a period update. It closes the modal progress dialog first so
        /// the form is usable again, even when the reply reports an error.
        /// </summary>
        void oClient_updateContractPeriodCompleted(returnMessage e)
        {
            BelteTixMain.oProgress.Close();
            // The closed dialog is replaced, so the next async operation calls ShowDialog on a new
            // instance.
            BelteTixMain.oProgress = new ProgessDialog();

            if (e.ErrorType != 0)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, e.Message));
            }
            else
            {
                // The islem field records which operation started the call, and so how the reply's
                // RecId is applied.
                if (islem == islemTipi.Iptal)
                {
                    int _index = ORoomType.ContractPeriods.FindIndex(delegate(BelteTix.Data.ContractPeriod p) { return p.RecId == e.RecId; });
                    if (_index >= 0)
                    {
                        ORoomType.ContractPeriods.RemoveAt(_index);
                    }
                    gridControl2.RefreshDataSource();
                }
                else if (islem == islemTipi.Yeni)
                {
                    // For a new period, the code takes the last element of ContractPeriods to be
                    // the one just sent, gives it the server's RecId and makes it the EditPeriod.
                    // With an empty list nothing is updated.
                    if (ORoomType.ContractPeriods.Count > 0)
                    {
                        ORoomType.ContractPeriods[ORoomType.ContractPeriods.Count - 1].RecId = e.RecId;
                        EditPeriod = ORoomType.ContractPeriods[ORoomType.ContractPeriods.Count - 1];
                    }
                }
                foreach (Form frm in Application.OpenForms)
                {
                    if (frm.GetType() == typeof(ContractEdit))
                    {
                        ((ContractEdit)frm).viewYenile(oRoomType, true);
                    }
                }
            }
        }

        private void gridView2_DoubleClick(object sender, EventArgs e)
        {
            BelteTix.Data.ContractPeriod oRow = (BelteTix.Data.ContractPeriod)gridView2.GetFocusedRow();
            if (oRow != null)
            {
            }
        }

        /// <summary>
        /// Saves ORoomType with an async call and waits behind the modal progress dialog until
        /// oClient_updateContractRoomTypeCompleted closes it.
        /// </summary>
        private void simpleButton5_Click(object sender, EventArgs e)
        {
            // EndEdit commits any value still being edited in bound controls, so it is written
            // into ORoomType before the object is sent.
            contractRoomTypesBindingSource.EndEdit();

            if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Kaydı Onaylıyormunuz?"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                ORoomType.State = BelteTix.Data.State.Modified;
                // The service takes a list, so the single room type is wrapped in a one-element
                // list.
                List<BelteTix.Data.ContractRoomType> SaveRoomTypes = new List<BelteTix.Data.ContractRoomType> { ORoomType };
                BelteTixMain.rClient.updateContractRoomTypeAsync(SaveRoomTypes, oClient_updateContractRoomTypeCompleted);

                BelteTixMain.oProgress.ShowDialog();
            }
        }
        void oClient_updateContractRoomTypeCompleted(List<BelteTix.Data.ContractRoomType> e)
        {
            // Closes the modal progress dialog and marks ORoomType Unchanged, so its Modified flag
            // from the save no longer applies.
            BelteTixMain.oProgress.Close();
            BelteTixMain.oProgress = new ProgessDialog();
            ORoomType.State = BelteTix.Data.State.Unchanged;
        }

        private void simpleButton6_Click(object sender, EventArgs e)
        {
            BelteTix.Data.ContractPeriod oRow = (BelteTix.Data.ContractPeriod)gridView2.GetFocusedRow();
            if (oRow != null)
            {
            }
        }

        /// <summary>
        /// Generates accommodation types for the room type from the hotel's child age bands and the
        /// three spin edits, and only when the room type has none yet. Adult-only entries come
        /// first (1..maxYet adults). Then entries with 1..maxCoc children are added for each adult
        /// count, leaving out combinations whose adults plus children exceed maxPax. Example:
        /// maxYet 2, maxCoc 2, maxPax 3 gives adult-only 1 and 2, then 1+1, 1+2 and 2+1; 2+2 is
        /// skipped because 4 &gt; 3.
        /// </summary>
        private void simpleButton7_Click(object sender, EventArgs e)
        {
            DialogResult oResult = MessageBox.Show("Konaklama Tipleri otomatik yaratılacak.\r\n Kabul ediyormusunuz?", "Dikkat", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (oResult == System.Windows.Forms.DialogResult.Yes)
            {
                if (ORoomType.AccommodationTypes.Any())
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Konaklama tipleri daha önceden oluşturulmuş"), "Dikkat");
                }
                else
                {
                    // yeni konaklama tipleri oluşturuluyor
                    List<BelteTix.Data.AccommodationType> oAccTypes = new List<BelteTix.Data.AccommodationType>();

                    // The hotel is fetched with a direct call because its HotelChildAges list
                    // supplies the age bands used for children.
                    BelteTix.Data.Hotel oHotel = BelteTixMain.rClient.GetHotel(Convert.ToInt32(HotelId));

                    int maxYet = Convert.ToInt32(maxYetSpinEdit.EditValue);
                    int maxCoc = Convert.ToInt32(maxCocSpinEdit.EditValue);
                    int maxPax = Convert.ToInt32(maxPaxSpinEdit.EditValue);

                    // maxYet kadar yetişkin

                    for (int j = 0; j < maxYet; j++)
                    {
                        BelteTix.Data.AccommodationType oAccType = new BelteTix.Data.AccommodationType();
                        oAccType.ContractRoomTypeId = oRoomType.RecId;
                        oAccType.Adult = Convert.ToByte(j + 1);
                        oAccType.Child = 0;
                        oAccType.ChildInfo = "";
                        // j counts from zero, so these map 1, 2, 3 and 4 adults to multipliers
                        // 1.5, 2, 2.7 and 3.2; from 5 adults on, the multiplier equals the adult
                        // count (5 adults gives 5).
                        if (j == 0) oAccType.Multiplier = 1.5;
                        if (j == 1) oAccType.Multiplier = 2;
                        if (j == 2) oAccType.Multiplier = 2.7;
                        if (j == 3) oAccType.Multiplier = 3.2;
                        if (j > 3) oAccType.Multiplier = j + 1;

                        // For products, every adult-only entry gets multiplier 1 and the table
                        // above is ignored.
                        if (IsProduct)
                        {
                            oAccType.Multiplier = 1;
                        }

                        oAccType.State = BelteTix.Data.State.Added;
                        oAccType.Value = 0;
                        oAccTypes.Add(oAccType);
                    }

                    for (int i = 1; i <= maxYet; i++)
                    {
                        for (int _child = 1; _child <= maxCoc; _child++)
                        {
                            if ((_child + i) > maxPax)
                            {
                                //permutasyona gerek yok
                                continue;
                            }
                            else
                            {
                                Permutation oPermutasyon = new Permutation();
                                oPermutasyon.UseRepeatation = true;

                                List<string> listPermuted = new List<string>();
                                // Each returned string is read as a sequence of single-character
                                // indexes into HotelChildAges, one character per child, with
                                // repetition allowed.
                                listPermuted = oPermutasyon.GetPermutations(oHotel.HotelChildAges.Count, _child);

                                List<string> removedList = new List<string>();
                                // Keeps only strings whose characters never decrease, so each
                                // multiset of age bands survives once. For two children, "01"
                                // stays and "10" is removed. Convert.ToInt32 on a char yields its
                                // character code, and for digits that code order matches numeric
                                // order.
                                for (int itemIndex = 0; itemIndex <= listPermuted.Count - 1; itemIndex++)
                                {
                                    string item = listPermuted[itemIndex];
                                    for (int k = 0; k < item.Length - 1; k++)
                                    {
                                        if (Convert.ToInt32(item[k + 1]) < Convert.ToInt32(item[k]))
                                        {
                                            removedList.Add(item);
                                            break;
                                        }
                                    }
                                }

                                // Strings are collected first and removed afterwards, because
                                // listPermuted is being walked by index in the loop above.
                                foreach (string item in removedList)
                                {
                                    listPermuted.Remove(item);
                                }

                                foreach (string item in listPermuted)
                                {
                                    string childInfo = "";
                                    char[] arrayItem = item.ToArray();
                                    // With ChildCalc 2 the band indexes are reversed into
                                    // descending order, so Child1 receives the highest band index
                                    // present.
                                    if (ChildCalc == 2)
                                    {
                                        // Son çocuk ücretlendirmsesi yapılacak ise azalan sırada diziliyor
                                        arrayItem = arrayItem.OrderByDescending(c => c).ToArray();
                                    }

                                    BelteTix.Data.AccommodationType oAccType = new BelteTix.Data.AccommodationType();

                                    int childSeq = 1;
                                    foreach (char c in arrayItem)
                                    {
                                        // Each band's MinAge and MaxAge are turned into exactly
                                        // two characters: longer text is cut to its first two
                                        // characters and shorter text is left-padded with zeros.
                                        // Example: bands 2–12 and 0–1 give "0212" and "0001", so
                                        // childInfo for both children is "02120001".
                                        string age = oHotel.HotelChildAges[Convert.ToInt32(c.ToString())].MinAge.ToString();
                                        if (age.Length > 2) { age = age.Substring(0, 2); }
                                        if (age.Length < 2) { age = age.PadLeft(2, '0'); }

                                        // Only the first six children get Begin/End fields; a
                                        // seventh child would still add its ages to childInfo.
                                        if (childSeq == 1) oAccType.Child1Begin = Byte.Parse(age);
                                        if (childSeq == 2) oAccType.Child2Begin = Byte.Parse(age);
                                        if (childSeq == 3) oAccType.Child3Begin = Byte.Parse(age);
                                        if (childSeq == 4) oAccType.Child4Begin = Byte.Parse(age);
                                        if (childSeq == 5) oAccType.Child5Begin = Byte.Parse(age);
                                        if (childSeq == 6) oAccType.Child6Begin = Byte.Parse(age);
                                        childInfo += age;

                                        age = oHotel.HotelChildAges[Convert.ToInt32(c.ToString())].MaxAge.ToString();
                                        if (age.Length > 2) { age = age.Substring(0, 2); }
                                        if (age.Length < 2) { age = age.PadLeft(2, '0'); }

                                        if (childSeq == 1) oAccType.Child1End = Byte.Parse(age);
                                        if (childSeq == 2) oAccType.Child2End = Byte.Parse(age);
                                        if (childSeq == 3) oAccType.Child3End = Byte.Parse(age);
                                        if (childSeq == 4) oAccType.Child4End = Byte.Parse(age);
                                        if (childSeq == 5) oAccType.Child5End = Byte.Parse(age);
                                        if (childSeq == 6) oAccType.Child6End = Byte.Parse(age);
                                        childInfo += age;
                                        childSeq++;
                                    }


                                    oAccType.ContractRoomTypeId = oRoomType.RecId;
                                    oAccType.Adult = Convert.ToByte(i);
                                    oAccType.Child = Convert.ToByte(_child);
                                    oAccType.ChildInfo = childInfo;

                                    // Child combinations use the same multiplier table, keyed by
                                    // the adult count i (1-based here), so 2 adults with any
                                    // children get multiplier 2.
                                    if (i == 1) oAccType.Multiplier = 1.5;
                                    if (i == 2) oAccType.Multiplier = 2;
                                    if (i == 3) oAccType.Multiplier = 2.7;
                                    if (i == 4) oAccType.Multiplier = 3.2;
                                    if (i > 4) oAccType.Multiplier = i;

                                    oAccType.State = BelteTix.Data.State.Added;
                                    oAccType.Value = 0;
                                    // Duplicates are checked with List.Contains, which uses
                                    // AccommodationType's equality.
                                    if (!oAccTypes.Contains(oAccType))
                                    {
                                        oAccTypes.Add(oAccType);
                                    }
                                }

                            }
                        }
                    }

                    // All generated types go to the server in one async call, and the progress
                    // dialog blocks the form until the callback closes it.
                    BelteTixMain.rClient.updateAccommodationTypeListWithReturnAsync(oAccTypes, oClient_updateAccommodationTypeListWithReturnCompleted);
                    BelteTixMain.oProgress.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Receives the stored accommodation types from the server. Each one gets an empty price
        /// list and a link back to oRoomType, and they are appended to
        /// oRoomType.AccommodationTypes.
        /// </summary>
        void oClient_updateAccommodationTypeListWithReturnCompleted(List<BelteTix.Data.AccommodationType> e)
        {
            List<BelteTix.Data.AccommodationType> _list = e.ToList();
            foreach (BelteTix.Data.AccommodationType item in _list)
            {
                item.ContractRoomPrices = new List<BelteTix.Data.ContractRoomPrice>();
                item.ContractRoomType = oRoomType;
            }
            oRoomType.AccommodationTypes.AddRange(_list);
            // The binding source gets a new list sorted by adult count and then child count, so
            // the grid shows 1+0, 1+1, 1+2, 2+0 and so on, whatever order the server returned.
            accommodationTypesBindingSource.DataSource = ORoomType.AccommodationTypes.OrderBy(r => r.Adult).ThenBy(r => r.Child).ToList();
            gridControl1.RefreshDataSource();

            // Every accommodation type of ORoomType is marked Unchanged, not just the new ones.
            foreach (BelteTix.Data.AccommodationType item in ORoomType.AccommodationTypes)
            {
                item.State = BelteTix.Data.State.Unchanged;
            }

            foreach (Form frm in Application.OpenForms)
            {
                if (frm.GetType() == typeof(ContractEdit))
                {
                    ((ContractEdit)frm).refreshContract();
                    ((ContractEdit)frm).viewKapatAc(Convert.ToInt32(oRoomType.RecId));

                    // Only the first open ContractEdit is refreshed and told to open this room
                    // type's view; the loop stops there.
                    break;
                }
            }
            // The progress dialog is closed only after the lists and forms have been updated.
            BelteTixMain.oProgress.Close();
            BelteTixMain.oProgress = new ProgessDialog();
  
        }

        /// <summary>
        /// Copies this room type's periods, and their prices where the target room type has
        /// accommodation types, to each checked room type in oRoom. Room types that already have
        /// periods are skipped. The base price can be raised by a fixed amount or by a percentage.
        /// Each period is saved with a direct call, then the target room type is reloaded from the
        /// server and the opening ContractEdit is refreshed.
        /// </summary>
        private void kopyalaSimpleButton_Click(object sender, EventArgs e)
        {
            List<ContractEdit.MarketSelection> SelectedRoom = oRoom.Where(r => r.Check == true).ToList();
            foreach (ContractEdit.MarketSelection item in SelectedRoom)
            {
                int newId = item.RecId;
                BelteTix.Data.ContractRoomType newRoom = oContractRoomType.Where(cl => cl.RecId == newId).FirstOrDefault();

                //Bu odanın sezonu oluşturulmuş ise yeniden oluşturmuyor.
                if (newRoom.ContractPeriods.Any())
                {
                    MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, item.Remark + " Oda tipi için periodlar daha önceden oluşturulmuş"), "Dikkat");
                    continue;
                }
                // Objects not yet saved get negative temporary ids counting up from
                // Int32.MinValue. A period takes the current value, its first copied price takes
                // the same value, and each later price takes the next one. The extra increment
                // after the prices means the next period starts past the last price id.
                int tempId = Int32.MinValue;

                foreach (BelteTix.Data.ContractPeriod period in oRoomType.ContractPeriods)
                {
                    #region Price Add
                    if (yuzdeEk.Text == "") { yuzdeEk.Text = "0"; }
                    if (tutarEk.Text == "") { tutarEk.Text = "0"; }
                    double RoomPrice = 0;

                    if (tutarEkle.Checked == true)
                        RoomPrice = Convert.ToDouble(period.BasicRoomPrice + Convert.ToDouble(tutarEk.Text));
                    // The percentage branch runs after the amount branch, so with both boxes
                    // checked the percentage result wins. Example: base 100 with 10 percent gives
                    // 100 * 0.1 + 100 = 110.
                    if (yuzdeEkle.Checked == true)
                    {
                        double oran = Convert.ToDouble(yuzdeEk.Text) / 100;
                        RoomPrice = Convert.ToDouble(period.BasicRoomPrice * oran + period.BasicRoomPrice);
                    }
                    #endregion

                    // The object returned here is reassigned to the target room type: it is marked
                    // Added, its room type link is cleared, its price list is replaced by an empty
                    // one and it gets a temporary id.
                    BelteTix.Data.ContractPeriod oPeriod = BelteTixMain.DataContractSerialization<BelteTix.Data.ContractPeriod>(period);
                    oPeriod.State = BelteTix.Data.State.Added;
                    oPeriod.ContractRoomType = null;
                    oPeriod.ContractRoomTypeId = newId;
                    oPeriod.ContractRoomPrices = new List<BelteTix.Data.ContractRoomPrice>();
                    oPeriod.RecId = tempId;
                    // With neither markup box checked, the source period's base price is kept
                    // unchanged.
                    if (this.tutarEkle.Checked == false && this.yuzdeEkle.Checked == false)
                        oPeriod.BasicRoomPrice = period.BasicRoomPrice;
                    else
                        oPeriod.BasicRoomPrice = Convert.ToDouble(RoomPrice);

                    foreach (BelteTix.Data.ContractRoomPrice rp in period.ContractRoomPrices)
                    {
                        // When the target room type has no accommodation types, none of the
                        // period's prices are copied.
                        if (newRoom.AccommodationTypes.Any() == false) continue;
                        BelteTix.Data.ContractRoomPrice oRPrice = new BelteTix.Data.ContractRoomPrice();
                        BelteTix.Data.AccommodationType cur_acc = oRoomType.AccommodationTypes.Where(r => r.RecId == rp.AccommodationTypeId).FirstOrDefault();
                        // Prices are mapped by position. The source price's accommodation type
                        // index in oRoomType.AccommodationTypes picks the target accommodation
                        // type at the same index in newRoom, so both lists need matching order.
                        // Prices whose index is past the end of the target list are dropped.
                        int oIndex = oRoomType.AccommodationTypes.FindIndex(delegate(BelteTix.Data.AccommodationType r) { return r.RecId == cur_acc.RecId; });
                        if (oIndex > -1 && oIndex < newRoom.AccommodationTypes.Count)
                        {
                            BelteTix.Data.AccommodationType cur_newacc = newRoom.AccommodationTypes[oIndex];

                            oRPrice.RecId = tempId;
                            oRPrice.ContractPeriodId = oPeriod.RecId;
                            oRPrice.AccommodationTypeId = cur_newacc.RecId;
                            oRPrice.Value = rp.Value;
                            oRPrice.RoomPrice = rp.RoomPrice;
                            oRPrice.Multiplier = rp.Multiplier;
                            oRPrice.State = BelteTix.Data.State.Added;

                            oPeriod.ContractRoomPrices.Add(oRPrice);
                            tempId++;
                        }
                    }
                    tempId++;
                    // Each period is saved on its own, with its prices. On success the server id
                    // replaces the temporary one and the period is added to newRoom. On failure
                    // the message is shown and copying continues with the next period.
                    BelteTix.Framework.returnMessage oRM1 = BelteTixMain.rClient.updateContractPeriod(oPeriod);
                    if (oRM1.ErrorType == 0)
                    {
                        oPeriod.RecId = oRM1.RecId;
                        newRoom.ContractPeriods.Add(oPeriod);
                    }
                    else
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, oRM1.Message));
                    }
                }
                // The target room type is reloaded from the server and replaces its entry in
                // oContractRoomType, so later lookups see the saved periods.
                BelteTix.Data.ContractRoomType clonedRoom = BelteTixMain.rClient.GetContractRoomTypeById(newRoom.RecId);

                int index33 = oContractRoomType.FindIndex(delegate(BelteTix.Data.ContractRoomType r) { return r.RecId == clonedRoom.RecId; });
                if (index33 > -1)
                {
                    oContractRoomType[index33] = clonedRoom;
                }


                (this.acanForm as ContractEdit).viewYenile(clonedRoom, true);
                (this.acanForm as ContractEdit).viewKapatAc(newId);
            }

            // After all target room types are done, every open ContractEdit reloads the contract,
            // and the copy controls shown by simpleButton8 are hidden again.
            foreach (Form frm in Application.OpenForms)
            {
                if (frm.GetType() == typeof(ContractEdit))
                {
                    ((ContractEdit)frm).refreshContract();
                }

            }
            kopyalaSimpleButton.Visible = false;
            popupContainerEdit1.Visible = false;
            tutarEk.Visible = false;
            tutarEkle.Visible = false;
            yuzdeEk.Visible = false;
            yuzdeEkle.Visible = false;
            labelControl4.Visible = false;
            labelControl5.Visible = false;
        }

        private void simpleButton8_Click(object sender, EventArgs e)
        {
            labelControl4.Visible = true;
            labelControl5.Visible = true;
            kopyalaSimpleButton.Visible = true;
            popupContainerEdit1.Visible = true;
            tutarEk.Visible = true;
            tutarEkle.Visible = true;
            yuzdeEk.Visible = true;
            yuzdeEkle.Visible = true;
        }

        /// <summary>
        /// EditValue holds a contract room type RecId. The display text becomes the Code of the
        /// matching hotel room type in BelteTixMain.RoomTypeList. When no code is found,
        /// DisplayText is set to null.
        /// </summary>
        private void roomTypeSearchLookUpEdit_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            SearchLookUpEdit sle = sender as SearchLookUpEdit;
            if (sle.EditValue != null)
            {
                int? contractRoomtypeId = Convert.ToInt32(sle.EditValue);
                int? roomTypeId = oContractRoomType.Where(cl => cl.RecId == contractRoomtypeId).Select(cl => cl.HotelRoomType.RoomTypeId).FirstOrDefault();
                string roomType = BelteTixMain.RoomTypeList.Where(cl => cl.RecId == Convert.ToInt32(roomTypeId)).Select(cl => cl.Code).FirstOrDefault();
                e.DisplayText = roomType;                
            }
        }

        private void simpleButton10_Click(object sender, EventArgs e)
        {
            kopyalaSimpleButton2.Visible = true;
            popupContainerEdit2.Visible = true;
        }

    }
}
