/*
 * Drives the detail side of the web tour editor. When a tour row gets focus, missing per-language
 * Definition entries are created on the server right away, and the remark, program, location,
 * photo and notification grids are rebound to filtered copies of the shared WebTourDeffinationList
 * and WebTourPhotoList. Edits in the detail grids and memo editors only move an entry's State to
 * Modified, and Added entries keep their state, so State still tells new entries from changed
 * ones. New program rows get defaults and a counter-based RecId and are added to the shared list
 * by hand, because the binding sources hold ToList copies. The delete button marks a tour and its
 * children Deleted, sends each deletion through BelteTixMain.rClient, then prunes the local lists
 * and rebinds.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.Data;
using DevExpress.XtraEditors;
using Sedna.Library;
using BelteTix.Framework;
using RestSharp;
using System.Resources;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraPivotGrid;
using HtmlAgilityPack;
using System.Xml.Serialization;
using BelteTix.Samo.Data;
using Amazon.S3;
using Amazon;
using Amazon.S3.Model;

namespace BelteTix
{
    public partial class WebTourForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Rebinds every detail view to the focused tour. If the focused row is not a WebTour, such
        /// as when the grid is empty, all five binding sources get empty lists instead.
        /// </summary>
        private void gridView1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            WebTour web = gridView1.GetRow(e.FocusedRowHandle) as WebTour;
            if (web != null)
            {
                // A RecId below 1 is how this code tells a tour that has no server id yet.
                // simpleButton3 is clicked before the remaining steps run.
                if(web.RecId<1)
                {
                    simpleButton3.PerformClick();
                }
                if (gridView1.GetFocusedRowCellValue(colCategory) != null)
                {
                    // Limits the subcategory choices to en-US Category entries whose MainParentId
                    // equals the tour's Category. The guard only checks that a category value is
                    // set.
                    if (fiteredsubcategories != null) fiteredsubcategories.DataSource = WebTourDeffinationList.Where(c => c.Type == Convert.ToInt32(WebTourType.Category) && c.MainParentId == web.Category && c.LanguageCode == "en-US").ToList();
                }
                // Collects the languages that already have a Definition entry for this tour. The
                // loop then adds one entry for each language in sinlanguagesList that is not yet
                // covered. Example: with three languages and only en-US present, two entries are
                // created.
                var deffination = WebTourDeffinationList.Where(c => c.WebTourId == web.RecId && c.Type == Convert.ToInt32(WebTourType.Definition)).ToList();
                foreach (var l in sinlanguagesList.Where(c => !deffination.Select(g => g.LanguageCode).Contains(c.langcode)).AsEnumerable())
                {
                    // A new entry starts with the tour Code as its Description and empty text and
                    // coordinates. RecId 0 marks it as not yet stored.
                    WebTourDeffination wt = new WebTourDeffination
                    {
                        Description = web.Code,
                        Description1 = "",
                        Description2 = "",
                        IsActive = true,
                        LanguageCode = l.langcode ,
                        Latitude = "",
                        Longitude = "",
                        ParentId = null,
                        RecId = 0,
                    };
                    wt.State = State.Added;
                    wt.Type = Convert.ToInt32(WebTourType.Definition);
        
                    wt.WebTourId =web.RecId;
                    WebTourDeffination wd = wt;

                    // Each missing entry is saved at once and not queued for a later save. As a
                    // result, simply focusing a tour can write rows on the server.
                    var returnval = BelteTixMain.rClient.UpdateWebTourDeffination(wd);



                    // On the first failure the handler returns before any rebinding. The detail
                    // grids then keep showing the previous tour's data, while entries saved
                    // earlier in the loop stay in the list.
                    if (returnval.ErrorType != SednaApiErrorType.NoError)
                    {
                        XtraMessageBox.Show(returnval.Message);
                        return;
                    }

                    // Takes the server-assigned RecId and marks the entry Unchanged. This keeps it
                    // from being treated as new again.
                    wd.RecId = returnval.RecId;
                    wd.State = State.Unchanged;
                    WebTourDeffinationList.Add(wd);
                }

                // Each detail source gets its own ToList copy filtered by tour and Type. Edits to
                // existing rows change the shared objects, but rows added through a grid go into
                // the copy and not into WebTourDeffinationList.
                webTourDeffinationRemarkBindingSource.DataSource = WebTourDeffinationList.Where(c => c.WebTourId == web.RecId && c.Type == Convert.ToInt32(WebTourType.Definition)).ToList();
                webTourDeffinationProgramBindingSource.DataSource = WebTourDeffinationList.Where(c => c.WebTourId == web.RecId && c.Type == Convert.ToInt32(WebTourType.Program)).ToList();
                webTourDeffinationLocationBindingSource.DataSource = WebTourDeffinationList.Where(c => c.WebTourId == web.RecId && c.Type == Convert.ToInt32(WebTourType.Location)).ToList();
                webTourPhotoBindingSource.DataSource = WebTourPhotoList.Where(c => c.WebTourId == web.RecId).ToList();
                tabbinding.DataSource = WebTourDeffinationList.Where(c => c.WebTourId == web.RecId && c.Type == Convert.ToInt32(WebTourType.Notifications)).ToList();

            }
            else
            {
                webTourDeffinationRemarkBindingSource.DataSource = WebTourDeffinationList.Where(c =>false).ToList();
                webTourDeffinationProgramBindingSource.DataSource = WebTourDeffinationList.Where(c => false).ToList();
                webTourPhotoBindingSource.DataSource = WebTourPhotoList.Where(c => false).ToList();
                webTourDeffinationLocationBindingSource.DataSource = WebTourDeffinationList.Where(c => false).ToList();
                tabbinding.DataSource = WebTourDeffinationList.Where(c => false).ToList();

            }

        }

        /// <summary>
        /// Flags an edited remark row for update. Rows still in the Added state keep that state, so
        /// they are not turned from inserts into updates.
        /// </summary>
        private void gridView3_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            var deff = (gridView3.GetRow(e.RowHandle) as WebTourDeffination);
            if(deff!=null)
            {
                if (deff.State != State.Added)
                {
                    deff.State = State.Modified;
                }
            }
        }

        /// <summary>
        /// Runs when the user starts a new row in the program grid. It fills the row in and
        /// registers it in the shared list.
        /// </summary>
        private void gridView2_InitNewRow(object sender, InitNewRowEventArgs e)
        {
           var web = gridView1.GetFocusedRow() as WebTour;
            if (web != null)
            {
                WebTourDeffination deff = (gridView2.GetRow(e.RowHandle) as WebTourDeffination);

                if(deff!=null)
                {
                    // A tour without a server id cannot own program rows. The new row is taken out
                    // again and the handler stops after telling the user.
                    if (web.RecId < 1)
                    {
                        // The new row is looked for in the shared list by its RecId. If it is not
                        // there, the grid's focused row is deleted instead.
                        int I = WebTourDeffinationList.FindIndex(c => c.RecId == deff.RecId);
                        if (I > -1)
                        {
                            WebTourDeffinationList.RemoveAt(I);
                        }
                        else
                        {
                            gridView2.DeleteRow(gridView2.FocusedRowHandle);
                        }
                        

                        // The message text is passed through BelteTixMain.kelimeKontrol with the
                        // form Name before it is shown.
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Önce Turu Kayıt Ediniz", false));
                        return;
                    }
                    deff.IsActive = true;
                    deff.Description = "";
                    deff.Description1 = "";
                    deff.Description2 = "";
                    deff.LanguageCode = "en-US";
                    deff.Latitude = "";
                    deff.Longitude = "";
                    // The form-level counter id supplies the row's RecId and then moves up by one.
                    // Each new row therefore gets a different value from the one before it.
                    deff.RecId = id;
                    id++;
                    deff.State = State.Added;
                    // Rows created in this grid are always typed as Program and tied to the
                    // focused tour.
                    deff.Type = Convert.ToInt32(WebTourType.Program);
                    deff.WebTourId = web.RecId;
                    // This add is needed because the program binding source holds only a copy.
                    // Without it the row would be lost the next time the detail views are rebound.
                    WebTourDeffinationList.Add(deff);
                   
                }
                   

              
            }
        }

        /// <summary>
        /// Deletes the focused tour with all its definitions and photos, after the user confirms.
        /// Answering No returns before anything is changed.
        /// </summary>
        private void simpleButton4_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Silinecek Onaylıyor Musunuz?", false), BelteTixMain.kelimeKontrol(Name, "Dikkat!", false), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {

                return;
            }
            if (!BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.ShowWaitForm();
            }
            // Validate and the EndEdit calls commit any edit still in progress. Otherwise pending
            // changes on these bindings would be left uncommitted.
            Validate();
            webTourBindingSource.EndEdit();
            webTourDeffinationProgramBindingSource.EndEdit();
            webTourDeffinationRemarkBindingSource.EndEdit();
            webTourDeffinationLocationBindingSource.EndEdit();

           var webtour=(gridView1.GetFocusedRow() as WebTour);
            if (webtour != null)
            {
                // Children are marked Deleted first. The loops below pick them up by State and not
                // by tour id.
                WebTourDeffinationList.Where(c => c.WebTourId == webtour.RecId).ToList().ForEach(g => g.State = State.Deleted);
                WebTourPhotoList.Where(c => c.WebTourId == webtour.RecId).ToList().ForEach(g => g.State = State.Deleted);
                webtour.State = State.Deleted;
                // Only a tour that has a server id is sent to the server. An unsaved tour is
                // removed locally only.
                if (webtour.RecId > 0)
                {
                    // The tour is sent before its children. If this call fails, nothing is removed
                    // from the local lists, but the tour and its children remain marked Deleted.
                    var returnval = BelteTixMain.rClient.UpdateWebTour(webtour);
                    if (returnval.ErrorType != SednaApiErrorType.NoError)
                    {
                        if (BelteTixMain.Splash.IsSplashFormVisible)
                        {
                            BelteTixMain.Splash.CloseWaitForm();
                        }
                        XtraMessageBox.Show(returnval.Message);
                        return;
                    }

                }
                int I = 0;
                // Handles every Deleted definition in the list, whatever its tour. Entries with
                // RecId 0 are never sent to the server and are only dropped locally.
                foreach (var l in WebTourDeffinationList.Where(c => c.State == State.Deleted).ToList())
                {
                    if (l.RecId> 0)
                    {
                        var returnvalw = BelteTixMain.rClient.UpdateWebTourDeffination(l);
                        // A failure stops the whole deletion partway. Entries handled earlier are
                        // already gone from the list, and the rest stay marked Deleted.
                        if (returnvalw.ErrorType != SednaApiErrorType.NoError)
                        {
                            if (BelteTixMain.Splash.IsSplashFormVisible)
                            {
                                BelteTixMain.Splash.CloseWaitForm();
                            }
                            XtraMessageBox.Show(returnvalw.Message);
                            return;
                        }
                    }


                    // The entry is removed by looking up its RecId, so the first entry with that
                    // RecId is the one taken out.
                    I = WebTourDeffinationList.FindIndex(c => c.RecId == l.RecId);
                    if (I > -1)
                    {
                        WebTourDeffinationList.RemoveAt(I);
                    }

                }

                // Photos follow the same rules as definitions: send those with a server id, then
                // drop each one from the local list by RecId.
                foreach (var l in WebTourPhotoList.Where(c => c.State == State.Deleted).ToList())
                {

                    if (l.RecId > 0)
                    {
                        var returnval = BelteTixMain.rClient.UpdateWebTourPhoto(l);
                        if (returnval.ErrorType != SednaApiErrorType.NoError)
                        {
                            if (BelteTixMain.Splash.IsSplashFormVisible)
                            {
                                BelteTixMain.Splash.CloseWaitForm();
                            }
                            XtraMessageBox.Show(returnval.Message);
                            return;
                        }

                    }

                    I = WebTourPhotoList.FindIndex(c => c.RecId == l.RecId);
                    if (I > -1)
                    {
                        WebTourPhotoList.RemoveAt(I);
                    }
                }
                // The tour itself leaves WebTourList only after all child deletions have
                // succeeded.
                I = WebTourList.FindIndex(c => c.RecId == webtour.RecId);
                if (I > -1)
                {
                    WebTourList.RemoveAt(I);
                }
                
                
            }
             // The focused row is read again and the detail sources are rebound to whatever row
             // the grid now reports as focused.
             webtour = (gridView1.GetFocusedRow() as WebTour);
            if (webtour != null)
            {
                webTourDeffinationRemarkBindingSource.DataSource = WebTourDeffinationList.Where(c => c.WebTourId == webtour.RecId && c.Type == Convert.ToInt32(WebTourType.Definition)).ToList();
                webTourDeffinationProgramBindingSource.DataSource = WebTourDeffinationList.Where(c => c.WebTourId == webtour.RecId && c.Type == Convert.ToInt32(WebTourType.Program)).ToList();
                webTourDeffinationLocationBindingSource.DataSource = WebTourDeffinationList.Where(c => c.WebTourId == webtour.RecId && c.Type == Convert.ToInt32(WebTourType.Location)).ToList();
                webTourPhotoBindingSource.DataSource = WebTourPhotoList.Where(c => c.WebTourId == webtour.RecId).ToList();
                tabbinding.DataSource = WebTourDeffinationList.Where(c => c.WebTourId == webtour.RecId && c.Type == Convert.ToInt32(WebTourType.Notifications)).ToList();
            }
     

            // Refreshes the three grids so they show the pruned lists.
            gridControl124.RefreshDataSource();
            gridControl2.RefreshDataSource();
            gridControl3.RefreshDataSource();

            if (BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.CloseWaitForm();
            }

        }

        /// <summary>
        /// Same state rule as the remark grid, applied to program rows.
        /// </summary>
        private void gridView2_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            var deff = (gridView2.GetRow(e.RowHandle) as WebTourDeffination);
            if (deff != null)
            {
                if (deff.State != State.Added)
                {
                    deff.State = State.Modified;
                }
            }
        }

        /// <summary>
        /// Edits in this memo editor go to the focused program row, so that row is flagged Modified
        /// unless it is still Added.
        /// </summary>
        private void memoEdit2_EditValueChanged(object sender, EventArgs e)
        {
            var deff = (gridView2.GetFocusedRow() as WebTourDeffination);
            if (deff != null)
            {
                if (deff.State != State.Added)
                {
                    deff.State = State.Modified;
                }
            }
        }

        /// <summary>
        /// Same rule as memoEdit2, also applied to the focused program row.
        /// </summary>
        private void memoEdit3_EditValueChanged(object sender, EventArgs e)
        {
            var deff = (gridView2.GetFocusedRow() as WebTourDeffination);
            if (deff != null)
            {
                if (deff.State != State.Added)
                {
                    deff.State = State.Modified;
                }
            }
        }

        /// <summary>
        /// This memo editor belongs to the remark grid, so the focused row of gridView3 is the one
        /// flagged.
        /// </summary>
        private void memoEdit1_EditValueChanged(object sender, EventArgs e)
        {
            var deff = (gridView3.GetFocusedRow() as WebTourDeffination);
            if (deff != null)
            {
                if (deff.State != State.Added)
                {
                    deff.State = State.Modified;
                }
            }
        }
    }
}
