/*
 * Three nav-bar click handlers each switch the form to one module-group type. Each reloads every
 * hotel module group from the remote client and filters the menu grid to that type. It then shows
 * the focused group's items that are not deleted, along with its photo. Before loading, each
 * handler resets the place-category lookups and hides a fixed set of grid columns. The handlers
 * share ActiveType, B2CHotelModuleGroupList, the binding sources and pictureEdit1 as form state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTab;
using DevExpress.XtraEditors.Repository;
using BelteTix.Framework;
using BelteTix.Data;

namespace BelteTix
{
    public partial class B2CManagement : Form
    {
        #region
        /// <summary>
        /// Shows the B2CHotelRecommended groups; the two handlers below run the same steps with a
        /// different ActiveType.
        /// </summary>
        private void navBarItem6_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            // The "as" cast yields null when sender is not a NavBarItem.
            setbaritemcolor(sender as DevExpress.XtraNavBar.NavBarItem);

            // Rebuilds the category lookups and hides the columns before any data is bound.
            createtourplacecategory();

            xtraTabControl1.SelectedTabPageIndex = 0;

            // Cancelling before clearing stops a pending load from the previously shown group from
            // finishing and filling the picture again.
            pictureEdit1.CancelLoadAsync();
            pictureEdit1.Image = null;

            // ActiveType must be set before the filter below reads it.
            ActiveType = B2Cmoduletype.B2CHotelRecommended;
            // The wait form is opened only if it is not already showing, and closed below only if
            // it is showing.
            if (!BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.ShowWaitForm();
            }
            // Replaces the stored list with a fresh full fetch, so edits not yet saved to the
            // service are dropped from the list each time a menu item is clicked.
            B2CHotelModuleGroupList = BelteTixMain.rClient.GetB2CHotelModuleGroup(0);
            // The enum is cast to int to match the Type field; ToList binds a snapshot, so later
            // changes to B2CHotelModuleGroupList appear only after the next click.
            B2CHotelModuleGroupbindingSourceMenu.DataSource = B2CHotelModuleGroupList.Where(c => c.Type == (int)ActiveType ).ToList();

            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }

            // Reads the row the grid focuses after rebinding; it is null when no group has the
            // active type.
            var B2CHotelModuleGroup = gridView1.GetFocusedRow() as B2CHotelModuleGroup;
            if (B2CHotelModuleGroup == null)
            {
                // On this early return the item binding source keeps the previous group's items,
                // while the picture stays cleared.
                return;
            }
            // Items with State.Deleted are filtered out so they do not appear in the item grid.
            b2CHotelModuleGroupItemBindingSource1.DataSource = B2CHotelModuleGroup.B2CHotelModuleGroupItem.Where(c => c.State != State.Deleted).ToList();

            pictureEdit1.CancelLoadAsync();
            pictureEdit1.Image = null;
            if (!string.IsNullOrEmpty(B2CHotelModuleGroup.PhotoPath))
            {
                // Loads the second semicolon-separated segment of PhotoPath, e.g. "x;y" loads "y".
                pictureEdit1.LoadAsync(B2CHotelModuleGroup.PhotoPath.Split(';')[1]);
            }

            // Redraws the item grid after its data source changed.
            gridControl3551.RefreshDataSource();
        }
        #endregion

        /// <summary>
        /// Builds a new four-entry category list on every call and binds it to both lookup columns,
        /// which then display each Remark for its Id.
        /// </summary>
        private void createtourplacecategory()
        {
            placeCategoryList = new List<placeCategory> {
                new placeCategory { Id=7,  Remark="Tur" },
                new placeCategory { Id=8,  Remark="Tur Kategori" },
                new placeCategory { Id=9,  Remark="Tur Alt Kategori" },
                new placeCategory { Id=10, Remark="Seçili Turlar" }
            };
            (colPlaceCategoryId.ColumnEdit as DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit).DataSource = placeCategoryList;
            (colPlaceCategoryId1.ColumnEdit as DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit).DataSource = placeCategoryList;
            // These columns are always hidden when the categories are rebuilt.
            setvisiblegrid(false);
        }

        /// <summary>
        /// Sets the same visibility on every listed column: true shows them all, false hides them
        /// all.
        /// </summary>
        private void setvisiblegrid(bool show)
        {
            colCheckin.Visible = show;
            colCheckout.Visible = show;
            colChild.Visible = show;
            colChild1Age.Visible = show;
            colChild2Age.Visible = show;
            colChild3Age.Visible = show;
            colChild4Age.Visible = show;
            colChild5Age.Visible = show;
            colChild6Age.Visible = show;
            colPax.Visible = show;
            colPlaceId.Visible = show;
            colPlaceCategoryId.Visible = show;
            gridColumn24.Visible = show;
            gridColumn25.Visible = show;
            gridColumn26.Visible = show;
            gridColumn27.Visible = show;
            gridColumn28.Visible = show;
            gridColumn29.Visible = show;
            gridColumn30.Visible = show;
            gridColumn31.Visible = show;
            gridColumn32.Visible = show;
            gridColumn33.Visible = show;
            gridColumn34.Visible = show;
        }

        #region
        /// <summary>
        /// Same sequence as the handler above, but it filters to B2CHotelIzmirRecommended.
        /// </summary>
        private void navBarItem7_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            setbaritemcolor(sender as DevExpress.XtraNavBar.NavBarItem);

            createtourplacecategory();

            xtraTabControl1.SelectedTabPageIndex = 0;

            pictureEdit1.CancelLoadAsync();
            pictureEdit1.Image = null;

            ActiveType = B2Cmoduletype.B2CHotelIzmirRecommended;

            if (!BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.ShowWaitForm();
            }
            B2CHotelModuleGroupList = BelteTixMain.rClient.GetB2CHotelModuleGroup(0);
            B2CHotelModuleGroupbindingSourceMenu.DataSource = B2CHotelModuleGroupList.Where(c => c.Type == (int)ActiveType ).ToList();

            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }

            var B2CHotelModuleGroup = gridView1.GetFocusedRow() as B2CHotelModuleGroup;
            if (B2CHotelModuleGroup == null)
            {
                return;
            }
            b2CHotelModuleGroupItemBindingSource1.DataSource = B2CHotelModuleGroup.B2CHotelModuleGroupItem.Where(c => c.State != State.Deleted).ToList();

            pictureEdit1.CancelLoadAsync();
            pictureEdit1.Image = null;
            if (!string.IsNullOrEmpty(B2CHotelModuleGroup.PhotoPath))
            {
                pictureEdit1.LoadAsync(B2CHotelModuleGroup.PhotoPath.Split(';')[1]);
            }

            gridControl3551.RefreshDataSource();
        }
        #endregion

        #region
        /// <summary>
        /// Same sequence again, but it filters to B2CChalet groups.
        /// </summary>
        private void navBarItem8_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            setbaritemcolor(sender as DevExpress.XtraNavBar.NavBarItem);

            createtourplacecategory();

            xtraTabControl1.SelectedTabPageIndex = 0;

            pictureEdit1.CancelLoadAsync();
            pictureEdit1.Image = null;

            ActiveType = B2Cmoduletype.B2CChalet;
            if (!BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.ShowWaitForm();
            }
            B2CHotelModuleGroupList = BelteTixMain.rClient.GetB2CHotelModuleGroup(0);
            B2CHotelModuleGroupbindingSourceMenu.DataSource = B2CHotelModuleGroupList.Where(c => c.Type == (int)ActiveType ).ToList();

            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }

            var B2CHotelModuleGroup = gridView1.GetFocusedRow() as B2CHotelModuleGroup;
            if (B2CHotelModuleGroup == null)
            {
                return;
            }
            b2CHotelModuleGroupItemBindingSource1.DataSource = B2CHotelModuleGroup.B2CHotelModuleGroupItem.Where(c => c.State != State.Deleted).ToList();

            pictureEdit1.CancelLoadAsync();
            pictureEdit1.Image = null;
            if (!string.IsNullOrEmpty(B2CHotelModuleGroup.PhotoPath))
            {
                pictureEdit1.LoadAsync(B2CHotelModuleGroup.PhotoPath.Split(';')[1]);
            }

            gridControl3551.RefreshDataSource();
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is null when the form has no designer components, and it is disposed only
            // when disposing is true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
