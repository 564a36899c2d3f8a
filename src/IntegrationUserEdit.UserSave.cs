/*
 * Saves an integration user from this edit form and handles the grid and button events that feed
 * that save. The save handler first checks the shop selection and commits any pending edits. After
 * the user confirms, it syncs the operator, shop, tour and hotel permission collections on oUser
 * with the checked rows of the matching views. It then sends the whole user through
 * rClient.UpdateIntegrationUser and refreshes any open IntegrationUserList. The gridView11
 * handlers keep each service config's State current, so the same update call can insert, modify or
 * delete those rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BelteTix.Data;
using BelteTix.Framework;
using static BelteTix.BelteTixMain;

namespace BelteTix
{
    public partial class IntegrationUserEdit : XtraForm
    {
        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Steps the tabbed group through pages 4, 5 and 6 in turn; the last assignment wins,
            // so page 6 is left selected when the checks below run.
            tabbedControlGroup1.SelectedTabPageIndex = 4;
            tabbedControlGroup1.SelectedTabPageIndex = 5;
            tabbedControlGroup1.SelectedTabPageIndex = 6;

            // With checkEdit7 on, at least one shop must be checked; otherwise the message is
            // shown and the method returns before Close, so the form stays open unsaved.
            if (checkEdit7.Checked && !shopView.Any(p => p.Check))
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Mağaza seçiniz!", false));
                return;
            }

            // Commits the binding source's pending edit and posts the grid cell being typed in, so
            // values not yet confirmed are part of what gets saved.
            ıntegrationUserBindingSource.EndEdit();
            gridView11.CloseEditor();

            // Answering No skips the whole save block but still reaches Close below, so the form
            // closes and the edits are dropped.
            if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Kaydı Onaylıyor Musunuz?", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Detached so the State changes and collection edits below do not raise this
                // handler; nothing in this method attaches it again.
                oUser.PropertyChanged -= oUser_PropertyChanged;

                if (islem == islemTipi.Yeni)
                    oUser.State = BelteTix.Data.State.Added;

                // Collects the RecIds of the checked operator rows; these ids decide which
                // permissions the user keeps, gains or loses.
                List<int> opIdList = new List<int>();
                StringBuilder oplist = new StringBuilder();
                foreach (OperatorView selecteds in oView.Where(r => r.Check).ToList())
                {
                    if (selecteds != null)
                    {
                        opIdList.Add(selecteds.RecId);
                        oplist.Append(selecteds.Code);
                        oplist.Append(",");
                    }
                }

                // Any existing permission whose operator is no longer checked is marked Deleted so
                // the update call can remove it; checked ones are left as they are.
                foreach (IntegrationOperatorPermission aa in oUser.IntegrationOperatorPermissions)
                {
                    if (opIdList.Contains(Convert.ToInt32(aa.OperatorId)))
                        continue;


                    aa.State = BelteTix.Data.State.Deleted;
                }

                // Loops over a copy because the body removes items. A Deleted entry with RecId 0
                // was never stored, so it is dropped from the collection instead of being sent.
                // Example: operators 3 (RecId 10) and 5 (RecId 0) exist and only 3 and 7 are
                // checked. Operator 5 is marked Deleted and then removed here, 3 stays, and 7 is
                // added below.
                foreach (IntegrationOperatorPermission cl in oUser.IntegrationOperatorPermissions.ToList())
                {
                    if (cl.State == BelteTix.Data.State.Deleted && cl.RecId == 0)
                    {
                        oUser.IntegrationOperatorPermissions.Remove(cl);
                    }

                }

                // Adds an Added permission for each checked id that has no entry yet, so an id
                // already present is never added twice.
                foreach (int opId in opIdList)
                {
                    var op = oUser.IntegrationOperatorPermissions.Where(cl => cl.OperatorId == opId).FirstOrDefault();
                    if (op == null)
                    {
                        IntegrationOperatorPermission selectedOperator = new IntegrationOperatorPermission();
                        selectedOperator.OperatorId = opId;
                        selectedOperator.UserId = oUser.RecId;
                        selectedOperator.State = BelteTix.Data.State.Added;

                        oUser.IntegrationOperatorPermissions.Add(selectedOperator);
                    }
                }

                // Repeats the operator sync for shops: checked shopView rows, matched on ShopId.
                List<int> opIdListShop = new List<int>();
                StringBuilder oplistShop = new StringBuilder();
                foreach (OperatorView selecteds in shopView.Where(r => r.Check).ToList())
                {
                    if (selecteds != null)
                    {
                        opIdListShop.Add(selecteds.RecId);
                        oplistShop.Append(selecteds.Code);
                        oplistShop.Append(",");
                    }
                }

                foreach (IntegrationShopPermission aa in oUser.IntegrationShopPermissions)
                {
                    if (opIdListShop.Contains(Convert.ToInt32(aa.ShopId)))
                        continue;


                    aa.State = BelteTix.Data.State.Deleted;
                }

                foreach (IntegrationShopPermission cl in oUser.IntegrationShopPermissions.ToList())
                {
                    if (cl.State == BelteTix.Data.State.Deleted && cl.RecId == 0)
                    {
                        oUser.IntegrationShopPermissions.Remove(cl);
                    }

                }

                foreach (int opId in opIdListShop)
                {
                    var op = oUser.IntegrationShopPermissions.Where(cl => cl.ShopId == opId).FirstOrDefault();
                    if (op == null)
                    {
                        IntegrationShopPermission selectedOperator = new IntegrationShopPermission();
                        selectedOperator.ShopId = opId;
                        selectedOperator.UserId = oUser.RecId;
                        selectedOperator.State = BelteTix.Data.State.Added;

                        oUser.IntegrationShopPermissions.Add(selectedOperator);
                    }
                }

                // Same sync for tours, using tourView and matching on TourId.
                List<int> opIdListTour = new List<int>();
                StringBuilder oplistTour = new StringBuilder();
                foreach (OperatorView selecteds in tourView.Where(r => r.Check).ToList())
                {
                    if (selecteds != null)
                    {
                        opIdListTour.Add(selecteds.RecId);
                        oplistTour.Append(selecteds.Code);
                        oplistTour.Append(",");
                    }
                }

                foreach (IntegrationTourPermission aa in oUser.IntegrationTourPermissions)
                {
                    if (opIdListTour.Contains(Convert.ToInt32(aa.TourId)))
                        continue;


                    aa.State = BelteTix.Data.State.Deleted;
                }

                foreach (IntegrationTourPermission cl in oUser.IntegrationTourPermissions.ToList())
                {
                    if (cl.State == BelteTix.Data.State.Deleted && cl.RecId == 0)
                    {
                        oUser.IntegrationTourPermissions.Remove(cl);
                    }

                }

                foreach (int opId in opIdListTour)
                {
                    var op = oUser.IntegrationTourPermissions.Where(cl => cl.TourId == opId).FirstOrDefault();
                    if (op == null)
                    {
                        IntegrationTourPermission selectedOperator = new IntegrationTourPermission();
                        selectedOperator.TourId = opId;
                        selectedOperator.UserId = oUser.RecId;
                        selectedOperator.State = BelteTix.Data.State.Added;

                        oUser.IntegrationTourPermissions.Add(selectedOperator);
                    }
                }

                // Same sync for hotels, using hotelView and matching on HotelId.
                List<int> opIdListHotel = new List<int>();
                StringBuilder oplistHotel = new StringBuilder();
                foreach (OperatorView selecteds in hotelView.Where(r => r.Check).ToList())
                {
                    if (selecteds != null)
                    {
                        opIdListHotel.Add(selecteds.RecId);
                        oplistHotel.Append(selecteds.Code);
                        oplistHotel.Append(",");
                    }
                }

                foreach (IntegrationHotelPermission aa in oUser.IntegrationHotelPermissions)
                {
                    if (opIdListHotel.Contains(Convert.ToInt32(aa.HotelId)))
                        continue;


                    aa.State = BelteTix.Data.State.Deleted;
                }

                foreach (IntegrationHotelPermission cl in oUser.IntegrationHotelPermissions.ToList())
                {
                    if (cl.State == BelteTix.Data.State.Deleted && cl.RecId == 0)
                    {
                        oUser.IntegrationHotelPermissions.Remove(cl);
                    }

                }

                foreach (int opId in opIdListHotel)
                {
                    var op = oUser.IntegrationHotelPermissions.Where(cl => cl.HotelId == opId).FirstOrDefault();
                    if (op == null)
                    {
                        IntegrationHotelPermission selectedOperator = new IntegrationHotelPermission();
                        selectedOperator.HotelId = opId;
                        selectedOperator.UserId = oUser.RecId;
                        selectedOperator.State = BelteTix.Data.State.Added;

                        oUser.IntegrationHotelPermissions.Add(selectedOperator);
                    }
                }
                // A ServiceAddress entry whose RecId is no longer among the user's configs, for
                // example a row removed with the delete button, is added back marked Deleted. This
                // way the update call receives it as a deletion.
                foreach (IntegrationServiceConfig item in ServiceAddress)
                {
                    var op = oUser.IntegrationServiceConfigs.Where(cl => cl.RecId == item.RecId).FirstOrDefault();
                    if (op == null)
                    {
                        item.State = BelteTix.Data.State.Deleted;

                        oUser.IntegrationServiceConfigs.Add(item);
                    }
                }


                // The user, with all its child collections and their States, is sent in this one
                // call.
                returnMessage rtrn = rClient.UpdateIntegrationUser(oUser);

                // ErrorType 3 is treated as failure: the splash is closed if shown, the message is
                // displayed and the method returns. The form stays open, oUser keeps its States,
                // and no list is refreshed. Every other ErrorType value goes on as success.
                if (rtrn.ErrorType == 3)
                {
                    if (Splash.IsSplashFormVisible)
                        Splash.CloseWaitForm();
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, rtrn.Message, false));
                    return;
                }

                // Only the first open form whose exact type is IntegrationUserList is refreshed;
                // the loop breaks after calling datayenile on it.
                foreach (Form ff in Application.OpenForms)
                {
                    if (ff.GetType() == typeof(IntegrationUserList))
                    {
                        ((IntegrationUserList)ff).datayenile();
                        break;
                    }


                }

                // Only the user's own State is reset here; the States of the child items are not
                // touched.
                oUser.State = BelteTix.Data.State.Unchanged;

            }

            Close();
        }
        /// <summary>
        /// Closes without any save or prompt.
        /// </summary>
        private void barButtonItem3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Posts the check box value as soon as its state changes rather than when the cell loses
        /// focus, so the bound row sees the new value at once.
        /// </summary>
        private void repositoryItemCheckEdit7_CheckStateChanged(object sender, EventArgs e)
        {
            gridView19.CloseEditor();
        }

        /// <summary>
        /// Marks the focused config as Modified, unless it is Added, so a new row is still sent as
        /// an insert. The handler reads the focused row, not e.RowHandle.
        /// </summary>
        private void gridView11_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (gridView11.RowCount > 0)
            {
                IntegrationServiceConfig ac = (IntegrationServiceConfig)gridView11.GetFocusedRow();
                if (ac != null)
                {
                    if (!(ac.State == BelteTix.Data.State.Added))
                        ac.State = BelteTix.Data.State.Modified;
                }
            }
        }

        /// <summary>
        /// A new config row starts as Added and is tied to this user through IntegrationId =
        /// oUser.RecId.
        /// </summary>
        private void gridView11_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            IntegrationServiceConfig ac = (IntegrationServiceConfig)gridView11.GetFocusedRow();
            if (ac != null)
            {
                ac.State = BelteTix.Data.State.Added;
                ac.IntegrationId = oUser.RecId;
            }

        }

        private void simpleButton6_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Deletes the focused config row; negative handles, such as group rows or the new-item
        /// row, are skipped. The save loop over ServiceAddress is what turns such a removal into a
        /// Deleted entry.
        /// </summary>
        private void simpleButton6_Click_1(object sender, EventArgs e)
        {
            if (gridView11.RowCount > 0)
            {
                if (gridView11.FocusedRowHandle >= 0)
                {
                    gridView11.DeleteRow(gridView11.FocusedRowHandle);
                }
            }
        }

        /// <summary>
        /// Blocks editing of the Description cell for the config whose Name equals the fixed string
        /// below; other columns and rows stay editable.
        /// </summary>
        private void gridView11_ShowingEditor(object sender, CancelEventArgs e)
        {
            if (gridView11.FocusedColumn == colDescription)
            {
                IntegrationServiceConfig ac = (IntegrationServiceConfig)gridView11.GetFocusedRow();
                if (ac != null)
                {
                    if (ac.Name == "Juniper")
                        e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Each of the eight layout group captions is passed through kelimeKontrol with the form's
        /// name, then localize handles the form itself.
        /// </summary>
        private void IntegrationUserEdit_Shown(object sender, EventArgs e)
        {
            layoutControlGroup2.Text = BelteTixMain.kelimeKontrol(this.Name, layoutControlGroup2.Text, false);
            layoutControlGroup3.Text = BelteTixMain.kelimeKontrol(this.Name, layoutControlGroup3.Text, false);
            layoutControlGroup4.Text = BelteTixMain.kelimeKontrol(this.Name, layoutControlGroup4.Text, false);
            layoutControlGroup5.Text = BelteTixMain.kelimeKontrol(this.Name, layoutControlGroup5.Text, false);
            layoutControlGroup6.Text = BelteTixMain.kelimeKontrol(this.Name, layoutControlGroup6.Text, false);
            layoutControlGroup7.Text = BelteTixMain.kelimeKontrol(this.Name, layoutControlGroup7.Text, false);
            layoutControlGroup8.Text = BelteTixMain.kelimeKontrol(this.Name, layoutControlGroup8.Text, false);
            layoutControlGroup9.Text = BelteTixMain.kelimeKontrol(this.Name, layoutControlGroup9.Text, false);
            this.localize(false, this.Name);
        }

        /// <summary>
        /// Managed components are released only when disposing is true; the base class Dispose
        /// always runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
