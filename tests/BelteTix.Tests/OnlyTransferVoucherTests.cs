/*
 * Checks the voucher report of a transfer-only booking as it is printed from the booking list.
 * Each test calls ReportScreen.Start, then Printed, which stores a TUI booking TR1 through
 * OnlyTransfersList and can first replace its guests. Printed then lists the booking and clicks
 * the voucher item; the filter dialog that opens has its preview button clicked, and the report it
 * previews is returned. The company test first makes a company with a logo on CompanyList, so the
 * voucher's heading is filled from it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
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
            var report = Printed();

            Assert.IsType<_041_OnlyTransferVoucher>(report);
            // The report's data source holds exactly this one booking.
            var booking = Assert.Single(((IList)report.DataSource).Cast<OnlyTransfer>());
            Assert.Equal("TR1", booking.Voucher);
            // ReportScreen.Line gives the cells of the report line that starts with the label.
            Assert.Equal(new[] { "Voucher :", "TR1" }, ReportScreen.Line(report, "Voucher :"));
            // Begin and end dates, printed as dd.MM.yyyy.
            Assert.Equal(new[] { "Tarih :", "01.07.2031", "08.07.2031" }, ReportScreen.Line(report, "Tarih :"));
            Assert.Equal(new[] { "Operatör :", "TUI" }, ReportScreen.Line(report, "Operatör :"));
        }

        [Fact]
        public void A_company_made_on_the_company_list_with_a_logo_heads_the_voucher_with_its_title_address_and_phone()
        {
            ReportScreen.Start();
            var logo = Path.Combine(TestSession.Folder, "logo.png");
            // A 4 x 4 PNG saved in the session folder; its bytes are what the logo editor is
            // filled with.
            using (var image = new System.Drawing.Bitmap(4, 4)) image.Save(logo, System.Drawing.Imaging.ImageFormat.Png);
            object[] reopened = null;
            using (var companies = new CompanyList())
            {
                companies.Show();
                // the logo editor takes the picture file's bytes, as its button leaves them; Mono's file dialog is not driven here:
                // closed or moved on at once from a folder it lists with pictures, its thumbnail thread hangs or aborts Mono
                Dialogs.Answer(DialogResult.OK, () => companies.newItem.PerformClick(), d => CodeListScreensTests.Fill(d, ("CompanyCode", "BLT"), ("Name", "Belte"),
                    ("CompanyLogo", File.ReadAllBytes(logo)), ("Title1", "Belte Turizm"), ("Adress", "Lara Cad. 5"), ("Address1", "Antalya"), ("Tel1", "0242 111 22 33"), ("TaxNo", "1234567890")));
                // The stored company is opened again for editing, and its editors' values are read
                // back along with the width of the logo image.
                Dialogs.Answer(DialogResult.OK, () => companies.editItem.PerformClick(), d =>
                {
                    reopened = new[] { "Title1", "Adress", "Tel1", "TaxNo", "CompanyLogo" }.Select(n => Find<BaseEdit>(d, n + "Edit").EditValue)
                        .Append(Find<PictureEdit>(d, "CompanyLogoEdit").Image?.Width).ToArray();
                    d.Close();
                });
            }
            // A width of 4 shows that the stored bytes load back as the same picture.
            Assert.Equal(new object[] { "Belte Turizm", "Lara Cad. 5", "0242 111 22 33", "1234567890", File.ReadAllBytes(logo), 4 }, reopened);

            // Printed after the company exists, so its logo and fields head the voucher.
            var report = Printed();
            Assert.NotNull(ReportScreen.Field<DevExpress.XtraReports.UI.XRPictureBox>(report, "xrPictureBox1").Image);
            Assert.Equal(new[] { "Unvan:", "Belte Turizm" }, ReportScreen.Line(report, "Unvan:"));
            // The address line joins Adress and Address1 with a space.
            Assert.Equal("Lara Cad. 5 Antalya", ReportScreen.Line(report, "Adres:")[1].Trim());
            Assert.Equal("0242 111 22 33", ReportScreen.Line(report, "Telefon:")[1].Trim());
        }

        [Fact]
        public void Each_guest_of_the_booking_has_a_line_of_the_voucher()
        {
            ReportScreen.Start();
            var report = Printed(booking => booking.OnlyTransferCustomers = Guests(booking, ("Kaya", "Lara Palace"), ("Demir", "Side Garden")));

            // One line per guest, in list order, as title, surname, first name.
            Assert.Equal(new[] { "Mr Kaya Ali", "Mr Demir Ali" }, ReportScreen.Lines(report).SelectMany(l => l).Where(c => c.StartsWith("Mr ")));
        }

        [Fact]
        public void Each_guests_line_names_the_hotel_that_guest_goes_to_and_comes_from()
        {
            ReportScreen.Start();
            var report = Printed(booking => booking.OnlyTransferCustomers = Guests(booking, ("Kaya", "Lara Palace"), ("Demir", "Side Garden")));

            var lines = ReportScreen.Lines(report);
            // Skip(2) passes over the first two cells; the two left are the arrival and the
            // departure hotel.
            Assert.Equal(new[] { "Lara Palace", "Lara Palace" }, lines.Single(l => l.Contains("Mr Kaya Ali")).Skip(2));
            Assert.Equal(new[] { "Side Garden", "Side Garden" }, lines.Single(l => l.Contains("Mr Demir Ali")).Skip(2));
        }

        /// <summary>Mr Ali (surname) of each pair, brought from a new hotel of the given name to it and taken from it back.</summary>
        static List<OnlyTransferCustomer> Guests(OnlyTransfer booking, params (string surname, string hotel)[] guests)
            => guests.Select(g => new OnlyTransferCustomer
            {
                OnlyTransferId = booking.RecId, Customer = new Customer { Titler = "Mr", FirstName = "Ali", LastName = g.surname },
                ArrToHotelId = ReportData.Hotel(g.hotel).RecId, DepFromHotelId = BelteTixMain.hotelList.Single(h => h.HotelName == g.hotel).RecId,
            }).ToList();

        /// <summary>The voucher of a TUI booking TR1 (1-8 July 2031) made and printed from the only-transfer list,
        /// its stored booking first changed by <paramref name="guests"/> when given.</summary>
        static DevExpress.XtraReports.UI.XtraReport Printed(Action<OnlyTransfer> guests = null)
        {
            var tui = ReportData.Operator("TUI");
            using (var list = OnlyTransfersListTests.Open())
            {
                // The booking is made through the list's new-booking screen, as a user makes it.
                OnlyTransfersListTests.Save(OnlyTransfersListTests.OpenNew(list), tui, "TR1", new DateTime(2031, 7, 1), new DateTime(2031, 7, 8));
                if (guests != null)
                {
                    // Read back by its voucher, changed by the caller and stored again before it
                    // is listed.
                    var booking = BelteTixMain.rClient.GetOnlyTransferByVoucherService1("TR1");
                    guests(booking);
                    BelteTixMain.rClient.UpdateOnlyTransfer(booking);
                }
                // Lists TUI's bookings with TR1 first, so the print item works on TR1.
                OnlyTransfersListTests.ListFirst(list, tui);

                DevExpress.XtraReports.UI.XtraReport report = null;
                Dialogs.Answer(DialogResult.OK, () => Field<BarButtonItem>(list, "barButtonItem44").PerformClick(), d =>
                {
                    // Previewed returns the report that the preview button shows; finally closes
                    // the filter dialog even if the preview throws.
                    try { report = ReportScreen.Previewed(() => ReportScreen.Field<SimpleButton>(d, "previewButton").PerformClick()); }
                    finally { d.Close(); }
                });
                // Stays null if the voucher item opens no dialog.
                return report;
            }
        }
    }
}
