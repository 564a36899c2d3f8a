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

        static void Type(Form form, string editor, object value)
        {
            var edit = Field<DevExpress.XtraEditors.BaseEdit>(form, editor);
            edit.EditValue = value;
            foreach (Binding binding in edit.DataBindings) binding.WriteValue();
        }

        [Fact]
        public void A_new_line_typed_in_on_the_card_is_priced_from_the_hotels_stored_contract()
        {
            TestSession.Start();
            TestSession.Grant("Reservations");
            ReservationListTests.CodeCaptions("Reservations");
            var (contract, hotel) = WebApiFixContract.Store(year: 2031);
            BelteTixMain.hotelList = BelteTixMain.rClient.GetHotellist();
            using (var list = new ReservationList())
            {
                list.Show();
                Field<BarButtonItem>(list, "barButtonItem1").PerformClick();
                var card = Application.OpenForms.OfType<ReservationEdit>().Last();
                ReservationEditTests.Enter(card, "operatorSearchLookUpEdit", ReportData.Operator("TUI").RecId);
                ReservationEditTests.Enter(card, "dtStyBeg", new DateTime(2031, 6, 14));
                ReservationEditTests.Enter(card, "dtStyEnd", new DateTime(2031, 6, 17));
                ReservationDetail line = null;
                double? priced = null;
                Exception failed = null;
                Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(card, "barButtonItem2").PerformClick(), form =>
                {
                    try
                    {
                        line = Field<ReservationDetail>(form, "oReservationDetail");
                        // the hotel brings its contract; board, room, accommodation and pax typed in, each reaching the line as its field is left
                        Type(form, "hotelSearchLookUpEdit", hotel.RecId);
                        Type(form, "srcBuyBoard", WebApiFixContract.Board);
                        Type(form, "lkpRoom", WebApiFixContract.Room);
                        Type(form, "mRoom", 2);
                        Type(form, "lookUpEdit15", 2);
                        Type(form, "spAdult", 2);
                        Assert.Empty(Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(form, "barButtonItem4").PerformClick(), prices =>
                        {
                            var rows = (List<InvoiceCalcControl>)Field<BindingSource>(prices, "InvoiceSource").DataSource;
                            priced = rows.Single(r => r.ServiceType == 1 && r.BuySale == 0 && r.RoundTrip == 0).Amount;
                            Field<BarButtonItem>(prices, "barButtonItem1").PerformClick();
                        }));
                    }
                    catch (Exception e) { failed = e; }
                    finally { if (!form.IsDisposed) form.Close(); }
                });
                Assert.Null(failed);
                // 2 adults, 14-17 June: 210 + 210 + 255 from the contract's periods
                Assert.Equal(675, priced);
                Assert.Equal(new int?[] { hotel.RecId, contract.RecId, WebApiFixContract.Board, WebApiFixContract.Room, 2 }, new[] { line.BuyHotelId, line.BuyInvContractId, line.BuyBoardId, line.BuyRoomTypeId, (int?)line.BuyAccommodationType });
                card.Dispose();
            }
        }
    }
}
