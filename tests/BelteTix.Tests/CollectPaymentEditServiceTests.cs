/*
 * These tests open the service collection card for one invoice, as PayRecControlList would, enter
 * a document number and service check boxes, click save, and check the messages shown and the
 * collection stored through rClient. With the fixed invoice (amount 1000, rate 30, early booking
 * 10), an accommodation collection is 1000 less 10%, which is 900, and 900 × 30 gives 27000 in
 * local money. A missing document number or an unticked service type brings a message and stores
 * nothing.
 */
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
    /// <summary>A collection recorded against a reservation invoice as the collection/payment control list
    /// opens the service collection card: the accommodation share (less its early-booking rate) stored
    /// with the document number; a card without a document number or without a service type refused.</summary>
    public class CollectPaymentEditServiceTests
    {
        /// <summary>
        /// The fixed RecId 41 is what the assertions pass to GetCollectPaymentList to read the
        /// stored collection back.
        /// </summary>
        static PayRecControl Invoice() => new PayRecControl { RecId = 41, BuySale = 1, CurrencyId = 2, Amount = 1000, CurrencyAmount = 30, EBRate = 10 };

        /// <summary>Opens the card as PayRecControlList does for the focused invoice, fills it in and saves
        /// (every question answered yes); returns the message texts.</summary>
        static List<string> Save(string documentNo, bool accommodation)
        {
            // The card is opened while a PayRecControlList is shown, as it is when the program
            // opens it.
            using (var opener = new PayRecControlList())
            {
                opener.Show();
                var invoice = Invoice();
                var card = new CollectPaymentEditService();
                card.CollectPaymentId = invoice.RecId;
                card.Lock = false;
                card.ColPay = (byte)invoice.BuySale.Value;
                card.fatutaIdleri = new List<PayRecControl> { invoice };
                // Without included services the extra amounts are not taken off; the second test
                // sets this to true.
                card.servicesIncluded = false;
                var shown = new List<string>();
                Exception failed = null;
                // The outer Answer shows the card modally and runs the callback once it is up; the
                // inner Answer collects the messages from the save, all answered Yes.
                shown.AddRange(Dialogs.Answer(DialogResult.Yes, () => card.ShowDialog(), f =>
                {
                    try
                    {
                        shown.AddRange(Dialogs.Answer(DialogResult.Yes, () =>
                        {
                            Field<TextEdit>(card, "FatNotextEdit1").Text = documentNo;
                            Field<CheckEdit>(card, "accCheck").Checked = accommodation;
                            Field<BarButtonItem>(card, "KaydetButtonItem1").PerformClick();
                        }));
                    }
                    catch (Exception e) { failed = e; }
                    finally { if (!card.IsDisposed) card.Close(); }
                }));
                // An exception from inside the dialog callback is kept until the card has closed,
                // then thrown again wrapped.
                if (failed != null) throw new Exception("on the collection card", failed);
                return shown;
            }
        }

        [Fact]
        public void The_accommodation_share_of_the_invoice_is_stored_as_a_collection()
        {
            TestSession.Start();
            var shown = Save("F-100", true);

            Assert.Equal(new[] { "Kaydı Onaylıyor Musunuz?" }, shown);
            var stored = BelteTixMain.rClient.GetCollectPaymentList(41, 1, "").Single();
            Assert.Equal("F-100", stored.DocumentNo);
            // 1000 less the 10% early-booking rate gives 900.
            Assert.Equal(900, stored.Amount);
            // 900 multiplied by the invoice's CurrencyAmount of 30 gives 27000.
            Assert.Equal(27000, stored.LocalAmount);
            Assert.Equal(1, stored.CollPayType);
            Assert.Equal(0, stored.ProcessType);
        }

        [Fact]
        public void A_second_save_on_the_open_card_takes_the_services_off_the_invoice_once()
        {
            TestSession.Start();
            var invoice = Invoice();
            // The invoice gets extras of 100 and 3000 in local money, which the save with
            // servicesIncluded takes off.
            invoice.ExtraAmount = 100;
            invoice.ExtraLocalAmount = 3000;
            using (var opener = new PayRecControlList())
            {
                opener.Show();
                var card = new CollectPaymentEditService { CollectPaymentId = invoice.RecId, ColPay = 1, fatutaIdleri = new List<PayRecControl> { invoice }, servicesIncluded = true };
                Dialogs.Answer(DialogResult.Yes, () => card.ShowDialog(), f =>
                {
                    Dialogs.Answer(DialogResult.Yes, () =>
                    {
                        // Transfer ticked first: the invoice has none, so nothing is stored and the card stays open.
                        Field<TextEdit>(card, "FatNotextEdit1").Text = "F-100";
                        Field<CheckEdit>(card, "trfCheck").Checked = true;
                        Field<BarButtonItem>(card, "KaydetButtonItem1").PerformClick();
                        Field<CheckEdit>(card, "trfCheck").Checked = false;
                        Field<CheckEdit>(card, "accCheck").Checked = true;
                        Field<BarButtonItem>(card, "KaydetButtonItem1").PerformClick();
                    });
                    if (!card.IsDisposed) card.Close();
                });
            }

            // 1000 less the extra 100, less 10 % early booking.
            Assert.Equal(810, BelteTixMain.rClient.GetCollectPaymentList(41, 1, "").Single().Amount, 5);
            // The invoice object passed to the card still holds 1000 after both saves, so the
            // extra was taken off only once.
            Assert.Equal(1000, invoice.Amount);
        }

        [Fact]
        public void A_card_without_a_document_number_or_a_service_type_is_refused()
        {
            TestSession.Start();
            Assert.Equal(new[] { "Fatura Numarası Giriniz" }, Save("", true));
            // With a number but no service type ticked, the card asks for a type.
            Assert.Equal(new[] { "Tip seçiniz" }, Save("F-100", false));
            // Neither refused card stored a collection.
            Assert.Empty(BelteTixMain.rClient.GetCollectPaymentList(41, 1, ""));
        }
    }
}
