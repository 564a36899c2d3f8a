/*
 * Builds a small fixed dialog of three maintenance buttons. Each button calls one method of the
 * shared service client synchronously on the window's thread. Every call goes through Run, which
 * judges the returned returnMessage and picks the text and icon of the message box that reports
 * the outcome.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BelteTix.Framework;
using DevExpress.XtraEditors;

namespace BelteTix
{
    /// <summary>The maintenance menu (Bakım Menü): the repairs a user may start on the service's data:
    /// read the data again, lift the reservation locks the user left, delete the temporary
    /// reservations that repeat an earlier one.</summary>
    public class RecoveryMenu : XtraForm
    {
        protected internal readonly SimpleButton resetCacheButton = new SimpleButton { Name = "resetCacheButton", Text = "Verileri Yenile" };
        protected internal readonly SimpleButton clearLocksButton = new SimpleButton { Name = "clearLocksButton", Text = "Rezervasyon Kilitlerimi Kaldır" };
        protected internal readonly SimpleButton clearTempButton = new SimpleButton { Name = "clearTempButton", Text = "Tekrarlanan Geçici Rezervasyonları Sil" };

        public RecoveryMenu()
        {
            Name = "RecoveryMenu";
            Text = "Bakım Menü";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(320, 140);
            // Buttons are stacked 40 pixels apart from y 12, so their tops are at 12, 52 and 92.
            // The last 32-pixel button then ends at 124, inside the 140-pixel client height.
            int y = 12;
            foreach (var button in new[] { resetCacheButton, clearLocksButton, clearTempButton })
            {
                button.Location = new Point(12, y);
                button.Size = new Size(296, 32);
                Controls.Add(button);
                y += 40;
            }
            // Resetcache returns nothing, so the lambda hands Run a new returnMessage to fit its
            // Func signature.
            resetCacheButton.Click += (s, e) => Run(() => { BelteTixMain.rClient.Resetcache(); return new returnMessage(); });
            clearLocksButton.Click += (s, e) => Run(BelteTixMain.rClient.ClearReservationLockUser);
            clearTempButton.Click += (s, e) => Run(BelteTixMain.rClient.ClearDublicateTempReservation);
            // Captions are localized under this screen's Name when it loads, after the constructor
            // has set the Turkish defaults.
            Load += (s, e) => this.localize(false, Name);
        }

        /// <summary>Runs a repair and tells how it went.</summary>
        void Run(Func<returnMessage> repair)
        {
            var answer = repair();
            // A null answer, or an ErrorType of 0 or 1, counts as done. Any other type shows the
            // service's Message with a warning icon.
            bool done = answer == null || answer.ErrorType == 0 || answer.ErrorType == 1;
            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, done ? "İşlem tamamlandı" : answer.Message), BelteTixMain.kelimeKontrol(Name, "Bilgi"), MessageBoxButtons.OK, done ? MessageBoxIcon.Information : MessageBoxIcon.Warning);
        }
    }
}
