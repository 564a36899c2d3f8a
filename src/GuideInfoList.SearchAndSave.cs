/*
 * Loads, deletes and saves guide information for hotel reservations on a DevExpress form. The
 * search handler turns the operator, group, guide, chief, region or hotel choice into a list of
 * ids, and either calls Format2 with it or loads reservations into SamoRezList. It also fills
 * bizimGuide and resets InfoTimeList. The delete handler uses bizimGuide, and the save handler
 * walks SamoRezList, so both depend on a search having run first. Saving rewrites the stored
 * GuideInfo rows from MyInfoList, then queues and sends GuideInfoTime log entries for rows whose
 * guide changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using BelteTix.Data;
using BelteTix.Framework;
using BelteTix.Samo.Data;
using BelteTix.WebApiClient;

namespace BelteTix
{
    public partial class GuideInfoList : DevExpress.XtraEditors.XtraForm
    {
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // At least one of these four editors must have text before searching. A guide or chief
            // choice alone does not satisfy the check.
            if (String.IsNullOrEmpty(OperatorsearchLookUpEdit1.Text) && String.IsNullOrEmpty(otelsearchLookUpEdit1.Text) && String.IsNullOrEmpty(OperatorGroupsearchLookUpEdit2.Text) && String.IsNullOrEmpty(lookUpEdit1.Text))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Operatör,Operatör Grubu,Otel ya da Bölde seçiniz!", false));
                return;
            }
            // The wait cursor is reset at the end of each branch.
            this.Cursor = Cursors.WaitCursor;
            // When the setting is false, the Format2 path is used. When it is true, the guide and
            // reservation path in the else block is used.
            if (BelteTixMain.RenlatorParamater.UseOnlyTransferInhouse == false)
            {
                List<int> hotelIdList = new List<int>();

                // Blank selections become 0 so the Convert.ToInt32 calls below get a number. An
                // empty string would make Convert.ToInt32 throw a FormatException.
                if (Convert.ToString(OperatorsearchLookUpEdit1.EditValue) == "") OperatorsearchLookUpEdit1.EditValue = 0;
                if (Convert.ToString(OperatorGroupsearchLookUpEdit2.EditValue) == "") OperatorGroupsearchLookUpEdit2.EditValue = 0;
                if (Convert.ToInt32(OperatorsearchLookUpEdit1.EditValue) > 0)
                {
                    hotelIdList.Add(Convert.ToInt32(OperatorsearchLookUpEdit1.EditValue));
                }
                if (Convert.ToInt32(OperatorGroupsearchLookUpEdit2.EditValue) > 0)
                {
                    // Each FormId in the group's details is appended without removing duplicates.
                    // For example, operator 5 chosen while also in the selected group gives [5, 5,
                    // …].
                    BelteTix.Data.FormGroup formGroup = BelteTixMain.rClient.GetFormGroupId(Convert.ToInt32(OperatorGroupsearchLookUpEdit2.EditValue));
                    foreach (var item in  formGroup.FormGroupDetails)
                    {
                        hotelIdList.Add((int) item.FormId);
                    }
                }
                Format2(hotelIdList);
                this.Cursor = Cursors.Default;
            }
            else
            {
                // The guide list starts as every guide and is narrowed by the guide or chief
                // choice. The hotel list is narrowed the same way.
                og = BelteTixMain.guideList;
                List<BelteTix.Data.Hotel> tempHotelList = BelteTixMain.hotelList;

                int guideId = 0;
                // A guide selection takes precedence. The chief selection is only consulted when
                // the guide editor is empty.
                if ((((GuidesearchLookUpEdit1.EditValue) ?? "").ToString() != ""))
                {
                    og = og.Where(p => p.RecId == Convert.ToInt32(GuidesearchLookUpEdit1.EditValue)).ToList();
                    guideId = Convert.ToInt32(GuidesearchLookUpEdit1.EditValue);
                    // bizimGuide is kept in a field because the delete handler later copies its
                    // RecId into a reset row.
                    bizimGuide = BelteTixMain.rClient.GetGuide(guideId);
                    // Only hotels whose RecId appears in the guide's GuideHotelInfoes are kept.
                    tempHotelList = tempHotelList.Where(p => bizimGuide.GuideHotelInfoes.Select(c => c.HotelId).ToList().Contains(p.RecId)).ToList();
                }
                else
                {
                    if ((((chiefSearchLookUpEdit2.EditValue) ?? "").ToString() != ""))
                    {
                        og = og.Where(p => p.RecId == Convert.ToInt32(chiefSearchLookUpEdit2.EditValue)).ToList();


                        // A hotel assignment is kept when its period overlaps the search range in
                        // one of three ways. The search start falls inside it, or the search end
                        // falls inside it, or the search range covers it. For an assignment from
                        // the 10th to the 20th, a search from the 12th to the 15th matches the
                        // first test, and a search from the 5th to the 25th matches the third. A
                        // search from the 5th to the 8th matches none.
                        List<BelteTix.Data.GuideHotelInfo> GuideInfo = BelteTixMain.rClient.GetGuideHotelInfo(Convert.ToInt32(chiefSearchLookUpEdit2.EditValue))
                            .Where(d => (Convert.ToDateTime(dDatebegin.DateTime) >= d.BeginDate 
                            && Convert.ToDateTime(dDatebegin.DateTime) <= d.EndDate) 
                            || (Convert.ToDateTime(DdateEnd.DateTime) >= d.BeginDate 
                            && Convert.ToDateTime(DdateEnd.DateTime) <= d.EndDate) 
                            || (Convert.ToDateTime(dDatebegin.DateTime) <= d.BeginDate 
                            && Convert.ToDateTime(DdateEnd.DateTime) >= d.EndDate))
                            .ToList();
                        tempHotelList = tempHotelList.Where(p => GuideInfo.Select(c => c.HotelId).ToList().Contains(p.RecId)).ToList();
                    }

                }

                // Both lists are recreated on every search, so log entries queued by an earlier
                // save are discarded here.
                InfoTimeList = new List<BelteTix.Data.GuideInfoTime>();
                SamoRezList = new List<BelteTix.Samo.Data.SamoInfo>();
                List<int> hotelIdList = new List<int>();
                // Each filtered hotel contributes an id: its RecId when UseOnlyTransferInhouse is
                // set, otherwise its CrossHotel when that is positive.
                foreach (var item in tempHotelList)
                {
                    if (BelteTixMain.RenlatorParamater.UseOnlyTransferInhouse)
                    {
                        hotelIdList.Add(item.RecId);
                    }
                    else
                    {
                        if (item.CrossHotel > 0)
                        {
                            hotelIdList.Add((int) item.CrossHotel);
                        }
                    }
                }

                // This path runs when no hotel is chosen in the hotel editor.
                if (Convert.ToString(otelsearchLookUpEdit1.EditValue) == "")
                {
                    // With no guide or chief either, the hotel ids built above are thrown away and
                    // replaced by the region filter below. If no region is set, the list stays
                    // empty.
                    if (Convert.ToString(GuidesearchLookUpEdit1.EditValue) == "" && Convert.ToString(chiefSearchLookUpEdit2.EditValue) == "")
                    {
                        hotelIdList = new List<int>();
                        if (mRegionlookUpEdit.EditValue != null)
                        {
                            // hotelIdList is only reassigned after the whole query completes. Any
                            // exception in the conversion or in the TransferRegion cast therefore
                            // leaves it empty.
                            try
                            {
                                int Id = Convert.ToInt32(mRegionlookUpEdit.EditValue);
                                if (Id > 0)
                                {
                                    // The main region expands to its child regions, and hotels are
                                    // matched on TransferRegion. For example, main region 3 with
                                    // children 11 and 12 selects hotels whose TransferRegion is 11
                                    // or 12.
                                    List<int> regions = BelteTixMain.regionList.Where(p => p.MainRegionId == Id).Select(s => s.RecId).ToList();
                                    hotelIdList = tempHotelList.Where(p => regions.Contains((int)p.TransferRegion)).Select(s => s.RecId).ToList();
                                }
                            }
                            catch
                            {

                            }
                        }

                        SamoRezList = BelteTixMain.rClient.GetSamoReservationsForInfo(Convert.ToDateTime(dDatebegin.DateTime), Convert.ToDateTime(DdateEnd.DateTime), Convert.ToDateTime(cibeg.DateTime), Convert.ToDateTime(ciend.DateTime), hotelIdList, (byte) 0,checkEdit1.Checked);
                    }
                    else
                    {
                        // With a guide or chief chosen, the query uses the ids taken from that
                        // guide's hotel assignments.
                        SamoRezList = BelteTixMain.rClient.GetSamoReservationsForInfo(Convert.ToDateTime(dDatebegin.DateTime), Convert.ToDateTime(DdateEnd.DateTime), Convert.ToDateTime(cibeg.DateTime), Convert.ToDateTime(ciend.DateTime), hotelIdList, (byte)0, checkEdit1.Checked);
                    }
                }
                if (Convert.ToString(otelsearchLookUpEdit1.EditValue) != "")
                {
                    // Only an Int32 edit value is handled. Any other type leaves SamoRezList as
                    // the empty list created above.
                    if ((otelsearchLookUpEdit1.EditValue).GetType() == typeof(Int32))
                    {
                        if (Convert.ToInt32(otelsearchLookUpEdit1.EditValue) > 0)
                        {
                            // A positive hotel choice replaces every earlier id with that single
                            // hotel's id.
                            hotelIdList = new List<int>();
                            int HotelRecId = Convert.ToInt32((otelsearchLookUpEdit1.EditValue == null) ? "0" : otelsearchLookUpEdit1.EditValue);
                            BelteTix.Data.Hotel htl = BelteTixMain.hotelList.Where(p => p.RecId == Convert.ToInt32(otelsearchLookUpEdit1.EditValue)).FirstOrDefault();
                            if (htl != null)
                            {
                                if (BelteTixMain.RenlatorParamater.UseOnlyTransferInhouse)
                                {
                                    hotelIdList.Add(htl.RecId);
                                }
                                else
                                {
                                    // A hotel without a CrossHotel contributes 0.
                                    hotelIdList.Add(htl.CrossHotel ?? 0);
                                }
                                
                            }
                            SamoRezList = BelteTixMain.rClient.GetSamoReservationsForInfo(Convert.ToDateTime(dDatebegin.DateTime), Convert.ToDateTime(DdateEnd.DateTime), Convert.ToDateTime(cibeg.DateTime), Convert.ToDateTime(ciend.DateTime), hotelIdList, (byte)0, checkEdit1.Checked);
                        }
                        else
                        {
                            // For a non-positive hotel value, the query runs only if the guide or
                            // chief filtering produced ids.
                            if (hotelIdList.Any())
                            {
                                SamoRezList = BelteTixMain.rClient.GetSamoReservationsForInfo(Convert.ToDateTime(dDatebegin.DateTime), Convert.ToDateTime(DdateEnd.DateTime), Convert.ToDateTime(cibeg.DateTime), Convert.ToDateTime(ciend.DateTime), hotelIdList, (byte)0, checkEdit1.Checked);
                            }
                        }
                    }
                }
                List<int?> crossHotelIds = tempHotelList.Select(p => p.CrossHotel).ToList();

                List<BelteTix.Data.GuideInfoTime> GuideInfoTimeList = new List<BelteTix.Data.GuideInfoTime>();
                // Filters are applied before the reservations are bound to the grid.
                setfilters();
                // The grid shows SamoRezList. The save handler later matches these same objects
                // against stored rows.
                samoInfoBindingSource.DataSource = SamoRezList;
                this.Cursor = Cursors.Default;
            }
        }

        private void gridView1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
        }

        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Answering No cancels the deletion before anything is read or sent.
            if (DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Silinecek Onaylıyor Musunuz?", false), "", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                return;

            SamoInfo samo = (SamoInfo)gridView1.GetFocusedRow();
            if (samo != null)
            {
                // Only rows carrying a positive RecId have a stored GuideInfoTime to delete. A row
                // reset below has RecId 0, so deleting it again does nothing.
                if ((samo.RecId ?? 0) > 0)
                {
                    var gf = BelteTixMain.rClient.GetGuideInfoTimeById((int)samo.RecId);
                    if (gf != null)
                    {
                        // The record is marked Deleted and sent through UpdateGuideInfoTime. On an
                        // error the message is shown and the row is left unchanged.
                        gf.State = State.Deleted;
                        var rtn = BelteTixMain.rClient.UpdateGuideInfoTime(gf);
                        if (rtn.ErrorType != 0)
                        {
                            MessageBox.Show(rtn.Message);
                            return;
                        }
                        // After a successful delete, the row is cleared in memory rather than
                        // removed. It keeps GuideId from bizimGuide, which the last search set.
                        samo.RecId = 0;
                        samo.GuideId = bizimGuide.RecId;
                        samo.Remark = "";
                        samo.Pax = 0;
                        samo.InfoDate = null;
                        InfoGridControl.RefreshDataSource();
                        MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Kayıt Silindi", false));
                    }
                }
            }
        }

        private void GuideInfoList_Load(object sender, EventArgs e)
        {
            // Each radio item's description is passed through kelimeKontrol before the form-wide
            // localize call.
            for (int i = 0; i < radioGroup1.Properties.Items.Count; i++)
            {
                radioGroup1.Properties.Items[i].Description = BelteTixMain.kelimeKontrol(this.Name, this.radioGroup1.Properties.Items[i].Description, false);
            }
            this.localize(false, this.Name);

            panelControl3.Hide();
            panelControl2.Visible = false;

            dDatebegin.DateTime = DateTime.Today;
            DdateEnd.DateTime = DateTime.Today;
            ExportExcelTool.ChangeControlDefaults(OperatorsearchLookUpEdit1);
            ExportExcelTool.ChangeControlDefaults(OperatorGroupsearchLookUpEdit2);

            OperatorGroupsearchLookUpEdit2.Properties.DataSource = BelteTixMain.rClient.GetFormGroupList("Operatör");
            lookUpEdit1.Visible = false;

            // When the setting is true, tab 0 is shown and the delete button is enabled only if a
            // permission row allows it. When it is false, tab 1 is shown, the save button is
            // enabled and the subregion lookup is shown.
            if (BelteTixMain.RenlatorParamater.UseOnlyTransferInhouse)
            {
                xtraTabControl1.SelectedTabPageIndex = 0;
                xtraTabControl1.ShowTabHeader = DevExpress.Utils.DefaultBoolean.True;
                labelControl10.Visible = false;
                // When UseGroupRight is null or 0, the user's own rights are checked. The delete
                // button needs an authorized "TourSaleInfo" right with ActionId 3.
                if (BelteTixMain.bizimUser.UseGroupRight.GetValueOrDefault() == 0)//Kullanıcı Bazlı
                {
                    UserRight right = BelteTixMain.bizimUser.UserRights
                    .Where(c => c.FormName == "TourSaleInfo" && c.Authorized == 1 && c.ActionId == 3)
                    .FirstOrDefault();

                    if (right != null)
                    {
                        barButtonItem2.Enabled = true;
                    }
                }

                // When UseGroupRight is 1, the same right is looked up in the user's group
                // instead.
                if (BelteTixMain.bizimUser.UseGroupRight == 1)//Grup Bazlı
                {
                    UserGroupRight right = BelteTixMain.bizimUser.UserGroup1.UserGroupRights
                    .Where(c => c.FormName == "TourSaleInfo" && c.Authorized == 1 && c.ActionId == 3)
                    .FirstOrDefault();

                    if (right != null)
                    {
                        barButtonItem2.Enabled = true;
                    }
                }


                repositoryItemLookUpEdit1.ValueMember = "RecId";
            }
            else
            {
                // The grid is renamed and its columns cleared before the layout is loaded by
                // loadGrid further down.
                this.InfoGridControl.Name = InfoGridControl.Name + "Info";
                this.gridView1.Columns.Clear();
                panel1.Visible = false;
                panelControl1.Size = new System.Drawing.Size(1062, 99);
                xtraTabControl1.SelectedTabPageIndex = 1;
                xtraTabControl1.ShowTabHeader = DevExpress.Utils.DefaultBoolean.True;
                barButtonItem4.Enabled = true;

                ExportExcelTool.ChangeControlDefaults(lookUpEdit1);
                lookUpEdit1.Visible = true;
                lookUpEdit1.Properties.DisplayMember = "Code";
                lookUpEdit1.Properties.ValueMember = "RecId";
                lookUpEdit1.Properties.DataSource = BelteTixMain.SubregionList;
            }

            BelteTixMain.loadGrid(this.Name, InfoGridControl);
            BelteTixMain.loadGrid(this.Name, gridControl1);
            // A user linked to a guide gets the chief editor fixed to that guide. Searches then
            // take the chief branch.
            if (BelteTixMain.bizimUser.GuideId > 0)
            {
                chiefSearchLookUpEdit2.EditValue = BelteTixMain.bizimUser.GuideId;
                chiefSearchLookUpEdit2.Enabled = false;
            }
        }

        private void barButtonItem4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            // Answering No restores the cursor and leaves every stored record untouched.
            if (DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Kayıt Edilecek Onaylıyor Musunuz?", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
            {
                this.Cursor = Cursors.Default;
                return;
            }

            if (OgInfo.Count > 0)
            {
                // The stored rows are fetched again with GetGuideInfo for the chosen dates so the
                // delete loop below works on them rather than on these temporary entries.
                if (OgInfo[0].RecId < 0)
                {
                    OgInfo = BelteTixMain.rClient.GetGuideInfo(dDatebegin.DateTime, DdateEnd.DateTime, 0);
                }
            }

            // Every MyInfo row's hotel name must match a known hotel, or nothing is saved. This
            // check also ensures that the FirstOrDefault lookup of HotelId below finds a hotel.
            if (MyInfoList.Cast<MyInfo>().Any(i => !BelteTixMain.hotelList.Any(c => c.HotelName == i.Otel)))
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Otel bulunamadı", false));
                return;
            }

            // Existing rows are deleted one by one. The first error stops the save, leaving the
            // later rows in place and nothing new added.
            foreach (var item in OgInfo)
            {
                item.State = State.Deleted;
                returnMessage rtn = BelteTixMain.rClient.UpdateGuideInfo(item);
                if (rtn.ErrorType != 0)
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show(rtn.Message);
                    return;
                }
            }
            OgInfo.Clear();

            // New entries get temporary ids counting up from int.MinValue. These are negative, so
            // they cannot clash with stored ids and are recognised by the negative-RecId check
            // near the start of this handler on the next save.
            int re = int.MinValue;
            // Each MyInfo row becomes an added GuideInfo. GuideId is set only when OtelRehberi
            // matches a GuideCode, while SelectedGuide always takes the row's GuideId.
            foreach (MyInfo item in MyInfoList)
            {
                BelteTix.Data.Guide gr = BelteTixMain.guideList.FirstOrDefault(c => c.GuideCode == item.OtelRehberi);
                var gf = new BelteTix.Data.GuideInfo();
                gf.State = State.Added;
                gf.RecId = re;
                // The first entry gets -2147483648, the next -2147483647, and so on.
                re++;
                gf.SelectedGuide = item.GuideId;
                gf.ArrivalDate = (DateTime)item.GelisTarihi;
                if (gr != null)
                {
                    gf.GuideId = gr.RecId;
                }

                gf.HotelId = BelteTixMain.hotelList.FirstOrDefault(c => c.HotelName == item.Otel).RecId;
                gf.InfoDate = (DateTime)item.InfoTarihi;
                gf.InfoType = 0;
                gf.Pax = (int)item.Pax;
                OgInfo.Add(gf);
            }

            // New rows are sent in order. The first error stops the loop, so rows already sent
            // stay saved.
            foreach (var item in OgInfo)
            {
                returnMessage rtn = BelteTixMain.rClient.UpdateGuideInfo(item);
                if (rtn.ErrorType != 0)
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show(rtn.Message);
                    return;
                }
            }
            this.Cursor = Cursors.Default;
            // The completion message appears before the log entries below are sent. Errors from
            // that step appear afterwards.
            MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "İşlem Tamamlandı", false));
            // Each reservation is matched to a grid row by three values: guide code, hotel name
            // passed through TowordsCity on both sides, and arrival date as text. The grid's
            // DataSource must be an IList of GuideInfo.
            foreach (var item in SamoRezList)
            {
                string otels = item.SubCompanyName.TowordsCity();
                string gelisTarihi = item.ArrivalDate.ToString();
                foreach (var l in ((System.Collections.IList)this.InfoGridControl.DataSource))
                {
                    BelteTix.Data.GuideInfo kk = (BelteTix.Data.GuideInfo)l;
                    if (kk != null)
                    {
                        // The row's guide code comes from GuideId. If that finds nothing,
                        // SelectedGuide is used instead. The appended empty string turns a missing
                        // code into "".
                        string s = BelteTixMain.guideList.Where(c => c.RecId == kk.GuideId).Select(c => c.GuideCode).FirstOrDefault() + "";
                        if (s == "")
                        {
                            s = BelteTixMain.guideList.Where(c => c.RecId == kk.SelectedGuide).Select(c => c.GuideCode).FirstOrDefault() + "";
                        }
                        string s2 = BelteTixMain.hotelList.Where(c => c.RecId == kk.HotelId).Select(c => c.HotelName).FirstOrDefault() + "";
                        if (s == item.GuideCode && otels == s2.TowordsCity() && gelisTarihi == kk.ArrivalDate.ToString())
                        {
                            // The first matching row supplies the reservation's RecId. The break
                            // below stops the search at that row.
                            item.RecId = kk.RecId;
                            if (item.GuideId == kk.SelectedGuide)
                            {

                            }
                            else
                            {
                                // A log entry is queued only when both guide ids are positive and
                                // they differ.
                                if (item.GuideId > 0 && kk.SelectedGuide > 0)
                                {
                                    item.SelectedGuide = kk.SelectedGuide;
                                    GuideInfoTime gft = new GuideInfoTime();
                                    gft.State = State.Added;
                                    gft.LogDate = DateTime.Now;
                                    gft.RecId = item.RecId ?? 0;
                                    gft.CompanyCode = item.CompanyCode;
                                    gft.InfoDate = Convert.ToDateTime(item.InfoDate);
                                    // The log text is "RecId;GuideId;" followed by a fixed
                                    // sentence, stored as UTF-8 bytes. For example, RecId 42 and
                                    // GuideId 7 give "42;7;…".
                                    string encodedString = item.RecId + ";" + item.GuideId + ";" + "Bu kayıt rehber listesi ile rehber bilgi aktarılarak Rehbere seçilmiş";
                                    gft.LogInfo = System.Text.Encoding.UTF8.GetBytes(encodedString);
                                    InfoTimeList.Add(gft);
                                }
                            }
                            break;
                        }
                    }
                }
            }

            if (InfoTimeList != null)
            {
                // Queued log entries are sent one by one. The first error stops the loop and shows
                // its message.
                foreach (var i in InfoTimeList)
                {
                    returnMessage rtn = BelteTixMain.rClient.UpdateGuideInfoTime(i);
                    if (rtn.ErrorType != 0)
                    {
                        this.Cursor = Cursors.Default;
                        MessageBox.Show(rtn.Message);
                        return;
                    }
                }
            }
        }

        private void barButtonItem3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Close();
        }

        private void GuideInfoList_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The InfoGridControl layout is saved under the form name, matching the loadGrid call
            // made when the form loads.
            BelteTixMain.saveGrid(this.Name, InfoGridControl);
        }
    }
}
