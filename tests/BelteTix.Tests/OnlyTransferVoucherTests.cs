using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using BelteTix.Reports;
using BelteTix.Transport.TransportForms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Xunit;
using static BelteTix.Tests.TestSession;

namespace BelteTix.Tests
{
    /// <summary>_041_OnlyTransferVoucher: the voucher of a transfer-only booking, printed from OnlyTransfersList
    /// through _041_OnlyTransferVoucherFilter.</summary>
    public class OnlyTransferVoucherTests
    {
        [Fact]
        public void The_voucher_of_the_focused_booking_prints_its_voucher_and_dates()
        {
            ReportScreen.Start();
            var tui = ReportData.Operator("TUI");
            using (var list = OnlyTransfersListTests.Open())
            {
                OnlyTransfersListTests.Save(OnlyTransfersListTests.OpenNew(list), tui, "TR1", new DateTime(2031, 7, 1), new DateTime(2031, 7, 8));
                OnlyTransfersListTests.ListFirst(list, tui);

                DevExpress.XtraReports.UI.XtraReport report = null;
                Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(list, "barButtonItem44").PerformClick(), d =>
                {
                    try { report = ReportScreen.Previewed(() => ReportScreen.Field<SimpleButton>(d, "previewButton").PerformClick()); }
                    finally { d.Close(); }
                });

                Assert.IsType<_041_OnlyTransferVoucher>(report);
                var booking = Assert.Single(((IList)report.DataSource).Cast<OnlyTransfer>());
                Assert.Equal("TR1", booking.Voucher);
                Assert.Equal(new[] { "Voucher :", "TR1" }, ReportScreen.Line(report, "Voucher :"));
                Assert.Equal(new[] { "Tarih :", "01.07.2031", "08.07.2031" }, ReportScreen.Line(report, "Tarih :"));
                Assert.Equal(new[] { "Operatör :", "TUI" }, ReportScreen.Line(report, "Operatör :"));
            }
        }
    }
}
