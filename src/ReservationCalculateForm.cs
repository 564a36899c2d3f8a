using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;

namespace BelteTix
{
    /// <summary>The price calculation service (Hesaplama Servisi): prices every reservation line
    /// checking in in the dates again from the contracts and stores the new amounts; it tells how
    /// many lines were priced and lists the ones without a price.</summary>
    public class ReservationCalculateForm : XtraForm
    {
        internal readonly DateEdit beginDateEdit = new DateEdit { Name = "beginDateEdit", Location = new Point(120, 12), Width = 120 };
        internal readonly DateEdit endDateEdit = new DateEdit { Name = "endDateEdit", Location = new Point(250, 12), Width = 120 };
        internal readonly SimpleButton calculateButton = new SimpleButton { Name = "calculateButton", Text = "Hesapla", Location = new Point(120, 45), Width = 120 };
        internal readonly LabelControl resultLabel = new LabelControl { Name = "resultLabel", Text = "", Location = new Point(12, 85), AutoSize = true };

        public ReservationCalculateForm()
        {
            Name = "ReservationCalculateForm";
            Text = "Hesaplama Servisi";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(390, 115);
            beginDateEdit.DateTime = DateTime.Today;
            endDateEdit.DateTime = DateTime.Today.AddMonths(1);
            Controls.Add(new LabelControl { Text = "Giriş Tarihi", Location = new Point(12, 15) });
            Controls.AddRange(new Control[] { beginDateEdit, endDateEdit, calculateButton, resultLabel });
            calculateButton.Click += (s, e) => Calculate();
            Load += (s, e) => this.localize(false, Name);
        }

        /// <summary>Prices and stores the lines of the dates; a range that ends before it begins is refused.</summary>
        public void Calculate()
        {
            if (endDateEdit.DateTime.Date < beginDateEdit.DateTime.Date)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Bitiş tarihi başlangıçtan küçük olamaz", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            var rows = BelteTixMain.rClient.CalculateReservationPrices(beginDateEdit.DateTime.Date, endDateEdit.DateTime.Date, 0, true);
            var errors = rows.Where(r => r.Message.Length > 0).Select(r => new ReservationPriceCalcError { VoucherNo = r.Voucher, HotelId = r.HotelId, Description = r.Message }).ToList();
            resultLabel.Text = string.Format(BelteTixMain.kelimeKontrol(Name, "{0} satır hesaplandı, {1} satırın fiyatı bulunamadı", false), rows.Count - errors.Count, errors.Count);
            if (errors.Count > 0)
                new ResCalcErros { Owner = this }.Show(errors, BelteTixMain.kelimeKontrol(Name, "Fiyatı bulunamayan rezervasyonlar", false));
        }
    }
}
