// Stand-in for DevExpress.XtraBars.Alerter (DevExpress WinForms suite): an alert is a small plain
// window at the bottom right of the screen with a caption and a text; it closes itself after
// AutoFormDelay milliseconds, and clicking it raises AlertClick.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Alerter
{
    public partial class AlertInfo
    {
        public AlertInfo(string caption, string text) { Caption = caption; Text = text; }
        public AlertInfo(string caption, string text, Image image) : this(caption, text) { Image = image; }
        public string Caption { get; set; }
        public string Text { get; set; }
        public string HotTrackedText { get; set; }
        public Image Image { get; set; }
        public object Tag { get; set; }
    }

    public delegate void AlertClickEventHandler(object sender, AlertClickEventArgs e);

    public partial class AlertClickEventArgs : EventArgs
    {
        public AlertClickEventArgs(AlertInfo info) { Info = info; }
        public AlertInfo Info { get; }
    }

    /// <summary>Shows alert windows.</summary>
    public partial class AlertControl : Component
    {
        public AlertControl() { }
        public AlertControl(IContainer container) { container?.Add(this); }

        /// <summary>
        /// In this stub AllowHtmlText, AutoHeight and the two appearances are only stored, and Show
        /// never reads them, whereas the DevExpress AlertControl applies them to the alert windows
        /// it shows.
        /// </summary>
        public bool AllowHtmlText { get; set; }
        public bool AutoHeight { get; set; }
        public int AutoFormDelay { get; set; } = 7000;
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public AppearanceObject AppearanceText { get; } = new AppearanceObject();
        public event AlertClickEventHandler AlertClick;

        public void Show(Form owner, string caption, string text) => Show(owner, new AlertInfo(caption, text));
        public void Show(Form owner, string caption, string text, Image image) => Show(owner, new AlertInfo(caption, text, image));

        /// <summary>Opens the alert window for info; it closes itself after AutoFormDelay.</summary>
        public void Show(Form owner, AlertInfo info)
        {
            var form = new Form
            {
                Text = info.Caption ?? "",
                FormBorderStyle = FormBorderStyle.FixedToolWindow,
                ShowInTaskbar = false,
                TopMost = true,
                StartPosition = FormStartPosition.Manual,
                Size = new Size(320, 140),
            };
            var label = new Label { Dock = DockStyle.Fill, Text = info.Text ?? "", Padding = new Padding(6), Cursor = Cursors.Hand };
            if (info.Image != null) form.Controls.Add(new PictureBox { Image = info.Image, Dock = DockStyle.Left, Width = 48, SizeMode = PictureBoxSizeMode.CenterImage });
            form.Controls.Add(label);
            label.BringToFront();
            if (!string.IsNullOrEmpty(info.HotTrackedText))
            {
                var link = new LinkLabel { Dock = DockStyle.Bottom, Text = info.HotTrackedText, Padding = new Padding(6, 0, 0, 4) };
                link.Click += (s, e) => AlertClick?.Invoke(this, new AlertClickEventArgs(info));
                form.Controls.Add(link);
            }
            label.Click += (s, e) => AlertClick?.Invoke(this, new AlertClickEventArgs(info));
            // Every alert opens at the same spot, so alerts shown together overlap in this stub,
            // whereas DevExpress stacks them.
            var area = Screen.PrimaryScreen.WorkingArea;
            form.Location = new Point(area.Right - form.Width - 8, area.Bottom - form.Height - 8);
            var timer = new Timer { Interval = Math.Max(1, AutoFormDelay) };
            timer.Tick += (s, e) => { timer.Dispose(); if (!form.IsDisposed) form.Close(); };
            form.FormClosed += (s, e) => timer.Dispose();
            timer.Start();
            form.Show(owner);
        }
    }
}
