/*
 * Drives the region list screen as a user would and checks the stored regions, both through
 * BelteTixMain.rClient and through the cached BelteTixMain.regionList that other screens read.
 * Each test starts a fresh TestSession and grants the "Regions" right; the number Grant returns is
 * what the dialog's authority lookup is set to. New, edit and delete bar items open their dialogs
 * inside Dialogs.Answer, which hands each form to Fill and collects the texts of any message boxes
 * shown. The third test also reads the change log written by an edit, then clears the user's
 * rights to see an edit refused.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>RegionList, and through it the code-list screens built on CodeListForm.</summary>
    public class RegionListTests
    {
        /// <summary>
        /// Fills the region dialog and clicks its save button. A null authority leaves the lookup
        /// as the dialog loaded it, which is how the edits keep the stored authority. When the save
        /// is refused, the dialog is still visible after the click, so it is closed here; otherwise
        /// Dialogs.Answer would wait on an open modal form.
        /// </summary>
        static void Fill(Form dialog, string code, string name, int? authority)
        {
            TestSession.Find<TextEdit>(dialog, "RegionCodeEdit").Text = code;
            TestSession.Find<TextEdit>(dialog, "RegionNameEdit").Text = name;
            if (authority != null) TestSession.Find<LookUpEdit>(dialog, "AuthorityEdit").EditValue = authority;
            TestSession.Find<SimpleButton>(dialog, "saveButton").PerformClick();
            if (dialog.Visible) dialog.Close();
        }

        [Fact]
        public void A_region_is_created_changed_and_deleted_and_the_shared_list_follows()
        {
            TestSession.Start();
            int authority = TestSession.Grant("Regions");
            using (var list = new RegionList())
            {
                list.Show();
                // Creates "AYT"; the two asserts below check that the service and the shared
                // cached list both hold exactly that one region.
                Dialogs.Answer(DialogResult.OK, () => list.newItem.PerformClick(), d => Fill(d, "AYT", "Antalya", authority));
                Assert.Equal("Antalya", BelteTixMain.rClient.GetRegionlist().Single().RegionName);
                Assert.Equal("AYT", BelteTixMain.regionList.Single().RegionCode);

                // Edits the focused region, changing only its name; null keeps the authority the
                // dialog loaded.
                Dialogs.Answer(DialogResult.OK, () => list.editItem.PerformClick(), d => Fill(d, "AYT", "Antalya Merkez", null));
                Assert.Equal("Antalya Merkez", BelteTixMain.rClient.GetRegionlist().Single().RegionName);

                // Delete asks a question, answered Yes; both the service and the cached list must
                // then be empty.
                Dialogs.Answer(DialogResult.Yes, () => list.deleteItem.PerformClick());
                Assert.Empty(BelteTixMain.rClient.GetRegionlist());
                Assert.Empty(BelteTixMain.regionList);
            }
        }

        [Fact]
        public void A_save_is_refused_for_an_empty_name_or_a_code_used_twice()
        {
            TestSession.Start();
            int authority = TestSession.Grant("Regions");
            using (var list = new RegionList())
            {
                list.Show();
                Dialogs.Answer(DialogResult.OK, () => list.newItem.PerformClick(), d => Fill(d, "AYT", "Antalya", authority));
                // Answer returns the texts of the message boxes it saw. A repeated code "AYT" and,
                // below, an empty name each add one refusal, so two messages are expected and only
                // the first region is stored.
                var refused = Dialogs.Answer(DialogResult.OK, () => list.newItem.PerformClick(), d => Fill(d, "AYT", "Another", authority));
                refused.AddRange(Dialogs.Answer(DialogResult.OK, () => list.newItem.PerformClick(), d => Fill(d, "ALN", "", authority)));
                Assert.Equal(2, refused.Count);
                Assert.Single(BelteTixMain.rClient.GetRegionlist());
            }
        }

        [Fact]
        public void Without_the_right_a_region_cannot_be_changed_and_every_change_is_logged()
        {
            TestSession.Start();
            int authority = TestSession.Grant("Regions");
            using (var list = new RegionList())
            {
                list.Show();
                Dialogs.Answer(DialogResult.OK, () => list.newItem.PerformClick(), d => Fill(d, "AYT", "Antalya", authority));
                Dialogs.Answer(DialogResult.OK, () => list.editItem.PerformClick(), d => Fill(d, "AYT", "Antalya Merkez", null));
                // The log is looked up by table name and the focused row's RecId; the edit must
                // have logged the name change with its old and new value.
                var log = BelteTixMain.rClient.GetLogList("Region", list.FocusedRow.RecId, null);
                Assert.Contains(log, l => l.FieldName == "RegionName" && l.OldValue == "Antalya" && l.NewValue == "Antalya Merkez");

                // With every right gone, the next edit must be refused with one message and the
                // stored name left as it was.
                BelteTixMain.bizimUser.UserRights.Clear();
                var refused = Dialogs.Answer(DialogResult.OK, () => list.editItem.PerformClick(), d => Fill(d, "AYT", "Changed", null));
                Assert.Single(refused);
                Assert.Equal("Antalya Merkez", BelteTixMain.rClient.GetRegionlist().Single().RegionName);
            }
        }
    }
}
