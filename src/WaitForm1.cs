/*
 * Draws a wait window with a caption line, a description line and a progress bar that starts
 * hidden. Callers change the texts through the two overrides and drive the bar through
 * ProcessCommand, which turns each WaitFormCommand and its argument into one change of the bar.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraWaitForm;

namespace BelteTix
{
    /// <summary>The wait window of BelteTixMain.Splash: a caption, a description and a progress bar
    /// that the screens drive with WaitFormCommand.</summary>
    public class WaitForm1 : WaitForm
    {
        public enum WaitFormCommand { SetProgressBarVisible, SetProgressBarMaximum, SetProgressBarPosition, SetProgressBarPositionAuto }

        readonly LabelControl caption = new LabelControl { Dock = DockStyle.Top, Text = "Lütfen Bekleyiniz" };
        readonly LabelControl description = new LabelControl { Dock = DockStyle.Top, Text = "Yükleniyor..." };
        readonly ProgressBarControl progressBar = new ProgressBarControl { Dock = DockStyle.Bottom, Visible = false };

        public WaitForm1()
        {
            Controls.Add(progressBar);
            Controls.Add(description);
            Controls.Add(caption);
        }

        public override void SetCaption(string text) => caption.Text = text;
        public override void SetDescription(string text) => description.Text = text;

        /// <summary>
        /// cmd must be a WaitFormCommand value, because an enum of another type fails the cast. A
        /// command matching no case changes nothing.
        /// </summary>
        public override void ProcessCommand(Enum cmd, object arg)
        {
            switch ((WaitFormCommand)cmd)
            {
                // A null arg converts to false here and to 0 in the integer cases.
                case WaitFormCommand.SetProgressBarVisible: progressBar.Visible = Convert.ToBoolean(arg); break;
                case WaitFormCommand.SetProgressBarMaximum: progressBar.Properties.Maximum = Convert.ToInt32(arg); break;
                case WaitFormCommand.SetProgressBarPosition: progressBar.Position = Convert.ToInt32(arg); break;
                // Adds arg to the current position instead of setting it, so position 3 with arg 2
                // gives 5.
                case WaitFormCommand.SetProgressBarPositionAuto: progressBar.Position += Convert.ToInt32(arg); break;
            }
        }
    }
}
