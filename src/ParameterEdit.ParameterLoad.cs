/*
 * Loads the parameter editor's controls from the shared BelteTixMain.RenlatorParamater object and
 * related lists, then handles the editor's buttons and grids. ParameterEdit_Load runs first. It
 * sets check boxes, combo and radio selections from the shared parameter object, loads photo sizes
 * and social network entries from BelteTixMain.rClient, adds defaults when none come back, and
 * binds both lists to grids. Grid edits and the delete buttons then track each row's State (New,
 * Modified, Deleted) in PhotoSizeList and SocialNetworkList. Two check boxes write straight back
 * to the shared parameter object whenever they change.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using BelteTix.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class ParameterEdit : XtraForm
    {
        /// <summary>
        /// Form load handler. It reads the shared parameter object and the rClient lists, then
        /// binds them to the grids. Later handlers rely on PhotoSizeList, SocialNetworkList and the
        /// bindings this method sets up.
        /// </summary>
        private void ParameterEdit_Load(object sender, EventArgs e)
        {
            this.localize(false, this.Name);
           
            // Each radio item's description is replaced by what BelteTixMain.kelimeKontrol returns
            // for this form's name and the current text.
            for (int i = 0; i < radioGroup1.Properties.Items.Count; i++)
            {
                radioGroup1.Properties.Items[i].Description = BelteTixMain.kelimeKontrol(this.Name, radioGroup1.Properties.Items[i].Description);
            }

            pc_Hidden.Visible = false;

            dateEdit3.ChangeControlDefaults();
            errorSettingBindingSource.DataSource = BelteTixMain.AgencyErrorSettings;

            // The first currency whose CurencyCode is "TL" becomes the default local currency, but
            // only when the parameters hold no LocalCurrId yet. If no such currency exists, the
            // editor keeps its bound value.
            Currency tl = BelteTixMain.currencyList.Where(p => p.CurencyCode == "TL").FirstOrDefault();
            if (tl != null)
            {
                if (BelteTixMain.RenlatorParamater.LocalCurrId == null)
                {
                    localCurrIdSpinEdit.EditValue = tl.RecId;
                }
            }

            #region Meeting Yeri
            // Stored as an int flag. Only 1 ticks the box, and any other value leaves it clear;
            // checkEdit2_CheckedChanged writes it back as 1 or 0.
            if (BelteTixMain.RenlatorParamater.ShowMeetingPlace == 1)
                checkEdit2.Checked = true;
            else
                checkEdit2.Checked = false;
            #endregion

            #region Active Fax için mevcut data kullanılacak mı?
            if (BelteTixMain.RenlatorParamater.UseCurrentData == 1)
                DatacheckEdit5.Checked = true;
            else
                DatacheckEdit5.Checked = false;

            #endregion

            #region Meeting Zamanı
            // A MeetingTime that converts to DateTime's minimum (year 1, January 1) is shown as
            // 1900-01-01 instead.
            if (Convert.ToDateTime(BelteTixMain.RenlatorParamater.MeetingTime) == new DateTime(1, 1, 1))
            {
                dateEdit3.DateTime = new DateTime(1900, 1, 1);
            }
            #endregion

            // Only 1 selects the second combo item. A null TourCalcType fails this test and is
            // normalised to 0 by the next block, which selects the first item. Any other value
            // leaves the combo's selection and the stored value untouched.
            if (BelteTixMain.RenlatorParamater.TourCalcType == 1)
            {
                comboBoxEdit1.SelectedIndex = 1;
                BelteTixMain.RenlatorParamater.TourCalcType = 1;
            }

            if ((BelteTixMain.RenlatorParamater.TourCalcType ?? 0) == 0)
            {
                comboBoxEdit1.SelectedIndex = 0;
                BelteTixMain.RenlatorParamater.TourCalcType = 0;
            }

            // The stored VirtualPosContactType is used directly as the radio group's item index.
            radioGroup2.SelectedIndex = BelteTixMain.RenlatorParamater.VirtualPosContactType;

            repositoryItemLookUpEdit1.DisplayMember = "Remark";
            repositoryItemLookUpEdit1.ValueMember = "Id";
            // The lookup shows Remark and stores Id. The Ids 0, 1 and 3 are the same Type values
            // the default photo sizes below use.
            repositoryItemLookUpEdit1.DataSource = new List<softwares>() { new softwares() { Id = 0, Remark = "SIN" }, new softwares() { Id = 1, Remark = "B2C" }, new softwares() { Id = 3, Remark = "Tour" } }.ToList();

            #region Reçete
            PhotoSizeList = BelteTixMain.rClient.GetPhotoSize(0);
            // When the server returns no photo sizes, a default set of twelve sizes is built,
            // spread over Types 0, 1 and 3.
            if (PhotoSizeList.Count == 0)
            {
                PhotoSizeList = new List<PhotoSize>()
                {
                    new PhotoSize() { HeightSize = 428, RecId = Id, Remark = "Large",State=State.New,Type=0,WithSize=760},
                    new PhotoSize() { HeightSize = 428, RecId = Id, Remark = "Large Vertical",State=State.New,Type=0,WithSize=321},
                    new PhotoSize() { HeightSize = 143, RecId = Id, Remark = "Medium Vertical",State=State.New,Type=0,WithSize=107},
                    new PhotoSize() { HeightSize = 68, RecId = Id, Remark = "Thumbnail Vertical",State=State.New,Type=0,WithSize=51},
                    new PhotoSize() { HeightSize = 143, RecId = Id, Remark = "Medium",State=State.New,Type=0,WithSize=255},
                    new PhotoSize() { HeightSize = 68, RecId = Id, Remark = "Thumbnail",State=State.New,Type=0,WithSize=120},
                    new PhotoSize() { HeightSize = 720, RecId = Id, Remark = "Ultimate",State=State.New,Type=1,WithSize=1280},
                    new PhotoSize() { HeightSize = 428, RecId = Id, Remark = "Large",State=State.New,Type=1,WithSize=760},
                    new PhotoSize() { HeightSize = 428, RecId = Id, Remark = "Large Vertical",State=State.New,Type=1,WithSize=321},
                    new PhotoSize() { HeightSize = 428, RecId = Id, Remark = "Large",State=State.New,Type=3,WithSize=760},
                    new PhotoSize() { HeightSize = 68, RecId = Id, Remark = "Thumbnail",State=State.New,Type=3,WithSize=120},
                    new PhotoSize() { HeightSize = 143, RecId = Id, Remark = "Medium",State=State.New,Type=3,WithSize=255}
                };
                // Gives the defaults consecutive RecIds from Id and leaves Id one past the last.
                // For example, if Id is 1, the twelve rows get 1 to 12 and Id ends at 13.
                foreach (PhotoSize item in PhotoSizeList)
                {
                    item.RecId = Id;
                    Id++;
                }
            }
            // A list with no Type 3 rows gets three added. Id is incremented before each row, so
            // if Id is 5 the new RecIds are 6, 7 and 8, and Id ends at 8.
            if (!PhotoSizeList.Any(c => c.Type == 3))
            {
                Id++;
                PhotoSizeList.Add(new PhotoSize() { HeightSize = 428, RecId = Id, Remark = "Large", State = State.New, Type = 3, WithSize = 760 });
                Id++;
                PhotoSizeList.Add(new PhotoSize() { HeightSize = 68, RecId = Id, Remark = "Thumbnail", State = State.New, Type = 3, WithSize = 120 });
                Id++;
                PhotoSizeList.Add(new PhotoSize() { HeightSize = 143, RecId = Id, Remark = "Medium", State = State.New, Type = 3, WithSize = 255 });
            }
            #endregion
            // Default social network rows are numbered upward from int.MinValue, so they get
            // negative RecIds. simpleButton4_Click treats those as unsaved rows and removes them
            // outright.
            int socialNetworkId = int.MinValue;
            SocialNetworkList = BelteTixMain.rClient.GetSocialNetwork(0);
            if (SocialNetworkList.Count == 0)
            {
                SocialNetworkList.Add(new SocialNetwork { Link = "https://www.facebook.com/", Name = "Facebook", RecId = socialNetworkId, State = State.New });
                socialNetworkId++;
                SocialNetworkList.Add(new SocialNetwork { Link = "https://twitter.com/", Name = "Twitter", RecId = socialNetworkId, State = State.New });
                socialNetworkId++;
            }

            // Binds a sorted copy, not PhotoSizeList itself. That is why gridView1_InitNewRow must
            // add new rows to PhotoSizeList by hand.
            photoSizeBindingSource.DataSource = PhotoSizeList.OrderBy(c => c.Type).ToList();
            // This binds SocialNetworkList directly, so rows added in gridView2 go into it. After a
            // delete binds a filtered copy instead, gridView2_InitNewRow adds each new row to it.
            socialNetworkBindingSource.DataSource = SocialNetworkList;
        }

        private void groupControl6_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Sends a test mail with the first set of SMTP fields. SSL and default credentials are on
        /// only when their check boxes hold 1, and a null value counts as 0.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // Keeps BelteTixMain.oProgress above this form while the mail is sent.
            BelteTixMain.oProgress.TopMost = true;
            bool ssl = false;
            bool defaultcredentials = false;
            if (Convert.ToInt32(sslcheckEdit2.EditValue ?? 0) == 1)
            {
                ssl = true;
            }
            if (Convert.ToInt32(portusecheckEdit1.EditValue ?? 0) == 1)
            {
                defaultcredentials = true;
            }

            // A failed send does not escape this handler. The exception's message is appended to
            // the failure text and shown to the user.
            try
            {
                BelteTixMain.MailSent(smtptextEdit4.Text, Convert.ToInt32(porttextEdit3.EditValue ?? 0), defaultcredentials, ssl, mailtextEdit1.Text ?? "", passtextEdit2.Text ?? "", "TEST MAIL", "TEST MAIL", mailtextEdit1.Text);
                MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Mail Gönderme Başarılı"));
            }
            catch (Exception ex)
            {
                MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Mail Gönderme Başarısız") + ex.Message);
            }
          
        }

        private void checkEdit2_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEdit2.Checked)
                BelteTixMain.RenlatorParamater.ShowMeetingPlace = 1;
            else
                BelteTixMain.RenlatorParamater.ShowMeetingPlace = 0;
        }

        private void buttonEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Only the ellipsis button opens the dialog. A cancelled dialog leaves FileName empty,
            // so the text stays unchanged.
            if (e.Button.Kind == ButtonPredefines.Ellipsis)
            {
                OpenFileDialog openFileDialog1 = new OpenFileDialog();
                openFileDialog1.Title = "Active Fax Dosya Yolu";
                openFileDialog1.ShowDialog();

                if (!string.IsNullOrEmpty(openFileDialog1.FileName))
                {
                    buttonEdit1.Text = openFileDialog1.FileName;
                }
            }
        }

        private void checkEdit5_CheckedChanged(object sender, EventArgs e)
        {
            if (DatacheckEdit5.Checked)
                BelteTixMain.RenlatorParamater.UseCurrentData = 1;
            else
                BelteTixMain.RenlatorParamater.UseCurrentData = 0;
        }

        /// <summary>
        /// This handler and the next two differ only in the dialog description and the target edit.
        /// Each writes the chosen folder only after OK and a non-empty path.
        /// </summary>
        private void buttonEdit2_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Ellipsis)
            {
                FolderBrowserDialog openFileDialog1 = new FolderBrowserDialog();
                openFileDialog1.Description = "Bavel";
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    if (!string.IsNullOrEmpty(openFileDialog1.SelectedPath))
                        buttonEdit2.Text = openFileDialog1.SelectedPath;
                }
            }
        }

        private void buttonEdit3_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Ellipsis)
            {
                FolderBrowserDialog openFileDialog1 = new FolderBrowserDialog();
                openFileDialog1.Description = "Bavel";
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    if (!string.IsNullOrEmpty(openFileDialog1.SelectedPath))
                        buttonEdit3.Text = openFileDialog1.SelectedPath;
                }
            }
        }

        private void buttonEdit4_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Ellipsis)
            {
                FolderBrowserDialog openFileDialog1 = new FolderBrowserDialog();
                openFileDialog1.Description = "Report";
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    if (!string.IsNullOrEmpty(openFileDialog1.SelectedPath))
                        buttonEdit4.Text = openFileDialog1.SelectedPath;
                }
            }
        }

        /// <summary>
        /// Test mail for the second set of SMTP fields. Default credentials are always passed as
        /// true, and SSL still comes from sslcheckEdit2. As in simpleButton1_Click, any exception
        /// is caught and shown.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            bool ssl = false;
            bool defaultcredentials = true;
            if (Convert.ToInt32(sslcheckEdit2.EditValue ?? 0) == 1)
            {
                ssl = true;
            }

            try
            {
                BelteTixMain.MailSent(txtSmtpAddress.Text, Convert.ToInt32(txtPort.EditValue ?? 0), defaultcredentials, ssl, txtAddress.Text ?? "", txtPassword.Text ?? "", "TEST MAIL", "TEST MAIL", memoEdit1.Text);
                MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Mail Gönderme Başarılı"));
            }
            catch (Exception ex)
            {
                MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Mail Gönderme Başarısız") + ex.Message);
            }
        }

        /// <summary>
        /// Any cell edit marks a stored row as Modified. A New row stays New, so it is still
        /// distinguishable from rows that came from the server.
        /// </summary>
        private void gridView1_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            var u = (PhotoSize)gridView1.GetFocusedRow();
            if (u != null)
            {
                if (u.State != State.New)
                    u.State = State.Modified;
            }
        }

        /// <summary>
        /// Fills a newly added grid row with placeholder sizes (300 by 400, Type 0) and the next
        /// Id. It then appends the row to PhotoSizeList, because the grid is bound to a copy.
        /// </summary>
        private void gridView1_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            var u = (PhotoSize)gridView1.GetFocusedRow();
            if (u != null)
            {
                u.RecId = Id;
                Id++;
                u.HeightSize = 400;
                u.Remark = "Any Size";
                u.State = State.New;
                u.Type = 0;
                u.WithSize = 300;
                u.State = State.New;
                PhotoSizeList.Add(u);
            }
        }

        /// <summary>
        /// Deletes the focused photo size. Rows with a positive RecId are only marked Deleted and
        /// hidden by rebinding a filtered, type-sorted copy, so they stay in PhotoSizeList with
        /// that state. Other rows are removed from the grid only.
        /// </summary>
        private void simpleButton3_Click(object sender, EventArgs e)
        {
            var u = (PhotoSize)gridView1.GetFocusedRow();
            if (u != null)
            {
                if (u.RecId > 0)
                {
                    u.State = State.Deleted;
                    photoSizeBindingSource.DataSource = PhotoSizeList.Where(c => c.State != State.Deleted).OrderBy(f => f.Type).ToList();
                }
                else
                {
                    gridView1.DeleteRow(gridView1.FocusedRowHandle);
                }


                gridControl1.RefreshDataSource();
            }
        }

        /// <summary>
        /// Same state rule as gridView1_CellValueChanged, applied to social network rows.
        /// </summary>
        private void gridView2_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            var u = (SocialNetwork)gridView2.GetFocusedRow();
            if (u != null)
            {
                if (u.State != State.New)
                    u.State = State.Modified;
            }
        }

        /// <summary>
        /// Rows with a positive RecId are marked Deleted and hidden by binding a filtered copy.
        /// Other rows are deleted from the grid and also removed from SocialNetworkList, so they
        /// leave no trace.
        /// </summary>
        private void simpleButton4_Click(object sender, EventArgs e)
        {
            var u = (SocialNetwork)gridView2.GetFocusedRow();
            if (u != null)
            {
                if (u.RecId > 0)
                {
                    u.State = State.Deleted;
                    socialNetworkBindingSource.DataSource = SocialNetworkList.Where(c => c.State != State.Deleted).ToList();
                }
                else
                {
                    gridView2.DeleteRow(gridView2.FocusedRowHandle);
                    SocialNetworkList.Remove(u);
                }


                gridControl2.RefreshDataSource();
            }
        }

        /// <summary>
        /// The Contains check avoids a duplicate entry. While the grid is still bound to
        /// SocialNetworkList itself, the new row is already in that list.
        /// </summary>
        private void gridView2_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            var u = (SocialNetwork)gridView2.GetFocusedRow();
            if (u != null)
            {
                u.RecId = Id;
                Id++;

                u.State = State.New;
                if (!SocialNetworkList.Contains(u))
                    SocialNetworkList.Add(u);

            }
        }

        /// <summary>
        /// Opens LogList modally for the "Parameter" table and the current parameter RecId, then
        /// disposes it once it closes.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            LogList ll = new LogList();
            ll.TableName = "Parameter";
            ll.RecId = BelteTixMain.RenlatorParamater.RecId;
            ll.ShowDialog();
            ll.Dispose();
        }

        private void label20_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The Delete button clears the lookup's value to null.
        /// </summary>
        private void lookUpEdit5_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                lookUpEdit5.EditValue = null;
            }
        }

        /// <summary>
        /// Hides the hidden-tab prompt and clears whatever was typed into it.
        /// </summary>
        private void simpleButton6_Click(object sender, EventArgs e)
        {
            pc_Hidden.Visible = false;
            te_Hidden.Text = string.Empty;
        }

        private void simpleButton5_Click(object sender, EventArgs e)
        {
            // The typed text is trimmed before it is compared with the fixed string. A match
            // reveals hiddenTab and hides the prompt; anything else shows an error message and
            // leaves the tab hidden.
            if (te_Hidden.Text.Trim() == "<hidden-tab-password>")
            {
                hiddenTab.PageVisible = true;
                pc_Hidden.Visible = false;
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Hatalı");
            }
        }

        private void checkEdit56_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer-generated components are disposed only on an explicit Dispose call, not
            // during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
