/*
 * When the definition type chosen in listBoxControl1 changes, the handler fetches the form groups
 * of that type through rClient, binds them to gridView1, and rebuilds tanimlarlist for the member
 * grid gridView2 from the focused group. Each recognised type picks one list held on BelteTixMain,
 * sets the captions of colFormId and colFormId2, and assigns a pair of lookup editors to the
 * FormId and FormId2 columns. The member grid then gets one row per item of that list, with Sec
 * set to 1 where the focused group already has a FormGroupDetail for the item. tanimlarlist and
 * the two binding sources are form fields that keep their state between calls, and each call
 * clears the list before filling it again.
 */
using BelteTix.Data;
using BelteTix.WebApiClient;
using System;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using DevExpress.Utils;
using DevExpress.XtraGrid;

namespace BelteTix
{
    public partial class FormGroupEdit : XtraForm
    {
        /// <summary>
        /// Its result is the new state of formGroupBindingSource, tanimlarBindingSource and the
        /// gridView2 captions and column editors, not a return value. The member rows depend on
        /// which gridView1 row is focused once the group list has been rebound.
        /// </summary>
        private void listBoxControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The member list is emptied and rebound before any check. A selection with no value,
            // or a type that matches none of the branches, therefore leaves gridView2 bound to an
            // empty list rather than to the previous type's rows.
            tanimlarlist.Clear();
            tanimlarBindingSource.DataSource = tanimlarlist;

