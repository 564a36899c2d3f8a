// Waits for TransferOperationDetail to enter the build with MainForm (MainForm opens it and its code
// opens TransferVehicleEdit, which waits too); then this file moves to tests/BelteTix.Tests/.
using System;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.BandedGrid;
using Xunit;
using static BelteTix.Tests.ResStopSaleListTests;

namespace BelteTix.Tests
{
    /// <summary>The transfer operation detail as MainForm opens it: the transfers of the arrival dates and
    /// operator picked are listed; a search without any date pair is refused.</summary>
    public class TransferOperationDetailTests
    {
        static void Transfer(Operator op, DateTime day, string duty)
            => BelteTixMain.rClient.UpdateTransferInfo(new TransferInfo { OperatorId = op.RecId, FlightDate = day, DutyCode = duty, GD = "G" });

        static TransferOperationDetail Open()
        {
            TestSession.Grant("TransferOperationDetail");
            var screen = new TransferOperationDetail();
            screen.Show();
            return screen;
        }

        [Fact]
        public void The_transfers_of_the_arrival_dates_and_operator_are_listed()
        {
            TestSession.Start();
            var tui = ReportData.Operator("TUI");
            var fti = ReportData.Operator("FTI");
            Transfer(tui, new DateTime(2031, 7, 1), "D1");
            Transfer(fti, new DateTime(2031, 7, 1), "D2");
            Transfer(tui, new DateTime(2031, 7, 5), "D3");
            using (var screen = Open())
            {
                Field<DateEdit>(screen, "dateEdit1").EditValue = new DateTime(2031, 7, 1);
                Field<DateEdit>(screen, "dateEdit2").EditValue = new DateTime(2031, 7, 2);
                Field<LookUpEdit>(screen, "lookUpEdit1").EditValue = tui.RecId;
                var shown = Dialogs.Answer(DialogResult.OK, () => Field<SimpleButton>(screen, "simpleButton1").PerformClick());

                Assert.Empty(shown);
                var view = Field<BandedGridView>(screen, "bandedGridView1");
                Assert.Equal(new[] { "D1" }, Enumerable.Range(0, view.RowCount).Select(i => ((TransferOperationDetailObject)view.GetRow(i)).DutyCode).ToArray());
            }
        }

        [Fact]
        public void A_search_without_a_date_pair_is_refused()
        {
            TestSession.Start();
            using (var screen = Open())
            {
                Field<DateEdit>(screen, "dateEdit1").EditValue = new DateTime(2031, 7, 1);
                var shown = Dialogs.Answer(DialogResult.OK, () => Field<SimpleButton>(screen, "simpleButton1").PerformClick());
                Assert.Equal(new[] { "Lütfen Geliş ya da Dönüş tarihlerini doldurunuz" }, shown);
            }
        }
    }
}
