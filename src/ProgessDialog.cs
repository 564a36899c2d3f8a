using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BelteTix
{
    /// <summary>The progress window of long runs: a bar that the caller sizes with Maximum and
    /// moves Step by Step with PerformStep.</summary>
    public class ProgessDialog : XtraForm
    {
        readonly ProgressBarControl progressBar = new ProgressBarControl { Dock = DockStyle.Fill };

        public ProgessDialog()
        {
            Text = BelteTixMain.kelimeKontrol("ProgessDialog", "İşlem yapılıyor...");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ControlBox = false;
            ClientSize = new Size(360, 40);
            Controls.Add(progressBar);
        }

        public int Maximum { get => progressBar.Properties.Maximum; set => progressBar.Properties.Maximum = value; }
        public int Step { get => progressBar.Properties.Step; set => progressBar.Properties.Step = value; }
        public int Position => progressBar.Position;

        public void PerformStep()
        {
            if (InvokeRequired) { BeginInvoke(new MethodInvoker(PerformStep)); return; }
            progressBar.PerformStep();
        }
    }
}
