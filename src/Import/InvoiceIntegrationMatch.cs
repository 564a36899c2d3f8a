/*
 * Matches one supplier invoice to a stay of one reservation. importDto must be set before the form
 * is shown, because Load reads it to fill the caption and find the reservation by voucher and the
 * hotel by tax number. The Eşleştir button saves an InvoiceMatch for the focused stay. On success
 * it sets importDto.Imported, hands the DTO to the open InvoiceIntegrations form to save, and
 * closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;

namespace BelteTix.Import
{
    /// <summary>
    /// Closes one imported supplier invoice: lists the stays of the invoice's voucher at the hotel
    /// whose tax number the invoice names, and matches the invoice to the chosen stay as its buying
    /// invoice (the whole amount, in the invoice's currency at its rate). The import list then marks
    /// the invoice imported.
    /// </summary>
    public partial class InvoiceIntegrationMatch : XtraForm
    {
        public ImportInvoiceDto importDto;
        /// <summary>
        /// Stays empty when the voucher is blank or no reservation is found, so the grid then shows
        /// nothing.
        /// </summary>
        List<ReservationDetailInfo> stays = new List<ReservationDetailInfo>();

        public InvoiceIntegrationMatch()
        {
            InitializeComponent();
        }

        private void InvoiceIntegrationMatch_Load(object sender, EventArgs e)
        {
            this.localize(false, this.Name);
            lc_Invoice.Text = $"{importDto.InvoiceNo}  {importDto.InvoiceDate:dd.MM.yyyy}  {importDto.Company}  {importDto.Amount:N2} {importDto.CurrencyCode}";
            // Hotels with no tax number never match. With no hotel the filter below keeps every
            // stay of the reservation.
            var hotel = BelteTixMain.hotelList.FirstOrDefault(h => !string.IsNullOrEmpty(h.TaxNo) && h.TaxNo == importDto.TaxNo);
            string voucher = Convert.ToString(importDto.Voucher);
            var reservation = string.IsNullOrEmpty(voucher) ? null : BelteTixMain.rClient.GetReservationByVoucher(voucher, 0);
            if (reservation != null)
                stays = BelteTixMain.rClient.GetReservationDetailByResId(reservation.RecId)
                    .Where(d => hotel == null || d.HotelId == hotel.RecId).ToList();
            gc_Stays.DataSource = stays;
        }

        private void sb_Match_Click(object sender, EventArgs e)
        {
            var stay = (ReservationDetailInfo)gv_Stays.GetFocusedRow();
            if (stay == null)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Faturanın eşleşeceği konaklamayı seçiniz", false));
                return;
            }
            // Either currency code form is accepted. No match leaves CurrencyId null, and the
            // match is still saved.
            var currency = BelteTixMain.currencyList.FirstOrDefault(c => c.Code3 == importDto.CurrencyCode || c.CurencyCode == importDto.CurrencyCode);
            // LocalAmount is the invoice amount at the invoice's rate, for example 1000 at a rate
            // of 32.5 gives 32500.00.
            var match = new InvoiceMatch
            {
                State = State.New,
                BuySale = 0,
                Type = (int)eCalcType.Accom,
                SourceType = (int)eMatchSourceType.Manuel,
                ResDetailId = stay.RecId,
                InvoiceNo = importDto.InvoiceNo,
                InvoiceDate = importDto.InvoiceDate,
                CurrencyId = currency?.RecId,
                CurrAmount = importDto.Amount,
                Rate = importDto.Rate,
                LocalAmount = Math.Round(importDto.Amount * importDto.Rate, 2),
                Remark = importDto.InvoiceType,
                RecordDate = DateTime.Now,
                RecordUser = BelteTixMain.bizimUser.UserCode,
            };
            var answer = BelteTixMain.rClient.UpdateInvoiceMatchtList(new List<InvoiceMatch> { match }, 0, importDto.InvoiceDate);
            // On failure the form stays open and importDto is not marked, so the user can pick
            // another stay.
            if (answer.ErrorType != 0)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, answer.Message, false));
                return;
            }
            importDto.Imported = true;
            // Found by form name. If that list is not open, nothing is updated there, but the
            // match is already saved.
            var list = (InvoiceIntegrations)Application.OpenForms["InvoiceIntegrations"];
            list?.UpdateSelectedRowAndSaveJson(importDto);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void sb_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
