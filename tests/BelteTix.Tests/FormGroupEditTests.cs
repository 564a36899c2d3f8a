/*
 * Drives the group screen through its own grids and buttons, then checks the stored groups and
 * their members through the service client. Each test calls Start, seeds records, and opens the
 * screen once for every Run call. Run shows the screen as a modal dialog, hands it to a driver
 * delegate, closes it and returns the message texts, so each step is a fresh opening that must
 * reload what the step before saved. Helpers find controls by their designer names, pick a kind in
 * the list box, add a group row and leave it, focus a group and set members' Sec ticks. The
 * buttons are pressed by name: by these tests simpleButton1 saves the ticks, simpleButton2
 * deletes, simpleButton7 hands the group to its members, and simpleButton4 then simpleButton5 copy
 * it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>FormGroupEdit, the form groups per screen: groups of the records of one kind (operators,
    /// hotels, tours...) created, filled, changed, copied and deleted, and a group handed to its members.</summary>
    public class FormGroupEditTests
    {
        /// <summary>Opens the screen as MainForm's item does (a dialog owned by the main window), lets
        /// <paramref name="drive"/> work it and closes it; returns the texts of the message boxes it showed.</summary>
        static List<string> Run(Action<FormGroupEdit> drive, DialogResult answer = DialogResult.Yes)
        {
            // The driver's exception is kept here instead of escaping the dialog callback, so the
            // screen still closes and ShowDialog returns.
            Exception failed = null;
            // The screen gets the MainForm as owner, as the main window's menu item gives it; the
            // callback receives the forms shown while the dialog runs.
            var shown = Dialogs.Answer(answer, () => { using (var main = new MainForm()) new FormGroupEdit { Owner = main }.ShowDialog(); },
                d =>
                {
                    // Only the group screen is driven; any other form that comes up is closed at
                    // once, so the modal loop cannot stall on it.
                    if (d is FormGroupEdit f)
                    {
                        try { drive(f); }
                        catch (Exception e) { failed = e; }
                        // Close runs whether the driver passed or failed, which ends ShowDialog.
                        f.Close();
                    }
                    else d.Close();
                });
            // The driver's failure is rethrown only after the dialog has closed, as the inner
            // exception, so the test reports its real cause.
            if (failed != null) throw new InvalidOperationException("the screen failed", failed);
            return shown;
        }

        /// <summary>A session of a company that ran before: the main window's form list made its authorities
        /// and code captions on the first start, and refreshDefaults loaded them.</summary>
        static void Start()
        {
            TestSession.Start();
            // Building the form list once gives the session the authorities and captions a company
            // that ran before would have.
            using (var main = new MainForm()) main.CreateKodluFormList();
            // Reloaded after the form list is made, so the static list holds the authorities that
            // CreateKodluFormList just stored.
            BelteTixMain.AuthorityList = BelteTixMain.rClient.GetAuthoritylist();
        }

        /// <summary>
        /// Stores each code as a new operator named code plus " Tour", then reloads the static
        /// operatorList that the screen reads. It returns the whole stored list, so
        /// Operators("OP1", "OP2", "OP3") lets a test use ops[0] to ops[2] by RecId.
        /// </summary>
        static List<Operator> Operators(params string[] codes)
        {
            foreach (var code in codes)
                BelteTixMain.rClient.UpdateOperator(new Operator { Code = code, Name = code + " Tour", State = State.New });
            return BelteTixMain.operatorList = BelteTixMain.rClient.GetOperatorlist();
        }

        /// <summary>
        /// gridControl1 lists the groups of the chosen kind and gridControl2 the records that can
        /// be members; both casts expect a GridView as main view.
        /// </summary>
        static GridView Groups(FormGroupEdit f) => (GridView)TestSession.Find<GridControl>(f, "gridControl1").MainView;
        static GridView Members(FormGroupEdit f) => (GridView)TestSession.Find<GridControl>(f, "gridControl2").MainView;
        static void Click(FormGroupEdit f, string button) => TestSession.Find<SimpleButton>(f, button).PerformClick();

        /// <summary>
        /// Setting SelectedValue to the kind's text picks the kind; these tests use "Operatör",
        /// "Tur" and "Transfer Bölge".
        /// </summary>
        static void Choose(FormGroupEdit f, string kind) => TestSession.Find<ListBoxControl>(f, "listBoxControl1").SelectedValue = kind;

        /// <summary>Types a new group into the groups grid and moves off the row, as a user does.</summary>
        static void NewGroup(FormGroupEdit f, string code, string name)
        {
            var view = Groups(f);
            view.AddNewRow();
            // AddNewRow has focused the new row, so both cells are written to it.
            view.SetRowCellValue(view.FocusedRowHandle, "GroupCode", code);
            view.SetRowCellValue(view.FocusedRowHandle, "GroupName", name);
            LeaveRow(view);
        }

        /// <summary>The user moves off the focused row: the grid raises BeforeLeaveRow and, when the row
        /// may be left, keeps the row (the grid's display does this on a move; Mono's grid does not raise
        /// it for a move made in code).</summary>
        static void LeaveRow(GridView view)
        {
            // RaiseBeforeLeaveRow is non-public and is reached by reflection on ColumnView. Its
            // bool result says whether the screen lets the row go, and only then is the row
            // committed with UpdateCurrentRow.
            var raise = typeof(DevExpress.XtraGrid.Views.Base.ColumnView).GetMethod("RaiseBeforeLeaveRow", BindingFlags.Instance | BindingFlags.NonPublic);
            if ((bool)raise.Invoke(view, new object[] { view.FocusedRowHandle }))
                view.UpdateCurrentRow();
        }

        static void Focus(FormGroupEdit f, string groupCode)
        {
            var view = Groups(f);
            // Searches the visible rows by GroupCode; focusing the row is what the member checks
            // at 172 to 175 rely on to show that group's members.
            for (int h = 0; h < view.RowCount; h++)
                if (((FormGroup)view.GetRow(h)).GroupCode == groupCode) { view.FocusedRowHandle = h; return; }
            throw new InvalidOperationException(groupCode + " is not listed");
        }

        static void Tick(FormGroupEdit f, int member, int sec)
        {
            var view = Members(f);
            // Finds the member row by FormId, focuses it, then writes Sec: 1 ticks the record and
            // 0 unticks it.
            for (int h = 0; h < view.RowCount; h++)
                if (((FormGroupEdit.tanimlar)view.GetRow(h)).FormId == member) { view.FocusedRowHandle = h; view.SetRowCellValue(h, "Sec", sec); return; }
            throw new InvalidOperationException(member + " is not listed");
        }

        /// <summary>The members grid's rows: each record's id, with 1 where it is ticked.</summary>
        static List<(int, int)> Listed(FormGroupEdit f)
            => Enumerable.Range(0, Members(f).RowCount).Select(h => (FormGroupEdit.tanimlar)Members(f).GetRow(h)).Select(t => (t.FormId, t.Sec)).OrderBy(t => t).ToList();

        /// <summary>
        /// Reads the stored groups of one kind straight from the service, apart from anything the
        /// screen shows.
        /// </summary>
        static List<FormGroup> Stored(string kind) => BelteTixMain.rClient.GetFormGroupList(kind);

        [Fact]
        public void A_group_is_created_filled_with_operators_changed_and_deleted()
        {
            Start();
            var ops = Operators("OP1", "OP2", "OP3");

            // No save button is pressed: leaving the new row is what stores the group.
            Run(f => { Choose(f, "Operatör"); NewGroup(f, "G1", "Almanya"); });
            var group = Assert.Single(Stored("Operatör"));
            Assert.Equal("G1", group.GroupCode);
            Assert.Equal("Almanya", group.GroupName);

            Run(f =>
            {
                Choose(f, "Operatör");
                Focus(f, "G1");
                // Every seeded operator is offered as a member, sorted by RecId, before any is
                // ticked.
                Assert.Equal(ops.Select(o => o.RecId), Enumerable.Range(0, Members(f).RowCount).Select(h => ((FormGroupEdit.tanimlar)Members(f).GetRow(h)).FormId).OrderBy(i => i));
                Tick(f, ops[0].RecId, 1);
                Tick(f, ops[2].RecId, 1);
                // With the first and third operators ticked, the save stores exactly those two ids
                // as the group's details.
                Click(f, "simpleButton1");
            });
            var members = BelteTixMain.rClient.GetFormGroupId(group.RecId).FormGroupDetails;
            Assert.Equal(new[] { ops[0].RecId, ops[2].RecId }, members.Select(d => d.FormId.Value).OrderBy(i => i));

            Run(f =>
            {
                Choose(f, "Operatör");
                Focus(f, "G1");
                // Unticking the first operator and saving again removes its detail, so only the
                // third remains.
                Tick(f, ops[0].RecId, 0);
                Click(f, "simpleButton1");
            });
            members = BelteTixMain.rClient.GetFormGroupId(group.RecId).FormGroupDetails;
            Assert.Equal(ops[2].RecId, Assert.Single(members).FormId);

            // The delete shows one message, answered Yes by Run's default, and afterwards no group
            // of that kind is stored.
            var shown = Run(f => { Choose(f, "Operatör"); Focus(f, "G1"); Click(f, "simpleButton2"); });
            Assert.Single(shown);
            Assert.Empty(Stored("Operatör"));
        }

        [Theory]
        [InlineData("Transfer Bölge")]
        [InlineData("Tur")]
        public void A_type_lists_each_record_once_on_opening_and_after_moving_between_groups(string kind)
        {
            Start();
            var codes = new[] { "KMR", "SID", "ALY" };
            // Tours are made through TourData and regions straight through the service; regionList
            // is reloaded in both cases.
            if (kind == "Tur")
                foreach (var code in codes) TourData.Tour(code, code);
            else
                foreach (var code in codes) BelteTixMain.rClient.UpdateRegion(new Region { RegionCode = code, RegionName = code });
            BelteTixMain.regionList = BelteTixMain.rClient.GetRegionlist();
            // The sorted ids of the kind's records are what Listed is compared with.
            var records = (kind == "Tur" ? BelteTixMain.tourList.Select(t => t.RecId) : BelteTixMain.regionList.Select(r => r.RecId)).OrderBy(i => i).ToList();
            Run(f => { Choose(f, kind); NewGroup(f, "G1", "Kemer"); NewGroup(f, "G2", "Side"); });

            Run(f =>
            {
                Choose(f, kind);
                // On opening, each record appears once and unticked: three records give three (id,
                // 0) pairs and no duplicates.
                Assert.Equal(records.Select(r => (r, 0)), Listed(f));
                Tick(f, records[0], 1);
                Tick(f, records[1], 1);
                Click(f, "simpleButton1");
            });
            var g1 = Stored(kind).Single(g => g.GroupCode == "G1");
            Assert.Equal(records.Take(2), BelteTixMain.rClient.GetFormGroupId(g1.RecId).FormGroupDetails.Select(d => d.FormId.Value).OrderBy(i => i));

            // After G1's save, the first two records are ticked and the third is not.
            var ticked = new[] { (records[0], 1), (records[1], 1), (records[2], 0) };
            Run(f =>
            {
                Choose(f, kind);
                Assert.Equal(ticked, Listed(f));
                // G2 has no members, so moving to it shows all three unticked. Moving back to G1
                // restores its ticks without adding rows.
                Focus(f, "G2");
                Assert.Equal(records.Select(r => (r, 0)), Listed(f));
                Focus(f, "G1");
                Assert.Equal(ticked, Listed(f));
            });
        }

        [Fact]
        public void A_group_is_handed_to_its_operators_and_copied_under_a_new_code()
        {
            Start();
            var ops = Operators("OP1", "OP2");
            Run(f => { Choose(f, "Operatör"); NewGroup(f, "G1", "Almanya"); });
            Run(f => { Choose(f, "Operatör"); Focus(f, "G1"); Tick(f, ops[1].RecId, 1); Click(f, "simpleButton1"); });
            var group = Stored("Operatör").Single();

            // simpleButton7 writes the group's RecId into FormGroupId of its member operator only;
            // the operator outside the group keeps null.
            Run(f => { Choose(f, "Operatör"); Focus(f, "G1"); Click(f, "simpleButton7"); });
            Assert.Equal(group.RecId, BelteTixMain.rClient.GetOperator(ops[1].RecId).FormGroupId);
            Assert.Null(BelteTixMain.rClient.GetOperator(ops[0].RecId).FormGroupId);

            Run(f =>
            {
                Choose(f, "Operatör");
                Focus(f, "G1");
                // simpleButton4 opens the copy fields; the new code and name go into CodetextEdit1
                // and NametextEdit2, and simpleButton5 saves the copy.
                Click(f, "simpleButton4");
                TestSession.Find<TextEdit>(f, "CodetextEdit1").Text = "G2";
                TestSession.Find<TextEdit>(f, "NametextEdit2").Text = "Avusturya";
                Click(f, "simpleButton5");
            });
            var copy = Stored("Operatör").Single(g => g.GroupCode == "G2");
            Assert.Equal("Avusturya", copy.GroupName);
            // The copy carries the original's one member.
            Assert.Equal(ops[1].RecId, Assert.Single(BelteTixMain.rClient.GetFormGroupId(copy.RecId).FormGroupDetails).FormId);
        }

        [Fact]
        public void A_group_needs_a_code_of_its_own_and_a_copy_needs_code_and_name()
        {
            Start();
            Operators("OP1");
            // A code of a single space counts as missing: the message is shown and nothing is
            // stored.
            var shown = Run(f => { Choose(f, "Operatör"); NewGroup(f, " ", "Adsız"); });
            Assert.Contains("Lütfen Gurup Kodu Yazınız", shown);
            Assert.Empty(Stored("Operatör"));

            Run(f => { Choose(f, "Operatör"); NewGroup(f, "G1", "Almanya"); });
            // A second group with an existing code is refused, and the first keeps its name.
            shown = Run(f => { Choose(f, "Operatör"); NewGroup(f, "G1", "Yine Almanya"); });
            Assert.Contains("Aynı Kod Mevcuttur", shown);
            Assert.Equal("Almanya", Assert.Single(Stored("Operatör")).GroupName);

            shown = Run(f =>
            {
                Choose(f, "Operatör");
                Focus(f, "G1");
                // Only the code is filled in, so the copy is refused and one group remains.
                Click(f, "simpleButton4");
                TestSession.Find<TextEdit>(f, "CodetextEdit1").Text = "G2";
                Click(f, "simpleButton5");
            });
            Assert.Contains("Adı Veya Kodu Girmediniz", shown);
            Assert.Single(Stored("Operatör"));
        }
    }
}
