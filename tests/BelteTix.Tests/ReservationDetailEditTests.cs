using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraBars;
using Xunit;
using static BelteTix.Tests.TestSession;

namespace BelteTix.Tests
{
    /// <summary>A reservation line as the reservation card's "new line" opens it: for the card's
    /// operator and stay; refused before the card has them.</summary>
    public class ReservationDetailEditTests
    {
        [Fact]
        public void A_new_line_opens_for_the_cards_voucher_and_operator_only_once_the_card_has_its_operator_and_stay()
        {
            TestSession.Start();
            TestSession.Grant("Reservations");
            ReservationListTests.CodeCaptions("Reservations");
            var tui = ReportData.Operator("TUI");
            ReportData.Hotel("Sun Beach");
            using (var list = new ReservationList())
            {
                list.Show();
                Field<BarButtonItem>(list, "barButtonItem1").PerformClick();
                var card = Application.OpenForms.OfType<ReservationEdit>().Last();
                List<string> NewLine(Action<Form> onDialog = null) => Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(card, "barButtonItem2").PerformClick(), onDialog);

                Assert.Equal(new[] { "Operatör Seçiniz" }, NewLine());
                ReservationEditTests.Enter(card, "operatorSearchLookUpEdit", tui.RecId);
                Assert.Equal(new[] { "Konaklama Tarihlerini Seçiniz" }, NewLine());

                ReservationEditTests.Enter(card, "txtVoucher", "V100");
                ReservationEditTests.Enter(card, "dtStyBeg", new DateTime(2031, 6, 1));
                ReservationEditTests.Enter(card, "dtStyEnd", new DateTime(2031, 6, 8));
                string title = null;
                Exception failed = null;
                NewLine(form => { try { title = form.Text; form.Close(); } catch (Exception e) { failed = e; } });
                Assert.Null(failed);
                Assert.Equal("Voucher No: V100 , Operator: TUI ,Oda No:1", title);
                card.Dispose();
            }
        }
    }
}