            // The ?? "" turns a null SelectedValue into an empty string before ToString is called.
            // A list box with nothing selected then skips all the work instead of throwing. The
            // next line repeats the same expression.
            if (!string.IsNullOrEmpty((listBoxControl1.SelectedValue ?? "").ToString()))
            {
                // tanimsecim is the only value the branches below compare. Each branch tests it
                // against one exact literal, so a value that differs in case or spelling matches
                // nothing. Because the literals are all distinct, at most one branch runs per
                // call.
                var tanimsecim = BelteTixMain.kelimeKontrol(this.Name, (listBoxControl1.SelectedValue ?? "").ToString(), true);
                // The group list is fetched again for the chosen type on every selection change,
                // so gridView1 shows only groups of that type before its focused row is read
                // below. Rebinding focuses the first group, whose FocusedRowChanged fills the
                // member list; it is emptied again so that the branch below builds its rows once.
                FormGroupList = BelteTixMain.rClient.GetFormGroupList(tanimsecim);
                formGroupBindingSource.DataSource = FormGroupList;
                tanimlarlist.Clear();

                //Tur
                if (tanimsecim == "Tur")
                {
                    // The Tur branch writes its captions as literal text. Branches such as
                    // Transfer Bölge and Araçlar pass their caption text through kelimeKontrol
                    // with false instead.
                    colFormId.Caption = "Tur";
                    colFormId2.Caption = "Tur Adı";

                    // tanimlarBindingSource is detached here while tanimlarlist is refilled and
                    // reattached once the loop ends. On the early return below it stays null, so
                    // the member grid has no data source at all when gridView1 has no focused
                    // group.
                    tanimlarBindingSource.DataSource = null;
                    // The focused row is read only after formGroupBindingSource received the newly
                    // fetched list, so drw is one of the groups of this type. When that fetch
                    // brings back no groups, no row is focused and drw is null.
                    FormGroup drw = (FormGroup)gridView1.GetFocusedRow();

                    // Every row built below carries the same id in FormId and FormId2. Only the
                    // editor assigned here and the caption set above make the two columns look
                    // different, so both turlookupedit and TURADILOOKUP are fed tour RecIds.
                    gridView2.Columns["FormId"].ColumnEdit = turlookupedit;
                    gridView2.Columns["FormId2"].ColumnEdit = TURADILOOKUP;

                    // Returning here leaves the captions and editors set above in place, with the
                    // member grid's source still null.
                    if (drw == null)
                    {
                        return;
                    }


                    // One row is built per tour, keyed by the tour's RecId; a tour the focused group
                    // holds comes from its stored detail, ticked.
                    foreach (Tour otour in BelteTixMain.tourList)
                    {
                        // If the focused group's FormGroupDetails is null, this test fails for
                        // every tour and no rows are added. The grid then ends up bound to an
                        // empty list even though tourList has entries.
                        if (drw.FormGroupDetails != null)
                        {
                            // The filter matches on both GroupId and FormId. FirstOrDefault keeps
                            // only the first detail if several share that pair, so each tour
                            // yields exactly one row. A detail whose FormId matches no tour in
                            // tourList produces no row.
                            FormGroupDetail fgdet = drw.FormGroupDetails.Where(p => p.GroupId == drw.RecId && p.FormId == otour.RecId).FirstOrDefault();
                            if (fgdet == null)
                            {
                                tanimlar ftanimlar = new tanimlar();
                                // RecId 0 marks a row that has no matching stored detail. Sec is
                                // not assigned on this path, so it keeps whatever default tanimlar
                                // gives it.
                                ftanimlar.RecId = 0;
                                ftanimlar.GroupId = drw.RecId;
                                ftanimlar.FormId = otour.RecId;
                                // FormId2 repeats FormId so that TURADILOOKUP shows the same tour
                                // in the second column.
                                ftanimlar.FormId2 = otour.RecId;

                                tanimlarlist.Add(ftanimlar);
                            }
                            else
                            {
                                tanimlar ftanimlar = new tanimlar();
                                // A matched row keeps the detail's own RecId, which is what tells
                                // it apart from the 0 of an unmatched row.
                                ftanimlar.RecId = fgdet.RecId;
                                // The filter already required GroupId to equal drw.RecId and
                                // FormId to equal otour.RecId. These copies therefore hold the
                                // same ids an unmatched row would get, and what differs is RecId
                                // and Sec.
                                ftanimlar.GroupId = fgdet.GroupId.Value;
                                ftanimlar.FormId = fgdet.FormId.Value;
                                ftanimlar.FormId2 = fgdet.FormId.Value;
                                // Sec is set to 1 only on this path, so it marks exactly the tours
                                // the focused group already holds.
                                ftanimlar.Sec = 1;
                                tanimlarlist.Add(ftanimlar);
                            }
                        }
                    }
                    // The same tanimlarlist instance bound at the top is reattached, now holding
                    // one row per tour in tourList order.
                    tanimlarBindingSource.DataSource = tanimlarlist;

                }


                //Transfer Bölge
                if (tanimsecim == "Transfer Bölge")
                {
                    // Both caption texts for this branch go through kelimeKontrol with false,
                    // while the call that produced tanimsecim at the top passes true.
                    colFormId.Caption = BelteTixMain.kelimeKontrol(this.Name, "Transfer Bölge", false);
                    colFormId2.Caption = BelteTixMain.kelimeKontrol(this.Name, "Transfer Bölge Adı", false);

                    // transbolgelookup and TRANSADILOOKUP receive RecIds of Region items, because
                    // both columns are filled from regionList below. In this branch the editors
                    // are assigned before the source is detached, the reverse of the order in the
                    // Tur branch.
                    gridView2.Columns["FormId"].ColumnEdit = transbolgelookup;
                    gridView2.Columns["FormId2"].ColumnEdit = TRANSADILOOKUP;

                    tanimlarBindingSource.DataSource = null;
                    FormGroup drw = (FormGroup)gridView1.GetFocusedRow();

                    if (drw == null)
                    {
                        return;
                    }

                    // The loop variable keeps the name otour but walks regionList. Only Region
                    // items feed Transfer Bölge, while Bölge and B2B Bölge read SubregionList.
                    foreach (Region otour in BelteTixMain.regionList)
                    {
                        if (drw.FormGroupDetails != null)
                        {
                            // Example: regionList holds RecIds 3 and 8, and the focused group with
                            // RecId 12 has one detail with GroupId 12 and FormId 8. The loop
                            // yields (RecId 0, GroupId 12, FormId 3) and then (the detail's RecId,
                            // GroupId 12, FormId 8, Sec 1), in regionList order.
                            FormGroupDetail fgdet = drw.FormGroupDetails.Where(p => p.GroupId == drw.RecId && p.FormId == otour.RecId).FirstOrDefault();
                            if (fgdet == null)
                            {
                                tanimlar ftanimlar = new tanimlar();
                                ftanimlar.RecId = 0;
                                ftanimlar.GroupId = drw.RecId;
                                ftanimlar.FormId = otour.RecId;
                                ftanimlar.FormId2 = otour.RecId;
                                tanimlarlist.Add(ftanimlar);
                            }
                            else
                            {
                                tanimlar ftanimlar = new tanimlar();
                                // The detail's RecId is carried over, so the row refers back to
                                // that stored FormGroupDetail.
                                ftanimlar.RecId = fgdet.RecId;
                                ftanimlar.GroupId = fgdet.GroupId.Value;
                                ftanimlar.FormId = fgdet.FormId.Value;
                                ftanimlar.FormId2 = fgdet.FormId.Value;
                                ftanimlar.Sec = 1;
                                tanimlarlist.Add(ftanimlar);
                            }
                        }
                    }
                    // The filled list goes back onto the binding source only after every region
                    // has been visited.
                    tanimlarBindingSource.DataSource = tanimlarlist;

                }



                //Operatör
                if (tanimsecim == "Operatör")
                {
                    // Operatör, Operatör Mağaza and Operatör Operasyon build identical member
                    // rows. They share the same captions, the operatorLookup and OPERATORADILOOKUP
                    // editors, and operatorList. Only the groups fetched for tanimsecim, and so
                    // the focused drw, differ between them.
                    colFormId.Caption = "Operatör";
                    colFormId2.Caption = "Operatör Adı";

                    tanimlarBindingSource.DataSource = null;
                    FormGroup drw = (FormGroup)gridView1.GetFocusedRow();

                    gridView2.Columns["FormId"].ColumnEdit = operatorLookup;
                    gridView2.Columns["FormId2"].ColumnEdit = OPERATORADILOOKUP;

                    if (drw == null)
                    {
                        return;
                    }

                    // Row order follows operatorList, not the order of the entries in
                    // FormGroupDetails.
                    foreach (Operator otour in BelteTixMain.operatorList)
                    {
                        if (drw.FormGroupDetails != null)
                        {
                            // drw stays the same for the whole loop, so every operator is tested
                            // against the details of one group.
                            FormGroupDetail fgdet = drw.FormGroupDetails.Where(p => p.GroupId == drw.RecId && p.FormId == otour.RecId).FirstOrDefault();
                            if (fgdet == null)
                            {
                                tanimlar ftanimlar = new tanimlar();
                                ftanimlar.RecId = 0;
                                ftanimlar.GroupId = drw.RecId;
                                ftanimlar.FormId = otour.RecId;
                                ftanimlar.FormId2 = otour.RecId;
                                tanimlarlist.Add(ftanimlar);
                            }
                            else
                            {
                                tanimlar ftanimlar = new tanimlar();
                                // Only a matched operator gets a nonzero RecId here, and Sec 1 two
                                // lines below.
                                ftanimlar.RecId = fgdet.RecId;
                                ftanimlar.GroupId = fgdet.GroupId.Value;
                                ftanimlar.FormId = fgdet.FormId.Value;
                                ftanimlar.FormId2 = fgdet.FormId.Value;
                                ftanimlar.Sec = 1;
                                tanimlarlist.Add(ftanimlar);
                            }
                        }
                    }
                    // For an empty operatorList the loop adds nothing and the grid is rebound to
                    // an empty list.
                    tanimlarBindingSource.DataSource = tanimlarlist;
                }


                //Operatör Mağaza
                if (tanimsecim == "Operatör Mağaza")
                {
                    // Same captions as the Operatör branch. What changes is only which groups
                    // GetFormGroupList returned for this tanimsecim.
                    colFormId.Caption = "Operatör";
                    colFormId2.Caption = "Operatör Adı";

                    tanimlarBindingSource.DataSource = null;
                    FormGroup drw = (FormGroup)gridView1.GetFocusedRow();

                    gridView2.Columns["FormId"].ColumnEdit = operatorLookup;
                    gridView2.Columns["FormId2"].ColumnEdit = OPERATORADILOOKUP;

                    if (drw == null)
                    {
                        // When the type has no groups, nothing is focused and the handler stops
                        // with the member grid detached.
                        return;
                    }

                    foreach (Operator otour in BelteTixMain.operatorList)
                    {
                        if (drw.FormGroupDetails != null)
                        {
                            // A detail for an operator that is no longer in operatorList is never
                            // matched, so it does not appear in the grid.
                            FormGroupDetail fgdet = drw.FormGroupDetails.Where(p => p.GroupId == drw.RecId && p.FormId == otour.RecId).FirstOrDefault();
                            if (fgdet == null)
                            {
                                tanimlar ftanimlar = new tanimlar();
                                ftanimlar.RecId = 0;
                                ftanimlar.GroupId = drw.RecId;
                                ftanimlar.FormId = otour.RecId;
                                ftanimlar.FormId2 = otour.RecId;
                                tanimlarlist.Add(ftanimlar);
                            }
                            else
                            {
                                tanimlar ftanimlar = new tanimlar();
                                ftanimlar.RecId = fgdet.RecId;
                                ftanimlar.GroupId = fgdet.GroupId.Value;
                                ftanimlar.FormId = fgdet.FormId.Value;
                                ftanimlar.FormId2 = fgdet.FormId.Value;
                                ftanimlar.Sec = 1;
                                tanimlarlist.Add(ftanimlar);
                            }
                        }
                    }
                    // The binding source is reattached after the loop, matching the other
                    // branches.
                    tanimlarBindingSource.DataSource = tanimlarlist;
                }


                //Operatör Operasyon
                if (tanimsecim == "Operatör Operasyon")
                {
                    // Same captions and lookup editors as the Operatör branch, applied to groups
                    // of the Operatör Operasyon type.
                    colFormId.Caption = "Operatör";
                    colFormId2.Caption = "Operatör Adı";

                    tanimlarBindingSource.DataSource = null;
                    FormGroup drw = (FormGroup)gridView1.GetFocusedRow();

                    gridView2.Columns["FormId"].ColumnEdit = operatorLookup;
                    gridView2.Columns["FormId2"].ColumnEdit = OPERATORADILOOKUP;

                    if (drw == null)
                    {
                        return;
                    }

                    // Rows are built from operatorList exactly as in the two branches above, one
                    // row per operator.
                    foreach (Operator otour in BelteTixMain.operatorList)
                    {
                        if (drw.FormGroupDetails != null)
                        {
                            FormGroupDetail fgdet = drw.FormGroupDetails.Where(p => p.GroupId == drw.RecId && p.FormId == otour.RecId).FirstOrDefault();
                            if (fgdet == null)
                            {
                                tanimlar ftanimlar = new tanimlar();
                                ftanimlar.RecId = 0;
                                ftanimlar.GroupId = drw.RecId;
                                ftanimlar.FormId = otour.RecId;
                                ftanimlar.FormId2 = otour.RecId;
                                tanimlarlist.Add(ftanimlar);
                            }
                            else
                            {
                                tanimlar ftanimlar = new tanimlar();
                                ftanimlar.RecId = fgdet.RecId;
                                ftanimlar.GroupId = fgdet.GroupId.Value;
                                ftanimlar.FormId = fgdet.FormId.Value;
                                ftanimlar.FormId2 = fgdet.FormId.Value;
                                ftanimlar.Sec = 1;
                                tanimlarlist.Add(ftanimlar);
                            }
                        }
                    }
                    // tanimlarlist holds one row per operator at this point, ticked where the
                    // focused group had a detail.
                    tanimlarBindingSource.DataSource = tanimlarlist;
                }



                //Otel
                if (tanimsecim == "Otel")
                {
                    // The Otel and B2B Otel branches share these captions, otelLookup and
                    // OTELADILOOKUP, and hotelList. They are also the only branches that set
                    // ShowWeb.
                    colFormId.Caption = "Otel";
                    colFormId2.Caption = "Otel Adı";

                    tanimlarBindingSource.DataSource = null;
                    FormGroup drw = (FormGroup)gridView1.GetFocusedRow();

                    gridView2.Columns["FormId"].ColumnEdit = otelLookup;
                    gridView2.Columns["FormId2"].ColumnEdit = OTELADILOOKUP;

                    if (drw == null)
                    {
                        return;
                    }

                    // One row is made per Hotel in hotelList, whatever the size of the group's
                    // FormGroupDetails.
                    foreach (Hotel otour in BelteTixMain.hotelList)
                    {
                        if (drw.FormGroupDetails != null)
                        {
                            FormGroupDetail fgdet = drw.FormGroupDetails.Where(p => p.GroupId == drw.RecId && p.FormId == otour.RecId).FirstOrDefault();
                            if (fgdet == null)
                            {
                                tanimlar ftanimlar = new tanimlar();
                                ftanimlar.RecId = 0;
                                ftanimlar.GroupId = drw.RecId;
                                ftanimlar.FormId = otour.RecId;
                                ftanimlar.FormId2 = otour.RecId;
                                // New hotel rows set ShowWeb to 0 explicitly, while branches for
                                // other types leave ShowWeb unassigned.
                                ftanimlar.ShowWeb = 0;
                                tanimlarlist.Add(ftanimlar);
                            }
                            else
                            {
                                tanimlar ftanimlar = new tanimlar();
                                ftanimlar.RecId = fgdet.RecId;
                                ftanimlar.GroupId = fgdet.GroupId.Value;
                                ftanimlar.FormId = fgdet.FormId.Value;
                                ftanimlar.FormId2 = fgdet.FormId.Value;
                                ftanimlar.Sec = 1;
                                // A null WebView becomes 0. Example: hotelList has RecIds 5, 7 and
                                // 9, and group 12 has one detail for 7 with WebView null. The rows
                                // are (0, 12, 5, ShowWeb 0), (the detail's RecId, 12, 7, Sec 1,
                                // ShowWeb 0) and (0, 12, 9, ShowWeb 0).
                                ftanimlar.ShowWeb = fgdet.WebView ?? 0;
                                tanimlarlist.Add(ftanimlar);
                            }
                        }
                    }
                    // The list with ShowWeb filled on every row is rebound to gridView2.
                    tanimlarBindingSource.DataSource = tanimlarlist;
                }


                //Araçlar
                if (tanimsecim == "Araçlar")
                {
                    // Vehicle captions go through kelimeKontrol with the texts "Araç Plaka" and
                    // "Araç Model". The tanimsecim literal "Araçlar" is not one of these caption
                    // texts.
                    colFormId.Caption = BelteTixMain.kelimeKontrol(this.Name, "Araç Plaka", false);
                    colFormId2.Caption = BelteTixMain.kelimeKontrol(this.Name, "Araç Model", false);

                    // AracLookup and ARACADILOOKUP both receive Vehicle RecIds, since FormId and
                    // FormId2 are given the same value below.
                    gridView2.Columns["FormId"].ColumnEdit = AracLookup;
                    gridView2.Columns["FormId2"].ColumnEdit = ARACADILOOKUP;

                    tanimlarBindingSource.DataSource = null;
                    FormGroup drw = (FormGroup)gridView1.GetFocusedRow();

                    if (drw == null)
                    {
                        return;
                    }


                    // Rows come from BelteTixMain.VehicleList. Note the capital V, unlike tourList
                    // or hotelList.
                    foreach (Vehicle otour in BelteTixMain.VehicleList)
                    {
                        if (drw.FormGroupDetails != null)
                        {
                            // Matching and row building follow the same two paths as the Tur
                            // branch, keyed on the Vehicle's RecId.
                            FormGroupDetail fgdet = drw.FormGroupDetails.Where(p => p.GroupId == drw.RecId && p.FormId == otour.RecId).FirstOrDefault();
                            if (fgdet == null)
                            {
                                tanimlar ftanimlar = new tanimlar();
                                ftanimlar.RecId = 0;
                                ftanimlar.GroupId = drw.RecId;
                                ftanimlar.FormId = otour.RecId;
                                ftanimlar.FormId2 = otour.RecId;
                                tanimlarlist.Add(ftanimlar);
                            }
                            else
                            {
                                tanimlar ftanimlar = new tanimlar();
                                ftanimlar.RecId = fgdet.RecId;
                                ftanimlar.GroupId = fgdet.GroupId.Value;
                                ftanimlar.FormId = fgdet.FormId.Value;
                                ftanimlar.FormId2 = fgdet.FormId.Value;
                                ftanimlar.Sec = 1;
                                tanimlarlist.Add(ftanimlar);
                            }
                        }
                    }
                    // Reattaching here shows the vehicle rows under the two translated captions.
                    tanimlarBindingSource.DataSource = tanimlarlist;

                }


                //Mağazalar
                if (tanimsecim == "Mağaza")
                {
                    // The tanimsecim literal is "Mağaza" while the comment above the if reads
                    // Mağazalar. Only the literal decides whether this branch runs.
                    colFormId.Caption = BelteTixMain.kelimeKontrol(this.Name, "Mağaza", false);
                    colFormId2.Caption = BelteTixMain.kelimeKontrol(this.Name, "Mağaza Adı", false);

                    // The editor names mazagalookup and MAGAZAADILOOKUP are used as declared on
                    // the form. Both are fed Shop RecIds.
                    gridView2.Columns["FormId"].ColumnEdit = mazagalookup;
                    gridView2.Columns["FormId2"].ColumnEdit = MAGAZAADILOOKUP;

                    tanimlarBindingSource.DataSource = null;
                    FormGroup drw = (FormGroup)gridView1.GetFocusedRow();

                    if (drw == null)
                    {
                        return;
                    }


                    // One row is built per Shop in ShopList, ticked where the focused group holds
                    // a detail with that FormId.
                    foreach (Shop otour in BelteTixMain.ShopList)
                    {
                        if (drw.FormGroupDetails != null)
                        {
                            FormGroupDetail fgdet = drw.FormGroupDetails.Where(p => p.GroupId == drw.RecId && p.FormId == otour.RecId).FirstOrDefault();
                            if (fgdet == null)
                            {
                                tanimlar ftanimlar = new tanimlar();
                                ftanimlar.RecId = 0;
                                ftanimlar.GroupId = drw.RecId;
                                ftanimlar.FormId = otour.RecId;
                                ftanimlar.FormId2 = otour.RecId;
                                tanimlarlist.Add(ftanimlar);
                            }
                            else
                            {
                                tanimlar ftanimlar = new tanimlar();
                                ftanimlar.RecId = fgdet.RecId;
                                ftanimlar.GroupId = fgdet.GroupId.Value;
                                ftanimlar.FormId = fgdet.FormId.Value;
                                ftanimlar.FormId2 = fgdet.FormId.Value;
                                ftanimlar.Sec = 1;
                                tanimlarlist.Add(ftanimlar);
                            }
                        }
                    }
                    // The shop rows are bound only after the loop ends.
                    tanimlarBindingSource.DataSource = tanimlarlist;

                }


                //Güzergah
                if (tanimsecim == "Güzergah Tanımları")
                {
                    // The compared literal "Güzergah Tanımları" is longer than the caption text
                    // "Güzergah" passed to kelimeKontrol. The caption is not used for matching.
                    colFormId.Caption = BelteTixMain.kelimeKontrol(this.Name, "Güzergah", false);
                    colFormId2.Caption = BelteTixMain.kelimeKontrol(this.Name, "Güzergah Adı", false);

                    // The editor named guzergah and GUZERGAHADILOOKUP both receive RoutePlanning
                    // RecIds.
                    gridView2.Columns["FormId"].ColumnEdit = guzergah;
                    gridView2.Columns["FormId2"].ColumnEdit = GUZERGAHADILOOKUP;

                    tanimlarBindingSource.DataSource = null;
                    FormGroup drw = (FormGroup)gridView1.GetFocusedRow();

                    if (drw == null)
                    {
                        return;
                    }


                    // Rows come from RoutePlanningList, in its own order.
                    foreach (RoutePlanning otour in BelteTixMain.RoutePlanningList)
                    {
                        if (drw.FormGroupDetails != null)
                        {
                            FormGroupDetail fgdet = drw.FormGroupDetails.Where(p => p.GroupId == drw.RecId && p.FormId == otour.RecId).FirstOrDefault();
                            if (fgdet == null)
                            {
                                tanimlar ftanimlar = new tanimlar();
                                ftanimlar.RecId = 0;
                                ftanimlar.GroupId = drw.RecId;
                                ftanimlar.FormId = otour.RecId;
                                ftanimlar.FormId2 = otour.RecId;
                                tanimlarlist.Add(ftanimlar);
                            }
                            else
                            {
                                tanimlar ftanimlar = new tanimlar();
                                ftanimlar.RecId = fgdet.RecId;
                                ftanimlar.GroupId = fgdet.GroupId.Value;
                                ftanimlar.FormId = fgdet.FormId.Value;
                                ftanimlar.FormId2 = fgdet.FormId.Value;
                                ftanimlar.Sec = 1;
                                tanimlarlist.Add(ftanimlar);
                            }
                        }
                    }
                    // The route rows are bound once all of RoutePlanningList has been visited.
                    tanimlarBindingSource.DataSource = tanimlarlist;

                }


                //Rehber
                if (tanimsecim == "Rehber")
                {
                    // Both guide caption texts go through kelimeKontrol with false, like the other
                    // translated branches.
                    colFormId.Caption = BelteTixMain.kelimeKontrol(this.Name, "Rehber", false);
                    colFormId2.Caption = BelteTixMain.kelimeKontrol(this.Name, "Rehber Adı", false);

                    gridView2.Columns["FormId"].ColumnEdit = rehberlookup;
                    gridView2.Columns["FormId2"].ColumnEdit = REHBERADILOOKUP;

                    tanimlarBindingSource.DataSource = null;
                    FormGroup drw = (FormGroup)gridView1.GetFocusedRow();

                    if (drw == null)
                    {
                        return;
                    }


                    // guideList supplies the Guide items. A detail whose FormId matches no guide
                    // is left out of the grid.
                    foreach (Guide otour in BelteTixMain.guideList)
                    {
                        if (drw.FormGroupDetails != null)
                        {
                            FormGroupDetail fgdet = drw.FormGroupDetails.Where(p => p.GroupId == drw.RecId && p.FormId == otour.RecId).FirstOrDefault();
                            if (fgdet == null)
                            {
                                tanimlar ftanimlar = new tanimlar();
                                ftanimlar.RecId = 0;
                                ftanimlar.GroupId = drw.RecId;
                                ftanimlar.FormId = otour.RecId;
                                ftanimlar.FormId2 = otour.RecId;
                                tanimlarlist.Add(ftanimlar);
                            }
                            else
                            {
                                tanimlar ftanimlar = new tanimlar();
                                ftanimlar.RecId = fgdet.RecId;
                                ftanimlar.GroupId = fgdet.GroupId.Value;
                                ftanimlar.FormId = fgdet.FormId.Value;
                                ftanimlar.FormId2 = fgdet.FormId.Value;
                                ftanimlar.Sec = 1;
                                tanimlarlist.Add(ftanimlar);
                            }
                        }
                    }
                    // The guide rows are bound once the loop ends.
                    tanimlarBindingSource.DataSource = tanimlarlist;

                }


                //Bölge
                if (tanimsecim == "Bölge")
                {
                    // The Bölge and B2B Bölge branches share these captions, bolgelookup,
                    // BOLGEADILOOKUP and SubregionList, and build identical rows for their
                    // respective groups.
                    colFormId.Caption = BelteTixMain.kelimeKontrol(this.Name, "Bölge", false);
                    colFormId2.Caption = BelteTixMain.kelimeKontrol(this.Name, "Bölge Adı", false);

                    gridView2.Columns["FormId"].ColumnEdit = bolgelookup;
                    gridView2.Columns["FormId2"].ColumnEdit = BOLGEADILOOKUP;

                    tanimlarBindingSource.DataSource = null;
                    FormGroup drw = (FormGroup)gridView1.GetFocusedRow();

                    if (drw == null)
                    {
                        return;
                    }


                    // SubregionList is read here, not the regionList used by Transfer Bölge, so
                    // ids from the two lists go through different editors.
                    foreach (SubRegion otour in BelteTixMain.SubregionList)
                    {
                        if (drw.FormGroupDetails != null)
                        {
                            FormGroupDetail fgdet = drw.FormGroupDetails.Where(p => p.GroupId == drw.RecId && p.FormId == otour.RecId).FirstOrDefault();
                            if (fgdet == null)
                            {
                                tanimlar ftanimlar = new tanimlar();
                                ftanimlar.RecId = 0;
                                ftanimlar.GroupId = drw.RecId;
                                ftanimlar.FormId = otour.RecId;
                                ftanimlar.FormId2 = otour.RecId;
                                tanimlarlist.Add(ftanimlar);
                            }
                            else
                            {
                                tanimlar ftanimlar = new tanimlar();
                                ftanimlar.RecId = fgdet.RecId;
                                ftanimlar.GroupId = fgdet.GroupId.Value;
                                ftanimlar.FormId = fgdet.FormId.Value;
                                ftanimlar.FormId2 = fgdet.FormId.Value;
                                ftanimlar.Sec = 1;
                                tanimlarlist.Add(ftanimlar);
                            }
                        }
                    }
                    // The sub-region rows are bound once the loop ends.
                    tanimlarBindingSource.DataSource = tanimlarlist;

                }


                //Esnaf
                if (tanimsecim == "Esnaf")
                {
                    // The second caption text here is "Esnaf Ünvan" rather than the "... Adı"
                    // pattern used by the other translated branches.
                    colFormId.Caption = BelteTixMain.kelimeKontrol(this.Name, "Esnaf", false);
                    colFormId2.Caption = BelteTixMain.kelimeKontrol(this.Name, "Esnaf Ünvan", false);

                    gridView2.Columns["FormId"].ColumnEdit = esnaflookup;
                    gridView2.Columns["FormId2"].ColumnEdit = ESNAFADILOOKUP;

                    tanimlarBindingSource.DataSource = null;
                    FormGroup drw = (FormGroup)gridView1.GetFocusedRow();

                    if (drw == null)
                    {
                        return;
                    }


                    // Rows come from supplierList, one per Supplier.
                    foreach (Supplier otour in BelteTixMain.supplierList)
                    {
                        if (drw.FormGroupDetails != null)
                        {
                            FormGroupDetail fgdet = drw.FormGroupDetails.Where(p => p.GroupId == drw.RecId && p.FormId == otour.RecId).FirstOrDefault();
                            if (fgdet == null)
                            {
                                tanimlar ftanimlar = new tanimlar();
                                ftanimlar.RecId = 0;
                                ftanimlar.GroupId = drw.RecId;
                                ftanimlar.FormId = otour.RecId;
                                ftanimlar.FormId2 = otour.RecId;
                                tanimlarlist.Add(ftanimlar);
                            }
                            else
                            {
                                tanimlar ftanimlar = new tanimlar();
                                ftanimlar.RecId = fgdet.RecId;
                                ftanimlar.GroupId = fgdet.GroupId.Value;
                                ftanimlar.FormId = fgdet.FormId.Value;
                                ftanimlar.FormId2 = fgdet.FormId.Value;
                                ftanimlar.Sec = 1;
                                tanimlarlist.Add(ftanimlar);
                            }
                        }
                    }
                    // The supplier rows are bound once the loop ends.
                    tanimlarBindingSource.DataSource = tanimlarlist;
                }


                //B2B Otel
                if (tanimsecim == "B2B Otel")
                {
                    // B2B Otel repeats the Otel branch step for step, including ShowWeb, so the
                    // two are told apart only by the groups fetched for each tanimsecim.
                    colFormId.Caption = "Otel";
                    colFormId2.Caption = "Otel Adı";

                    tanimlarBindingSource.DataSource = null;
                    FormGroup drw = (FormGroup)gridView1.GetFocusedRow();

                    gridView2.Columns["FormId"].ColumnEdit = otelLookup;
                    gridView2.Columns["FormId2"].ColumnEdit = OTELADILOOKUP;

                    if (drw == null)
                    {
                        return;
                    }

                    foreach (Hotel otour in BelteTixMain.hotelList)
                    {
                        if (drw.FormGroupDetails != null)
                        {
                            FormGroupDetail fgdet = drw.FormGroupDetails.Where(p => p.GroupId == drw.RecId && p.FormId == otour.RecId).FirstOrDefault();
                            if (fgdet == null)
                            {
                                tanimlar ftanimlar = new tanimlar();
                                ftanimlar.RecId = 0;
                                ftanimlar.GroupId = drw.RecId;
                                ftanimlar.FormId = otour.RecId;
                                ftanimlar.FormId2 = otour.RecId;
                                // As in Otel, a new row gets ShowWeb 0 explicitly.
                                ftanimlar.ShowWeb = 0;
                                tanimlarlist.Add(ftanimlar);
                            }
                            else
                            {
                                tanimlar ftanimlar = new tanimlar();
                                ftanimlar.RecId = fgdet.RecId;
                                ftanimlar.GroupId = fgdet.GroupId.Value;
                                ftanimlar.FormId = fgdet.FormId.Value;
                                ftanimlar.FormId2 = fgdet.FormId.Value;
                                ftanimlar.Sec = 1;
                                // A null WebView on a stored detail is shown as 0, the same as for
                                // an unmatched hotel.
                                ftanimlar.ShowWeb = fgdet.WebView ?? 0;
                                tanimlarlist.Add(ftanimlar);
                            }
                        }
                    }
                    tanimlarBindingSource.DataSource = tanimlarlist;
                }


                //B2B Bölge
                if (tanimsecim == "B2B Bölge")
                {
                    // Same captions, editors and SubregionList as the Bölge branch. Only the group
                    // list behind drw differs.
                    colFormId.Caption = BelteTixMain.kelimeKontrol(this.Name, "Bölge", false);
                    colFormId2.Caption = BelteTixMain.kelimeKontrol(this.Name, "Bölge Adı", false);

                    gridView2.Columns["FormId"].ColumnEdit = bolgelookup;
                    gridView2.Columns["FormId2"].ColumnEdit = BOLGEADILOOKUP;

                    tanimlarBindingSource.DataSource = null;
                    FormGroup drw = (FormGroup)gridView1.GetFocusedRow();

                    if (drw == null)
                    {
                        return;
                    }


                    // One row is built per SubRegion, ticked where the focused B2B Bölge group
                    // holds a detail for it.
                    foreach (SubRegion otour in BelteTixMain.SubregionList)
                    {
                        if (drw.FormGroupDetails != null)
                        {
                            FormGroupDetail fgdet = drw.FormGroupDetails.Where(p => p.GroupId == drw.RecId && p.FormId == otour.RecId).FirstOrDefault();
                            if (fgdet == null)
                            {
                                tanimlar ftanimlar = new tanimlar();
                                ftanimlar.RecId = 0;
                                ftanimlar.GroupId = drw.RecId;
                                ftanimlar.FormId = otour.RecId;
                                ftanimlar.FormId2 = otour.RecId;
                                tanimlarlist.Add(ftanimlar);
                            }
                            else
                            {
                                tanimlar ftanimlar = new tanimlar();
                                ftanimlar.RecId = fgdet.RecId;
                                ftanimlar.GroupId = fgdet.GroupId.Value;
                                ftanimlar.FormId = fgdet.FormId.Value;
                                ftanimlar.FormId2 = fgdet.FormId.Value;
                                ftanimlar.Sec = 1;
                                tanimlarlist.Add(ftanimlar);
                            }
                        }
                    }
                    // This is the last branch. If tanimsecim matched none of the literals above,
                    // tanimlarlist stays empty after the clear near the top.
                    tanimlarBindingSource.DataSource = tanimlarlist;

                }

            }
        }
    }
}
