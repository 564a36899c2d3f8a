/*
 * Tests for the password change, user and group rights, user deletion and code captions screens.
 * Each drives one form's public controls and lists on a fresh session. Each then checks what
 * rClient stores and what the main window's static lists hold. Two of these tests fill the static
 * form and caption lists, so Dispose empties both after every test.
 */
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>The user screens: password change, user and group rights, the user list and the code settings.</summary>
    public class UserScreensTests : System.IDisposable
    {
        /// <summary>The shared lists these tests fill are emptied again for the tests that follow.</summary>
        public void Dispose()
        {
            // xUnit disposes the class after each test. Clearing here keeps forms and captions
            // added by one test out of the next.
            BelteTixMain.kodluFormList.Clear();
            BelteTixMain.codeCaptionList.Clear();
        }

        [Fact]
        public void The_password_changes_only_with_the_old_one_and_the_same_new_one_twice()
        {
            TestSession.Start();
            using (var form = new ChangePasswordEdit())
            {
                form.Show();
                // First attempt: wrong old password with a matching pair, refused with one
                // message.
                form.oldPasswordTextEdit.Text = "wrong";
                form.newPasswordTextEdit.Text = "Yeni123";
                form.repeatPasswordTextEdit.Text = "Yeni123";
                Assert.Single(Dialogs.Answer(DialogResult.OK, () => form.okButton.PerformClick()));
                // Second attempt: right old password but the repeat differs, also refused. The
                // stored password is checked to be unchanged.
                form.oldPasswordTextEdit.Text = TestSession.AdminPassword;
                form.repeatPasswordTextEdit.Text = "Other";
                Assert.Single(Dialogs.Answer(DialogResult.OK, () => form.okButton.PerformClick()));
                Assert.Equal(TestSession.AdminPassword, BelteTixMain.rClient.getUserByCode(TestSession.AdminCode).Password);

                form.repeatPasswordTextEdit.Text = "Yeni123";
                // Only right old password plus a matching pair passes with no message. The new
                // password is then stored and logs in.
                Assert.Empty(Dialogs.Answer(DialogResult.OK, () => form.okButton.PerformClick()));
            }
            Assert.Equal("Yeni123", BelteTixMain.rClient.getUserByCode(TestSession.AdminCode).Password);
            Assert.NotNull(TestSession.LogIn(TestSession.AdminCode, "Yeni123"));
        }

        [Fact]
        public void User_rights_ticked_on_an_authority_are_stored_and_replace_the_old_ones()
        {
            TestSession.Start();
            BelteTixMain.kodluFormList.Clear();
            // Registers one coded form with two actions. The form lists Yeni first, ahead of the
            // two registered actions, as the next assert shows.
            BelteTixMain.kodluFormList.Add(new kodluFormlar("Boards", "Pansiyon", new[] { islemTipi.Duzeltme, islemTipi.Iptal }, true, new string[0]));
            int authority = BelteTixMain.rClient.GetAuthoritylist().Single(a => a.FormName == "Boards").RecId;
            using (var form = new UserRights())
            {
                form.Show();
                form.subjectLookUpEdit.EditValue = BelteTixMain.bizimUser.RecId;
                Assert.Equal(new[] { "Yeni", "Duzeltme", "Iptal" }, form.actionRights.Select(r => r.Action));
                // Allows every action but Iptal, so one action is denied in the same save.
                form.actionRights.ForEach(r => r.Allowed = r.ActionId != (int)islemTipi.Iptal);
                form.formRights.Single(r => r.FormName == "Boards").Allowed = true;
                Dialogs.Answer(DialogResult.OK, () => form.saveButton.PerformClick());

                Assert.True(BelteTixMain.YetkiKontrol("Boards", authority, islemTipi.Duzeltme));
                Assert.False(BelteTixMain.YetkiKontrol("Boards", authority, islemTipi.Iptal));
                // Worked example: one form right for Boards after the save.
                Assert.Single(BelteTixMain.yetki("Boards"));
                Assert.Contains(BelteTixMain.bizimUser.UserFormRights, r => r.FormName == "Boards" && r.Allowed == 1);

                // Clearing every action and saving again leaves no user rights stored, so a save
                // replaces the stored set rather than adding to it.
                form.actionRights.ForEach(r => r.Allowed = false);
                Dialogs.Answer(DialogResult.OK, () => form.saveButton.PerformClick());
            }
            Assert.Empty(BelteTixMain.rClient.GetUser(BelteTixMain.bizimUser.RecId).UserRights);
        }

        [Fact]
        public void Each_transfer_operation_right_is_offered_once_on_the_authority_its_screen_checks()
        {
            TestSession.Start();
            // as the main window lists the coded forms after login, the authorities read
            BelteTixMain.AuthorityList = BelteTixMain.rClient.GetAuthoritylist();
            using (var main = new MainForm()) main.CreateKodluFormList();
            int checkedAuthority = BelteTixMain.AuthorityList.First(a => a.FormName == "TransferOperation" && a.Remark == "Genel").RecId;
            using (var form = new UserRights())
            {
                form.Show();
                form.subjectLookUpEdit.EditValue = BelteTixMain.bizimUser.RecId;
                var rows = form.actionRights.Where(r => r.FormName == "TransferOperation").ToList();
                // Every TransferOperation action row carries the Genel authority's RecId.
                Assert.All(rows, r => Assert.Equal(checkedAuthority, r.AuthorityId));
                // Comparing the distinct ids with the full list fails if any action id appears
                // twice.
                Assert.Equal(rows.Select(r => r.ActionId).Distinct(), rows.Select(r => r.ActionId));
            }
        }

        [Fact]
        public void Group_rights_are_stored_on_the_group()
        {
            TestSession.Start();
            BelteTixMain.kodluFormList.Clear();
            BelteTixMain.kodluFormList.Add(new kodluFormlar("VehicleManagementList", "Araç Yönetim Listesi", new[] { islemTipi.Yeni, islemTipi.AracKilit }, true, new string[0]));
            BelteTixMain.rClient.UpdateUserGroup(new UserGroup { Name = "Operasyon" });
            var group = BelteTixMain.rClient.GetUserGroupList().Single();
            // frm is set to null before the form is shown.
            using (var form = new UserGroupRights { frm = null })
            {
                form.Show();
                form.subjectLookUpEdit.EditValue = group.RecId;
                // Only AracKilit is ticked. The stored group then holds it, with Authorized 1, and
                // no Yeni row.
                form.actionRights.Single(r => r.ActionId == (int)islemTipi.AracKilit).Allowed = true;
                Dialogs.Answer(DialogResult.OK, () => form.saveButton.PerformClick());
            }
            var stored = BelteTixMain.rClient.GetUserGroupList().Single();
            Assert.Contains(stored.UserGroupRights, r => r.FormName == "VehicleManagementList" && r.ActionId == (int)islemTipi.AracKilit && r.Authorized == 1);
            Assert.DoesNotContain(stored.UserGroupRights, r => r.ActionId == (int)islemTipi.Yeni);
        }

        [Fact]
        public void The_logged_in_user_cannot_be_deleted()
        {
            TestSession.Start();
            using (var list = new UserList())
            {
                list.Show();
                // Answering Yes to every box, the delete still ends with two messages and the
                // single user left in the store.
                var refused = Dialogs.Answer(DialogResult.Yes, () => list.deleteItem.PerformClick());
                Assert.Equal(2, refused.Count);
                Assert.Single(BelteTixMain.rClient.GetUserlist());
            }
        }

        [Fact]
        public void Code_captions_are_named_and_handed_to_the_screens()
        {
            TestSession.Start();
            // Stores one caption whose text equals its code name, so the edit below is a visible
            // change.
            BelteTixMain.rClient.UpdateCodeCaption(new System.Collections.Generic.List<CodeCaption> { new CodeCaption { TableName = "Banks", CodeName = "Code1", Caption = "Code1" } });
            using (var form = new CodeSettings())
            {
                form.Show();
                form.captions.Single().Caption = "Otel Odası";
                // The save writes the store and refreshes BelteTixMain.codeCaptionList, which
                // Dispose later clears.
                form.saveButton.PerformClick();
            }
            Assert.Equal("Otel Odası", BelteTixMain.rClient.GetCodeCaptionlist().Single().Caption);
            Assert.Equal("Otel Odası", BelteTixMain.codeCaptionList.Single().Caption);
        }
    }
}
