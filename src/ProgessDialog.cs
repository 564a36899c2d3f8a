using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BelteTix
{
    /// <summary>The progress window of long runs: a bar that the caller sizes with Maximum and
    /// moves Step by Step with PerformStep. Jobs size and move it from their worker tasks while the window's
    /// thread may still be building it: the values are kept here and put on the bar on that thread.</summary>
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

        int maximum = 100, step = 10, position;

        public int Maximum { get => maximum; set { maximum = value; ShowProgress(); } }
        public int Step { get => step; set => step = value; }
        public int Position => position;

        public void PerformStep()
        {
            position = Math.Min(position + step, maximum);
            ShowProgress();
        }

        void ShowProgress()
        {
            if (!IsHandleCreated) return;
            if (InvokeRequired) { BeginInvoke(new MethodInvoker(ShowProgress)); return; }
            progressBar.Properties.Maximum = maximum;
            progressBar.Position = position;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            ShowProgress();
        }
    }
}
