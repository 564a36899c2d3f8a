/*
 * Backs the accommodation-type and period grids of the contract price form, and copies
 * accommodation types between contract room types. The copy button takes the accommodation types
 * of the current room type and recreates them, with their prices, on each ticked target room type.
 * The accommodation grid has three steps that run in order. InitNewRow builds a new row with
 * defaults and keeps it in newAcc, ValidateRow checks the children's ages and looks for
 * duplicates, and FocusedRowChanged saves the row just left through BelteTixMain.rClient. Edited
 * rows are tracked through their State value, which moves from Added or Modified back to None
 * after a successful save.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BelteTix.Data;
using DevExpress.XtraGrid;
using Renlator.Library;
using DevExpress.XtraEditors.Repository;
using BelteTix.Framework;
using DevExpress.XtraGrid.Views.Grid;
using BelteTix.Integrations;

namespace BelteTix
{
    public partial class ContractPrices : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Copies every accommodation type of oRoomType, along with its prices, to each room type
        /// ticked in oRoom2. A target that already has accommodation types is skipped with a
        /// warning, so existing rows are never merged or replaced.
        /// </summary>
        private void kopyalaSimpleButton2_Click(object sender, EventArgs e)
        {
            List<ContractEdit.MarketSelection> oList = oRoom2.Where(r => r.Check == true).ToList();
            foreach (ContractEdit.MarketSelection oSel in oList)
            {
                int newId = oSel.RecId;
                // The ticked RecId is matched against oContractRoomType to find the target room
                // type that receives the copies.
                ContractRoomType oCpt = oContractRoomType.Where(cl => cl.RecId == newId).FirstOrDefault();
                if (oCpt.AccommodationTypes.Any())
                    MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, oSel.Remark + " Oda tipi için konaklama tipleri daha önceden oluşturulmuş"), "Dikkat");
                else
                {

                    // New records get placeholder ids that count up from int.MinValue, so they
                    // stay far below the positive ids the server returns. Each copied price takes
                    // the next value, and the counter moves one more step after each accommodation
                    // type.
                    int newRecord = int.MinValue;

                    foreach (var item in oRoomType.AccommodationTypes)
                    {
                        // DataContractSerialization produces a separate copy of the source row.
                        // The copy is then detached from its room type and marked Added so the
                        // server inserts it under the target room type.
                        AccommodationType accType = BelteTixMain.DataContractSerialization((item));
                        accType.State = State.Added;
                        accType.ContractRoomType = null;
                        accType.ContractRoomTypeId = newId;
                        accType.RecId = newRecord;
                        accType.ContractRoomPrices = new List<ContractRoomPrice>();
                        foreach (ContractRoomPrice rp in item.ContractRoomPrices)
                        {
                            ContractRoomPrice newRoomPrice = new ContractRoomPrice();
                            // Prices are tied to periods, and periods belong to one room type. The
                            // source period is looked up here so that the matching target period
                            // can be found next.
                            ContractPeriod oOldPeriod = oRoomType.ContractPeriods.Where(r => r.RecId == rp.ContractPeriodId).FirstOrDefault();
                            int index = oRoomType.ContractPeriods.FindIndex(r => r.RecId == oOldPeriod.RecId);

                            // A target period matches when its begin and end dates are equal to
                            // the source period's dates. If no period matches, ContractPeriodId
                            // keeps its default value.
                            ContractPeriod oPeriod = oCpt.ContractPeriods.Where(r => r.BeginDate == oOldPeriod.BeginDate && r.EndDate == oOldPeriod.EndDate).FirstOrDefault();

                            if (oPeriod != null)
                            {
                                newRoomPrice.ContractPeriodId = oPeriod.RecId;
                            }

                            newRoomPrice.RecId = newRecord;
                            newRoomPrice.AccommodationTypeId = accType.RecId;
                            newRoomPrice.Value = rp.Value; ;
                            newRoomPrice.RoomPrice = rp.RoomPrice;
                            newRoomPrice.Multiplier = rp.Multiplier;
                            newRoomPrice.State = State.Added;
                            accType.ContractRoomPrices.Add(newRoomPrice);
                            newRecord++;
                        }
                        newRecord++;
                        // Each accommodation type is saved on its own. On success, the saved row
                        // is read back with GetAccommodationTypeWithSpecialPrice so that the local
                        // list holds the server's version, then attached to the target room type.
                        returnMessage rM = BelteTixMain.rClient.updateAccommodationType(accType);
                        if (rM.ErrorType == ErrorType.Basarili)
                        {
                            accType = BelteTixMain.rClient.GetAccommodationTypeWithSpecialPrice(rM.RecId);
                            accType.RecId = rM.RecId;
                            accType.ContractRoomType = oCpt;
                            oCpt.AccommodationTypes.Add(accType);
                        }
                        else
                            MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, rM.Message));


                    }
                    ((ContractEdit)acanForm).viewYenile(oCpt, true);
                }

            }

            // Only the first open ContractEdit form is refreshed, because the loop breaks as soon
            // as it finds one.
            foreach (Form frm in Application.OpenForms)
            {
                if (frm.GetType() == typeof(ContractEdit))
                {
                    ((ContractEdit)frm).refreshContract();
                    break;
                }
            }

            // The copy button and its popup are hidden once the copy has run.
            kopyalaSimpleButton2.Visible = this.popupContainerEdit2.Visible = false;
        }
        #region Konaklama Tipleri


        /// <summary>
        /// Marks the edited row Modified, unless it is still Added, so that FocusedRowChanged knows
        /// to save it. A change to the child count also updates which age columns can be edited.
        /// </summary>
        private void gridView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            var focusedRow = gridView1.GetFocusedRow() as AccommodationType;

            if (focusedRow == null) return;

            if (focusedRow.State != State.Added)
            {
                ((AccommodationType)focusedRow).State = State.Modified;
            }
            if (e.Column == colChild)
            {
                // An empty cell counts as 0. For example, setting the child count to 2 unlocks the
                // age columns for children 1 and 2. Columns 3 to 6 are locked and their values
                // cleared.
                int val = Convert.ToInt16(e.Value == null ? "0" : e.Value.ToString());
                if (val > 0)
                { EnableChildColumn(val); }
                else EnableChildColumn(0);
            }

        }

        /// <summary>
        /// Validates the row before the grid accepts it. All errors are added to e.ErrorText and
        /// the matching column errors, so the user sees every problem at once, and any failure sets
        /// e.Valid to false.
        /// </summary>
        private void gridView1_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            e.ErrorText = "";
            gridView1.ClearColumnErrors();

            byte adult = Convert.ToByte(gridView1.GetRowCellValue(e.RowHandle, colAdult));
            byte child = Convert.ToByte(gridView1.GetRowCellValue(e.RowHandle, colChild));
            var ac = gridView1.GetFocusedRow() as AccommodationType;

            string childKoduo = string.Empty;
            if (adult == 0)
            {
                e.ErrorText += "Yetişkin seçiniz...\r\n";
                gridView1.SetColumnError(colAdult, e.ErrorText);
                e.Valid = false;
            }



            // Checks each child slot up to the child count. Both the begin and end age must be
            // filled in, and the begin age may not be greater than the end age.
            if (child > 0)//COCUK VARSA HEPSI DOLSUNKİ KONTROLDOLDUĞUNDA HEPSI KONTROL EDİLSİN
            {
                for (int i = 1; i <= 6; i++)
                {
                    if (i <= child)
                    {
                        var BeginC = gridView1.GetRowCellValue(gridView1.FocusedRowHandle, gridView1.Columns.ColumnByName("colChild" + i + "Begin"));
                        var EndC = gridView1.GetRowCellValue(gridView1.FocusedRowHandle, gridView1.Columns.ColumnByName("colChild" + i + "End"));
                        if (BeginC == null)
                        {
                            e.ErrorText += "Çocuk " + i + " in Başlangıc yaşını giriniz \r\n";
                            gridView1.SetColumnError(gridView1.Columns.ColumnByName("colChild" + i + "Begin"), "Çocuk " + i + " in Başlangıc yaşını giriniz \r\n");
                            e.Valid = false;
                        }
                        else
                        {
                            childKoduo += BeginC.ToString().PadLeft(2, '0');
                        }
                        if (EndC == null)
                        {
                            e.ErrorText += "Çocuk " + i + " in Bitiş yaşını giriniz \r\n";
                            gridView1.SetColumnError(gridView1.Columns.ColumnByName("colChild" + i + "End"), "Çocuk " + i + " in Bitiş yaşını giriniz \r\n");
                            e.Valid = false;
                        }
                        else
                        {
                            childKoduo += EndC.ToString().PadLeft(2, '0');
                        }
                        if (BeginC != null && EndC != null)
                        {
                            //cocuğun başlangıc yaşı bitiş yaşından büyük olamaz
                            if (Convert.ToInt32(BeginC.ToString()) > Convert.ToInt32(EndC.ToString()))
                            {
                                e.ErrorText += "Çocuk " + i + " in Bitiş yaşı başlangıc yaşından kücük olamaz \r\n";
                                gridView1.SetColumnError(gridView1.Columns.ColumnByName("colChild" + i + "End"), "Çocuk " + i + " in Bitiş Başlangıctan kücük olamazını  \r\n");
                                e.Valid = false;
                            }
                        }
                        if (i > 1)
                        {

                            // Compares the end age of each earlier child with the current child's
                            // end age. When ChildCalc is 1, end ages must not go down from child
                            // to child: 2 to 6 followed by 0 to 5 is rejected. Otherwise they must
                            // not go up.
                            for (int j = 1; j < i; j++)
                            {
                                var BeginSelected = gridView1.GetRowCellValue(gridView1.FocusedRowHandle, gridView1.Columns.ColumnByName("colChild" + j + "Begin"));
                                var EndSelected = gridView1.GetRowCellValue(gridView1.FocusedRowHandle, gridView1.Columns.ColumnByName("colChild" + j + "End"));
                                if (BeginSelected != null && EndSelected != null && BeginC != null && EndC != null)
                                {
                                    if (ChildCalc == 1)
                                    {
                                        if (Convert.ToInt32(EndSelected.ToString()) > Convert.ToInt32(EndC.ToString()))
                                        {
                                            e.ErrorText += "Çocuk " + j + " yaşı Çocuk " + i + " yaşından büyük olamaz \r\n";
                                            gridView1.SetColumnError(gridView1.Columns.ColumnByName("colChild" + j + "End"), "Çocuk " + j + " bitiş yaşı \n\r cocuk " + i + " bitiş yaşından büyük olamaz   \r\n");
                                            e.Valid = false;
                                        }
                                    }
                                    else
                                    {
                                        if (Convert.ToInt32(EndSelected.ToString()) < Convert.ToInt32(EndC.ToString()))
                                        {
                                            e.ErrorText += "Çocuk " + j + " yaşı Çocuk " + i + " yaşından küçük olamaz \r\n";
                                            gridView1.SetColumnError(gridView1.Columns.ColumnByName("colChild" + j + "End"), "Çocuk " + j + " bitiş yaşı \n\r cocuk " + i + " bitiş yaşından büyük olamaz   \r\n");
                                            e.Valid = false;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Looks for duplicate rows among the other accommodation types of ORoomType. A
            // duplicate has the same adult count and the same child count (an empty Child counts
            // as 0), and the current row is left out by comparing RecId.
            if (adult > 0)
            {
                var op = ORoomType.AccommodationTypes.Where(r => r.Adult == adult && (r.Child ?? 0) == child && r.RecId != ac.RecId).AsQueryable();

                if (op.Any())
                {
                    // With no children, a row with the same adult and child counts is a duplicate
                    // outright. With children, it is a duplicate only if the age ranges overlap.
                    if (child > 0)
                    {
                        List<AccomodationbyExcel> baslangicYasi = new List<AccomodationbyExcel>();
                        var excelcocukİnfo = new AccomodationbyExcel();
                        for (byte i = 1; i <= child; i++)
                        {
                            // Reads the ChildNBegin and ChildNEnd properties by name through
                            // reflection. An empty age becomes 0.
                            var oCah2 = new FilterChildAgeInfo
                            {
                                RecId = ac.RecId,
                                BeginAge = (byte)(ac.GetType().GetProperty($"Child{i}Begin").GetValue(ac) ?? (byte)0),
                                EndAge = (byte)(ac.GetType().GetProperty($"Child{i}End").GetValue(ac) ?? (byte)0)
                            };
                            excelcocukİnfo.ChildInfo.Add(oCah2);
                        }

                        foreach (AccommodationType oAch in op)
                        {
                            var entryC = new AccomodationbyExcel();
                            for (byte i = 1; i <= child; i++)
                            {
                                var oCah2 = new FilterChildAgeInfo
                                {
                                    RecId = ac.RecId,
                                    BeginAge = (byte)(oAch.GetType().GetProperty($"Child{i}Begin").GetValue(oAch) ?? (byte)0),
                                    EndAge = (byte)(oAch.GetType().GetProperty($"Child{i}End").GetValue(oAch) ?? (byte)0)
                                };
                                entryC.ChildInfo.Add(oCah2);
                            }
                            baslangicYasi.Add(entryC);

                        }
                        // Rejects the row if Compare finds an existing entry whose age ranges
                        // overlap the new ones in every slot.
                        if (Compare(excelcocukİnfo, baslangicYasi) == true)
                        {
                            e.ErrorText += "Aynı konaklama şekli daha önce girildi Çocuk yaşları çakışıyor...\r\n";
                            gridView1.SetColumnError(colAdult, e.ErrorText);
                            e.Valid = false;
                        }
                    }
                    else
                    {
                        e.ErrorText += "Aynı konaklama şekli daha önce girildi...\r\n";
                        gridView1.SetColumnError(colAdult, e.ErrorText);
                        e.Valid = false;
                    }

                }
            }


        }
        /// <summary>
        /// Returns true when at least one entry in childs overlaps childCompareTo in every child
        /// slot, matching slots by position. For example, new slots (2 to 6, 7 to 12) against
        /// existing slots (0 to 5, 8 to 10) give true, because both pairs share ages. If the
        /// existing second slot were 13 to 15, that entry would give false. An empty childs
        /// collection always returns false.
        /// </summary>
        public bool Compare(AccomodationbyExcel childCompareTo, IEnumerable<AccomodationbyExcel> childs)
        {
            List<bool> comparissonResults = new List<bool>();

            foreach (var expected in childs)
            {
                var propertyResults = new List<bool>();
                List<FilterChildAgeInfo> childsCB = childCompareTo.ChildInfo;
                List<FilterChildAgeInfo> childsE = expected.ChildInfo;

                // The loop runs over the slots of the existing entry. In ValidateRow, both lists
                // are built with the same child count, so the indexes line up.
                for (int i = 0; i < expected.ChildInfo.Count; i++)
                {
                    FilterChildAgeInfo childB = childsCB[i];
                    FilterChildAgeInfo childE = childsE[i];

                    // A slot overlaps when the new and existing ranges share at least one age,
                    // bounds included. Example: new 2 to 6 against existing 0 to 5 overlaps
                    // because 2 lies in 0..5; new 7 to 12 against 0 to 5 does not.
                    propertyResults.Add(
                                        childB.BeginAge <= childE.EndAge && childB.EndAge >= childE.BeginAge
                                        );
                }

                // An entry counts as a match only if none of its slots failed to overlap.
                comparissonResults.Add(!propertyResults.Contains(false));
            }


            return comparissonResults.Contains(true);
        }

        /// <summary>
        /// Unlocks the age columns for children 1 to col and locks the rest up to 6, which relies
        /// on columns named colChild1Begin to colChild6End. Locked slots on the focused row are
        /// also cleared, so a lower child count does not leave old ages behind. A value of 0 locks
        /// and clears all six slots.
        /// </summary>
        void EnableChildColumn(int col)
        {
            for (int i = 1; i <= 6; i++)
            {
                if (i <= col)
                {
                    gridView1.Columns.ColumnByName("colChild" + i + "Begin").OptionsColumn.AllowEdit = true;
                    gridView1.Columns.ColumnByName("colChild" + i + "End").OptionsColumn.AllowEdit = true;
                }
                else
                {
                    gridView1.Columns.ColumnByName("colChild" + i + "Begin").OptionsColumn.AllowEdit = false;
                    gridView1.Columns.ColumnByName("colChild" + i + "End").OptionsColumn.AllowEdit = false;
                    if (gridView1.GetRowCellValue(gridView1.FocusedRowHandle, gridView1.Columns.ColumnByName("colChild" + i + "Begin")) != null
                    || gridView1.GetRowCellValue(gridView1.FocusedRowHandle, gridView1.Columns.ColumnByName("colChild" + i + "End")) != null)
                    {
                        gridView1.SetRowCellValue(gridView1.FocusedRowHandle, gridView1.Columns.ColumnByName("colChild" + i + "Begin"), null);
                        gridView1.SetRowCellValue(gridView1.FocusedRowHandle, gridView1.Columns.ColumnByName("colChild" + i + "End"), null);
                    }
                }
            }

        }

        /// <summary>
        /// Saves the row that lost focus and sets up the age columns for the row that gained it.
        /// The save only happens if that earlier row was marked Added or Modified.
        /// </summary>
        private void gridView1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (((DevExpress.XtraGrid.Views.Base.BaseView)this.gridView1).RowCount < 0)
            { }
            else
            {
                // The new-item row always starts with every age column locked. Other rows unlock
                // as many slots as their child count.
                if (gridView1.IsNewItemRow(e.FocusedRowHandle))
                    EnableChildColumn(0);
                else
                {
                    int val = Convert.ToInt16(gridView1.GetFocusedRowCellValue(colChild) == null ? "0" : gridView1.GetFocusedRowCellValue(colChild));
                    EnableChildColumn(val);
                }

                // When focus leaves the new-item row, the row object captured in InitNewRow is
                // used. A RecId of 0 means it has never been saved, so it is marked Added.
                if (gridView1.IsNewItemRow(e.PrevFocusedRowHandle))
                {

                    EditAcc = newAcc;

                    if (newAcc != null)
                    {
                        if (newAcc.RecId == 0)
                            ((AccommodationType)EditAcc).State = State.Added;
                        else
                        {
                            ((AccommodationType)EditAcc).State = State.None;
                        }
                    }

                }
                else
                    EditAcc = (AccommodationType)gridView1.GetRow(e.PrevFocusedRowHandle);


                if ((AccommodationType)gridView1.GetRow(e.PrevFocusedRowHandle) != null)
                {
                    // A serialized copy of the row being left is kept in orjAcc. After the save,
                    // its ContractRoomPrices are put back on EditAcc, because the prices are
                    // removed from the object sent to the server.
                    orjAcc = (AccommodationType)BelteTixMain.DataContractSerialization<AccommodationType>((AccommodationType)gridView1.GetRow(e.PrevFocusedRowHandle));

                }



                // When esc is set, the pending edit is dropped and the flag is reset, so the row
                // being left is not saved.
                if (esc == true)
                { EditAcc = null; esc = false; }


                if (EditAcc != null)
                {

                    if (EditAcc.State == State.Modified || EditAcc.State == State.Added)
                    {


                        // Builds ChildInfo from the twelve age fields, each written as two digits
                        // by Chinfo. Empty fields add nothing. For example, a single child aged 2
                        // to 6 gives "0206".
                        string childinfo = "";
                        childinfo += Chinfo(EditAcc.Child1Begin);
                        childinfo += Chinfo(EditAcc.Child1End);
                        childinfo += Chinfo(EditAcc.Child2Begin);
                        childinfo += Chinfo(EditAcc.Child2End);
                        childinfo += Chinfo(EditAcc.Child3Begin);
                        childinfo += Chinfo(EditAcc.Child3End);
                        childinfo += Chinfo(EditAcc.Child4Begin);
                        childinfo += Chinfo(EditAcc.Child4End);
                        childinfo += Chinfo(EditAcc.Child5Begin);
                        childinfo += Chinfo(EditAcc.Child5End);
                        childinfo += Chinfo(EditAcc.Child6Begin);
                        childinfo += Chinfo(EditAcc.Child6End);

                        EditAcc.ChildInfo = childinfo;
                        EditAcc.ContractRoomType = null;
                        // The kind of operation is taken from the state before that state is
                        // adjusted. The state is then set from RecId: a row with a positive id is
                        // an update, and any other row is an insert.
                        islem = ((AccommodationType)EditAcc).State == State.Modified ? islemTipi.Duzeltme : islemTipi.Yeni;
                        ((AccommodationType)EditAcc).State = EditAcc.RecId > 0 ? State.Modified : State.Added;
                        // The server is sent a mapped copy of the row with its prices and
                        // room-type reference removed, so only the accommodation-type row itself
                        // is saved.
                        AccommodationType oAdd = new AccommodationType();
                        EditAcc.MapTo(oAdd);
                        oAdd.RecId = EditAcc.RecId;
                        oAdd.State = ((AccommodationType)EditAcc).State;
                        oAdd.ContractRoomPrices = null;
                        returnMessage oMessage = BelteTixMain.rClient.updateAccommodationType(oAdd);
                        if (oMessage.ErrorType != ErrorType.Basarili)
                            MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, oMessage.Message));
                        else
                        {
                            if (orjAcc != null)
                                EditAcc.ContractRoomPrices = orjAcc.ContractRoomPrices;
                            else
                                EditAcc.ContractRoomPrices = new List<ContractRoomPrice>();
                            // The server's returned RecId decides what happens to the local list.
                            // An update replaces the row already at that position, and an insert
                            // is added only if no row with that id is present yet.
                            int index = ORoomType.AccommodationTypes.FindIndex(p => p.RecId == oMessage.RecId);


                            if (islem == islemTipi.Duzeltme)
                            {
                                if (index >= 0)
                                {
                                    EditAcc.ContractRoomType = ORoomType;
                                    ORoomType.AccommodationTypes[index] = EditAcc;
                                }

                            }

                            if (islem == islemTipi.Yeni)
                            {
                                if (index < 0)
                                {
                                    EditAcc.RecId = oMessage.RecId;
                                    EditAcc.ContractRoomType = ORoomType;
                                    ORoomType.AccommodationTypes.Add(EditAcc);
                                }
                            }


                            // Unlike the copy method, this loop refreshes every open ContractEdit
                            // form.
                            foreach (Form frm in Application.OpenForms)
                            {
                                if (frm.GetType() == typeof(ContractEdit))
                                {
                                    ((ContractEdit)frm).viewYenile(oRoomType, true);
                                }
                            }
                        }
                        // The row returns to State None only after a successful save. A failed
                        // save keeps its Added or Modified state.
                        if (oMessage.ErrorType == ErrorType.Basarili)
                            ((AccommodationType)EditAcc).State = State.None;
                    }

                }
            }
        }
        /// <summary>
        /// Turns an age into exactly two characters. Null becomes an empty string, 5 becomes "05",
        /// 12 stays "12", and a three-digit value such as 100 is cut to its first two digits,
        /// giving "10".
        /// </summary>
        string Chinfo(byte? yas)
        {
            string info = "";
            if (yas != null)
            {
                info = yas.ToString();
                if (info.Length > 2)
                {
                    info = info.Substring(0, 2);

                }
                if (info.Length < 2)
                {
                    info = info.PadLeft(2, '0');
                }
            }
            return info;
        }
        /// <summary>
        /// Fills in defaults for a row added through the new-item row, unless stopInitNewRow is
        /// set. The row is also stored in newAcc so that FocusedRowChanged can save it once focus
        /// leaves.
        /// </summary>
        private void gridView1_InitNewRow(object sender, InitNewRowEventArgs e)
        {

            if (!stopInitNewRow)
            {
                var acTyp = (AccommodationType)gridView1.GetFocusedRow();
                acTyp.RecId = 0;

                acTyp.ChildInfo = "";
                acTyp.Value = 0.0;

                // The default multiplier is 1 for a product and 1.5 otherwise, and the adult count
                // can override it. For example, 2 adults give 2, 3 give 2.7, 4 give 3.2 and 5 give
                // 5. An adult count of 0 keeps the default.
                acTyp.Multiplier = IsProduct ? 1 : 1.5;
                if (acTyp.Adult == 1) acTyp.Multiplier = 1.5;

                if (acTyp.Adult == 2) acTyp.Multiplier = 2;

                if (acTyp.Adult == 3) acTyp.Multiplier = 2.7;

                if (acTyp.Adult == 4) acTyp.Multiplier = 3.2;

                if (acTyp.Adult > 4) acTyp.Multiplier = acTyp.Adult;
                acTyp.Child = 0;




                acTyp.State = State.Added;
                acTyp.ContractRoomPrices = new List<ContractRoomPrice>();
                // The row is linked to the current room type by both id and reference, and it
                // starts with an empty price list.
                acTyp.ContractRoomTypeId = oRoomType.RecId;
                acTyp.ContractRoomType = oRoomType;
                newAcc = acTyp;
            }
        }
        #endregion

        #region Donem Penceresi
        /// <summary>
        /// Marks an edited period row Modified unless it is still Added. This is the same state
        /// rule the accommodation grid uses.
        /// </summary>
        private void gridView2_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            var focusedRow = gridView2.GetFocusedRow() as ContractPeriod;

            if (focusedRow == null) return;
            if (focusedRow.State != State.Added)
                ((ContractPeriod)focusedRow).State = State.Modified;
        }
        #endregion
    }
}
