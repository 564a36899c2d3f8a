/*
 * Edits and saves hotel module groups with their items, slider modules and pages for the B2C
 * management form, all held in in-memory lists whose entries carry a State flag. Grid edit
 * handlers mark rows updated, leaving rows already in the created state as they are. The delete
 * buttons flag saved rows as deleted, or drop unsaved rows outright, and then rebind the grids
 * without the deleted rows. The save button sends each changed record of the selected tab through
 * BelteTixMain.rClient, re-reads it by the returned RecId, and stops at the first error. Two
 * lookup helpers build RepositoryItemLookUpEdit editors over a data source and register them with
 * a grid.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using BelteTix.Data;
using BelteTix.Framework;
using BelteTix.WebApiClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Web;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class B2CManagement : Form
    {
        /// <summary>
        /// Deletes the focused module group after the user confirms.
        /// </summary>
        private void simpleButton6_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Silinecek Onaylıyor Musunuz?"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) { return; }

            B2CHotelModuleGroup row = (B2CHotelModuleGroup)gridView1.GetFocusedRow();
            if (row != null)
            {
                // A positive RecId means the group came from the server, so the group and all its
                // items are only flagged deleted and reach the server on the next save. Any other
                // RecId means the group was never saved, so it is removed from both the grid and
                // the list.
                if (row.RecId > 0)
                {
                    row.State = State.deleted;
                    row.B2CHotelModuleGroupItem.ForEach(c => c.State = State.deleted);
                }
                else
                {
                    gridView1.DeleteRow(gridView1.FocusedRowHandle);
                    B2CHotelModuleGroupList.Remove(row);
                }
                // Rebinding from the list, filtered to the active Type and to rows not flagged
                // deleted, hides flagged groups from the grid. They stay in
                // B2CHotelModuleGroupList, so the save loop still sees them.
                B2CHotelModuleGroupbindingSourceMenu.DataSource = B2CHotelModuleGroupList.Where(c => c.Type == (int)ActiveType && c.State != State.deleted).ToList();
            }
        }
        /// <summary>
        /// Builds a lookup editor whose stored value is each data row's RecId and whose drop-down
        /// shows the code and name columns. The shared guid counter gives each editor a distinct
        /// Name: guid 3 yields repositoryItemLook3 and leaves guid at 4. The editor is already
        /// registered with gridControl19891 when it is returned, so a caller only has to assign it
        /// as a column's ColumnEdit.
        /// </summary>
        private RepositoryItemLookUpEdit createreposityies(object data, string code, string name)
        {

     
            RepositoryItemLookUpEdit repositoryItemLookUpEditActivity = new RepositoryItemLookUpEdit();

            ((System.ComponentModel.ISupportInitialize)(repositoryItemLookUpEditActivity)).BeginInit();
            repositoryItemLookUpEditActivity.DataSource = data;
            repositoryItemLookUpEditActivity.DisplayMember = name;
            repositoryItemLookUpEditActivity.Name = "repositoryItemLook" + guid;
            guid++;
            repositoryItemLookUpEditActivity.ValueMember = "RecId";
            repositoryItemLookUpEditActivity.NullText = "";
            var myColumnInfo1 = new DevExpress.XtraEditors.Controls.LookUpColumnInfo() { Visible = true, Caption = code, FieldName = code };
            var myColumnInfo2 = new DevExpress.XtraEditors.Controls.LookUpColumnInfo() { Visible = true, Caption = name, FieldName = name };
            repositoryItemLookUpEditActivity.Columns.Add(myColumnInfo1);
            repositoryItemLookUpEditActivity.Columns.Add(myColumnInfo2);

            gridControl19891.RepositoryItems.Add(repositoryItemLookUpEditActivity);
            ((System.ComponentModel.ISupportInitialize)(repositoryItemLookUpEditActivity)).EndInit();
            return repositoryItemLookUpEditActivity;
        }
        /// <summary>
        /// Replaces the editor of column filedname in mainView with a new lookup editor and stores
        /// it in repositoryItemLookUpEditReports, overwriting that field on every call. Unlike
        /// createreposityies, the value member is a parameter and either drop-down column can be
        /// hidden. By default only the display column shows. filedname must name a column that
        /// exists in mainView.
        /// </summary>
        public void InitGrid(DevExpress.XtraGrid.Views.Grid.GridView mainView, object data, string valuemember, string displaymember, string filedname, string Caption, bool ShowValueMember = false, bool ShowDisplayMember = true)
        {
            mainView.DataController.AllowIEnumerableDetails = true;
            repositoryItemLookUpEditReports = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();

            ((System.ComponentModel.ISupportInitialize)(repositoryItemLookUpEditReports)).BeginInit();
            repositoryItemLookUpEditReports.DataSource = data;
            repositoryItemLookUpEditReports.DisplayMember = displaymember;
            repositoryItemLookUpEditReports.Name = "repositoryItemLookU";

            repositoryItemLookUpEditReports.ValueMember = valuemember;
  
            repositoryItemLookUpEditReports.NullText = "";
            var myColumnInfo1 = new DevExpress.XtraEditors.Controls.LookUpColumnInfo() { Visible = ShowValueMember, Caption = "Kodu", FieldName = valuemember };
            var myColumnInfo2 = new DevExpress.XtraEditors.Controls.LookUpColumnInfo() { Visible = ShowDisplayMember, Caption = "Adi", FieldName = displaymember };
            repositoryItemLookUpEditReports.Columns.Add(myColumnInfo1);
            repositoryItemLookUpEditReports.Columns.Add(myColumnInfo2);

            mainView.Columns[filedname].ColumnEdit = repositoryItemLookUpEditReports;
            // A null or empty Caption leaves the column's current caption unchanged.
            if (!string.IsNullOrEmpty(Caption))
            {
                mainView.Columns[filedname].Caption = Caption;
            }
            mainView.GridControl.RepositoryItems.Add(repositoryItemLookUpEditReports);
            ((System.ComponentModel.ISupportInitialize)(repositoryItemLookUpEditReports)).EndInit();

        }


        /// <summary>
        /// Any edit in the group grid marks the focused group updated. A group still in the created
        /// state keeps that state.
        /// </summary>
        private void gridView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            B2CHotelModuleGroup row = (B2CHotelModuleGroup)gridView1.GetFocusedRow();
            if (row != null)
            {
                if (row.State != State.created)
                    row.State = State.updated;
            }
        }

        /// <summary>
        /// Saves only the data of the selected tab: index 0 covers module groups, 1 sliders and 2
        /// pages. Afterwards it always reloads the page list. The wait form opened here must be
        /// closed on every exit path, which is why each early return closes it first.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            if (!BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.ShowWaitForm();
            }

            if (this.xtraTabControl1.SelectedTabPageIndex == 0)
            {
                foreach (var item in B2CHotelModuleGroupList)
                {
                    // A group is sent when it or any of its items has changed. Unchanged groups
                    // are skipped entirely.
                    if (item.State != State.notchanged || item.B2CHotelModuleGroupItem.Any(c => c.State != State.notchanged))
                    {
                        foreach (var itemm in item.B2CHotelModuleGroupItem)
                        {
                            // An item of category 6 or 10 needs at least one entry in
                            // B2CModuleGroupHotel. The first item without one aborts the save with
                            // a message, and groups already sent earlier in this loop stay saved.
                            if (itemm.PlaceCategoryId == 6)//Hotel
                            {
                                if (itemm.B2CModuleGroupHotel.Count == 0)
                                {
                                        if (BelteTixMain.Splash.IsSplashFormVisible)
                                        {
                                            BelteTixMain.Splash.CloseWaitForm();
                                        }
                                       
                                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Otel Seçimi Zorunludur"));
                                    return;
                                }
                            }
                            if (itemm.PlaceCategoryId == 10)//Tur
                            {
                                if (itemm.B2CModuleGroupHotel.Count == 0)
                                {
                                        if (BelteTixMain.Splash.IsSplashFormVisible)
                                        {
                                            BelteTixMain.Splash.CloseWaitForm();
                                        }
                                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Tur Seçimi Zorunludur"));
                                    return;
                                }
                            }

                            // Each hotel link gets its parent item's RecId and loses its object
                            // back-reference before sending, so the link refers to its parent by
                            // id only.
                            foreach (var tor in itemm.B2CModuleGroupHotel)
                            {
                                tor.B2CHotelModuleGroupItemd = itemm.RecId;
                                tor.B2CHotelModuleGroupItem = null;
                            }
                        }

                        // A non-zero ErrorType stops the save at this group; groups sent before it
                        // keep their saved state.
                        var retvalue = BelteTixMain.rClient.UpdateB2CHotelModuleGroup(item);
                        if (retvalue.ErrorType != 0)
                        {
                                if (BelteTixMain.Splash.IsSplashFormVisible)
                                {
                                    BelteTixMain.Splash.CloseWaitForm();
                                }
                                XtraMessageBox.Show(retvalue.Message);
                            return;
                        }


                        // The group is re-read by the RecId the server returned, and its item list
                        // is replaced with the one read back. If nothing comes back, the group
                        // keeps its state and is sent again on the next save.
                        var get = BelteTixMain.rClient.GetB2CHotelModuleGroup(retvalue.RecId).FirstOrDefault();
                        if (get != null)
                        {
                            item.State = State.notchanged;
                            item.RecId = get.RecId;
                            item.B2CHotelModuleGroupItem = new List<B2CHotelModuleGroupItem>();
                            item.B2CHotelModuleGroupItem.AddRange(get.B2CHotelModuleGroupItem);

                        }
          
                    }
                }
                var val = (B2CHotelModuleGroup)gridView1.GetFocusedRow();
                if (val == null)
                {
                        if (BelteTixMain.Splash.IsSplashFormVisible)
                        {
                            BelteTixMain.Splash.CloseWaitForm();
                        }
                        return;
                }

                // The item grid gets a filtered copy of the focused group's items, so new items
                // must be added to the group's own list rather than to this binding.
                b2CHotelModuleGroupItemBindingSource1.DataSource = val.B2CHotelModuleGroupItem.Where(c => c.State != State.deleted).ToList();
                pictureEdit1.CancelLoadAsync();
                pictureEdit1.Image = null;

                if (!string.IsNullOrEmpty(val.PhotoPath))
                {
                    // PhotoPath holds ;-separated entries, and the preview loads the entry at
                    // index 1.
                    pictureEdit1.LoadAsync(val.PhotoPath.Split(';')[1]);
                }

                gridControl19891.RefreshDataSource();
                gridControl3551.RefreshDataSource();
            }
            if (this.xtraTabControl1.SelectedTabPageIndex == 1)
            {
                // Only sliders not in the notchanged state are sent. Each one is re-read by the
                // returned RecId to take the stored id, and the loop stops at the first error.
                foreach (var item in B2CSliderModuleList.Where(c => c.State != State.notchanged).ToList())
                {
                    var retvalue = BelteTixMain.rClient.UpdateB2CSliderModule(item);
                    if (retvalue.ErrorType != 0)
                    {
                            if (BelteTixMain.Splash.IsSplashFormVisible)
                            {
                                BelteTixMain.Splash.CloseWaitForm();
                            }
                        XtraMessageBox.Show(retvalue.Message);
                        return;
                    }

                    var get = BelteTixMain.rClient.GetB2CSliderModule(retvalue.RecId).FirstOrDefault();
                    if (get != null)
                    {
                        item.State = State.notchanged;
                        item.RecId = get.RecId;

                    }
                }
                getslidelist(navBarItem4);

            }

            if (this.xtraTabControl1.SelectedTabPageIndex == 2)
            {
                // First pass over pages not flagged deleted: each is marked updated unless new,
                // and its RoutePath is regenerated from its title. A page whose ParentId matches
                // no page in the list gets Generate(title, true). For example, a page with
                // ParentId 5 while page 5 is in the list makes page 5's RoutePath regenerate with
                // false, and the child's with true.
                foreach (var item in B2CPageList.Where(c => c.State != State.deleted).ToList())
                {
                    if (item.State != State.created)
                        item.State = State.updated;

                    if (!B2CPageList.Any(c => c.RecId == item.ParentId))
                    {
                        item.RoutePath = Generate(item.Title, true);
                    }
                    else
                    {
                        var rec = B2CPageList.Where(c => c.RecId == item.ParentId).FirstOrDefault();
                        if (rec != null)
                        {
                            var routepath = Generate(rec.Title, false);
                            B2CPageList.Where(c => c.RecId == item.ParentId).FirstOrDefault().RoutePath = routepath;
                            var routepath1 = Generate(item.Title, true);
                            item.RoutePath = routepath1;
                        }

                    }

                }

                // Second pass sends every page not in the notchanged state, deleted ones included,
                // and stops at the first error. Pages are not re-read one by one here; the full
                // reload below replaces them.
                foreach (var item in B2CPageList.Where(c => c.State != State.notchanged).ToList())
                {
                    var retvalue = BelteTixMain.rClient.UpdateB2CPage(item);
                    if (retvalue.ErrorType != 0)
                    {
                            if (BelteTixMain.Splash.IsSplashFormVisible)
                            {
                                BelteTixMain.Splash.CloseWaitForm();
                            }
                        XtraMessageBox.Show(retvalue.Message);
                        return;
                    }
                }

            }
            // Runs whichever tab was saved. B2CPageList is replaced by a fresh GetB2CPage(0)
            // result, so any page edits not yet sent are dropped, even when another tab was saved.
            var value1 = BelteTixMain.rClient.GetB2CPage(0);
            B2CPageList = value1;
            B2CPagebindingSource1.DataSource = B2CPageList;
            // Shows the focused page's stored HTML in the editor, if a page is focused.
            var val1 = (B2CPage)gridView4.GetFocusedRow();
            if (val1 != null)
            {
                richEditControl1.HtmlText = val1.ContentHtml;
            }
            gridControl4233.RefreshDataSource();
            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }
        }


        /// <summary>
        /// Sets up a new item row, but only while a group is focused in gridView1. The item takes
        /// the group's RecId, the created state and a RecId from the Ids counter, which is then
        /// incremented. The child count and Pax start at 0, and the six child ages start at -1.
        /// </summary>
        private void gridView3_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            var row = (B2CHotelModuleGroup)gridView1.GetFocusedRow();
            if (row == null)
            {

                return;
            }
            B2CHotelModuleGroupItem val = (B2CHotelModuleGroupItem)gridView3.GetFocusedRow();
            if (val != null)
            {
                val.HotelModuleGroupId = row.RecId;
                val.State = State.created;
                val.RecId = Ids; Ids++;
                val.Child = 0; val.Child1Age = -1; val.Child2Age = -1; val.Child3Age = -1; val.Child4Age = -1; val.Child5Age = -1; val.Child6Age = -1;
                val.HotelModuleGroupId = row.RecId; val.Pax = 0;
                // Adding to the group's own list is needed because the binding source holds a
                // ToList copy, so the new row would otherwise never reach the save loop.
                row.B2CHotelModuleGroupItem.Add(val);
            }
        }

        /// <summary>
        /// Same rule as the group grid: an edited item becomes updated unless it is still in the
        /// created state.
        /// </summary>
        private void gridView3_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            B2CHotelModuleGroupItem val = (B2CHotelModuleGroupItem)gridView3.GetFocusedRow();
            if (val != null)
            {
                if (val.State != State.created)
                    val.State = State.updated;
            }
        }

        /// <summary>
        /// Deletes the focused item of the focused group after the user confirms. As with groups,
        /// an item with a positive RecId is only flagged, while any other item is removed from the
        /// grid and from the group's list.
        /// </summary>
        private void simpleButton3_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Silinecek Onaylıyor Musunuz?"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) { return; }

            var row = (B2CHotelModuleGroup)gridView1.GetFocusedRow();
            if (row == null)
            {
                return;
            }
            B2CHotelModuleGroupItem val = (B2CHotelModuleGroupItem)gridView3.GetFocusedRow();
            if (val != null)
            {
                if (val.RecId > 0)
                {
                    val.State = State.deleted;
                    // Rebinding to a filtered copy hides the flagged item but keeps it in the
                    // group's list for the next save.
                    b2CHotelModuleGroupItemBindingSource1.DataSource = row.B2CHotelModuleGroupItem.Where(c => c.State != State.deleted).ToList();
                }
                else
                {
                    gridView3.DeleteRow(gridView3.FocusedRowHandle);
                    row.B2CHotelModuleGroupItem.Remove(val);
                }
            }
            // The preview and both grids refresh even when no item was focused.
            pictureEdit1.CancelLoadAsync();
            pictureEdit1.Image = null;

            if (!string.IsNullOrEmpty(row.PhotoPath))
            {
                pictureEdit1.LoadAsync(row.PhotoPath.Split(';')[1]);
            }

            gridControl19891.RefreshDataSource();
            gridControl3551.RefreshDataSource();
        }

        /// <summary>
        /// Keeps the item grid, photo preview and photo count in step with the focused group.
        /// </summary>
        private void gridView1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            var val = (B2CHotelModuleGroup)gridView1.GetFocusedRow();
            if (val == null)
            {
                // With no group focused, the binding source gets only the item type, giving an
                // empty grid that keeps its columns, and gridControl5 is cleared.
                b2CHotelModuleGroupItemBindingSource1.DataSource = typeof(B2CHotelModuleGroupItem);
                gridControl5.DataSource = null;
            }
            else
            {
                if (!string.IsNullOrEmpty(val.PhotoPath))
                {
                    var arr = val.PhotoPath.Split(';');
                    // The button shows how many ;-separated photo entries the group has: a path of
                    // a;b;c gives "3 Adet Resim".
                    simpleButton10.Text = arr.Count().ToString() + " Adet Resim";
                }
                b2CHotelModuleGroupItemBindingSource1.DataSource = val.B2CHotelModuleGroupItem.Where(c => c.State != State.deleted).ToList();
                pictureEdit1.CancelLoadAsync();
                pictureEdit1.Image = null;

                if (!string.IsNullOrEmpty(val.PhotoPath))
                {
                    pictureEdit1.LoadAsync(val.PhotoPath.Split(';')[1]);
                }

                gridControl3551.RefreshDataSource();

                // The focused item may be null when the new group has no visible items; it is
                // passed on to changed as it is.
                B2CHotelModuleGroupItem focuss = (B2CHotelModuleGroupItem)gridView3.GetRow(gridView3.FocusedRowHandle);
                changed(focuss);
            }
        }


        /// <summary>
        /// Encodes the image as JPEG into an in-memory stream and returns its bytes, whatever the
        /// image's original format.
        /// </summary>
        public static byte[] imageToByteArray(Image imageIn)
        {
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            imageIn.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
            return ms.ToArray();
        }
    }
}
