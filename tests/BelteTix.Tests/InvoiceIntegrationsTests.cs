/*
 * Tests the e-invoice import screen and the match dialog it opens. InvoiceFile writes a
 * one-invoice XML with a chosen voucher, supplier tax number and amount, and Open selects the
 * first import type and sets the file path. Reading the file fills the grid and writes a JSON copy
 * beside it. Closing an invoice through the dialog stores a match for the stay and marks the
 * invoice imported in that copy. A missing file and an unmatched invoice each give one message and
 * store nothing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using BelteTix.Import;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>InvoiceIntegrations (supplier e-invoices read from a file) and InvoiceIntegrationMatch
    /// (an invoice closed against the stay it is for).</summary>
    public class InvoiceIntegrationsTests
    {
        /// <summary>
        /// The voucher sits after the '|' in the note and the tax number in the supplier's
        /// identification. The first test stores a hotel and stay with these values so the invoice
        /// can be matched. The calculation rate is fixed at 2.
        /// </summary>
        static string InvoiceFile(string voucher, string taxNo, string amount, string name = "invoices.xml")
        {
            var path = Path.Combine(TestSession.Folder, name);
            File.WriteAllText(path,
                "<ElementList xmlns:cbc=\"urn:cbc\" xmlns:cac=\"urn:cac\"><Invoice>" +
                "<cbc:ID>INV2025000017</cbc:ID><cbc:IssueDate>2025-06-20</cbc:IssueDate><cbc:InvoiceTypeCode>SATIS</cbc:InvoiceTypeCode>" +
                "<cbc:Note>#acc# Anna Schmidt|" + voucher + "</cbc:Note>" +
                "<cac:AccountingSupplierParty><cac:Party><cac:PartyIdentification><cbc:ID schemeID=\"VKN\">" + taxNo + "</cbc:ID></cac:PartyIdentification>" +
                "<cac:PartyName><cbc:Name>Sea Hotel</cbc:Name></cac:PartyName></cac:Party></cac:AccountingSupplierParty>" +
                "<cac:PricingExchangeRate><cbc:CalculationRate>2</cbc:CalculationRate></cac:PricingExchangeRate>" +
                "<cac:LegalMonetaryTotal><cbc:TaxInclusiveAmount currencyID=\"EUR\">" + amount + "</cbc:TaxInclusiveAmount></cac:LegalMonetaryTotal>" +
                "<cac:InvoiceLine><cbc:ID>1</cbc:ID></cac:InvoiceLine>" +
                "</Invoice></ElementList>");
            return path;
        }

        static InvoiceIntegrations Open(string file)
        {
            var screen = new InvoiceIntegrations();
            screen.Show();
            // Index 0 picks the first import type, and the path is set directly rather than
            // through the browse button.
            TestSession.Find<ComboBoxEdit>(screen, "comboBoxEdit1").SelectedIndex = 0;
            TestSession.Find<ButtonEdit>(screen, "sb_FilePath").EditValue = file;
            return screen;
        }

        [Fact]
        public void An_invoice_file_is_listed_and_closing_an_invoice_matches_it_to_the_stay_and_marks_it_imported()
        {
            TestSession.Start();
            var hotel = ReportData.Hotel("Sea Hotel");
            // The hotel gets the invoice's supplier tax number, and hotelList is reloaded so the
            // screen sees the change.
            hotel.TaxNo = "1234567890";
            BelteTixMain.rClient.UpdateHotel(hotel);
            BelteTixMain.hotelList = BelteTixMain.rClient.GetHotellist();
            var stay = ReportData.Reservation(ReportData.Operator("Sunny Tours"), hotel, "V-1001", new DateTime(2025, 6, 10), 7, 2);
            var file = InvoiceFile("V-1001", "1234567890", "500");

            using (var screen = Open(file))
            {
                TestSession.Find<SimpleButton>(screen, "sb_Start").PerformClick();
                var rows = (List<ImportInvoiceDto>)TestSession.Field<GridView>(screen, "gv_Imports").DataSource;
                var invoice = rows.Single();
                Assert.Equal("INV2025000017", invoice.InvoiceNo);
                Assert.Equal("1234567890", invoice.TaxNo);
                Assert.Equal(500, invoice.Amount);
                Assert.Equal("V-1001", Convert.ToString((object)invoice.Voucher));
                // The parsed invoices are also written to a file of the same name with a .json
                // extension.
                Assert.True(File.Exists(file.Replace(".xml", ".json")));

                TestSession.Field<GridView>(screen, "gv_Imports").FocusedRowHandle = 0;
                // The close button opens the match dialog, and clicking sb_Match there stores the
                // match.
                Dialogs.Answer(DialogResult.OK, () => TestSession.Field<DevExpress.XtraBars.BarButtonItem>(screen, "bbi_CloseInvoice").PerformClick(),
                    d => TestSession.Find<SimpleButton>(d, "sb_Match").PerformClick());

                var match = BelteTixMain.rClient.GetInvoiceMatchtList(0, 0, 0, "INV2025000017", stay.RecId, 0, 0, true).Single();
                Assert.Equal(500, match.CurrAmount);
                // LocalAmount is the currency amount times the file's rate: 500 × 2 = 1000.
                // InvoiceDate comes from the issue date.
                Assert.Equal(1000, match.LocalAmount);
                Assert.Equal(new DateTime(2025, 6, 20), match.InvoiceDate);
                var saved = JsonConvert.DeserializeObject<List<ImportInvoiceDto>>(File.ReadAllText(file.Replace(".xml", ".json")));
                // The JSON copy is read back to show the Imported flag was saved after the match.
                Assert.True(saved.Single().Imported);
            }
        }

        [Fact]
        public void An_invoice_file_with_an_upper_case_extension_keeps_its_invoices_beside_the_json_copy()
        {
            TestSession.Start();
            // With an upper-case extension, the copy is expected at INVOICES.json. The source must
            // still hold its XML afterwards, not be overwritten by the copy.
            var file = InvoiceFile("V-1001", "1234567890", "500", "INVOICES.XML");
            using (var screen = Open(file))
            {
                TestSession.Find<SimpleButton>(screen, "sb_Start").PerformClick();
                Assert.Single((List<ImportInvoiceDto>)TestSession.Field<GridView>(screen, "gv_Imports").DataSource);
            }
            Assert.StartsWith("<ElementList", File.ReadAllText(file));
            Assert.Equal("INV2025000017", JsonConvert.DeserializeObject<List<ImportInvoiceDto>>(File.ReadAllText(Path.Combine(TestSession.Folder, "INVOICES.json"))).Single().InvoiceNo);
        }

        [Fact]
        public void Nothing_is_read_without_a_file_and_an_invoice_is_not_closed_without_a_stay()
        {
            TestSession.Start();
            using (var screen = Open(""))
            {
                // An empty path stops the read with a single message box.
                var shown = Dialogs.Answer(DialogResult.OK, () => TestSession.Find<SimpleButton>(screen, "sb_Start").PerformClick());
                Assert.Equal(new[] { "Dosya seçiniz" }, shown);

                // Nothing stored has this voucher or tax number.
                TestSession.Find<ButtonEdit>(screen, "sb_FilePath").EditValue = InvoiceFile("V-404", "999", "80");
                TestSession.Find<SimpleButton>(screen, "sb_Start").PerformClick();
                TestSession.Field<GridView>(screen, "gv_Imports").FocusedRowHandle = 0;
                // The dialog is closed here after the refused match so the close action returns.
                var refused = Dialogs.Answer(DialogResult.OK, () => TestSession.Field<DevExpress.XtraBars.BarButtonItem>(screen, "bbi_CloseInvoice").PerformClick(),
                    d => { TestSession.Find<SimpleButton>(d, "sb_Match").PerformClick(); d.Close(); });
                Assert.Equal(new[] { "Faturanın eşleşeceği konaklamayı seçiniz" }, refused);
                // No match is stored and the row stays unimported.
                Assert.Empty(BelteTixMain.rClient.GetInvoiceMatchtList(0, 0, 0, "INV2025000017", 0, 0, 0, true));
                Assert.False(((List<ImportInvoiceDto>)TestSession.Field<GridView>(screen, "gv_Imports").DataSource).Single().Imported);
            }
        }
    }
}
