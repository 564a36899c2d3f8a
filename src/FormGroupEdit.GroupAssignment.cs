/*
 * Holds the event logic of the form-group editing screen: deleting a group, changing a form's web
 * visibility, copying a group under a new code and name, and writing a group's id onto operators
 * or hotels. Groups come from the focused row of gridView1 and form definitions from gridView2,
 * and all saving and reloading goes through BelteTixMain.rClient. Several of these calls check
 * returnMessage.ErrorType, and a failed check stops the handler after showing the message. A copy
 * needs the popup with CodetextEdit1 and NametextEdit2, which simpleButton4 or
 * simpleButton6_Click_1 clears and opens before simpleButton5 reads it.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using BelteTix.Data;
using BelteTix.Framework;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class FormGroupEdit : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Deletes the focused group in two saves after the user confirms. Nothing happens when no
        /// row is focused or the user answers No.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            FormGroup dr = (FormGroup)gridView1.GetFocusedRow();
            if (dr == null) { }
            else
            {
                if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name,"Silinecek Onaylıyor Musunuz?",false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The first save keeps the group as Update and marks each detail Delete, so
                    // only the detail rows are removed. A null detail list is replaced with an
                    // empty one so that the loop and the later Clear have a list to work on.
                    dr.State = State.Update;
                    if (dr.FormGroupDetails == null)
                    { dr.FormGroupDetails = new List<FormGroupDetail>(); }
                    foreach (FormGroupDetail item in dr.FormGroupDetails)
                    {
                        item.State = State.Delete;
                    }
                }
                else
                {
                    return;
                }
                // The wait form opens only if it is not already visible, and the finally block
                // closes it whether the saves succeed, return early or throw.
                if (!BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.ShowWaitForm();
                }
                try
                {
                returnMessage delDetails = BelteTixMain.rClient.UpdateFormGroup(dr);
                // If removing the details fails, the handler returns before the group itself is
                // deleted, closing the wait form before the warning appears.
                if (delDetails.ErrorType != eErrorType.NoError)
                {
                    if (BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.CloseWaitForm();
                    }
                    XtraMessageBox.Show(delDetails.Message, BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // In the second phase the detail list is emptied and the group is marked Delete,
                // so this save carries only the group row.
                dr.FormGroupDetails.Clear();
                dr.State = State.Delete;
                BelteTixMain.rClient.UpdateFormGroup(dr);
                // The list is reloaded for the category selected in listBoxControl1, with a null
                // selection becoming an empty string, then translated by kelimeKontrol with true
                // and rebound to the grid.
                FormGroupList = BelteTixMain.rClient.GetFormGroupList(BelteTixMain.kelimeKontrol(Name, (listBoxControl1.SelectedValue ?? string.Empty) + "", true));
                formGroupBindingSource.DataSource = FormGroupList;
                }
                finally
                {
                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }
                }

            }
        }

        private void FormGroupEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }

        }

        /// <summary>
        /// Both editors are closed first so the check value just edited is committed to the row
        /// objects before they are read. Every detail of the focused group with the same FormId
        /// gets the model's ShowWeb as a byte, and the whole group is saved once per match.
        /// </summary>
        private void repositoryItemCheckEdit2_EditValueChanged(object sender, EventArgs e)
        {
            gridView1.CloseEditor();
            gridView2.CloseEditor();
            tanimlar model = (tanimlar)gridView2.GetFocusedRow();
            FormGroup fg = (FormGroup)(gridView1.GetFocusedRow());
            if (fg == null) { return; }
            if (fg.FormGroupDetails == null) { return; }
            foreach (var item in fg.FormGroupDetails)
            {
                if (item.FormId == model.FormId)
                {

                    // Only details with a nonzero RecId are saved here, and a detail that has no
                    // RecId yet is skipped.
                    if (item.RecId != 0)
                    {
                        fg.State = State.Update;
                        item.WebView = Convert.ToByte(model.ShowWeb);
                        item.State = State.Update;
                        BelteTixMain.rClient.UpdateFormGroup(fg);

                    }
                }
            }
        }

        /// <summary>
        /// Exports the contents of gridControl2 to an xlsx document through FormExtensions.
        /// </summary>
        private void simpleButton3_Click(object sender, EventArgs e)
        {
            FormExtensions.Export2AnyDocument(this, "xlsx", gridControl2);
        }

        /// <summary>
        /// Clears the code and name fields and opens the popup used by simpleButton5 to copy the
        /// focused group.
        /// </summary>
        private void simpleButton4_Click(object sender, EventArgs e)
        {
            CodetextEdit1.Text = "";
            NametextEdit2.Text = "";
            popupContainerControl1.Show();
        }

        private void simpleButton5_Click(object sender, EventArgs e)
        {
            // Both fields are required, and text made only of spaces counts as empty because of
            // Trim, though the untrimmed text is what gets saved.
            if (string.IsNullOrEmpty((CodetextEdit1.Text ?? string.Empty).Trim()) || string.IsNullOrEmpty((NametextEdit2.Text ?? string.Empty).Trim()))
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Adı Veya Kodu Girmediniz", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }


            // The source group is fetched again from the server by RecId, so the copy takes its
            // details from the stored group rather than from the grid row. Nothing happens if no
            // group is focused.
            FormGroup fg = (FormGroup)gridView1.GetFocusedRow();
            if (fg != null)
            {
                FormGroup dToCopy = BelteTixMain.rClient.GetFormGroupId(fg.RecId);
                FormGroup newRow = new FormGroup();
                newRow.RecId = 0;
                newRow.State = State.New;
                newRow.FormName = dToCopy.FormName;
                newRow.GroupCode = CodetextEdit1.Text;
                newRow.GroupName = NametextEdit2.Text;
                newRow.FormGroupDetails = new List<FormGroupDetail>();
                // Each copied detail gets a distinct negative RecId counting up from
                // Int32.MinValue, so three details get -2147483648, -2147483647 and -2147483646.
                // GroupId is 0 because the new group's RecId is 0.
                Int32 nextId = Int32.MinValue;

                foreach (var item1 in dToCopy.FormGroupDetails)
                {
                    FormGroupDetail item = new FormGroupDetail();
                    item.FormId = item1.FormId;
                    item.GroupId = newRow.RecId;
                    item.RecId = nextId;
                    nextId = nextId + 1;
                    item.State = State.New;
                    item.WebView = item1.WebView;
                    newRow.FormGroupDetails.Add(item);
                }
                // On success the saved group is reloaded by the RecId returned in cvm and appended
                // to FormGroupList. Both grids are then refreshed and the focus moves to the last
                // row, the new copy.
                returnMessage cvm = BelteTixMain.rClient.UpdateFormGroup(newRow);
                if (cvm.ErrorType != eErrorType.NoError)
                {
                    XtraMessageBox.Show(cvm.Message, BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else
                {
                    FormGroupList.Add(BelteTixMain.rClient.GetFormGroupId(cvm.RecId));
                    popupContainerControl1.Hide();
                    gridControl1.RefreshDataSource();
                    gridControl2.RefreshDataSource();
                    gridView1.MoveLast();
                }
            }
        }

        /// <summary>
        /// Closes the popup without saving anything.
        /// </summary>
        private void simpleButton6_Click(object sender, EventArgs e)
        {
            popupContainerControl1.Hide();
        }

        /// <summary>
        /// Does the same as simpleButton4_Click: it clears both fields and opens the copy popup.
        /// </summary>
        private void simpleButton6_Click_1(object sender, EventArgs e)
        {
            CodetextEdit1.Text = "";
            NametextEdit2.Text = "";
            popupContainerControl1.Show();
        }

       
        /// <summary>
        /// Sets FormGroupId to the focused group's RecId on each operator or hotel whose RecId
        /// appears among that group's detail FormIds, choosing the list by the translated category
        /// text. Groups marked Delete or with RecId of 0 or less are skipped. The progress bar
        /// restarts at 0 with step 1.
        /// </summary>
        private void simpleButton7_Click(object sender, EventArgs e)
        {
            progressBarControl1.Properties.Minimum = 0;
            progressBarControl1.Properties.Step = 1;
            progressBarControl1.EditValue = 0;
            string selectedlistbox = BelteTixMain.kelimeKontrol(Name, (listBoxControl1.SelectedValue ?? string.Empty) + "", true);
            Cursor = Cursors.WaitCursor;
            if (selectedlistbox == "Operatör")
            {
                FormGroup mainRow = (FormGroup)gridView1.GetFocusedRow();
                if (mainRow != null)
                {
                    if (!(mainRow.State == State.Delete))
                    {
                        FormGroup fg = mainRow;
                        if (fg.RecId > 0)
                        {
                            FormGroup detail = BelteTixMain.rClient.GetFormGroupId(fg.RecId);
                            if (detail.FormGroupDetails.Count > 0)
                            {
                                // Detail FormIds are matched against operator RecIds. With details
                                // {5, 9} and operators 5, 7 and 9, operators 5 and 9 are updated
                                // and the progress maximum becomes 2.
                                var opertorlist = BelteTixMain.operatorList.Where(c => detail.FormGroupDetails.Select(g => g.FormId).ToList().Contains(c.RecId)).ToList();
                                progressBarControl1.Properties.Maximum = opertorlist.Count();
                                foreach (var item in opertorlist)
                                {
                                    progressBarControl1.PerformStep();
                                    // The loop runs on the UI thread, so Refresh and Update
                                    // repaint the bar after each step.
                                    progressBarControl1.Refresh();
                                    progressBarControl1.Update();
                                    item.FormGroupId = fg.RecId;
                                    item.State = State.Update;
                                    returnMessage rm = BelteTixMain.rClient.UpdateOperator(item);
                                    // The first failed save stops the loop, resets the progress
                                    // bar and cursor, and shows the server message, leaving
                                    // earlier operators already updated.
                                    if (rm.ErrorType != eErrorType.NoError)
                                    {
                                        progressBarControl1.Properties.Minimum = 0;
                                        progressBarControl1.Properties.Step = 1;
                                        progressBarControl1.EditValue = 0;
                                        Cursor = Cursors.Default;
                                        if (BelteTixMain.Splash.IsSplashFormVisible)
                                        {
                                            BelteTixMain.Splash.CloseWaitForm();
                                        }
                                        MessageBox.Show(rm.Message);
                                        return;

                                    }

                                }
                            }
                        }
                    }
  
                }
       
            }
            if (selectedlistbox == "Otel")
            {
                FormGroup mainRow = (FormGroup)gridView1.GetFocusedRow();
                if (mainRow != null)
                {
                    if (!(mainRow.State == State.Delete))
                    {
                        FormGroup fg = mainRow;
                        if (fg.RecId > 0)
                        {
                            FormGroup detail = BelteTixMain.rClient.GetFormGroupId(fg.RecId);
                            if (detail.FormGroupDetails.Count > 0)
                            {
                                var hotellist = BelteTixMain.hotelList.Where(c => detail.FormGroupDetails.Select(g => g.FormId).ToList().Contains(c.RecId)).ToList();
                                progressBarControl1.Properties.Maximum = hotellist.Count();
                                foreach (var item in hotellist)
                                {
                                    progressBarControl1.PerformStep();
                                    progressBarControl1.Refresh();
                                    progressBarControl1.Update();
                                    item.FormGroupId = fg.RecId;
                                    item.State = State.Update;
                                    // Region1 and Region2 are set to null before UpdateHotel.
                                    // Whether the save fails or succeeds, they are rebuilt from
                                    // regionList by Region and TransferRegion, and FirstOrDefault
                                    // gives null for an id not in the list.
                                    item.Region1 = null;
                                    item.Region2 = null;
                                    returnMessage rm = BelteTixMain.rClient.UpdateHotel(item);
                                    if (rm.ErrorType != eErrorType.NoError)
                                    {
                                        item.Region1 = BelteTixMain.regionList.Where(c => c.RecId == item.Region).FirstOrDefault();
                                        item.Region2 = BelteTixMain.regionList.Where(c => c.RecId == item.TransferRegion).FirstOrDefault();
                                        progressBarControl1.Properties.Minimum = 0;
                                        progressBarControl1.Properties.Step = 1;
                                        progressBarControl1.EditValue = 0;
                                        Cursor = Cursors.Default;
                                        if (BelteTixMain.Splash.IsSplashFormVisible)
                                        {
                                            BelteTixMain.Splash.CloseWaitForm();
                                        }
                                        MessageBox.Show(rm.Message);
                                        return;

                                    }
                                    item.Region1 = BelteTixMain.regionList.Where(c => c.RecId == item.Region).FirstOrDefault();
                                    item.Region2 = BelteTixMain.regionList.Where(c => c.RecId == item.TransferRegion).FirstOrDefault();
                                }
                            }
                        }
                    }
                }
            }
            // Reached when neither category matches or every save succeeded, and it restores the
            // cursor that was set to a wait cursor above.
            Cursor = Cursors.Default;
         
        }
       

        private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            SelectOrUncelect(1);
        }
        /// <summary>
        /// Sets Sec to val on every item of tanimlarlist, 1 from the select button and 0 from the
        /// unselect button, then repaints gridControl2.
        /// </summary>
        void SelectOrUncelect(int val)
        {
            tanimlarlist.ForEach(r => r.Sec = val);
            gridControl2.RefreshDataSource();
        }

        private void barButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
        {
            SelectOrUncelect(0);
        }

        /// <summary>
        /// A right-click inside a row moves focus to that row before opening popupMenu1, so menu
        /// actions apply to the clicked row. Clicks outside rows and other buttons are ignored.
        /// </summary>
        private void gridView2_MouseDown(object sender, MouseEventArgs e)
        {
            GridView view = sender as GridView;
            if (view == null) return;
            GridHitInfo hi = view.CalcHitInfo(new Point(e.X, e.Y));

            if ((e.Button & MouseButtons.Right) != 0 && hi.InRow)
            {
                view.FocusedRowHandle = hi.RowHandle;
                popupMenu1.ShowPopup(Control.MousePosition);
            }
        }

        /// <summary>
        /// Flips Sec on the focused definition: 0 becomes 1, and any other value becomes 0.
        /// </summary>
        private void repositoryItemCheckEdit1_CheckedChanged(object sender, EventArgs e)
        {
            var lst = (tanimlar)gridView2.GetFocusedRow();
            if (lst != null)
            {
                if (lst.Sec == 0)
                {
                    lst.Sec = 1;
                }
                else
                {
                    lst.Sec = 0;
                }
                gridControl2.RefreshDataSource();

            }
        }

        /// <summary>
        /// Each time the form is shown, the Languaged text of every entry in the shared
        /// BelteTixMain.kodluFormList is replaced in place with its kelimeKontrol result, and then
        /// the form's own controls are localized.
        /// </summary>
        private void FormGroupEdit_Shown(object sender, EventArgs e)
        {
            BelteTixMain.kodluFormList.ForEach(p => p.Languaged = BelteTixMain.kelimeKontrol(Name, p.Languaged, false));
            this.localize(false, Name);
        }

        /// <summary>
        /// Disposes the designer component container when disposing is true, then lets the base
        /// form release its resources.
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
