/*
 * Drives the reservation import definition list through its own controls and checks both its grid
 * and the store behind rClient. Each test starts a session, grants the "ResCrossMain" right,
 * stores definitions with Definition, shows the list and clicks its bar items, which Field
 * (brought in by the static using) reaches by control name. Dialogs.Answer runs a click, answers
 * each dialog it raises with the given result and returns the texts shown, so questions and
 * refusals are asserted as lists of strings. DoubleClick opens the focused definition as a user
 * would, and other test classes can use it because it is internal.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using static BelteTix.Tests.ResStopSaleListTests;

namespace BelteTix.Tests
{
    /// <summary>The reservation import definitions as MainForm opens their list: the stored ones listed,
    /// one cancelled (after the question, answered yes) and the list reloaded without it.</summary>
    public class ReservationImportListTests
    {
        /// <summary>A definition of the operator (an Excel one unless <paramref name="more"/> changes it) stored.</summary>
        static ResCrossMain Definition(string name, Operator op, System.Action<ResCrossMain> more = null)
        {
            // Type 0 and State.New make a fresh definition, and more runs before the save, so any
            // Type or FilePath it sets is stored as well.
            var d = new ResCrossMain { Name = name, OperatorRecId = op.RecId, Type = 0, State = State.New };
            more?.Invoke(d);
            // The RecId from the store's reply is copied back, so tests can compare it with the
            // definition an opened import screen holds.
            d.RecId = (int)BelteTixMain.rClient.UpdateResCrossMain(d).RecId;
            return d;
        }

        /// <summary>
        /// Rows are read by visible index from 0 to RowCount - 1, so the names come back in the
        /// grid's current order.
        /// </summary>
        static string[] Listed(GridView view) => Enumerable.Range(0, view.RowCount).Select(i => ((ResCrossMain)view.GetRow(i)).Name).ToArray();

        [Fact]
        public void The_definitions_are_listed_and_a_cancelled_one_leaves_the_store_and_the_list()
        {
            TestSession.Start();
            TestSession.Grant("ResCrossMain");
            var tui = ReportData.Operator("TUI");
            Definition("TUI Excel", tui);
            Definition("TUI Xml", tui);
            using (var list = new ReservationImportList())
            {
                list.Show();
                var view = Field<GridView>(list, "gridViewResImport");
                Assert.Equal(new[] { "TUI Excel", "TUI Xml" }, Listed(view));

                view.FocusedRowHandle = 0;
                // Answering No first proves that refusing the question leaves the store untouched:
                // the question text is still returned and both definitions remain.
                var asked = Dialogs.Answer(DialogResult.No, () => Field<BarButtonItem>(list, "bbiDelete").PerformClick());
                Assert.Equal(new[] { "İptali Onaylıyor Musunuz?" }, asked);
                Assert.Equal(2, BelteTixMain.rClient.GetResCrossList().Count);

                Dialogs.Answer(DialogResult.Yes, () => Field<BarButtonItem>(list, "bbiDelete").PerformClick());
                // The reload is polled with ContractsData.Pump until one row is left. Then the
                // grid and the store are each checked to hold only "TUI Xml".
                Assert.True(ContractsData.Pump(() => view.RowCount == 1));
                Assert.Equal(new[] { "TUI Xml" }, Listed(view));
                Assert.Equal(new[] { "TUI Xml" }, BelteTixMain.rClient.GetResCrossList().Select(d => d.Name).ToArray());
            }
        }

        [Fact]
        public void Imported_reservations_repeated_by_voucher_and_operator_are_cleared_down_to_one()
        {
            TestSession.Start();
            TestSession.Grant("ResCrossMain");
            // Four rows, with V1/TUI twice. Clearing should keep one V1/TUI, keep V1/FTI because
            // its operator differs, and keep V2/TUI, which leaves three.
            foreach (var (voucher, op) in new[] { ("V1", "TUI"), ("V1", "TUI"), ("V1", "FTI"), ("V2", "TUI") })
                BelteTixMain.rClient.UpdateTempReservation(new TempReservation { Voucher = voucher, Operator = op, State = State.New });
            using (var list = new ReservationImportList())
            {
                list.Show();
                // Every question is answered Yes. Only the last text shown, the completion
                // message, is asserted.
                var shown = Dialogs.Answer(DialogResult.Yes, () => Field<BarButtonItem>(list, "barButtonItem2").PerformClick());
                Assert.Equal("İşlem Tamamlandı", shown.Last());
            }
            // Voucher and operator are joined and sorted, so the check does not depend on the
            // order the store returns.
            var kept = BelteTixMain.rClient.GetTempReservations(new TempReservationRequest()).Select(t => t.Voucher + "/" + t.Operator).OrderBy(t => t);
            Assert.Equal(new[] { "V1/FTI", "V1/TUI", "V2/TUI" }, kept);
        }
        /// <summary>The user double-clicks the focused definition in the grid as it is shown.</summary>
        internal static List<string> DoubleClick(GridView view, System.Action<Form> onDialog = null) => Dialogs.Answer(DialogResult.OK, () =>
            typeof(Control).GetMethod("OnDoubleClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(view.GridControl.Controls.OfType<DataGridView>().Single(), new object[] { System.EventArgs.Empty }), onDialog);

        [Fact]
        public void A_definition_opened_gives_its_import_screen_its_operator_and_the_sale_date_of_its_file_and_Juniper_needs_its_users()
        {
            TestSession.Start();
            TestSession.Grant("ResCrossMain");
            BelteTixMain.rClient.UpdateServiceType(new ServiceType { Code = "TRF", SType = 1 }); // the import screen's transfer kind
            BelteTixMain.ServiceType = BelteTixMain.rClient.GetServiceTypeList();
            var tui = ReportData.Operator("TUI");
            // Type 12 with a file named Res_20240315_A.txt, so the screen's SatisTarih is expected
            // to be 15 March 2024, the date in the name.
            var web = Definition("TUI Web", tui, d => { d.Type = 12; d.FilePath = @"C:\imp\Res_20240315_A.txt"; });
            // A Type 34 definition with no integration users stored, so opening it must be refused
            // with the missing-configuration message.
            Definition("Juniper", tui, d => d.Type = 34);
            using (var list = new ReservationImportList())
            {
                list.Show();
                var view = Field<GridView>(list, "gridViewResImport");
                view.FocusedRowHandle = 0;
                // An empty result means the double-click showed no message before the import
                // screen opened.
                Assert.Empty(DoubleClick(view));
                var screen = Application.OpenForms.OfType<TextIntegrationForm>().Single();
                try
                {
                    // The screen's recr must be the stored definition and its opr the definition's
                    // operator.
                    Assert.Equal(web.RecId, screen.recr.RecId);
                    Assert.Equal(tui.RecId, screen.opr.RecId);
                    Assert.Equal(new System.DateTime(2024, 3, 15), screen.SatisTarih);
                }
                finally
                {
                    Field<Timer>(screen, "timer1").Stop(); // its reading of the source is the import screen's own job
                    screen.Close();
                }

                // Row 1 is the Juniper definition, stored second. Its refusal text is returned and
                // no import screen is left open.
                view.FocusedRowHandle = 1;
                Assert.Equal(new[] { "Entegrasyon Kullanıcılarında Juniper Konfigurasyonu Eksik" }, DoubleClick(view));
                Assert.Empty(Application.OpenForms.OfType<TextIntegrationForm>());
            }
        }

        [Fact]
        public void A_definition_without_a_file_opens_its_import_screen_and_a_file_name_without_a_real_date_gives_no_sale_date()
        {
            TestSession.Start();
            TestSession.Grant("ResCrossMain");
            BelteTixMain.rClient.UpdateServiceType(new ServiceType { Code = "TRF", SType = 1 }); // the import screen's transfer kind
            BelteTixMain.ServiceType = BelteTixMain.rClient.GetServiceTypeList();
            var tui = ReportData.Operator("TUI");
            // Type 14 with no FilePath: the screen must open even though there is no file to take
            // a date from.
            var web = Definition("TUI Web", tui, d => d.Type = 14);
            Definition("TUI Excel", tui, d => d.FilePath = @"C:\imp\Res_20241305_A.txt");
            using (var list = new ReservationImportList())
            {
                list.Show();
                var view = Field<GridView>(list, "gridViewResImport");
                // 2024, month 13, day 05 is no date
                Assert.Null(view.GetRowCellValue(System.Array.IndexOf(Listed(view), "TUI Excel"), Field<DevExpress.XtraGrid.Columns.GridColumn>(list, "gridColumn1")));
                // Rows are looked up by name, so the test does not rely on the list's order.
                view.FocusedRowHandle = System.Array.IndexOf(Listed(view), "TUI Web");
                Assert.Empty(DoubleClick(view));
                var screen = Application.OpenForms.OfType<TextIntegrationForm>().Single();
                try
                {
                    Assert.Equal(web.RecId, screen.recr.RecId);
                }
                finally
                {
                    Field<Timer>(screen, "timer1").Stop();
                    screen.Close();
                }
            }
        }

        [Fact]
        public void A_definition_entered_on_its_card_is_stored_and_listed_and_one_without_a_name_is_refused()
        {
            TestSession.Start();
            TestSession.Grant("ResCrossMain");
            var tui = ReportData.Operator("TUI");
            using (var list = new ReservationImportList())
            {
                list.Show();
                var view = Field<GridView>(list, "gridViewResImport");
                List<string> refused = null;
                // The card is handled in the onDialog callback. With only the operator set, the
                // first save is refused with its message; then a name is typed and the save is
                // repeated.
                Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(list, "bbiNewRecord").PerformClick(), card =>
                {
                    var edit = (ReservationImportEdit)card;
                    edit.operatorLookUpEdit.EditValue = tui.RecId;
                    refused = Dialogs.Answer(DialogResult.OK, () => edit.saveButton.PerformClick());
                    edit.nameTextEdit.Text = "TUI Excel";
                    edit.saveButton.PerformClick();
                });
                Assert.Equal(new[] { "Adı ve operatörü giriniz" }, refused);
                // Pump until the stored definition shows in the grid.
                Assert.True(ContractsData.Pump(() => view.RowCount == 1));
                Assert.Equal(new[] { "TUI Excel" }, Listed(view));
                // The store holds a single definition, carrying the operator picked on the card.
                Assert.Equal(tui.RecId, BelteTixMain.rClient.GetResCrossList().Single().OperatorRecId);
            }
        }

        [Fact]
        public void A_listed_definition_changed_on_its_card_is_stored_and_listed_with_its_new_name()
        {
            TestSession.Start();
            TestSession.Grant("ResCrossMain");
            var stored = Definition("TUI Excel", ReportData.Operator("TUI"));
            using (var list = new ReservationImportList())
            {
                list.Show();
                var view = Field<GridView>(list, "gridViewResImport");
                view.FocusedRowHandle = 0;
                // bbiUpdate opens the focused definition on its card, which must show the stored
                // name before it is changed.
                Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(list, "bbiUpdate").PerformClick(), card =>
                {
                    var edit = (ReservationImportEdit)card;
                    Assert.Equal("TUI Excel", edit.nameTextEdit.Text);
                    edit.nameTextEdit.Text = "TUI Xml";
                    edit.saveButton.PerformClick();
                });
                Assert.True(ContractsData.Pump(() => Listed(view).SequenceEqual(new[] { "TUI Xml" })));
                // The same RecId with the new name shows the card updated the stored definition
                // instead of adding a second one.
                Assert.Equal((stored.RecId, "TUI Xml"), (BelteTixMain.rClient.GetResCrossList().Single().RecId, BelteTixMain.rClient.GetResCrossList().Single().Name));
            }
        }
    }
}
