// Waits for the reservation screens to enter the build: the reservation list opens OnlyTransferEdit, which
// names OnlyTransfersList, whose code names MainForm and CrossDefination (both still left out); then this file
// moves to tests/BelteTix.Tests/. It passes in a scratch build that has placeholder MainForm and CrossDefination.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Xunit;
using static BelteTix.Tests.ResStopSaleListTests;

namespace BelteTix.Tests
{
    /// <summary>The reservation card as the reservation list's New opens it: a reservation with its
    /// operator, voucher and stay dates saved; the refused ones.</summary>
    public class ReservationEditTests
    {
        static ReservationEdit OpenNew(ReservationList list)
        {
            Field<BarButtonItem>(list, "barButtonItem1").PerformClick();
            return Application.OpenForms.OfType<ReservationEdit>().Last();
        }

        internal static void Enter(Form form, string editor, object value)
        {
            Field<BaseEdit>(form, editor).EditValue = value;
            form.ValidateChildren(ValidationConstraints.None);
        }

        static List<string> Save(ReservationEdit card, Operator op, string voucher, DateTime begin, DateTime end)
        {
            // each entry reaches the reservation as the user leaves its field
            Enter(card, "operatorSearchLookUpEdit", op.RecId);
            Enter(card, "txtVoucher", voucher);
            Enter(card, "dtStyBeg", begin);
            Enter(card, "dtStyEnd", end);
            return Dialogs.Answer(DialogResult.Yes, () => Field<BarButtonItem>(card, "barButtonItem1").PerformClick());
        }

        [Fact]
        public void A_new_reservation_is_saved_with_its_operator_voucher_and_stay_dates()
        {
            TestSession.Start();
            TestSession.Grant("Reservations");
            ReservationListTests.CodeCaptions("Reservations");
            var tui = ReportData.Operator("TUI");
            using (var list = new ReservationList())
            {
                list.Show();
                var card = OpenNew(list);
                var shown = Save(card, tui, "V100", new DateTime(2031, 6, 1), new DateTime(2031, 6, 8));

                Assert.Equal("Yapılan değişiklikler kaydedilsin mi?", shown.First());
                var stored = BelteTixMain.rClient.GetReservationByVoucher("V100", tui.RecId);
                Assert.NotNull(stored);
                Assert.Equal(new DateTime(2031, 6, 8), stored.EndDate);
                if (!card.IsDisposed) card.Close();
            }
        }

        [Fact]
        public void A_reservation_without_a_voucher_or_with_its_stay_dates_reversed_is_refused()
        {
            TestSession.Start();
            TestSession.Grant("Reservations");
            ReservationListTests.CodeCaptions("Reservations");
            var tui = ReportData.Operator("TUI");
            using (var list = new ReservationList())
            {
                list.Show();
                var card = OpenNew(list);
                Assert.Contains("Voucher Yazınız", Save(card, tui, "", new DateTime(2031, 6, 1), new DateTime(2031, 6, 8)));
                Assert.Contains("Konaklama bitiş tarihi başlangıç tarihinden büyük olamaz...", Save(card, tui, "V100", new DateTime(2031, 6, 8), new DateTime(2031, 6, 1)));
                Assert.Null(BelteTixMain.rClient.GetReservationByVoucher("V100", tui.RecId));
                card.Dispose();
            }
        }
    }
}
