/*
 * Handles the transfer operation form's toolbar and editor buttons: editing or adding vehicle
 * assignments, exporting a cost report to Excel, opening the flight selection panel, clearing
 * editors, and reloading a grid layout when a combo selection changes. Vehicle work goes through a
 * modal TransferVehicleEdit dialog. That dialog is fed from the form's shared TransferInfoList,
 * the direction from radioGroup1 and the meeting time from dtTransferBegin. After an edit, the
 * vehicle row is fetched again through BelteTixMain.rClient and swapped into
 * FenriroTourvehicleList so gridControl2 shows the server's current state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using BelteTix.Data;
using BelteTix.WebApiClient;
using RestSharp;
using BelteTix.Integrations;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Layout;


namespace BelteTix
{
    public partial class TransferOperationList : XtraForm
    {

        private void barButtonItem4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The focused row of the vehicle grid is the vehicle to edit, and with no focused row
            // the click does nothing.
            FenriroTourVehicle ov = (FenriroTourVehicle)gridView10.GetFocusedRow();
            if (ov == null)
                return;
            // The full vehicle record is loaded from the server by RecId; if the server returns
            // null, no dialog opens and the grid stays as it was.
            TourVehicle yenivehicle = BelteTixMain.rClient.GetTransferVehicle(ov.RecId);
            if (yenivehicle != null)
            {
                TransferVehicleEdit TransferVehicleEdit = new TransferVehicleEdit();
                TransferVehicleEdit.oTourVehicle = yenivehicle;
                // A null or zero MainRecId marks a primary vehicle, whose transfers are matched on
                // TourVehicleId; any other value marks a second vehicle, matched on
                // SecondVehicleId. For example, RecId 15 with MainRecId 0 gets the transfers whose
                // TourVehicleId is 15.
                if (ov.MainRecId.GetValueOrDefault() == 0)
                    TransferVehicleEdit.TransferInfoList = TransferInfoList.Where(p => p.TourVehicleId == ov.RecId).ToList();
                else
                {
                    TransferVehicleEdit.TransferInfoList = TransferInfoList.Where(p => p.SecondVehicleId == ov.RecId).ToList();
                    TransferVehicleEdit.SecondVehicle = true;

                }
                // Duzeltme opens the dialog in edit mode for the loaded vehicle.
                TransferVehicleEdit.islem = islemTipi.Duzeltme;
                TransferVehicleEdit.meetingTime = Convert.ToDateTime(dtTransferBegin.DateTime);
                TransferVehicleEdit.yon = (byte)radioGroup1.SelectedIndex;

                // ShowDialog blocks until the dialog closes, so the reload below sees whatever it
                // saved; the reload runs whatever the dialog result was.
                TransferVehicleEdit.ShowDialog();
                List<int> p1 = new List<int>();
                p1.Add(ov.RecId);
                // Every cached entry with this RecId is removed before the reloaded one is added,
                // so the list never holds two copies. If the server no longer returns the vehicle,
                // its row just disappears.
                FenriroTourVehicle yeniOv = BelteTixMain.rClient.GetFenriroTourVehicleList(p1).FirstOrDefault(); ;
                FenriroTourvehicleList.RemoveAll(p => p.RecId == ov.RecId);
                if (yeniOv != null)
                    FenriroTourvehicleList.Add(yeniOv);
                // RefreshDataSource is needed because the list was changed in place, not replaced.
                gridControl2.RefreshDataSource();
            }
        }

        private void barButtonItem42_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The report is only attempted when Excel is installed; the message and caption go
            // through kelimeKontrol with the form's name.
            if (!ExportExcelTool.IsExcelInstall())
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Bilgisayarınız da Excel Yüklü Değil", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            CostReport2(1);
        }

        private void barButtonItem43_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

        }

        private void barButtonItem44_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {  
        }

        /// <summary>
        /// Same Excel check and same CostReport2 call as barButtonItem42.
        /// </summary>
        private void barButtonItem45_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!ExportExcelTool.IsExcelInstall())
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Bilgisayarınız da Excel Yüklü Değil", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            CostReport2(1);

        }

        private void barButtonItem5_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AracSil();
        }

        private void barButtonItem6_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            
        }

        private void barButtonItem7_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            secileniCikart();
        }

        private void barButtonItem8_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            List<TransferInfo> selItems = new List<TransferInfo>();

            // Collects the transfers selected in gridView2; these become the dialog's
            // selectedTransferInfo.
            int[] selectedRowHandles = gridView2.GetSelectedRows();
            foreach (int rowHandle in selectedRowHandles)
            {
                TransferInfo selTransferInfo = (TransferInfo)gridView2.GetRow(rowHandle);
                // A handle with no data row, such as a group row, is left out.
                if (selTransferInfo != null)
                    selItems.Add(selTransferInfo);
            }
            // The id and date lists are built from the same TransferInfoList in the same order, so
            // entry i of each belongs to the same transfer. When the list is empty, both are sent
            // empty.
            List<int?> TransferIds = new List<int?>();
            List<DateTime> TransferDate = new List<DateTime>();
            if (TransferInfoList.Count>0)
            {
                TransferIds = TransferInfoList.Select(p => (int?)(p.RecId)).ToList();
                TransferDate = TransferInfoList.Select(p => Convert.ToDateTime(p.TransferDate)).ToList();
            }

            List<TourVehicle> araclist = BelteTixMain.rClient.GetTransferVehicleListByIdList(TransferIds, TransferDate);
            // Vehicles with Lock true are dropped from the candidates; a null Lock is kept.
            araclist.RemoveAll(r => r.Lock==true);

            // Ekle opens the dialog in add mode with the candidate vehicles and the selected
            // transfers; nothing on this form is refreshed after it closes.
            TransferVehicleEdit tve = new TransferVehicleEdit();
            tve.araclist = araclist;
            tve.Ekle = true;
            tve.yon = (byte)radioGroup1.SelectedIndex;
            tve.meetingTime = Convert.ToDateTime(dtTransferBegin.DateTime);
            tve.selectedTransferInfo = selItems;
            tve.ShowDialog();

            return;

        }

        private void barButtonItem9_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The flight panel is shown and filled by direction. A focused transfer with GD "D"
            // selects flights with RoundTrip 1; any other value, or no focused row, selects
            // RoundTrip 0. Only flights with Passive 0 are listed.
            panelControl4.Visible = true;
            TransferInfo TransferInfo = (TransferInfo)gridView2.GetFocusedRow();
            byte? ArrDep = 0;
            if( TransferInfo != null)
            {
                if(TransferInfo.GD=="D")
                {
                    ArrDep = 1;
                }
            }
            FlightArrSource.DataSource = BelteTixMain.rClient.GetFlightInfo("").Where (p=>p.RoundTrip==ArrDep && p.Passive==0).ToList();
            // Clearing lookUpEdit3 keeps a flight chosen earlier from carrying over to the new
            // list.
            lookUpEdit3.EditValue = null;
        }

        private void BolgeGrouplookUpEdit_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Only the Plus button acts, and it clears the sender's value. Types are compared
            // exactly with GetType, so an editor of a derived type matches none of the branches.
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)
            {
                if (sender.GetType() == typeof(DevExpress.XtraEditors.SearchLookUpEdit))
                {
                    ((DevExpress.XtraEditors.SearchLookUpEdit)sender).EditValue = null;
                }
                else if (sender.GetType() == typeof(DevExpress.XtraEditors.DateEdit))
                {
                    ((DevExpress.XtraEditors.DateEdit)sender).EditValue = null;
                }
                else if (sender.GetType() == typeof(DevExpress.XtraEditors.CheckedComboBoxEdit))
                {
                    ((DevExpress.XtraEditors.CheckedComboBoxEdit)sender).EditValue = null;
                }
                else if (sender.GetType() == typeof(DevExpress.XtraEditors.LookUpEdit))
                {
                    ((DevExpress.XtraEditors.LookUpEdit)sender).EditValue = null;
                    // Clearing one of these three named lookups also brings its paired editor to
                    // the front of the z-order.
                    if (((DevExpress.XtraEditors.LookUpEdit)sender).Name == "OperatorLookup")
                    {
                        OperatorsearchLookUpEdit2.BringToFront();
                    }
                    if (((DevExpress.XtraEditors.LookUpEdit)sender).Name == "BolgeGrouplookUpEdit")
                        BolgelookUpEdit1.BringToFront();
                    if (((DevExpress.XtraEditors.LookUpEdit)sender).Name == "lookUpEdit1")
                    {
                        OtelsearchLookUpEdit1.BringToFront();
                    }
                }
                else if (sender.GetType() == typeof(DevExpress.XtraEditors.GridLookUpEdit))
                {
                    ((DevExpress.XtraEditors.GridLookUpEdit)sender).EditValue = null;
                }
                else if (sender.GetType() == typeof(DevExpress.XtraEditors.CalcEdit))
                {
                    ((DevExpress.XtraEditors.CalcEdit)sender).EditValue = null;
                }
            }
        }

        private void ButtonClickGroup(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)
            {
                // Each block casts the sender to one editor type. A failed cast throws and is
                // swallowed, so only the block whose type fits the sender clears the value and
                // sends it behind its siblings.
                try
                {
                    ((DevExpress.XtraEditors.SearchLookUpEdit)sender).EditValue = null;
                    ((DevExpress.XtraEditors.SearchLookUpEdit)sender).SendToBack();
                }
                catch { }
                try
                {
                    ((DevExpress.XtraEditors.DateEdit)sender).EditValue = null;
                    ((DevExpress.XtraEditors.DateEdit)sender).SendToBack();
                }
                catch { }
                try
                {
                    ((DevExpress.XtraEditors.LookUpEdit)sender).EditValue = null;
                    ((DevExpress.XtraEditors.LookUpEdit)sender).SendToBack();
                }
                catch { }
            }
        }

        private void comboBoxEdit1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, and no layout is loaded then.
            if (comboBoxEdit1.SelectedIndex < 0)
                return;
            // The grid layout key is the selected index as text, such as "2" for the third entry.
            BelteTixMain.loadGrid(comboBoxEdit1.SelectedIndex.ToString() ?? Name, gridControlVoucher1);

            // The RecId of the "Genel" authority entry for TransferOperation is checked with
            // SecControl for the Fiyat operation.
            var mr = BelteTixMain.AuthorityList.Where(cl => cl.FormName == "TransferOperation" && cl.Remark == "Genel").Select(cl => new { cl.RecId }).FirstOrDefault();
            int AutKontrol = mr.RecId;
            string KF = BelteTixMain.SecControl("TransferOperation", AutKontrol, islemTipi.Fiyat).ToString().Trim();
            // A non-empty SecControl result empties bandedGridColumn5's FieldName, so that column
            // no longer shows a bound field.
            if (KF.Length != 0)
            {
                bandedGridColumn5.FieldName = "";
            }
        }
    }
}
