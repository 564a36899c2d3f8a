/*
 * Saves which items belong to the focused form group, then rebuilds the tick-box grid of items for
 * the group type chosen in the list box. The click handler takes the focused FormGroup from
 * gridView1 and reads the edited rows of tanimlarlist. It turns them into FormGroupDetail changes:
 * New for a newly ticked row, Deleted for an unticked saved row. It sends the group through
 * BelteTixMain.rClient only when the group's State ends up Changed. It then clears tanimlarlist
 * and reloads FormGroupList for the selected type. For the branch whose name matches, it refills
 * tanimlarlist with one row per item of a shared list on BelteTixMain, marking items that already
 * have a detail. The save step depends on tanimlarBindingSource.EndEdit running before
 * tanimlarlist is read, and the rebuild depends on the rows being added before the binding source
 * is pointed back at the list.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Collections.Generic;
using BelteTix.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using BelteTix.Framework;
using DevExpress.XtraBars;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPivotGrid;
using System.Data;
using DevExpress.XtraPrinting;
using System.Net.Mail;
using System.Net.Mime;

namespace BelteTix
{
    public partial class FormGroupEdit : XtraForm
    {
        /// <summary>
        /// Save handler for the group and its ticked items. It works in two phases that share
        /// tanimlarlist: first the rows the user ticked or unticked become detail states on the
        /// focused group, which is saved if anything changed; then the list is emptied and rebuilt
        /// from the reloaded groups. A row's RecId (0 or a saved detail id) and Sec (1 ticked) are
        /// how the rebuild hands information to the next save.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // The focused row of gridView1 is the group being edited; with no focused row the cast
            // yields null and the handler does nothing at all, not even the rebuild below.
            FormGroup oGroup = (FormGroup)gridView1.GetFocusedRow();

            if (oGroup == null)
                return;
            else
            {

                // Only a group with no detail list goes through the code and name checks. An empty
                // list is created for it so the loops below can mark and add details without null
                // checks.
                if (oGroup.FormGroupDetails == null)
                {
                    // A null or whitespace-only code counts as missing: for example, "  " trims to
                    // "" and the save stops here after the warning, leaving tanimlarlist
                    // untouched.
                    if ((oGroup.GroupCode ?? "").Trim() == "")
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Kod Giriniz", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Question);

                        return;
                    }
                    // The name is checked after the code, so when both are blank only the code
                    // warning is shown on this click.
                    if ((oGroup.GroupName ?? "").Trim() == "")
                    {
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Adı Giriniz", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Question);
                        return;
                    }
                    // From here on FormGroupDetails is never null, which the foreach loops below
                    // rely on.
                    oGroup.FormGroupDetails = new List<BelteTix.Data.FormGroupDetail>();
                }

                // Every detail already on the group is reset to Unchanged first. As a result, only
                // the New and Deleted marks set during this click go out with the update; any
                // state a detail carried before is dropped.
                foreach (BelteTix.Data.FormGroupDetail detay in oGroup.FormGroupDetails)
                {
                    detay.State = BelteTix.Data.State.Unchanged;
                }



                // Commits a pending edit in the second grid into its tanimlar object. Without
                // this, a checkbox the user was still editing would not be seen by the loop below.
                tanimlarBindingSource.EndEdit();

                // Reused for each new detail created in the loop; each one is a fresh object, so
                // earlier additions are not overwritten.
                BelteTix.Data.FormGroupDetail sedef;

                // Each row's RecId says whether a detail is already saved (nonzero) or not (0),
                // and Sec says whether it is ticked (1) or not (0). Only the two mismatched cases
                // change anything. For example, RecId 0 with Sec 1 adds a New detail, RecId 57
                // with Sec 0 marks the detail Deleted, and RecId 57 with Sec 1 or RecId 0 with Sec
                // 0 leave the group as it is.
                foreach (tanimlar tnm in tanimlarlist)
                {
                    if (tnm.RecId == 0)
                    {
                        if (tnm.Sec == 1)
                        {
                            // The new detail takes its FormId, GroupId and web flag from the row,
                            // and gets RecId 0 with State New. For groups other than the hotel
                            // ones, the row builders below never assign ShowWeb, so whatever the
                            // tanimlar object holds by default is converted.
                            sedef = new BelteTix.Data.FormGroupDetail();

                            sedef.FormId = tnm.FormId;
                            sedef.GroupId = tnm.GroupId;
                            sedef.WebView = Convert.ToByte(tnm.ShowWeb);

                            sedef.RecId = 0;
                            sedef.WebView = Convert.ToByte(tnm.ShowWeb);
                            sedef.State = BelteTix.Data.State.New;
                            // Setting the group to Changed is what lets the update call below run;
                            // a row that changes nothing leaves the group's State as it was.
                            oGroup.State = BelteTix.Data.State.Changed;
                            oGroup.FormGroupDetails.Add(sedef);
                        }
                    }
                    else
                    {
                        // A saved row that the user unticked. Saved rows that stay ticked need no
                        // action, because their details were reset to Unchanged above.
                        if (tnm.Sec == 0)
                        {
                            // The match is on FormId alone, so every detail in the list with that
                            // FormId is marked Deleted, whatever GroupId it carries. Details are
                            // only marked here, not removed from the list; the update call
                            // receives them with their Deleted state.
                            foreach (FormGroupDetail detay in oGroup.FormGroupDetails)
                            {
                                if (tnm.FormId == detay.FormId)
                                {
                                    detay.State = BelteTix.Data.State.Deleted; oGroup.State = BelteTix.Data.State.Changed;
                                }
                            }
                        }

                    }
                }




                // The update runs only when the group's State is Changed at this point. A Changed
                // state the group already had before this click also counts, not only the changes
                // made by the loop above.
                if (oGroup.State == BelteTix.Data.State.Changed)
                {
                    // The wait form is shown only if it is not already up, and the finally block
                    // closes it only if it is visible. An exception from the service call
                    // therefore still removes the wait form, then propagates out of the handler,
                    // which has no catch.
                    if (!BelteTixMain.Splash.IsSplashFormVisible)
                    {
                        BelteTixMain.Splash.ShowWaitForm();
                    }

                    try
                    {
                        // The whole group is sent in one call, with each detail carrying its New,
                        // Deleted or Unchanged state from the steps above.
                        BelteTixMain.rClient.UpdateFormGroup(oGroup);
                        // Reloads the groups for the type selected in the list box, passing the
                        // same kelimeKontrol(…, true) value that the branches below compare
                        // against. Rebinding replaces the rows of gridView1, so oGroup is no
                        // longer the bound object afterwards.
                        FormGroupList = BelteTixMain.rClient.GetFormGroupList(BelteTixMain.kelimeKontrol(this.Name, (listBoxControl1.SelectedValue ?? "").ToString(), true));

                        this.formGroupBindingSource.DataSource = FormGroupList;
                    }
                    finally
                    {
                        if (BelteTixMain.Splash.IsSplashFormVisible)
                        {
                            BelteTixMain.Splash.CloseWaitForm();
                        }
                    }
                }

                // The rows are rebuilt from scratch on every click, whether or not anything was
                // saved. If the list box has no selection, the list stays empty from here on.
                tanimlarlist.Clear();


                // A null selected value becomes "" through ?? and skips the rebuild entirely.
                if (!string.IsNullOrEmpty((listBoxControl1.SelectedValue ?? "").ToString()))
                {
                    // This is the key the type branches below compare against, such as "Tur" or
                    // "Bölge". The groups are fetched again here even when the save step above has
                    // just fetched them.
                    string grupAdi = BelteTixMain.kelimeKontrol(this.Name, (listBoxControl1.SelectedValue ?? "").ToString(), true);
                    FormGroupList = BelteTixMain.rClient.GetFormGroupList(grupAdi);

                    // Rebinding gridView1 to the fresh list means the focused group read in each
                    // branch comes from what the service returned, not from the object edited
                    // above.
                    this.formGroupBindingSource.DataSource = FormGroupList;


                    // Tour branch. Each branch below compares grupAdi with one fixed name; they
                    // are separate if statements, but one string matches at most one name. Both
                    // grid columns hold the same item id and differ only in the lookup editor
                    // attached to them.
                    if (grupAdi == "Tur")
                    {
                        colFormId.Caption = "Tur";
                        gridView2.Columns["FormId"].ColumnEdit = turlookupedit;

                        colFormId2.Caption = "Tur Adı";
                        gridView2.Columns["FormId2"].ColumnEdit = TURADILOOKUP;

                        // The binding source is detached while tanimlarlist is filled and
                        // reattached afterwards. A plain List raises no change events, so
                        // reassigning DataSource is what makes the grid show the new rows.
                        tanimlarBindingSource.DataSource = null;

                        // The focused row is read again after the rebinding above. If none is
                        // focused, the handler returns with tanimlarBindingSource still null, so
                        // the item grid is left empty.
                        FormGroup oDate = (FormGroup)gridView1.GetFocusedRow();
                        if (oDate == null)
                            return;
                        else
                        {
                            // One row per tour in BelteTixMain.tourList, in that list's order,
                            // whether or not the group already holds it.
                            foreach (Tour otour in BelteTixMain.tourList)
                            {
                                // When the focused group has no detail list, no rows are added at
                                // all, so the grid shows an empty list rather than every tour
                                // unticked.
                                if (oDate.FormGroupDetails != null)
                                {


                                    // A detail counts only when both ids match. For example, for
                                    // group 4 and tour 12, a detail with GroupId 4 and FormId 12
                                    // is found; one with GroupId 5 and FormId 12 is not. With
                                    // duplicates, FirstOrDefault takes the first.
                                    FormGroupDetail data = oDate.FormGroupDetails.Where(p => p.GroupId == oDate.RecId && p.FormId == otour.RecId).FirstOrDefault();
                                    if (data == null)
                                    {
                                        // An unticked row with RecId 0. If the user ticks it, the
                                        // save step turns it into a New detail. This branch sets
                                        // Sec to 0 explicitly, while the other branches leave it
                                        // as the new object holds it.
                                        tanimlar tnm = new tanimlar();
                                        tnm.RecId = 0;
                                        tnm.GroupId = oDate.RecId;
                                        tnm.FormId = otour.RecId;
                                        tnm.FormId2 = otour.RecId;
                                        tnm.Sec = 0;
                                        tanimlarlist.Add(tnm);
                                    }
                                    else
                                    {
                                        // A ticked row keeps the detail's RecId. This nonzero
                                        // RecId is how the save step recognises it as an existing
                                        // detail that may be deleted when unticked.
                                        tanimlar tnm = new tanimlar();
                                        tnm.RecId = data.RecId;
                                        tnm.GroupId = (int)data.GroupId;
                                        tnm.FormId = (int)data.FormId;
                                        tnm.FormId2 = (int)data.FormId;
                                        tnm.Sec = 1;
                                        tanimlarlist.Add(tnm);
                                    }
                                }
                            }
                        }

                        // Reattaching the filled list makes the item grid display the rebuilt
                        // rows.
                        tanimlarBindingSource.DataSource = tanimlarlist;
                    }





                    // Transfer region branch. It follows the same pattern as the tour branch, with
                    // rows built from BelteTixMain.regionList and region lookups on both columns.
                    if (grupAdi == "Transfer Bölge")
                    {
                        colFormId.Caption = BelteTixMain.kelimeKontrol(this.Name, "Transfer Bölge", false);
                        gridView2.Columns["FormId"].ColumnEdit = transbolgelookup;

                        colFormId2.Caption = "Transfer Bölge Adı";
                        gridView2.Columns["FormId2"].ColumnEdit = TRANSADILOOKUP;

                        // Detached while the rows are built, then reattached at the end of the
                        // branch so the grid re-reads the list.
                        tanimlarBindingSource.DataSource = null;

                        // If no group is focused after the rebinding, the handler returns with the
                        // grid detached.
                        FormGroup oDate = (FormGroup)gridView1.GetFocusedRow();
                        if (oDate == null)
                            return;
                        else
                        {
                            foreach (Region otour in BelteTixMain.regionList)
                            {
                                if (oDate.FormGroupDetails != null)
                                {
                                    // The detail is matched on both GroupId and FormId; a match
                                    // gives a ticked row, no match gives an unticked one.
                                    FormGroupDetail data = oDate.FormGroupDetails.Where(p => p.GroupId == oDate.RecId && p.FormId == otour.RecId).FirstOrDefault();
                                    if (data == null)
                                    {
                                        // A row for a region without a detail: RecId 0, Sec not
                                        // assigned.
                                        tanimlar tnm = new tanimlar();
                                        tnm.RecId = 0;
                                        tnm.GroupId = oDate.RecId;
                                        tnm.FormId = otour.RecId;
                                        tnm.FormId2 = otour.RecId;
                                        tanimlarlist.Add(tnm);
                                    }
                                    else
                                    {
                                        // A ticked row that carries the saved detail's RecId for
                                        // the next save.
                                        tanimlar tnm = new tanimlar();
                                        tnm.RecId = data.RecId;
                                        tnm.GroupId = (int)data.GroupId;
                                        tnm.FormId = (int)data.FormId;
                                        tnm.FormId2 = (int)data.FormId;
                                        tnm.Sec = 1;
                                        tanimlarlist.Add(tnm);
                                    }
                                }
                            }
                        }

                        tanimlarBindingSource.DataSource = tanimlarlist;
                    }


                    // Vehicle branch. Rows come from BelteTixMain.VehicleList, and the columns use
                    // the vehicle lookups.
                    if (grupAdi == "Araçlar")
                    {
                        colFormId.Caption = BelteTixMain.kelimeKontrol(this.Name, "Araç", false);
                        gridView2.Columns["FormId"].ColumnEdit = AracLookup;

                        colFormId2.Caption = "Araç Model";
                        gridView2.Columns["FormId2"].ColumnEdit = ARACADILOOKUP;

                        // Detached during the rebuild and reattached after it, as in the other
                        // branches.
                        tanimlarBindingSource.DataSource = null;

                        FormGroup oDate = (FormGroup)gridView1.GetFocusedRow();
                        if (oDate == null)
                            return;
                        else
                        {
                            foreach (Vehicle otour in BelteTixMain.VehicleList)
                            {
                                if (oDate.FormGroupDetails != null)
                                {
                                    // A vehicle is ticked when a detail with this group's RecId
                                    // and the vehicle's RecId exists.
                                    FormGroupDetail data = oDate.FormGroupDetails.Where(p => p.GroupId == oDate.RecId && p.FormId == otour.RecId).FirstOrDefault();
                                    if (data == null)
                                    {
                                        // A vehicle without a detail gets RecId 0; ticking it and
                                        // saving adds a New detail.
                                        tanimlar tnm = new tanimlar();
                                        tnm.RecId = 0;
                                        tnm.GroupId = oDate.RecId;
                                        tnm.FormId = otour.RecId;
                                        tnm.FormId2 = otour.RecId;
                                        tanimlarlist.Add(tnm);
                                    }
                                    else
                                    {
                                        tanimlar tnm = new tanimlar();
                                        tnm.RecId = data.RecId;
                                        tnm.GroupId = (int)data.GroupId;
                                        tnm.FormId = (int)data.FormId;
                                        tnm.FormId2 = (int)data.FormId;
                                        tnm.Sec = 1;
                                        tanimlarlist.Add(tnm);
                                    }
                                }
                            }
                        }

                        tanimlarBindingSource.DataSource = tanimlarlist;
                    }


                    // Shop branch. Rows come from BelteTixMain.ShopList, and both captions go
                    // through kelimeKontrol.
                    if (grupAdi == "Mağaza")
                    {
                        colFormId.Caption = BelteTixMain.kelimeKontrol(this.Name, "Mağaza", false);
                        gridView2.Columns["FormId"].ColumnEdit = mazagalookup;

                        colFormId2.Caption = BelteTixMain.kelimeKontrol(this.Name, "Mağaza Adı", false);
                        gridView2.Columns["FormId2"].ColumnEdit = MAGAZAADILOOKUP;

                        tanimlarBindingSource.DataSource = null;

                        // The focused group after the rebinding; with none focused the handler
                        // returns and the grid stays detached.
                        FormGroup oDate = (FormGroup)gridView1.GetFocusedRow();
                        if (oDate == null)
                            return;
                        else
                        {
                            foreach (Shop otour in BelteTixMain.ShopList)
                            {
                                if (oDate.FormGroupDetails != null)
                                {
                                    // A shop is ticked when a detail with this group's RecId and
                                    // the shop's RecId exists.
                                    FormGroupDetail data = oDate.FormGroupDetails.Where(p => p.GroupId == oDate.RecId && p.FormId == otour.RecId).FirstOrDefault();
                                    if (data == null)
                                    {
                                        // A shop without a detail gets RecId 0; ticking it and
                                        // saving adds a New detail.
                                        tanimlar tnm = new tanimlar();
                                        tnm.RecId = 0;
                                        tnm.GroupId = oDate.RecId;
                                        tnm.FormId = otour.RecId;
                                        tnm.FormId2 = otour.RecId;
                                        tanimlarlist.Add(tnm);
                                    }
                                    else
                                    {
                                        tanimlar tnm = new tanimlar();
                                        tnm.RecId = data.RecId;
                                        tnm.GroupId = (int)data.GroupId;
                                        tnm.FormId = (int)data.FormId;
                                        tnm.FormId2 = (int)data.FormId;
                                        tnm.Sec = 1;
                                        tanimlarlist.Add(tnm);
                                    }
                                }
                            }
                        }

                        tanimlarBindingSource.DataSource = tanimlarlist;
                    }


                    // Route branch. Rows come from BelteTixMain.RoutePlanningList, with route
                    // lookups on both columns.
                    if (grupAdi == "Güzergah Tanımları")
                    {
                        colFormId.Caption = BelteTixMain.kelimeKontrol(this.Name, "Güzergah", false);
                        gridView2.Columns["FormId"].ColumnEdit = guzergah;

                        colFormId2.Caption = BelteTixMain.kelimeKontrol(this.Name, "Güzergah Adı", false);
                        gridView2.Columns["FormId2"].ColumnEdit = GUZERGAHADILOOKUP;
                        tanimlarBindingSource.DataSource = null;

                        // The focused group after the rebinding; with none focused the handler
                        // returns and the grid stays detached.
                        FormGroup oDate = (FormGroup)gridView1.GetFocusedRow();
                        if (oDate == null)
                            return;
                        else
                        {
                            foreach (RoutePlanning otour in BelteTixMain.RoutePlanningList)
                            {
                                if (oDate.FormGroupDetails != null)
                                {
                                    // A route is ticked when a detail with this group's RecId and
                                    // the route's RecId exists.
                                    FormGroupDetail data = oDate.FormGroupDetails.Where(p => p.GroupId == oDate.RecId && p.FormId == otour.RecId).FirstOrDefault();
                                    if (data == null)
                                    {
                                        tanimlar tnm = new tanimlar();
                                        tnm.RecId = 0;
                                        tnm.GroupId = oDate.RecId;
                                        tnm.FormId = otour.RecId;
                                        tnm.FormId2 = otour.RecId;
                                        tanimlarlist.Add(tnm);
                                    }
                                    else
                                    {
                                        tanimlar tnm = new tanimlar();
                                        tnm.RecId = data.RecId;
                                        tnm.GroupId = (int)data.GroupId;
                                        tnm.FormId = (int)data.FormId;
                                        tnm.FormId2 = (int)data.FormId;
                                        tnm.Sec = 1;
                                        tanimlarlist.Add(tnm);
                                    }
                                }
                            }
                        }

                        tanimlarBindingSource.DataSource = tanimlarlist;
                    }



                    // Guide branch. Rows come from BelteTixMain.guideList, with guide lookups on
                    // both columns.
                    if (grupAdi == "Rehber")
                    {
                        colFormId.Caption = BelteTixMain.kelimeKontrol(this.Name, "Rehber", false);
                        gridView2.Columns["FormId"].ColumnEdit = rehberlookup;

                        colFormId2.Caption = BelteTixMain.kelimeKontrol(this.Name, "Rehber Adı", false);
                        gridView2.Columns["FormId2"].ColumnEdit = REHBERADILOOKUP;



                        tanimlarBindingSource.DataSource = null;

                        // The focused group after the rebinding; with none focused the handler
                        // returns and the grid stays detached.
                        FormGroup oDate = (FormGroup)gridView1.GetFocusedRow();
                        if (oDate == null)
                            return;
                        else
                        {
                            foreach (Guide otour in BelteTixMain.guideList)
                            {
                                if (oDate.FormGroupDetails != null)
                                {
                                    // A guide is ticked when a detail with this group's RecId and
                                    // the guide's RecId exists.
                                    FormGroupDetail data = oDate.FormGroupDetails.Where(p => p.GroupId == oDate.RecId && p.FormId == otour.RecId).FirstOrDefault();
                                    if (data == null)
                                    {
                                        tanimlar tnm = new tanimlar();
                                        tnm.RecId = 0;
                                        tnm.GroupId = oDate.RecId;
                                        tnm.FormId = otour.RecId;
                                        tnm.FormId2 = otour.RecId;
                                        tanimlarlist.Add(tnm);
                                    }
                                    else
                                    {
                                        tanimlar tnm = new tanimlar();
                                        tnm.RecId = data.RecId;
                                        tnm.GroupId = (int)data.GroupId;
                                        tnm.FormId = (int)data.FormId;
                                        tnm.FormId2 = (int)data.FormId;
                                        tnm.Sec = 1;
                                        tanimlarlist.Add(tnm);
                                    }
                                }
                            }
                        }

                        tanimlarBindingSource.DataSource = tanimlarlist;
                    }


                    // Region branch. Rows come from BelteTixMain.SubregionList. The "B2B Bölge"
                    // branch further down builds the same rows with the same editors.
                    if (grupAdi == "Bölge")
                    {
                        colFormId.Caption = BelteTixMain.kelimeKontrol(this.Name, "Bölge", false);
                        gridView2.Columns["FormId"].ColumnEdit = bolgelookup;

                        colFormId2.Caption = BelteTixMain.kelimeKontrol(this.Name, "Bölge Adı", false);
                        gridView2.Columns["FormId2"].ColumnEdit = BOLGEADILOOKUP;

                        tanimlarBindingSource.DataSource = null;

                        // The focused group after the rebinding; with none focused the handler
                        // returns and the grid stays detached.
                        FormGroup oDate = (FormGroup)gridView1.GetFocusedRow();
                        if (oDate == null)
                            return;
                        else
                        {
                            foreach (SubRegion otour in BelteTixMain.SubregionList)
                            {
                                if (oDate.FormGroupDetails != null)
                                {
                                    // A region is ticked when a detail with this group's RecId and
                                    // the region's RecId exists.
                                    FormGroupDetail data = oDate.FormGroupDetails.Where(p => p.GroupId == oDate.RecId && p.FormId == otour.RecId).FirstOrDefault();
                                    if (data == null)
                                    {
                                        tanimlar tnm = new tanimlar();
                                        tnm.RecId = 0;
                                        tnm.GroupId = oDate.RecId;
                                        tnm.FormId = otour.RecId;
                                        tnm.FormId2 = otour.RecId;
                                        tanimlarlist.Add(tnm);
                                    }
                                    else
                                    {
                                        tanimlar tnm = new tanimlar();
                                        tnm.RecId = data.RecId;
                                        tnm.GroupId = (int)data.GroupId;
                                        tnm.FormId = (int)data.FormId;
                                        tnm.FormId2 = (int)data.FormId;
                                        tnm.Sec = 1;
                                        tanimlarlist.Add(tnm);
                                    }
                                }
                            }
                        }

                        tanimlarBindingSource.DataSource = tanimlarlist;
                    }





                    // Supplier branch. Rows come from BelteTixMain.supplierList, with supplier
                    // lookups on both columns.
                    if (grupAdi == "Esnaf")
                    {
                        colFormId.Caption = BelteTixMain.kelimeKontrol(this.Name, "Esnaf", false);
                        gridView2.Columns["FormId"].ColumnEdit = esnaflookup;

                        colFormId2.Caption = BelteTixMain.kelimeKontrol(this.Name, "Esnaf Ünvan", false);
                        gridView2.Columns["FormId2"].ColumnEdit = ESNAFADILOOKUP;



                        tanimlarBindingSource.DataSource = null;

                        // The focused group after the rebinding; with none focused the handler
                        // returns and the grid stays detached.
                        FormGroup oDate = (FormGroup)gridView1.GetFocusedRow();
                        if (oDate == null)
                            return;
                        else
                        {
                            foreach (Supplier otour in BelteTixMain.supplierList)
                            {
                                if (oDate.FormGroupDetails != null)
                                {
                                    // A supplier is ticked when a detail with this group's RecId
                                    // and the supplier's RecId exists.
                                    FormGroupDetail data = oDate.FormGroupDetails.Where(p => p.GroupId == oDate.RecId && p.FormId == otour.RecId).FirstOrDefault();
                                    if (data == null)
                                    {
                                        tanimlar tnm = new tanimlar();
                                        tnm.RecId = 0;
                                        tnm.GroupId = oDate.RecId;
                                        tnm.FormId = otour.RecId;
                                        tnm.FormId2 = otour.RecId;
                                        tanimlarlist.Add(tnm);
                                    }
                                    else
                                    {
                                        tanimlar tnm = new tanimlar();
                                        tnm.RecId = data.RecId;
                                        tnm.GroupId = (int)data.GroupId;
                                        tnm.FormId = (int)data.FormId;
                                        tnm.FormId2 = (int)data.FormId;
                                        tnm.Sec = 1;
                                        tanimlarlist.Add(tnm);
                                    }
                                }
                            }
                        }

                        tanimlarBindingSource.DataSource = tanimlarlist;
                    }




                    // Operator branch. Rows come from BelteTixMain.operatorList. The lookup
                    // editors are attached after the focused row is read, but before the null
                    // check, so the columns change even when the handler returns early.
                    if (grupAdi == "Operatör")
                    {
                        colFormId.Caption = "Operatör";
                        colFormId2.Caption = "Operatör Adı";


                        tanimlarBindingSource.DataSource = null;

                        // The focused group after the rebinding; with none focused the handler
                        // returns below.
                        FormGroup oDate = (FormGroup)gridView1.GetFocusedRow();

                        gridView2.Columns["FormId"].ColumnEdit = operatorLookup;
                        gridView2.Columns["FormId2"].ColumnEdit = OPERATORADILOOKUP;

                        if (oDate == null)
                            return;
                        else
                        {
                            foreach (Operator otour in BelteTixMain.operatorList)
                            {
                                if (oDate.FormGroupDetails != null)
                                {
                                    // An operator is ticked when a detail with this group's RecId
                                    // and the operator's RecId exists.
                                    FormGroupDetail data = oDate.FormGroupDetails.Where(p => p.GroupId == oDate.RecId && p.FormId == otour.RecId).FirstOrDefault();
                                    if (data == null)
                                    {
                                        tanimlar tnm = new tanimlar();
                                        tnm.RecId = 0;
                                        tnm.GroupId = oDate.RecId;
                                        tnm.FormId = otour.RecId;
                                        tnm.FormId2 = otour.RecId;
                                        tanimlarlist.Add(tnm);
                                    }
                                    else
                                    {
                                        tanimlar tnm = new tanimlar();
                                        tnm.RecId = data.RecId;
                                        tnm.GroupId = (int)data.GroupId;
                                        tnm.FormId = (int)data.FormId;
                                        tnm.FormId2 = (int)data.FormId;
                                        tnm.Sec = 1;
                                        tanimlarlist.Add(tnm);
                                    }
                                }
                            }
                        }

                        tanimlarBindingSource.DataSource = tanimlarlist;
                    }





                    // Builds the same operator rows, captions and editors as the "Operatör"
                    // branch; only the name compared differs, and that name selects different
                    // groups through the reload above.
                    if (grupAdi == "Operatör Mağaza")
                    {
                        colFormId.Caption = "Operatör";
                        colFormId2.Caption = "Operatör Adı";


                        tanimlarBindingSource.DataSource = null;

                        FormGroup oDate = (FormGroup)gridView1.GetFocusedRow();

                        gridView2.Columns["FormId"].ColumnEdit = operatorLookup;
                        gridView2.Columns["FormId2"].ColumnEdit = OPERATORADILOOKUP;

                        // With no focused group the handler returns, leaving the grid detached but
                        // the operator editors already set.
                        if (oDate == null)
                            return;
                        else
                        {
                            foreach (Operator otour in BelteTixMain.operatorList)
                            {
                                if (oDate.FormGroupDetails != null)
                                {
                                    // An operator is ticked when a detail with this group's RecId
                                    // and the operator's RecId exists.
                                    FormGroupDetail data = oDate.FormGroupDetails.Where(p => p.GroupId == oDate.RecId && p.FormId == otour.RecId).FirstOrDefault();
                                    if (data == null)
                                    {
                                        tanimlar tnm = new tanimlar();
                                        tnm.RecId = 0;
                                        tnm.GroupId = oDate.RecId;
                                        tnm.FormId = otour.RecId;
                                        tnm.FormId2 = otour.RecId;
                                        tanimlarlist.Add(tnm);
                                    }
                                    else
                                    {
                                        tanimlar tnm = new tanimlar();
                                        tnm.RecId = data.RecId;
                                        tnm.GroupId = (int)data.GroupId;
                                        tnm.FormId = (int)data.FormId;
                                        tnm.FormId2 = (int)data.FormId;
                                        tnm.Sec = 1;
                                        tanimlarlist.Add(tnm);
                                    }
                                }
                            }
                        }

                        tanimlarBindingSource.DataSource = tanimlarlist;
                    }





                    // A third branch with the same operator rows and editors, selected by its own
                    // group type name.
                    if (grupAdi == "Operatör Operasyon")
                    {
                        colFormId.Caption = "Operatör";
                        colFormId2.Caption = "Operatör Adı";


                        tanimlarBindingSource.DataSource = null;

                        FormGroup oDate = (FormGroup)gridView1.GetFocusedRow();

                        gridView2.Columns["FormId"].ColumnEdit = operatorLookup;
                        gridView2.Columns["FormId2"].ColumnEdit = OPERATORADILOOKUP;

                        // With no focused group the handler returns, leaving the grid detached but
                        // the operator editors already set.
                        if (oDate == null)
                            return;
                        else
                        {
                            foreach (Operator otour in BelteTixMain.operatorList)
                            {
                                if (oDate.FormGroupDetails != null)
                                {
                                    // An operator is ticked when a detail with this group's RecId
                                    // and the operator's RecId exists.
                                    FormGroupDetail data = oDate.FormGroupDetails.Where(p => p.GroupId == oDate.RecId && p.FormId == otour.RecId).FirstOrDefault();
                                    if (data == null)
                                    {
                                        tanimlar tnm = new tanimlar();
                                        tnm.RecId = 0;
                                        tnm.GroupId = oDate.RecId;
                                        tnm.FormId = otour.RecId;
                                        tnm.FormId2 = otour.RecId;
                                        tanimlarlist.Add(tnm);
                                    }
                                    else
                                    {
                                        tanimlar tnm = new tanimlar();
                                        tnm.RecId = data.RecId;
                                        tnm.GroupId = (int)data.GroupId;
                                        tnm.FormId = (int)data.FormId;
                                        tnm.FormId2 = (int)data.FormId;
                                        tnm.Sec = 1;
                                        tanimlarlist.Add(tnm);
                                    }
                                }
                            }
                        }

                        tanimlarBindingSource.DataSource = tanimlarlist;
                    }



                    // Hotel branch. Unlike the others, it also fills ShowWeb, which the save step
                    // converts into the new detail's WebView. The save step reads ShowWeb only
                    // from rows with RecId 0.
                    if (grupAdi == "B2B Otel")
                    {
                        colFormId.Caption = "Otel";
                        colFormId2.Caption = "Otel Adı";


                        tanimlarBindingSource.DataSource = null;

                        // The focused group after the rebinding; with none focused the handler
                        // returns below.
                        FormGroup oDate = (FormGroup)gridView1.GetFocusedRow();

                        gridView2.Columns["FormId"].ColumnEdit = otelLookup;
                        gridView2.Columns["FormId2"].ColumnEdit = OTELADILOOKUP;

                        if (oDate == null)
                            return;
                        else
                        {
                            foreach (Hotel otour in BelteTixMain.hotelList)
                            {
                                if (oDate.FormGroupDetails != null)
                                {
                                    // A hotel is ticked when a detail with this group's RecId and
                                    // the hotel's RecId exists.
                                    FormGroupDetail data = oDate.FormGroupDetails.Where(p => p.GroupId == oDate.RecId && p.FormId == otour.RecId).FirstOrDefault();
                                    if (data == null)
                                    {
                                        tanimlar tnm = new tanimlar();
                                        tnm.RecId = 0;
                                        tnm.GroupId = oDate.RecId;
                                        tnm.FormId = otour.RecId;
                                        tnm.FormId2 = otour.RecId;
                                        // A hotel without a detail starts with the web flag at 0,
                                        // so ticking it and saving creates a detail with WebView 0
                                        // unless the user changes the flag.
                                        tnm.ShowWeb = 0;
                                        tanimlarlist.Add(tnm);
                                    }
                                    else
                                    {
                                        tanimlar tnm = new tanimlar();
                                        tnm.RecId = data.RecId;
                                        tnm.GroupId = (int)data.GroupId;
                                        tnm.FormId = (int)data.FormId;
                                        tnm.FormId2 = (int)data.FormId;
                                        tnm.Sec = 1;
                                        // A null WebView on the saved detail shows as 0, through
                                        // GetValueOrDefault.
                                        tnm.ShowWeb = data.WebView.GetValueOrDefault();
                                        tanimlarlist.Add(tnm);
                                    }
                                }
                            }
                        }

                        tanimlarBindingSource.DataSource = tanimlarlist;
                    }

                    // Builds the same hotel rows, including ShowWeb, as the "B2B Otel" branch,
                    // selected by its own group type name.
                    if (grupAdi == "Otel")
                    {
                        colFormId.Caption = "Otel";
                        colFormId2.Caption = "Otel Adı";


                        tanimlarBindingSource.DataSource = null;

                        FormGroup oDate = (FormGroup)gridView1.GetFocusedRow();

                        gridView2.Columns["FormId"].ColumnEdit = otelLookup;
                        gridView2.Columns["FormId2"].ColumnEdit = OTELADILOOKUP;

                        // With no focused group the handler returns, leaving the grid detached but
                        // the hotel editors already set.
                        if (oDate == null)
                            return;
                        else
                        {
                            foreach (Hotel otour in BelteTixMain.hotelList)
                            {
                                if (oDate.FormGroupDetails != null)
                                {
                                    // A hotel is ticked when a detail with this group's RecId and
                                    // the hotel's RecId exists.
                                    FormGroupDetail data = oDate.FormGroupDetails.Where(p => p.GroupId == oDate.RecId && p.FormId == otour.RecId).FirstOrDefault();
                                    if (data == null)
                                    {
                                        tanimlar tnm = new tanimlar();
                                        tnm.RecId = 0;
                                        tnm.GroupId = oDate.RecId;
                                        tnm.FormId = otour.RecId;
                                        tnm.FormId2 = otour.RecId;
                                        tnm.ShowWeb = 0;
                                        tanimlarlist.Add(tnm);
                                    }
                                    else
                                    {
                                        tanimlar tnm = new tanimlar();
                                        tnm.RecId = data.RecId;
                                        tnm.GroupId = (int)data.GroupId;
                                        tnm.FormId = (int)data.FormId;
                                        tnm.FormId2 = (int)data.FormId;
                                        tnm.Sec = 1;
                                        // The stored web flag is carried into the row, with 0
                                        // standing in for a null WebView.
                                        tnm.ShowWeb = data.WebView.GetValueOrDefault();
                                        tanimlarlist.Add(tnm);
                                    }
                                }
                            }
                        }

                        tanimlarBindingSource.DataSource = tanimlarlist;
                    }




                    // Builds the same region rows from BelteTixMain.SubregionList, with the same
                    // editors, as the "Bölge" branch, selected by its own group type name.
                    if (grupAdi == "B2B Bölge")
                    {
                        colFormId.Caption = BelteTixMain.kelimeKontrol(this.Name, "Bölge", false);
                        gridView2.Columns["FormId"].ColumnEdit = bolgelookup;

                        colFormId2.Caption = BelteTixMain.kelimeKontrol(this.Name, "Bölge Adı", false);
                        gridView2.Columns["FormId2"].ColumnEdit = BOLGEADILOOKUP;



                        tanimlarBindingSource.DataSource = null;

                        // With no focused group the handler returns and the grid stays detached.
                        FormGroup oDate = (FormGroup)gridView1.GetFocusedRow();
                        if (oDate == null)
                            return;
                        else
                        {
                            foreach (SubRegion otour in BelteTixMain.SubregionList)
                            {
                                if (oDate.FormGroupDetails != null)
                                {
                                    // A region is ticked when a detail with this group's RecId and
                                    // the region's RecId exists.
                                    FormGroupDetail data = oDate.FormGroupDetails.Where(p => p.GroupId == oDate.RecId && p.FormId == otour.RecId).FirstOrDefault();
                                    if (data == null)
                                    {
                                        tanimlar tnm = new tanimlar();
                                        tnm.RecId = 0;
                                        tnm.GroupId = oDate.RecId;
                                        tnm.FormId = otour.RecId;
                                        tnm.FormId2 = otour.RecId;
                                        tanimlarlist.Add(tnm);
                                    }
                                    else
                                    {
                                        tanimlar tnm = new tanimlar();
                                        tnm.RecId = data.RecId;
                                        tnm.GroupId = (int)data.GroupId;
                                        tnm.FormId = (int)data.FormId;
                                        tnm.FormId2 = (int)data.FormId;
                                        tnm.Sec = 1;
                                        tanimlarlist.Add(tnm);
                                    }
                                }
                            }
                        }

                        // Reattaching the filled list shows the rebuilt rows. This is the last
                        // step of the handler for this type.
                        tanimlarBindingSource.DataSource = tanimlarlist;
                    }





                }
            }

        }





    }
}
