/*
 * Lists reservation lines of the date range through Query, narrowed to one hotel when one is
 * picked, and mails each hotel about its lines. Send runs Query again, groups the lines by hotel,
 * builds each hotel's text with MailBody and sends it with the shared mail parameters. Hotels
 * without an address, or whose send throws, are collected, and one final message reports the sent
 * count and those failures.
 */
using System;
using System.Collections;
using System.Linq;
using System.Text;
using BelteTix.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace BelteTix
{
    /// <summary>Hotel confirmation mail (Otel Konfirme Mail): the reservation lines checking in in the
    /// dates (of one hotel or all) that their hotel has not confirmed; "Mail Gönder" writes each hotel
    /// one mail listing its lines and sends it to the hotel's address with the company's mail account.</summary>
    public class HotelConfirmeSendMail : FilterGridForm
    {
        internal readonly LookUpEdit hotelEdit = new LookUpEdit { Name = "hotelEdit" };
        internal readonly BarButtonItem sendItem = new BarButtonItem { Caption = "Mail Gönder" };

        public HotelConfirmeSendMail() : base("HotelConfirmeSendMail", "Otel Konfirme Mail", "Giriş Tarihi")
        {
            hotelEdit.Properties.DataSource = BelteTixMain.hotelList;
            hotelEdit.Properties.ValueMember = "RecId";
            hotelEdit.Properties.DisplayMember = "HotelName";
            AddFilter("Otel", hotelEdit, 200);
            AddItem(sendItem, Send);
        }

        /// <summary>
        /// No hotel picked sends 0.
        /// </summary>
        protected override IList Query() => BelteTixMain.rClient.GetUnconfirmedReservationDetails(BeginDate, EndDate, Convert.ToInt32(hotelEdit.EditValue ?? 0));

        /// <summary>The mail asking the hotel to confirm its lines.</summary>
        internal static string MailBody(Hotel hotel, IEnumerable lines)
        {
            var body = new StringBuilder();
            body.AppendLine(hotel.HotelName);
            body.AppendLine(BelteTixMain.kelimeKontrol("HotelConfirmeSendMail", "Aşağıdaki rezervasyonların konfirmesini rica ederiz.", false));
            // One line per reservation line: its voucher, fetched per line, then check-in and
            // check-out as dd.MM.yyyy; a missing voucher leaves the first field empty.
            foreach (ReservationDetail d in lines)
                body.AppendLine(string.Format("{0}  {1:dd.MM.yyyy} - {2:dd.MM.yyyy}", BelteTixMain.rClient.GetReservationService1(d.ReservationId ?? 0)?.Voucher, d.CheckinDate, d.CheckOutDate));
            return body.ToString();
        }

        void Send()
        {
            var parameters = BelteTixMain.RenlatorParamater;
            // A null result becomes an empty list, so nothing is sent and the report says zero.
            var lines = (Query() ?? new ArrayList()).Cast<ReservationDetail>().ToList();
            int sent = 0;
            var failed = new StringBuilder();
            // Lines without a hotel id group under 0 and go through the same hotel lookup.
            foreach (var group in lines.GroupBy(d => d.HotelId ?? 0))
            {
                var hotel = BelteTixMain.hotelList.FirstOrDefault(h => h.RecId == group.Key);
                if (hotel == null || string.IsNullOrWhiteSpace(hotel.Emal))
                {
                    failed.AppendLine((hotel?.HotelName ?? group.Key.ToString()) + ": " + BelteTixMain.kelimeKontrol(Name, "mail adresi yok", false));
                    continue;
                }
                // The try is per hotel, so one failed send doesn't stop the others.
                try
                {
                    // The port defaults to 0, and the two flags are on only when their parameter
                    // is exactly 1.
                    BelteTixMain.MailSent(parameters.SmtpAdress, parameters.PortNo ?? 0, (parameters.PortUse ?? 0) == 1, (parameters.SslUse ?? 0) == 1, parameters.MailAddress, parameters.Password,
                        BelteTixMain.kelimeKontrol(Name, "Rezervasyon Konfirme", false), MailBody(hotel, group.ToList()), hotel.Emal);
                    sent++;
                }
                catch (Exception ex)
                {
                    failed.AppendLine(hotel.HotelName + ": " + ex.Message);
                }
            }
            Tell(string.Format(BelteTixMain.kelimeKontrol(Name, "{0} otele mail gönderildi", false), sent) + (failed.Length > 0 ? Environment.NewLine + failed : ""));
        }
    }
}
