using System.Linq;
using BelteTix.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace BelteTix
{
    // The match of a changed voucher's rooms and guests (TextIntegrationMatch), which
    // nothing opens: it saves the stored reservations and resets this form's cancel flag.
    public partial class TextIntegrationForm
    {
        /// <summary>Opens the match on the chosen rows (the focused one when none is chosen) whose
        /// vouchers a stored reservation of their operator holds: the file's rooms and guests beside
        /// the stored ones. cancel stays set unless the match saved.</summary>
        private void barButtonItem15_ItemClick(object sender, ItemClickEventArgs e)
        {
            var rows = gridView1.GetSelectedRows().Select(h => gridView1.GetRow(h)).OfType<TextRezervasyon>().ToList();
            if (rows.Count == 0 && gridView1.GetFocusedRow() is TextRezervasyon focused)
                rows.Add(focused);
            var held = rows.GroupBy(r => r.OperatorId.GetValueOrDefault())
                .SelectMany(g => BelteTixMain.rClient.GetVoucherForOperator(g.Select(r => r.VoucherNumber).Distinct().ToList(), g.Key, false))
                .Where(v => v.ErrorType == 0).ToList();
            if (held.Count == 0)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Değişiklik için kayıt bulunamadı"));
                return;
            }
            var stored = GetAllRezervationsX(held.Select(v => v.RecId).Distinct().ToList());
            foreach (var reservation in stored)
                reservation.ReservationDetails.ForEach(d => d.Reservation = reservation);
            cancel = true;
            using (var match = new TextIntegrationMatch { ORez = stored, TextOrez = rows.Where(r => held.Any(v => v.Message == r.VoucherNumber)).ToList() })
                match.ShowDialog(this);
        }
    }
}
