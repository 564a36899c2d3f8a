/*
 * Lets the user add, edit and delete tour vehicle records for guide operations through a popup
 * editor bound to TvbbindingSource, and keeps the in-memory TourVehicleList and its grids in step
 * with each change. An add or edit handler binds a TourVehicle to the popup and disables both
 * grids. The save handler then sends it to the service and updates the list from the reply.
 * UpdateOperationVehicle serves add, edit and delete, and only the record's State differs between
 * callers. A wait form is shown around service calls and closed on every exit path.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using BelteTix.Data;
using BelteTix.Framework;
using BelteTix.WebApiClient;
using Renlator.Library;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class GuideOperation : DevExpress.XtraEditors.XtraForm
    {
        #region Rezervasyon
        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The date set here is read again on save to look up the transfer tour date for a new
            // record.
            dateEdit4.DateTime = System.DateTime.Today; ;
            // RecId 0 together with State.Added is what the save handler uses to treat the record
            // as new. CostType 9 is the value that the edit and delete handlers allow to be fully
            // changed.
            TourVehicle newTect = new TourVehicle()
            {
                RecId = 0,
                State = State.Added,
                CostType = 9,
                VehicleType = 5,

            };

            TvbbindingSource.DataSource = newTect;

            // Both grids stay disabled while the popup is open so the focused row cannot change
            // under the editor. The close and successful save paths turn them back on.
            popupContainerControl1.Show();
            gridControl1.Enabled = false;
            gridControl2.Enabled = false;
            foreach (var item in layoutControl2.Controls)
            {
                (item as Control).Enabled = true;
            }
        }

        private void simpleButton3_Click(object sender, EventArgs e)
        {
            // Closing does not undo changes already pushed into the bound object.
            popupContainerControl1.Hide();
            gridControl1.Enabled = true;
            gridControl2.Enabled = true;
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            // The wait form is shown only if not already visible, and each return below closes it
            // first.
            if (!BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.ShowWaitForm();
            }

            // Validate and EndEdit push pending editor values into the bound TourVehicle before it
            // is read.
            this.Validate();
            TvbbindingSource.EndEdit();
            TourDate tourDate = new TourDate();
            TourVehicle tv = TvbbindingSource.DataSource as TourVehicle;
            returnMessage returnMessage;

            // A RecId of 0 marks a new record. Only the id is set here, and TourDate is attached
            // in the Added branch below, after the save succeeds.
            if (tv.RecId == 0)
            {
                tourDate = BelteTixMain.rClient.GetTransferTourDate(dateEdit4.DateTime);

                tv.TourDateId = tourDate.RecId;
            }
            else if (tv.CostType == 9)
            {
                tourDate = BelteTixMain.rClient.GetTransferTourDate(dateEdit4.DateTime);
                tv.TourDate = tourDate;
                tv.TourDateId = tourDate.RecId;
                tv.State = State.Modified;
            }
            // On failure the method returns with the popup open and the grids still disabled, so
            // the user can correct the entry and save again or close the popup.
            returnMessage = BelteTixMain.rClient.UpdateOperationVehicle(tv);
            if (returnMessage.ErrorType != ErrorType.Success)
            {
                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }
                DevExpress.XtraEditors.XtraMessageBox.Show(returnMessage.Message);
                return;
            }
            else
            {
                // The Added branch resets State to Unchanged, so the Modified check below cannot
                // also run for a new record. This is why the order of the two checks matters.
                if (tv.State == State.Added)
                {

                    // The service reply supplies the id, replacing the placeholder 0.
                    tv.RecId = returnMessage.RecId;
                    tv.State = State.Unchanged;
                    tv.TourDate = tourDate;
                    TourVehicleList.Add(tv);
                    // The record's index in TourVehicleList is mapped to the grid's focused row
                    // handle.
                    var row = TourVehicleList.FindIndex(c => c.RecId == tv.RecId);
                    gridControl1.RefreshDataSource();
                    gridView1.FocusedRowHandle = gridView1.GetRowHandle(row);
                }
                if (tv.State == State.Modified)
                {
                    tv.State = State.Unchanged;
                    // The tour date is reloaded by TourDateId. For an edited record whose CostType
                    // is not 9 no date lookup ran above, so the stored id is used.
                    tv.TourDate = BelteTixMain.rClient.GetTourDateForOp(new List<int> { tv.TourDateId.Value }).FirstOrDefault();
                    // The edited object is a fresh copy from the service, not the list entry. It
                    // is therefore matched by RecId and swapped in.
                    TourVehicleList[TourVehicleList.FindIndex(c => c.RecId == tv.RecId)] = tv;
                }
                gridControl1.RefreshDataSource();
                gridControl2.RefreshDataSource();
                popupContainerControl1.Hide();
                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }
                gridControl1.Enabled = true;
                gridControl2.Enabled = true;
            }


        }


        #endregion

        #region Duzenle
        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.ShowWaitForm();
            }


            TourVehicle tv = (TourVehicle)gridView1.GetFocusedRow();

            if (tv == null)
            {
                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }
                return;
            }

            // When CostType is not 9, only lookUpEdit2 and the buttons stay enabled. With CostType
            // 9, every control in the editor can be changed.
            if (tv.CostType != 9)
            {
                foreach (Control control in layoutControl2.Controls)
                {
                    if (control.Name != "lookUpEdit2")
                    {
                        if (control.GetType() != typeof(DevExpress.XtraEditors.SimpleButton))
                        {
                            control.Enabled = false;
                        }
                    }
                }
            }
            else
            {
                foreach (Control control in layoutControl2.Controls)
                {
                    control.Enabled = true;
                }
            }
            gridControl1.Enabled = false;
            gridControl2.Enabled = false;
            // The record is reloaded from the service by RecId, using the date range and the combo
            // index (cast to a byte) as filters. If that filter no longer returns it, editing is
            // abandoned and the grids are re-enabled.
            tv = BelteTixMain.rClient.GetOperationVehicle(tv.RecId, Convert.ToDateTime(dateEdit1.DateTime), Convert.ToDateTime(dateEdit2.DateTime), (byte)(comboBoxEdit1.SelectedIndex)).FirstOrDefault();

            if (tv == null)
            {
                gridControl1.Enabled = true;
                gridControl2.Enabled = true;
                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }
                return;
            }

            // Marking the copy Modified routes the save handler into its replace-in-list branch.
            tv.State = State.Modified;

            TvbbindingSource.DataSource = tv;
            popupContainerControl1.Show();
            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }


        }



        #endregion

        #region Sil
        private void barButtonItem3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            TourVehicle tv = (TourVehicle)gridView1.GetFocusedRow();

            if (tv == null)
            {
                return;
            }
            // Only CostType 9 records can be deleted. Any other value shows a refusal message
            // instead.
            if (tv.CostType == 9)
            {
                if (DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Silinecek Onaylıyor Musunuz?", false), BelteTixMain.kelimeKontrol(Name, "Dikkat!", false), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
                if (!BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.ShowWaitForm();
                }
                // As in editing, a fresh copy is fetched before its State is set to Deleted and
                // sent to the service.
                tv = BelteTixMain.rClient.GetOperationVehicle(tv.RecId, Convert.ToDateTime(dateEdit1.DateTime), Convert.ToDateTime(dateEdit2.DateTime), (byte)(comboBoxEdit1.SelectedIndex)).FirstOrDefault();

                if (tv == null)
                {
                    if (BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.CloseWaitForm();
                    }
                    return;
                }
                tv.State = State.Deleted;
                returnMessage returnMessage = BelteTixMain.rClient.UpdateOperationVehicle(tv);
                if (returnMessage.ErrorType != ErrorType.Success)
                {
                    if (BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.CloseWaitForm();
                    }
                    DevExpress.XtraEditors.XtraMessageBox.Show(returnMessage.Message);
                    return;
                }
                else
                {
                    // The list entry is found by RecId because the reloaded copy is a different
                    // object from the one in the list.
                    TourVehicleList.RemoveAt(TourVehicleList.FindIndex(c => c.RecId == tv.RecId));

                    gridControl1.RefreshDataSource();
                    gridControl2.RefreshDataSource();

                    if (BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.CloseWaitForm();
                    }
                }
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Bu kaydı Silemessiniz");
            }
        }
        #endregion



        private void barButtonItem4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Guide op = (Guide)gridView2.GetFocusedRow();
            if (op != null)
            {
                // The grid is bound to the list itself and filtered by guide. A guide with no vehicles gives
                // an empty grid.
                tourVehicleBindingSource.DataSource = TourVehicleList;
                // The filter is built by joining the guide's RecId into the expression. For
                // example, a guide with RecId 12 gives "[GuideId] = 12".
                gridView1.ActiveFilterString = "[GuideId] = " + op.RecId;
                gridControl1.RefreshDataSource();
            }
        }

        private void gridView2_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void gridView2_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
        }

        private void barButtonItem5_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Restores layoutControl1 using this form's Name as the key.
            BelteTixMain.resetLayout(layoutControl1, this.Name);

        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }

}
