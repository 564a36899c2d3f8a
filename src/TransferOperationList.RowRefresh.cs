/*
 * Re-fetches single transfer records from the remote client and writes each one back into
 * TransferInfoList at its current position, then refreshes the grids. Guncelle takes its ids from
 * a list argument, Refresh from the ids passed in, and RefreshSelected from the rows selected in
 * gridView2. Each first rebuilds the same filter values from the form's editors and passes them,
 * with one record id, to GetTransferInfoList. When a service-type filter is set, ReplaceOrRemove
 * replaces or drops each row; otherwise the first returned record replaces it. Because rows can be
 * removed during a loop, each id's position is looked up again on every pass.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors.DXErrorProvider;
using BelteTix.Data;
using Renlator.Library.Extensions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class TransferOperationList : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// islem picks one of three branches that run the same per-id refresh and then refresh
        /// gridControlMusteri9. Any other islem value skips them, but gridControlVoucher1 is still
        /// refreshed. Ids not found in TransferInfoList are ignored.
        /// </summary>
        public void Guncelle(islemTipi islem,int RecId,List<int>InfoId)
        {

            DateTime EndTimeC = Convert.ToDateTime(EndTime.EditValue);
            // A time with a nonzero hour or minute is moved onto the fixed base day written below,
            // keeping hour and minute and dropping seconds, so 14:30:45 on any day becomes
            // 14:30:00 on that base day. An exact midnight keeps whatever date the editor gave.
            if(EndTimeC.Hour>0 || EndTimeC.Minute>0)
            {
                EndTimeC = new DateTime(1900, 1, 1, EndTimeC.Hour, EndTimeC.Minute, 0);
            }
            List<int> stypes = ServicelookUpEdit1.EditValue.ToString().StringToList();
            // Date stays at DateTime.MinValue and is passed to the service unchanged.
            DateTime Date = new DateTime(1, 1, 1);
            // datemode combines the two radio groups. radioGroup1 index 0 gives odd codes and
            // index 1 gives even ones, with ServisradioGroup2 index 1, 2 and 0 choosing the first,
            // second and third of each set. For example, radioGroup1 1 and ServisradioGroup2 2
            // give 4. Any other pair of indexes leaves the default 1.
            byte datemode = 1;
            if (radioGroup1.SelectedIndex == 0)
            {
                if (ServisradioGroup2.SelectedIndex == 1)
                    datemode = 1;
                if (ServisradioGroup2.SelectedIndex == 2)
                    datemode = 3;
                if (ServisradioGroup2.SelectedIndex == 0)
                    datemode = 5;
            }
            if (radioGroup1.SelectedIndex == 1)
            {
                if (ServisradioGroup2.SelectedIndex == 1)
                    datemode = 2;
                if (ServisradioGroup2.SelectedIndex == 2)
                    datemode = 4;
                if (ServisradioGroup2.SelectedIndex == 0)
                    datemode = 6;
            }
            int CustomerType = Convert.ToInt32(searchLookUpEdit1.EditValue);
            // When searchLookUpEdit1 is empty (a null value converts to 0) or zero, the value
            // comes from lookUpEdit2, and a positive one is negated, so 7 becomes -7. A nonzero
            // searchLookUpEdit1 value is used unchanged.
            if (CustomerType == 0)
            {
                CustomerType = Convert.ToInt32(lookUpEdit2.EditValue);
                if(CustomerType>0)
                    CustomerType *= -1;
            }
            int OperatorId = Convert.ToInt32(OperatorLookup.EditValue);
            // TrType and TrCapacity are sent as 0 in every call in this file.
            int TrType = 0;
            int TrCapacity = 0;
            int MarketId = Convert.ToInt32(MarketsearchLookUpEdit3.EditValue);
            // OnlyTrcomboBoxEdit2 index 0, 1 and 2 map to 1, 2 and 3. No selection, index -1,
            // leaves 0.
            byte opt = 0;
            if (OnlyTrcomboBoxEdit2.SelectedIndex == 0)
                opt = 1;
            if (OnlyTrcomboBoxEdit2.SelectedIndex == 1)
                opt = 2;
            if (OnlyTrcomboBoxEdit2.SelectedIndex == 2)
                opt = 3;
            string Operatorler = "";
            // Operatorler becomes the comma-separated RecIds of the operators in
            // BelteTixMain.operatorList with the chosen MarketId, so ids 3 and 8 give "3,8", with
            // TrimEnd dropping the trailing comma. With MarketId 0 or no matching operator it
            // stays empty.
            if (MarketId != 0)
            {
                List<int> ar = BelteTixMain.operatorList.Where(p => p.MarketId == MarketId).Select(c => c.RecId).ToList();
                ar.ForEach(p =>
                {
                    Operatorler += p.ToString() + ",";
                }
                );
                Operatorler = Operatorler.TrimEnd(',');
            }
            // The new, edit and cancel branches all re-read each affected record by id and replace
            // it in place, so the grid keeps its order; a record that no longer passes the
            // service-type filter is removed.
            if(islem == islemTipi.Yeni)
            {
                foreach(int infoid in InfoId)
                { 
                    // The position is searched afresh for each id because an earlier
                    // ReplaceOrRemove may have removed a row and shifted the rows after it.
                    int index = TransferInfoList.FindIndex(p => p.RecId == infoid);
                if (index >= 0)
                {
                        // The call uses the full fixed date span and this record id together with
                        // the form's current filters. In this file, only the returned list decides
                        // whether the row is replaced or dropped.
                        List<BelteTix.Data.TransferInfo> result = BelteTixMain.rClient.GetTransferInfoList(new DateTime(1900, 1, 1), new DateTime(2099, 12, 31), 0, "", datemode, 0, 0, 0, Date, infoid,0,0, Convert.ToString(checkedComboBoxEdit1.EditValue), OperatorId, TrType, TrCapacity, Operatorler, EndTimeC, opt, PricecheckEdit1.Checked,DutyBegin.Text.ToString(),DutyEnd.Text.ToString(), CustomerType,0,0,-1,0,false);
                        if (stypes.Count > 0)
                        {
                            // With service types chosen, the first returned record whose type is
                            // in the list is stored. A record with no type counts as type 0. If
                            // nothing matches, the row is removed from the list.
                            ReplaceOrRemove(index, result, stypes);
                        }
                        else
                        {
                            // Without a service-type filter the first returned record is stored,
                            // and an empty result puts null in the slot.
                            TransferInfoList[index] = result.FirstOrDefault();
                        }
                }
                }
                gridControlMusteri9.RefreshDataSource();
            }
            if(islem == islemTipi.Duzeltme)
            {
                foreach (int infoid in InfoId)
                {
                    int index = TransferInfoList.FindIndex(p => p.RecId == infoid);
                    if (index >= 0)
                    {
                        List<BelteTix.Data.TransferInfo> result = BelteTixMain.rClient.GetTransferInfoList(new DateTime(1900, 1, 1), new DateTime(2099, 12, 31), 0, "", datemode, 0, 0, 0, Date, infoid,0,0, Convert.ToString(checkedComboBoxEdit1.EditValue), OperatorId, TrType, TrCapacity, Operatorler, EndTimeC, opt, PricecheckEdit1.Checked,DutyBegin.Text.ToString(),DutyEnd.Text.ToString(), CustomerType, 0, 0, -1, 0, false);
                        if (stypes.Count > 0)
                        {
                            ReplaceOrRemove(index, result, stypes);
                        }
                        else
                        {
                            TransferInfoList[index] = result.FirstOrDefault();
                        }
                    }
                }
                gridControlMusteri9.RefreshDataSource();
            }
            if (islem == islemTipi.Iptal)
            {
                foreach (int infoid in InfoId)
                {
                    int index = TransferInfoList.FindIndex(p => p.RecId == infoid);
                    if (index >= 0)
                    {
                        List<BelteTix.Data.TransferInfo> result = BelteTixMain.rClient.GetTransferInfoList(new DateTime(1900, 1, 1), new DateTime(2099, 12, 31), 0, "", datemode, 0, 0, 0, Date, infoid,0,0, Convert.ToString(checkedComboBoxEdit1.EditValue), OperatorId, TrType, TrCapacity, Operatorler, EndTimeC, opt, PricecheckEdit1.Checked, DutyBegin.Text.ToString(), DutyEnd.Text.ToString(), CustomerType, 0, 0, -1, 0, false);
                        if (stypes.Count > 0)
                        {
                            ReplaceOrRemove(index, result, stypes);
                        }
                        else
                        {
                            TransferInfoList[index] = result.FirstOrDefault();
                        }
                    }
                }
                gridControlMusteri9.RefreshDataSource();
            }
            // This runs after whichever branch was taken, for every islem value.
            gridControlVoucher1.Refresh();
            gridControlVoucher1.RefreshDataSource();
        }
        /// <summary>Puts the first record of result whose service type is in stypes at position index of
        /// TransferInfoList, or removes the row there when none is.</summary>
        void ReplaceOrRemove(int index, List<BelteTix.Data.TransferInfo> result, List<int> stypes)
        {
            // Records are tried in the order the service returned them. For example, with result
            // types null, 5 and 2 and stypes holding only 2, the third record is chosen, since
            // null counts as 0. index must be a valid position in TransferInfoList.
            BelteTix.Data.TransferInfo match = result.Where(p => stypes.Contains(p.ServiceType.GetValueOrDefault())).FirstOrDefault();
            if (match != null)
                TransferInfoList[index] = match;
            else
                TransferInfoList.RemoveAt(index);
        }
        /// <summary>
        /// Runs the same per-id refresh as Guncelle for the ids in Index, but passes empty strings
        /// in place of the DutyBegin and DutyEnd texts and refreshes only gridControlVoucher1
        /// afterwards.
        /// </summary>
        public void Refresh(List<int> Index)
        {

            DateTime EndTimeC = Convert.ToDateTime(EndTime.EditValue);
            if (EndTimeC.Hour > 0 || EndTimeC.Minute > 0)
            {
                EndTimeC = new DateTime(1900, 1, 1, EndTimeC.Hour, EndTimeC.Minute, 0);
            }
            List<int> stypes = ServicelookUpEdit1.EditValue.ToString().StringToList();
            DateTime Date = new DateTime(1, 1, 1);
            byte datemode = 1;
            if (radioGroup1.SelectedIndex == 0)
            {
                if (ServisradioGroup2.SelectedIndex == 1)
                    datemode = 1;
                if (ServisradioGroup2.SelectedIndex == 2)
                    datemode = 3;
                if (ServisradioGroup2.SelectedIndex == 0)
                    datemode = 5;
            }
            if (radioGroup1.SelectedIndex == 1)
            {
                if (ServisradioGroup2.SelectedIndex == 1)
                    datemode = 2;
                if (ServisradioGroup2.SelectedIndex == 2)
                    datemode = 4;
                if (ServisradioGroup2.SelectedIndex == 0)
                    datemode = 6;
            }
            int OperatorId = Convert.ToInt32(OperatorLookup.EditValue);
            int TrType = 0;
            int TrCapacity = 0;
            int MarketId = Convert.ToInt32(MarketsearchLookUpEdit3.EditValue);
            int CustomerType = Convert.ToInt32(searchLookUpEdit1.EditValue);
            if (CustomerType == 0)
            {
                CustomerType = Convert.ToInt32(lookUpEdit2.EditValue);
                if (CustomerType > 0)
                    CustomerType *= -1;
            }
            string Operatorler = "";
            byte opt = 0;
            if (OnlyTrcomboBoxEdit2.SelectedIndex == 0)
                opt = 1;
            if (OnlyTrcomboBoxEdit2.SelectedIndex == 1)
                opt = 2;
            if (OnlyTrcomboBoxEdit2.SelectedIndex == 2)
                opt = 3;

            if (MarketId != 0)
            {
                List<int> ar = BelteTixMain.operatorList.Where(p => p.MarketId == MarketId).Select(c => c.RecId).ToList();
                ar.ForEach(p =>
                {
                    Operatorler += p.ToString() + ",";
                }
                );
                Operatorler = Operatorler.TrimEnd(',');
            }
            // Without a service-type filter every id in Index is looked up in TransferInfoList
            // without an existence check, unlike in Guncelle. With the filter, an id removed by an
            // earlier refresh is skipped.
            foreach (int infoid in Index)
            {

                List<BelteTix.Data.TransferInfo> result = BelteTixMain.rClient.GetTransferInfoList(new DateTime(1900, 1, 1), new DateTime(2099, 12, 31), 0, "", datemode, 0, 0, 0, Date, infoid,0,0, Convert.ToString(checkedComboBoxEdit1.EditValue), OperatorId, TrType, TrCapacity, Operatorler, EndTimeC, opt, PricecheckEdit1.Checked,"","",CustomerType,0,0,-1,0,false);
                if (stypes.Count > 0)
                {
                    // The position is looked up per id because a removal in an earlier pass shifts
                    // the rows after it.
                    int pos = TransferInfoList.FindIndex(p => p.RecId == infoid);
                    if (pos < 0)
                        continue;
                    ReplaceOrRemove(pos, result, stypes);
                }
                else
                {
                    // As in Guncelle, an empty result leaves null at that position.
                    TransferInfoList[TransferInfoList.FindIndex(p => p.RecId == infoid)] = result.FirstOrDefault();
                }
            }
            gridControlVoucher1.RefreshDataSource();
        }
        /// <summary>
        /// Refreshes the records behind the rows currently selected in gridView2, collecting all
        /// their RecIds before any row in TransferInfoList is changed. Filter values are built the
        /// same way as in Guncelle, including the DutyBegin and DutyEnd texts.
        /// </summary>
        public void RefreshSelected()
        {
            List<int> stypes = ServicelookUpEdit1.EditValue.ToString().StringToList();
            List<int> FormIdlist = new List<int>();
            // A positive lookUpEdit1 value fetches that form group and collects the FormId of each
            // detail. Reading .Value throws InvalidOperationException if any detail's FormId is
            // null.
            if (Convert.ToInt32(lookUpEdit1.EditValue) > 0)
            {
                FormIdlist = BelteTixMain.rClient.GetFormGroupId(Convert.ToInt32(lookUpEdit1.EditValue)).FormGroupDetails.Select(c => c.FormId.Value).ToList();
            }

            DateTime EndTimeC = Convert.ToDateTime(EndTime.EditValue);
            if (EndTimeC.Hour > 0 || EndTimeC.Minute > 0)
            {
                EndTimeC = new DateTime(1900, 1, 1, EndTimeC.Hour, EndTimeC.Minute, 0);
            }
            List<int> Index = new List<int>();
            // The selected handles are turned into record ids here, so the loop below works on ids
            // rather than on grid handles.
            int[] selectedRowHandles = gridView2.GetSelectedRows();
            foreach (int i in selectedRowHandles)
            {
                BelteTix.Data.TransferInfo item = (BelteTix.Data.TransferInfo)gridView2.GetRow(i);
                // A handle with no data row, such as a group row, is skipped.
                if (item == null)
                    continue;
                Index.Add(item.RecId);
            }
            DateTime Date = new DateTime(1, 1, 1);
            byte datemode = 1;
            if (radioGroup1.SelectedIndex == 0)
            {
                if (ServisradioGroup2.SelectedIndex == 1)
                    datemode = 1;
                if (ServisradioGroup2.SelectedIndex == 2)
                    datemode = 3;
                if (ServisradioGroup2.SelectedIndex == 0)
                    datemode = 5;
            }
            if (radioGroup1.SelectedIndex == 1)
            {
                if (ServisradioGroup2.SelectedIndex == 1)
                    datemode = 2;
                if (ServisradioGroup2.SelectedIndex == 2)
                    datemode = 4;
                if (ServisradioGroup2.SelectedIndex == 0)
                    datemode = 6;
            }
             byte opt = 0;
            if (OnlyTrcomboBoxEdit2.SelectedIndex == 0)
                opt = 1;
            if (OnlyTrcomboBoxEdit2.SelectedIndex == 1)
                opt = 2;
            if (OnlyTrcomboBoxEdit2.SelectedIndex == 2)
                opt = 3;
            int OperatorId = Convert.ToInt32(OperatorLookup.EditValue);
            int TrType = 0;
            int TrCapacity = 0;
            int MarketId = Convert.ToInt32(MarketsearchLookUpEdit3.EditValue);
            int CustomerType = Convert.ToInt32(searchLookUpEdit1.EditValue);
            if (CustomerType == 0)
            {
                CustomerType = Convert.ToInt32(lookUpEdit2.EditValue);
                if (CustomerType > 0)
                    CustomerType *= -1;
            }
            string Operatorler = "";
            if (MarketId != 0)
            {
                List<int> ar = BelteTixMain.operatorList.Where(p => p.MarketId == MarketId).Select(c => c.RecId).ToList();
                ar.ForEach(p =>
                {
                    Operatorler += p.ToString() + ",";
                }
                );
                Operatorler = Operatorler.TrimEnd(',');
            }
            foreach (int id in Index)
            {
                // Each selected record is fetched on its own, with the same fixed date span and
                // form filters as the other two methods.
                List<BelteTix.Data.TransferInfo> result = BelteTixMain.rClient.GetTransferInfoList(new DateTime(1900, 1, 1), new DateTime(2099, 12, 31), 0, "", datemode, 0, 0, 0, Date, id,0,0, Convert.ToString(checkedComboBoxEdit1.EditValue), OperatorId, TrType, TrCapacity, Operatorler, EndTimeC, opt, PricecheckEdit1.Checked,DutyBegin.Text.ToString(),DutyEnd.Text.ToString(),CustomerType,0,0,-1,0,false);
                if (stypes.Count > 0)
                {
                    // A selected row that fails the service-type filter is removed from the list.
                    int pos = TransferInfoList.FindIndex(p => p.RecId == id);
                    ReplaceOrRemove(pos, result, stypes);
                }
                else
                {
                    // Without a service-type filter, the first returned record, or null when none
                    // comes back, replaces the row.
                    TransferInfoList[TransferInfoList.FindIndex(p => p.RecId == id)] = result.FirstOrDefault();
                }
            }
            // Only gridControlVoucher1 is refreshed here, and gridControlMusteri9 is left as it
            // is.
            gridControlVoucher1.RefreshDataSource();
        }
    }
}
