// Stand-in for DevExpress.XtraSplashScreen and DevExpress.XtraWaitForm (DevExpress WinForms suite):
// the wait window shown while a long call runs. Plain: a small top-most form shown on the windows'
// UI thread and repainted whenever its text changes.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraWaitForm;

namespace DevExpress.XtraSplashScreen
{
    /// <summary>Shows and closes one wait form of the given type at a time.</summary>
    public partial class SplashScreenManager : System.ComponentModel.Component
    {
        readonly Form parentForm;
        readonly Type formType;
        Form form;

        public SplashScreenManager() : this(null, typeof(WaitForm), true, true) { }
        public SplashScreenManager(Form parentForm, Type splashFormType, bool useFadeIn, bool useFadeOut)
        {
            this.parentForm = parentForm;
            formType = splashFormType ?? typeof(WaitForm);
        }

        public bool IsSplashFormVisible => form != null && !form.IsDisposed;

        /// <summary>Shows the wait form; showing a second one while the first is open is an error.</summary>
        public void ShowWaitForm()
        {
            // Called from a worker, it is shown on the windows' thread (the suite gives it a thread of its own): X and
            // libgdiplus under Mono take no window built on a second thread.
            var windows = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.IsHandleCreated);
            if (windows != null && windows.InvokeRequired) { windows.Invoke((Action)ShowWaitForm); return; }
            if (IsSplashFormVisible)
                throw new InvalidOperationException("Splash Form has already been displayed. Close it before showing a new one.");
            form = (Form)Activator.CreateInstance(formType);
            form.StartPosition = parentForm != null ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;
            form.ShowInTaskbar = false;
            form.TopMost = true;
            form.Show();
            form.Update();
        }

        /// <summary>Closes the wait form when one is shown (from any thread).</summary>
        public void CloseWaitForm()
        {
            var f = form;
            form = null;
            if (f == null || f.IsDisposed) return;
            Action close = () => { f.Close(); f.Dispose(); };
            if (f.InvokeRequired) f.Invoke(close); else close();
        }

        public void SetWaitFormCaption(string caption) => OnForm(w => w.SetCaption(caption));
        public void SetWaitFormDescription(string description) => OnForm(w => w.SetDescription(description));

        /// <summary>Hands a command of the wait form's own command enum to its ProcessCommand.</summary>
        public void SendCommand(Enum cmd, object arg) => OnForm(w => w.ProcessCommand(cmd, arg));

        void OnForm(Action<WaitForm> action)
        {
            if (!(form is WaitForm w) || w.IsDisposed) return;
            Action run = () => { action(w); w.Update(); };
            if (w.InvokeRequired) w.Invoke(run); else run();
        }
    }
}

namespace DevExpress.XtraWaitForm
{
    /// <summary>The base of wait forms: a caption and a description over each other. Subclasses
    /// override SetCaption/SetDescription/ProcessCommand to drive their own controls.</summary>
    public partial class WaitForm : DevExpress.XtraEditors.XtraForm
    {
        readonly Label captionLabel = new Label { Dock = DockStyle.Top, Height = 26, TextAlign = ContentAlignment.MiddleCenter, Text = "Please Wait" };
        readonly Label descriptionLabel = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.TopCenter, Text = "Loading ..." };

        public WaitForm()
        {
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            Size = new Size(260, 80);
            if (GetType() != typeof(WaitForm)) return;   // a designed subclass brings its own controls
            Controls.Add(descriptionLabel);
            Controls.Add(captionLabel);
        }

        public virtual void SetCaption(string caption) => captionLabel.Text = caption;
        public virtual void SetDescription(string description) => descriptionLabel.Text = description;
        public virtual void ProcessCommand(Enum cmd, object arg) { }
    }
}
