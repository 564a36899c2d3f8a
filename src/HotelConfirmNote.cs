/*
 * Writes one note on a batch of reservation lines: the caller fills secimNot with the chosen
 * lines, and Save sends all their RecIds with the memo text in a single UpdateHotelConfirmNote
 * call. An empty selection only shows a warning. A server error shows its message and keeps the
 * form open, and success closes it with OK.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;

namespace BelteTix
{
    /// <summary>Writes one hotel confirmation note (the line's hotel remark) on the reservation lines
    /// chosen on the reservation list.</summary>
    public class HotelConfirmNote : XtraForm
    {
        protected internal readonly MemoEdit noteMemoEdit = new MemoEdit { Name = "noteMemoEdit", Dock = DockStyle.Fill };
        protected internal readonly SimpleButton saveButton = new SimpleButton { Name = "saveButton", Text = "Kaydet", Width = 90 };

        /// <summary>The lines the note is written on.</summary>
        public List<ReservationDetailInfo> secimNot { get; set; } = new List<ReservationDetailInfo>();

        public HotelConfirmNote()
        {
            Name = "HotelConfirmNote";
            Text = "Otel Konfirme Notu";
            Size = new Size(450, 250);
            var bottom = new PanelControl { Dock = DockStyle.Bottom, Height = 40 };
            saveButton.Location = new Point(10, 8);
            bottom.Controls.Add(saveButton);
            // The memo goes in before the bottom panel: WinForms docks from the back of the
            // z-order first, so the panel takes its 40 px strip and the memo fills the rest.
            Controls.Add(noteMemoEdit);
            Controls.Add(bottom);
            saveButton.Click += (s, e) => Save();
            Load += (s, e) => this.localize(false, Name);
        }

        /// <summary>Stores the note on every chosen line and closes.</summary>
        public void Save()
        {
            if (!secimNot.Any())
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Rezervasyon seçiniz"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Three chosen lines, for example, send three RecIds and the same text.
            var result = BelteTixMain.rClient.UpdateHotelConfirmNote(secimNot.Select(r => r.RecId).ToList(), noteMemoEdit.Text);
            if (result.ErrorType != 0)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, result.Message), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
