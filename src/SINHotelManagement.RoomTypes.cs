/*
 * Handlers on the hotel form that edit the room-type data of the first loaded hotel, SInHotel[0].
 * Choosing a main room type in searchLookUpEdit2 finds or creates its SINRoomType, downloads its
 * photos into gridControl2 and binds its features. Choosing a language finds or creates that room
 * type's translation, and the feature grid's new-row, cell-change and delete handlers set each
 * feature's State flag. Each handler looks the room type up by MainRoomTypeId equal to
 * searchLookUpEdit2's value, and new records take their Id from the shared counter Ids. Changes
 * are recorded as New, Change or Delete flags on the in-memory objects; nothing here writes them
 * out.
 */
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using RestSharp;
using BelteTix.Data;
using Sedna.Library;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;


namespace BelteTix
{
    public partial class SINHotelManagement : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Clears the photo grid before any check, so photos of the previously chosen room type
        /// disappear even when the handler stops early on an empty or zero selection.
        /// </summary>
        private void searchLookUpEdit2_EditValueChanged(object sender, EventArgs e)
        {
            ImageObjectListRoom.Clear();
            gridControl2.DataSource = ImageObjectListRoom;
            gridControl2.RefreshDataSource();


            // Convert.ToString turns a null EditValue into an empty string, so both null and ""
            // reach this branch and are replaced by 0, meaning no room type.
            if (string.IsNullOrEmpty(Convert.ToString(searchLookUpEdit2.EditValue)))
            {
                searchLookUpEdit2.EditValue = 0;
            }
            else
            {
                // Zero means nothing is selected, so nothing is loaded.
                if (Convert.ToInt32(searchLookUpEdit2.EditValue) == 0)
                    return;

                // The wait form is shown only if not already visible, and it is closed further
                // down once the photos are loaded.
                if (!BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.ShowWaitForm();
                }

                ImageObjectListRoom = new List<ImageObject>();
                gridControl2.DataSource = ImageObjectListRoom;
                gridControl2.RefreshDataSource();

                // Ids is shared with the translation and feature handlers; bumping it here gives a
                // room type created below an Id not yet handed out by this counter.
                Ids++;

                if (SInHotel.Count > 0)
                {
                    if (Convert.ToInt32(searchLookUpEdit2.EditValue) > 0)
                    {
                        // ToList binds a filtered copy, so a room type added to SINRoomTypes below
                        // does not show up until the query is run again.
                        sINRoomTypesBindingSource.DataSource = SInHotel[0].SINRoomTypes.Where(c => c.MainRoomTypeId == Convert.ToInt32(searchLookUpEdit2.EditValue)).ToList();

                        if (sINRoomTypesBindingSource.Count == 0)
                        {
                            // Creates the missing SINRoomType with empty child lists and
                            // State.New; its Name is the Remark of the HotelRoomType whose RecId
                            // equals the selected value, so such a HotelRoomType must exist or
                            // FirstOrDefault returns null and reading Remark throws.
                            SInHotel[0].SINRoomTypes.Add(new SINRoomType()
                            {
                                Authority = getauthority("SINRoomType"),
                                Authority1 = null,
                                Hotel = null,
                                HotelId = SInHotel[0].RecId,
                                HotelRoomType = null,
                                Id = Ids,
                                MainRoomTypeId = Convert.ToInt32(searchLookUpEdit2.EditValue),
                                Name = SInHotel[0].HotelRoomTypes.Where(c => c.RecId == Convert.ToInt32(searchLookUpEdit2.EditValue)).FirstOrDefault().Remark,
                                SINPhotoes = new List<SINPhoto>(),
                                SINRoomTypeFeatures = new List<SINRoomTypeFeature>(),
                                SINRoomTypeTranslations = new List<SINRoomTypeTranslation>(),
                                State = State.New
                            });
                        }

                        // Re-queries so the binding includes the record just added.
                        sINRoomTypesBindingSource.DataSource = SInHotel[0].SINRoomTypes.Where(c => c.MainRoomTypeId == Convert.ToInt32(searchLookUpEdit2.EditValue)).ToList();
                    }
                }
                // Runs outside the guards above and expects SInHotel to have an entry and a
                // matching SINRoomType; for a positive selection the block above has ensured one
                // exists.
                SINRoomType SINRoomTypeList = SInHotel[0].SINRoomTypes.Where(c => c.MainRoomTypeId == Convert.ToInt32(searchLookUpEdit2.EditValue)).FirstOrDefault();
                foreach (SINPhoto sINPhoto in SINRoomTypeList.SINPhotoes)
                {
                    // Only photos with a positive RoomTypeId are shown.
                    if (sINPhoto.RoomTypeId > 0)
                    {
                        ImageObject imageObject = new ImageObject();
                        WebClient webClient = new WebClient();
                        try
                        {
                            // Path may hold several entries separated by ';' and only the first is
                            // downloaded: for "a.jpg;b.jpg" only a.jpg is fetched. A failed
                            // download is swallowed, leaving Resim unassigned while the photo is
                            // still listed.
                            imageObject.Resim = webClient.DownloadData(sINPhoto.Path.Split(';')[0]);
                        }
                        catch
                        {
                        }
                        // Reached after both success and a swallowed failure, because the catch
                        // never rethrows.
                        webClient.Dispose();

                        // The full Path string is kept, not just the part that was downloaded.
                        imageObject.Path = sINPhoto.Path;
                        imageObject.Id = sINPhoto.Id;
                        // Tagged with the selected main room type id rather than the photo's own
                        // RoomTypeId.
                        imageObject.HotelRoomTypeId = Convert.ToInt32(searchLookUpEdit2.EditValue);
                        imageObject.HotelId = sINPhoto.HotelId;

                        ImageObjectListRoom.Add(imageObject);
                    }
                }
                gridControl2.DataSource = ImageObjectListRoom;
                gridControl2.RefreshDataSource();



                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }

                setenabled();
                // Clears the language so no translation from the previous room type stays bound; a
                // language must be picked again to load this room type's translation.
                languageCodeLookUpEdit1.EditValue = null;
                if (string.IsNullOrEmpty(Convert.ToString(searchLookUpEdit2.EditValue)))
                {
                    searchLookUpEdit2.EditValue = 0;
                }
                // If the selection has become 0 by now, it is set to the first SINRoomType's
                // MainRoomTypeId, and the features of that room type are bound.
                if (Convert.ToInt32(searchLookUpEdit2.EditValue) == 0)
                {
                    if (SInHotel[0].SINRoomTypes.Count > 0)
                    {
                        searchLookUpEdit2.EditValue = SInHotel[0].SINRoomTypes.FirstOrDefault().MainRoomTypeId;
                        // Features flagged Delete stay in the list but are filtered out of the
                        // grid.
                        sINRoomTypeFeaturesBindingSource.DataSource = SInHotel[0].SINRoomTypes.Where(c => c.MainRoomTypeId == Convert.ToInt32(searchLookUpEdit2.EditValue)).FirstOrDefault().SINRoomTypeFeatures.Where(g => g.State != State.Delete).ToList();
                    }
                    else
                    {
                        // With no room types at all, the feature grid is left unbound.
                        sINRoomTypeFeaturesBindingSource.DataSource = null;
                    }

                }
                else
                {
                    sINRoomTypeFeaturesBindingSource.DataSource = SInHotel[0].SINRoomTypes.Where(c => c.MainRoomTypeId == Convert.ToInt32(searchLookUpEdit2.EditValue)).FirstOrDefault().SINRoomTypeFeatures.Where(g => g.State != State.Delete).ToList();
                }

                sINRoomTypeFeaturesGridControl.RefreshDataSource();

            }
        }

        /// <summary>
        /// Ids is bumped on every language change, even when no translation ends up being created.
        /// </summary>
        private void languageCodeLookUpEdit1_EditValueChanged(object sender, EventArgs e)
        {
            Ids++;
            if (string.IsNullOrEmpty(Convert.ToString(searchLookUpEdit2.EditValue)))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Oda Seçiniz");
            }
            else
            {
                if (Convert.ToInt32(searchLookUpEdit2.EditValue) == 0)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Oda Seçiniz");
                }
                else
                {
                    // The translation editors are usable only while a language is chosen.
                    if (string.IsNullOrEmpty(Convert.ToString(languageCodeLookUpEdit1.EditValue)))
                    {
                        nameTextEdit1.Enabled = false;
                        roomSizeMemoEdit.Enabled = false;
                        bedSizeMemoEdit.Enabled = false;
                        descriptionMemoEdit.Enabled = false;
                    }
                    else
                    {
                        nameTextEdit1.Enabled = true;
                        roomSizeMemoEdit.Enabled = true;
                        bedSizeMemoEdit.Enabled = true;
                        descriptionMemoEdit.Enabled = true;
                    }

                    if (Convert.ToInt32(searchLookUpEdit2.EditValue) > 0)
                    {
                        // Kept so a new translation can point at this SINRoomType's Id.
                        SINRoomType SINRoomTypeList = SInHotel[0].SINRoomTypes.Where(c => c.MainRoomTypeId == Convert.ToInt32(searchLookUpEdit2.EditValue)).FirstOrDefault();

                        // A single object is bound, so Count is 1 when a room type was found and 0
                        // when FirstOrDefault returned null.
                        sINRoomTypesBindingSource.DataSource = SInHotel[0].SINRoomTypes.Where(c => c.MainRoomTypeId == Convert.ToInt32(searchLookUpEdit2.EditValue)).FirstOrDefault();

                        if (sINRoomTypesBindingSource.Count > 0)
                        {
                            sINRoomTypeTranslationsBindingSource.DataSource = SInHotel[0].SINRoomTypes.Where(c => c.MainRoomTypeId == Convert.ToInt32(searchLookUpEdit2.EditValue)).FirstOrDefault().SINRoomTypeTranslations.Where(g => g.LanguageCode == Convert.ToString(languageCodeLookUpEdit1.EditValue)).ToList();

                            // With no translation for this language, an empty one marked New is
                            // added, named from the HotelRoomType Remark like a new room type. An
                            // empty language selection compares as "", so it too adds a
                            // translation with an empty LanguageCode unless one exists.
                            if (sINRoomTypeTranslationsBindingSource.Count == 0)
                            {
                                SInHotel[0].SINRoomTypes.Where(c => c.MainRoomTypeId == Convert.ToInt32(searchLookUpEdit2.EditValue)).FirstOrDefault().SINRoomTypeTranslations.Add(new SINRoomTypeTranslation()
                                {
                                    Authority = getauthority("SINRoomTypeTranslation"),
                                    Authority1 = null,
                                    BedSize = "",
                                    Description = "",
                                    State = State.New,
                                    Id = Ids,
                                    LanguageCode = Convert.ToString(languageCodeLookUpEdit1.EditValue),
                                    Name = SInHotel[0].HotelRoomTypes.Where(c => c.RecId == Convert.ToInt32(searchLookUpEdit2.EditValue)).FirstOrDefault().Remark,
                                    RoomSize = "",
                                    RoomTypeId = SINRoomTypeList.Id,
                                    SINRoomType = null
                                });
                            }
                        }
                        // Re-queries so the binding includes a translation just added.
                        sINRoomTypeTranslationsBindingSource.DataSource = SInHotel[0].SINRoomTypes.Where(c => c.MainRoomTypeId == Convert.ToInt32(searchLookUpEdit2.EditValue)).FirstOrDefault().SINRoomTypeTranslations.Where(g => g.LanguageCode == Convert.ToString(languageCodeLookUpEdit1.EditValue)).ToList();
                    }
                }
            }
        }

        /// <summary>
        /// Fills in a new feature row; the focused row is taken as the row being created, and
        /// nothing happens if there is none.
        /// </summary>
        private void gridView2_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            if (string.IsNullOrEmpty(Convert.ToString(searchLookUpEdit2.EditValue)))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Oda Seçiniz");
            }
            else
            {
                if (Convert.ToInt32(searchLookUpEdit2.EditValue) == 0)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Oda Seçiniz");
                }
                else
                {

                    SINRoomTypeFeature item = (SINRoomTypeFeature)gridView2.GetFocusedRow();
                    if (item != null)
                    {

                        // Ids of feature categories with Type 2; the default feature is picked
                        // from these.
                        List<int> oda = SINFeatureCategoryList.Where(c => c.Type == 2).Select(g => g.Id).ToList();
                        // A null FeatureCategoryId is compared as 0.
                        List<SINFeature> sınfeature = SINFeatureList.Where(c => oda.Contains(c.FeatureCategoryId.GetValueOrDefault())).ToList();
                        ((StateObject)item).State = State.New;
                        item.SINRoomType = null;
                        // RoomTypeId is the SINRoomType's own Id, which for a room type created
                        // this session is a counter value, not the main room type id used for
                        // lookups.
                        item.RoomTypeId = SInHotel[0].SINRoomTypes.Where(c => c.MainRoomTypeId == Convert.ToInt32(searchLookUpEdit2.EditValue)).FirstOrDefault().Id;
                        // Unlike the other handlers, the counter is used first and bumped
                        // afterwards at the end of this block.
                        item.Id = Ids;
                        item.Authority = getauthority("SINRoomTypeFeature");
                        item.Authority1 = null;
                        // With no Type 2 features, FeatureId keeps whatever the new row already
                        // had.
                        if (sınfeature.Count > 0)
                        {
                            item.FeatureId = sınfeature.FirstOrDefault().Id;
                        }
                        item.IsSurcharge = false;
                        item.SINFeature = null;
                        // The row is added straight to the room type's feature list, which is the
                        // list later deletes and rebinds read from.
                        SInHotel[0].SINRoomTypes.Where(c => c.MainRoomTypeId == Convert.ToInt32(searchLookUpEdit2.EditValue)).FirstOrDefault().SINRoomTypeFeatures.Add(item);
                        Ids++;
                    }
                }
            }
        }

        /// <summary>
        /// Keeps State in step with edits: New stays New, a row with Id &gt; 0 becomes Change, and
        /// any other row becomes New. For example, an unchanged feature with Id 15 becomes Change
        /// after a cell edit.
        /// </summary>
        private void gridView2_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (string.IsNullOrEmpty(Convert.ToString(searchLookUpEdit2.EditValue)))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Oda Seçiniz");
            }
            else
            {
                if (Convert.ToInt32(searchLookUpEdit2.EditValue) == 0)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Oda Seçiniz");
                }
                else
                {
                    SINRoomTypeFeature item = (SINRoomTypeFeature)gridView2.GetFocusedRow();
                    if (item != null)
                    {
                        if (item.State != State.New)
                        {
                            if (item.Id > 0)
                            {
                                item.State = State.Change;
                            }
                            else
                            {
                                item.State = State.New;
                            }
                        }
                    }
                }

            }
        }

        private void deleteButtonRoom_DoubleClick(object sender, EventArgs e)
        {
        }

        private void deleteButtonRoom_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The row handle is captured before the grid is rebound below and is then resolved
            // against the refreshed list.
            int rowHandle = gridView2.FocusedRowHandle;
            if (string.IsNullOrEmpty(Convert.ToString(searchLookUpEdit2.EditValue)))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Oda Seçiniz");
            }
            else
            {
                if (Convert.ToInt32(searchLookUpEdit2.EditValue) == 0)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Oda Seçiniz");
                }
                else
                {
                    // Rebinding first makes the grid include features added through new rows since
                    // the last bind.
                    sINRoomTypeFeaturesBindingSource.DataSource = SInHotel[0].SINRoomTypes.Where(c => c.MainRoomTypeId == Convert.ToInt32(searchLookUpEdit2.EditValue)).FirstOrDefault().SINRoomTypeFeatures.Where(g => g.State != State.Delete).ToList();
                    sINRoomTypeFeaturesGridControl.RefreshDataSource();

                    SINRoomTypeFeature item = (SINRoomTypeFeature)gridView2.GetRow(rowHandle);
                    if (item != null)
                    {
                        // Only a Yes answer goes on to delete.
                        if (DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "SINRoomTypeFeature silinecektir?", false), BelteTixMain.kelimeKontrol(this.Name, "Dikkat", false), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            item.State = State.Delete;

                            // Finds the feature in the room type's own list by Id; if several
                            // share the Id, FindIndex returns the first.
                            int index = SInHotel[0].SINRoomTypes.Where(c => c.MainRoomTypeId == Convert.ToInt32(searchLookUpEdit2.EditValue)).FirstOrDefault().SINRoomTypeFeatures.FindIndex(c => c.Id == item.Id);
                            if (index >= 0)
                            {
                                SInHotel[0].SINRoomTypes.Where(c => c.MainRoomTypeId == Convert.ToInt32(searchLookUpEdit2.EditValue)).FirstOrDefault().SINRoomTypeFeatures[index].State = State.Delete;
                                // A feature with Id <= 0 is removed outright, while one with a
                                // positive Id stays in the list flagged Delete.
                                if (SInHotel[0].SINRoomTypes.Where(c => c.MainRoomTypeId == Convert.ToInt32(searchLookUpEdit2.EditValue)).FirstOrDefault().SINRoomTypeFeatures[index].Id <= 0)
                                {
                                    SInHotel[0].SINRoomTypes.Where(c => c.MainRoomTypeId == Convert.ToInt32(searchLookUpEdit2.EditValue)).FirstOrDefault().SINRoomTypeFeatures.RemoveAt(index);
                                }

                            }
                            // Rebinding without Delete-flagged rows hides the removed feature from
                            // the grid.
                            sINRoomTypeFeaturesBindingSource.DataSource = SInHotel[0].SINRoomTypes.Where(c => c.MainRoomTypeId == Convert.ToInt32(searchLookUpEdit2.EditValue)).FirstOrDefault().SINRoomTypeFeatures.Where(g => g.State != State.Delete).ToList();
                            sINRoomTypeFeaturesGridControl.RefreshDataSource();
                        }

                    }

                }
            }
        }
    }
}
