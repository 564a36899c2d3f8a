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
        static ResCrossMain Definition(string name, Operator op)
        {
            var d = new ResCrossMain { Name = name, OperatorRecId = op.RecId, Type = 0, State = State.New };
            d.RecId = (int)BelteTixMain.rClient.UpdateResCrossMain(d).RecId;
            return d;
        }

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
                var asked = Dialogs.Answer(DialogResult.No, () => Field<BarButtonItem>(list, "bbiDelete").PerformClick());
                Assert.Equal(new[] { "İptali Onaylıyor Musunuz?" }, asked);
                Assert.Equal(2, BelteTixMain.rClient.GetResCrossList().Count);

                Dialogs.Answer(DialogResult.Yes, () => Field<BarButtonItem>(list, "bbiDelete").PerformClick());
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
            foreach (var (voucher, op) in new[] { ("V1", "TUI"), ("V1", "TUI"), ("V1", "FTI"), ("V2", "TUI") })
                BelteTixMain.rClient.UpdateTempReservation(new TempReservation { Voucher = voucher, Operator = op, State = State.New });
            using (var list = new ReservationImportList())
            {
                list.Show();
                var shown = Dialogs.Answer(DialogResult.Yes, () => Field<BarButtonItem>(list, "barButtonItem2").PerformClick());
                Assert.Equal("İşlem Tamamlandı", shown.Last());
            }
            var kept = BelteTixMain.rClient.GetTempReservations(new TempReservationRequest()).Select(t => t.Voucher + "/" + t.Operator).OrderBy(t => t);
            Assert.Equal(new[] { "V1/FTI", "V1/TUI", "V2/TUI" }, kept);
        }
    }
}
