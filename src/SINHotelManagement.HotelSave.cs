/*
 * Saves the first hotel in SInHotel through BelteTixMain.rClient.UpdateHotelSin and keeps the
 * editing screens bound to that same object graph. The save handler commits pending edits, asks
 * for confirmation and checks the facility type and authority, then promotes stored child rows to
 * Modified and strips back-references before sending the hotel. The language and grid handlers
 * bind their editors to filtered copies of the hotel's child lists, so new rows are added to
 * SInHotel[0] directly and the sources are rebound afterwards. New rows take their Id from the
 * shared Ids counter, which is incremented after each use. The remaining members open the
 * definition dialogs, reload lookup data and resize images.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using BelteTix.Framework;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraEditors.Controls;

namespace BelteTix
{
    public partial class SINHotelManagement : DevExpress.XtraEditors.XtraForm
    {

        /// <summary>
        /// Steps run in a set order: commit edits, confirm, remember the room type selection, check
        /// the facility type and authority, show the wait form, adjust entity states, filter
        /// photos, call the service, close the wait form on every exit, reload, then restore the
        /// selection. SInHotel must hold at least one hotel, since SInHotel[0] is read with no
        /// count check.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // Validate and EndEdit push values still held in editors and grids into the bound
            // entities, so the last typed value is part of what gets checked and sent.
            Validate();
            sINHotelBillingInformationsBindingSource.EndEdit();
            sINHotelBillingInformationsBindingSource.EndEdit();
            sINHotelConditionsBindingSource.EndEdit();
            sINHotelDescriptionsBindingSource.EndEdit();
            sINHotelFeaturesBindingSource.EndEdit();
            sINHotelGeneralInformationsBindingSource.EndEdit();
            sINPhotoesBindingSource.EndEdit();
            sINPhotoesBindingSource1Hotel.EndEdit();
            sINRoomTypeFeaturesBindingSource.EndEdit();
            sINRoomTypesBindingSource.EndEdit();
            sINRoomTypeTranslationsBindingSource.EndEdit();
            if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Kayıt Edilecektir?"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;

            // Remembers the room type chosen in searchLookUpEdit2 so it can be put back after the
            // reload at the end. An empty editor leaves id at 0, and then nothing is restored.
            int id = 0;
            if (!String.IsNullOrEmpty(Convert.ToString(searchLookUpEdit2.EditValue)))
            {
                id = Convert.ToInt32(searchLookUpEdit2.EditValue);

            }

            // When the hotel has general information, its stored facility type and authority
            // overwrite the editors, so the checks below test the record rather than only what is
            // on screen.
            if (SInHotel[0].SINHotelGeneralInformations.Count > 0)
            {
                facilityTypeIdLookUpEdit.EditValue = SInHotel[0].SINHotelGeneralInformations[0].FacilityTypeId;
                authorityLookUpEdit.EditValue = SInHotel[0].SINHotelGeneralInformations[0].Authority;
            }

            // An empty value shows the plain message. A value of 0 shows the translated message
            // and opens the lookup popup. In both cases the save stops here.
            if (string.IsNullOrEmpty(Convert.ToString(facilityTypeIdLookUpEdit.EditValue)))
            {
                XtraMessageBox.Show("Lütfen facilityType Seçiniz");
            }
            else
            {
                if (Convert.ToInt32(facilityTypeIdLookUpEdit.EditValue) == 0)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Lütfen facilityType Seçiniz"));
                    facilityTypeIdLookUpEdit.ShowPopup();
                }
                else
                {
                    if (string.IsNullOrEmpty(Convert.ToString(authorityLookUpEdit.EditValue)))
                    {
                        XtraMessageBox.Show("Lütfen Yetki Kodu Seçiniz");
                    }
                    else
                    {
                        if (Convert.ToInt32(authorityLookUpEdit.EditValue) == 0)
                        {
                            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Lütfen Yetki Kodu Seçiniz"));
                            authorityLookUpEdit.ShowPopup();
                        }
                        else
                        {
                            // The wait form is shown only if it is not already up, and each exit
                            // path below closes it.
                            if (!BelteTixMain.Splash.IsSplashFormVisible)
                            {
                                BelteTixMain.Splash.ShowWaitForm();
                            }
                            // The root hotel is marked Modified so it is sent as an update.
                            // HotelRoomTypes is cleared, and every photo loses its hotel and room
                            // type references, so the object sent carries no links from photos
                            // back to their owners.
                            SInHotel.FirstOrDefault().State = State.Modified;
                            SInHotel.FirstOrDefault().HotelRoomTypes.Clear();
                            SInHotel.FirstOrDefault().SINPhotoes.ForEach(c => c.SINRoomType = null);
                            SInHotel.FirstOrDefault().SINPhotoes.ForEach(c => c.Hotel = null);

                            // For every child list, a row with a positive Id that is still
                            // Unchanged becomes Modified. Added and Deleted rows keep their state,
                            // and so do rows with an Id of 0 or less. For example, Id 12 Unchanged
                            // becomes Modified, Id 12 Deleted stays Deleted, and Id 0 Added stays
                            // Added.
                            foreach (Hotel item in SInHotel)
                            {
                                foreach (var sitem in item.SINHotelBillingInformations)
                                {
                                    if (sitem.Id > 0)
                                    {
                                        if (sitem.State == State.Unchanged)
                                        {
                                            sitem.State = State.Modified;
                                        }
                                    }
                                }
                                foreach (var sitem in item.SINPhotoes)
                                {
                                    if (sitem.Id > 0)
                                    {
                                        if (sitem.State == State.Unchanged)
                                        {
                                            sitem.State = State.Modified;
                                        }
                                    }
                                }

                                foreach (var sitem in item.SINHotelGeneralInformations)
                                {
                                    if (sitem.Id > 0)
                                    {
                                        if (sitem.State == State.Unchanged)
                                        {
                                            sitem.State = State.Modified;
                                        }
                                    }
                                }

                                foreach (var sitem in item.SINHotelFeatures)
                                {
                                    if (sitem.Id > 0)
                                    {
                                        if (sitem.State == State.Unchanged)
                                        {
                                            sitem.State = State.Modified;
                                        }
                                    }
                                }

                                foreach (var sitem in item.SINHotelDescriptions)
                                {
                                    if (sitem.Id > 0)
                                    {
                                        if (sitem.State == State.Unchanged)
                                        {
                                            sitem.State = State.Modified;
                                        }
                                    }
                                }

                                foreach (var sitem in item.SINHotelConditions)
                                {
                                    if (sitem.Id > 0)
                                    {
                                        if (sitem.State == State.Unchanged)
                                        {
                                            sitem.State = State.Modified;
                                        }
                                    }
                                }

                                // Room types get the same rule, and so do the photos, features and
                                // translations nested under each room type.
                                foreach (var sitem in item.SINRoomTypes)
                                {
                                    if (sitem.Id > 0)
                                    {
                                        if (sitem.State == State.Unchanged)
                                        {
                                            sitem.State = State.Modified;
                                        }
                                    }
                                    foreach (var ssitem in sitem.SINPhotoes)
                                    {
                                        if (ssitem.Id > 0)
                                        {
                                            if (ssitem.State == State.Unchanged)
                                            {
                                                ssitem.State = State.Modified;
                                            }
                                        }
                                    }
                                    foreach (var ssitem in sitem.SINRoomTypeFeatures)
                                    {
                                        if (ssitem.Id > 0)
                                        {
                                            if (ssitem.State == State.Unchanged)
                                            {
                                                ssitem.State = State.Modified;
                                            }
                                        }
                                    }
                                    foreach (var ssitem in sitem.SINRoomTypeTranslations)
                                    {
                                        if (ssitem.Id > 0)
                                        {
                                            if (ssitem.State == State.Unchanged)
                                            {
                                                ssitem.State = State.Modified;
                                            }
                                        }
                                    }                                   
                                    // This block sits inside the room type loop, so it runs once
                                    // for each room type. When the hotel has no room types, the
                                    // grids are not rebound here. Hotel features are rebound
                                    // without Deleted rows.
                                    sINHotelFeaturesBindingSource.DataSource = SInHotel[0].SINHotelFeatures.Where(c => c.State != State.Deleted).ToList();
                                    sINHotelFeaturesGridControl.RefreshDataSource();
                                    // An empty lookup is set to 0 so the Convert.ToInt32
                                    // comparison below always reads a number.
                                    if (String.IsNullOrEmpty(Convert.ToString(searchLookUpEdit2.EditValue)))
                                    {
                                        searchLookUpEdit2.EditValue = 0;
                                    }

                                    // A positive selection binds the features of the room type
                                    // whose MainRoomTypeId matches it, so the selected id must
                                    // belong to one of this hotel's room types.
                                    if (Convert.ToInt32(searchLookUpEdit2.EditValue) > 0)
                                    {
                                        sINRoomTypeFeaturesBindingSource.DataSource = SInHotel[0].SINRoomTypes.FirstOrDefault(c => c.MainRoomTypeId == Convert.ToInt32(searchLookUpEdit2.EditValue)).SINRoomTypeFeatures.Where(g => g.State != State.Deleted).ToList();
                                    }
                                    else
                                    {
                                        // With no selection, the first room type is picked. For
                                        // example, with room types whose MainRoomTypeId values are
                                        // 5 and 9, the lookup becomes 5 and the features of type 5
                                        // are shown. With no room types at all, the empty room
                                        // type list is bound.
                                        if (SInHotel[0].SINRoomTypes.Count>0)
                                        {
                                            searchLookUpEdit2.EditValue = SInHotel[0].SINRoomTypes.Count>0 ? SInHotel[0].SINRoomTypes.FirstOrDefault().MainRoomTypeId :0;
                                            sINRoomTypeFeaturesBindingSource.DataSource = SInHotel[0].SINRoomTypes.FirstOrDefault(c => c.MainRoomTypeId == Convert.ToInt32(searchLookUpEdit2.EditValue)).SINRoomTypeFeatures.Where(g => g.State != State.Deleted).ToList();
                                        }
                                        else
                                        {
                                            sINRoomTypeFeaturesBindingSource.DataSource = SInHotel[0].SINRoomTypes;
                                        }
                                    }
                             
                                }


                            }
                            // Only photos with a null or 0 RoomTypeId stay on the hotel's own
                            // photo list. For example, photos with RoomTypeId null, 0 and 4 leave
                            // the first two.
                            SInHotel.FirstOrDefault().SINPhotoes = SInHotel.FirstOrDefault().SINPhotoes.Where(c => c.RoomTypeId.GetValueOrDefault() == 0).ToList();
                            returnMessage result;
                            // If the service call throws, the wait form is closed and the same
                            // exception is rethrown to the caller.
                            try
                            {
                                result = BelteTixMain.rClient.UpdateHotelSin(SInHotel.FirstOrDefault());
                            }
                            catch
                            {
                                if (BelteTixMain.Splash.IsSplashFormVisible)
                                {
                                    BelteTixMain.Splash.CloseWaitForm();
                                }
                                throw;
                            }

                            // A reported error closes the wait form, shows the server message and
                            // returns without reloading. Local state, including the Modified flags
                            // and the cleared references, stays as it is.
                            if (result.ErrorType != ErrorTypes.None)
                            {
                                if (BelteTixMain.Splash.IsSplashFormVisible)
                                {
                                    BelteTixMain.Splash.CloseWaitForm();
                                }
                                XtraMessageBox.Show(result.Message);
                                return;
                            }

                            if (BelteTixMain.Splash.IsSplashFormVisible)
                            {
                                BelteTixMain.Splash.CloseWaitForm();
                            }

                            // datayenile runs only after a successful update. Then the success
                            // message is shown through the open form named MainForm, which must
                            // exist for the cast to work.
                            datayenile();

                            ((MainForm)System.Windows.Forms.Application.OpenForms["MainForm"]).mesajGoster("Kayıt", "Kayıt Başarılı");
                            // Puts back the room type selection captured before the save, since
                            // the reload can change the lookup.
                            if (id > 0)
                            {
                                searchLookUpEdit2.EditValue = id;
                            }
                        }
                    }

                }
            }

        }

        /// <summary>
        /// Draws the whole source image onto a new width by height bitmap and keeps the source
        /// resolution. It stretches when the aspect ratios differ, so 800x600 into 200x200 is
        /// squeezed horizontally. SourceCopy overwrites instead of blending. TileFlipXY mirrors
        /// edge pixels when bicubic sampling reaches past the border, which avoids dark fringes
        /// along the edges. The caller owns and disposes the returned bitmap. Width and height must
        /// be positive for the Bitmap constructor.
        /// </summary>
        public static System.Drawing.Bitmap ResizeImage(System.Drawing.Image image, int width, int height)
        {
            var destRect = new System.Drawing.Rectangle(0, 0, width, height);
            var destImage = new System.Drawing.Bitmap(width, height);

            destImage.SetResolution(image.HorizontalResolution, image.VerticalResolution);

            using (var graphics = System.Drawing.Graphics.FromImage(destImage))
            {
                graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
                graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

                using (var wrapMode = new System.Drawing.Imaging.ImageAttributes())
                {
                    wrapMode.SetWrapMode(System.Drawing.Drawing2D.WrapMode.TileFlipXY);
                    graphics.DrawImage(image, destRect, 0, 0, image.Width, image.Height, System.Drawing.GraphicsUnit.Pixel, wrapMode);
                }
            }

            return destImage;
        }

        private void authorityLookUpEdit1_EditValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens SinDeffinations modally with index 0 and this form as owner. The handlers for
        /// buttons 4 and 5 do the same with index 1 and index 2.
        /// </summary>
        private void simpleButton3_Click(object sender, EventArgs e)
        {
            SinDeffinations crtForm = new SinDeffinations();

            crtForm.index = 0;
            crtForm.Owner = this;
            crtForm.ShowDialog();
        }

        private void simpleButton4_Click(object sender, EventArgs e)
        {
            SinDeffinations crtForm = new SinDeffinations();

            crtForm.index = 1;
            crtForm.Owner = this;
            crtForm.ShowDialog();

        }

        public void getResizeImage(System.Drawing.Image img)
        {

        }
        private void simpleButton5_Click(object sender, EventArgs e)
        {
            SinDeffinations crtForm = new SinDeffinations();
            crtForm.index = 2;
            crtForm.Owner = this;
            crtForm.ShowDialog();

        }
        /// <summary>
        /// Reloads facility types, features and feature categories from the service, each called
        /// with 0. It binds the facility type lookup by Id and Name. gridView1 gets the features
        /// whose category has Type 1, and gridView2 gets those whose category has Type 2. A feature
        /// with a null FeatureCategoryId is treated as category 0.
        /// </summary>
        public void refreshdeffinations()
        {
            SINFacilityTypeList = BelteTixMain.rClient.SINFacilityTypeList(0);
            SINFeatureList = BelteTixMain.rClient.SINFeatureList(0);
            SINFeatureCategoryList = BelteTixMain.rClient.SINFeatureCategoryList(0);

            var list = SINFeatureCategoryList.Where(c => c.Type == 1).Select(g => g.Id).ToList();
            var list1 = SINFeatureCategoryList.Where(c => c.Type == 2).Select(g => g.Id).ToList();
            SetLookup(facilityTypeIdLookUpEdit, SINFacilityTypeList, "Id", "Name");

            InitGrid(gridView1, SINFeatureList.Where(c => list.Contains(c.FeatureCategoryId.GetValueOrDefault())).ToList(), "Id", "Name", "FeatureId", "Feature");
            InitGrid(gridView2, SINFeatureList.Where(c => list1.Contains(c.FeatureCategoryId.GetValueOrDefault())).ToList(), "Id", "Name", "FeatureId", "Feature");
        }

        /// <summary>
        /// Entering a non-empty language enables the condition memo editors, and nothing here
        /// disables them again. The source shows only the conditions for the chosen language. If
        /// there are none, an empty Added condition with the next Ids value is added to the hotel,
        /// and the source is rebound so it appears. An empty editor converts to "", so it matches
        /// and creates conditions with an empty LanguageCode.
        /// </summary>
        void languageCodeTextEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(Convert.ToString(languageCodeTextEdit.EditValue)))
            {
                acceptCreditCardsMemoEdit.Enabled = true;
                canceledAndPrePaymentMemoEdit.Enabled = true;
                checkinMemoEdit.Enabled = true;
                checkoutMemoEdit.Enabled = true;
                childrensAndExtraBedMemoEdit.Enabled = true;
                petsMemoEdit.Enabled = true;
            }

            // The source holds a filtered copy, so rows added to it would not reach SInHotel. That
            // is why the new condition goes into the hotel list and the filter is run again
            // afterwards.
            sINHotelConditionsBindingSource.DataSource = SInHotel[0].SINHotelConditions.Where(c => c.LanguageCode == Convert.ToString(languageCodeTextEdit.EditValue)).ToList();

            if (sINHotelConditionsBindingSource.Count == 0)
            {
                SInHotel[0].SINHotelConditions.Add(new SINHotelCondition()
                {
                    AcceptCreditCards = "",
                    Authority = getauthority("SINHotelCondition").Value,
                    Authority1 = null,
                    CanceledAndPrePayment = "",
                    Checkin = "",
                    Checkout = "",
                    ChildrensAndExtraBed = "",
                    Hotel = null,
                    HotelId = SInHotel[0].RecId,
                    Id = Ids,
                    LanguageCode = Convert.ToString(languageCodeTextEdit.EditValue),
                    Pets = "",
                    State = State.Added
                });
                // For example, if Ids is 7, the new condition gets Id 7 and the next new row gets
                // 8.
                Ids++;
            }
            sINHotelConditionsBindingSource.DataSource = SInHotel[0].SINHotelConditions.Where(c => c.LanguageCode == Convert.ToString(languageCodeTextEdit.EditValue)).ToList();

        }

        private void bindingNavigator1_ItemAdded(object sender, ToolStripItemEventArgs e)
        {

        }

        private void bindingNavigatorAddNewItem_Click(object sender, EventArgs e)
        {

        }

        private void bindingNavigatorDeleteItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// An empty language only clears the description text. Any other language follows the same
        /// find-or-create steps as the conditions handler, using SINHotelDescription rows and the
        /// shared Ids counter.
        /// </summary>
        void languageCodeLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(Convert.ToString(languageCodeLookUpEdit.EditValue)))
            {
                generalMemoEdit.Text = "";
            }
            else
            {
                if (!String.IsNullOrEmpty(Convert.ToString(languageCodeLookUpEdit.EditValue)))
                {
                    generalMemoEdit.Enabled = true;
                }

                sINHotelDescriptionsBindingSource.DataSource = SInHotel[0].SINHotelDescriptions.Where(c => c.LanguageCode == Convert.ToString(languageCodeLookUpEdit.EditValue)).ToList();

                if (sINHotelDescriptionsBindingSource.Count == 0)
                {
                    SInHotel[0].SINHotelDescriptions.Add(new SINHotelDescription()
                    {
                        Authority = getauthority("SINHotelDescription").Value,
                        Authority1 = null,
                        General = "",
                        Hotel = null,
                        HotelId = SInHotel[0].RecId,
                        Id = Ids,
                        LanguageCode = Convert.ToString(languageCodeLookUpEdit.EditValue),
                        State = State.Added
                    });
                    Ids++;
                    authorityLookUpEdit3.EditValue = getauthority("SINHotelDescription");
                }

                // The description authority editor is set from getauthority on every non-empty
                // language change, whether or not a row was just added.
                authorityLookUpEdit3.EditValue = getauthority("SINHotelDescription");

                sINHotelDescriptionsBindingSource.DataSource = SInHotel[0].SINHotelDescriptions.Where(c => c.LanguageCode == Convert.ToString(languageCodeLookUpEdit.EditValue)).ToList();
            }
        }

        /// <summary>
        /// A new grid row is marked Added and linked to the current hotel. It gets the next Ids
        /// value and a non-surcharge default, and is appended to SInHotel[0].SINHotelFeatures,
        /// because the grid shows a filtered copy.
        /// </summary>
        void gridView1_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            SINHotelFeature note = (SINHotelFeature)gridView1.GetFocusedRow();
            if (note != null)
            {
                note.State = State.Added;
                note.HotelId = SInHotel[0].RecId;
                note.Id = Ids;
                note.Authority = getauthority("SINHotelFeature");
                Ids++;
                note.IsSurcharge = false;
                SInHotel[0].SINHotelFeatures.Add(note);
            }

        }

        /// <summary>
        /// Editing a cell marks the row Modified unless it is Added, so new rows are still sent as
        /// inserts.
        /// </summary>
        void gridView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            SINHotelFeature note = (SINHotelFeature)gridView1.GetFocusedRow();
            if (note != null)
            {
                if (note.State != State.Added)
                {
                    note.State = State.Modified;
                }
            }
        }

        /// <summary>
        /// The focused row handle is read first, then the grid is rebound to non-deleted features
        /// before that row is fetched.
        /// </summary>
        void DeleteButton_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            int fr = gridView1.FocusedRowHandle;
            sINHotelFeaturesBindingSource.DataSource = SInHotel[0].SINHotelFeatures.Where(c => c.State != State.Deleted).ToList();
            sINHotelFeaturesGridControl.RefreshDataSource();

            SINHotelFeature row = (SINHotelFeature)gridView1.GetRow(fr);

            if (row != null)
            {
                if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "SINHotelFeature silinecektir?"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;

                // The row and its entry in the hotel list, matched by Id, are both marked Deleted.
                // An entry with an Id of 0 or less is removed from the list instead of being kept.
                // For example, Id 15 stays in the list as Deleted, while Id 0 is removed.
                row.State = State.Deleted;
                int gridIndis = SInHotel[0].SINHotelFeatures.FindIndex(c => c.Id == row.Id);
                if (gridIndis >= 0)
                {
                    SInHotel[0].SINHotelFeatures[gridIndis].State = State.Deleted;
                    if (SInHotel[0].SINHotelFeatures[gridIndis].Id <= 0)
                    {
                        SInHotel[0].SINHotelFeatures.RemoveAt(gridIndis);
                    }
                }
                // Rebinding without Deleted rows makes the removed feature disappear from the
                // grid, while positive-Id rows stay in SInHotel to be sent as deletions.
                sINHotelFeaturesBindingSource.DataSource = SInHotel[0].SINHotelFeatures.Where(c => c.State != State.Deleted).ToList();
                sINHotelFeaturesGridControl.RefreshDataSource();
            }

        }


    }
}
