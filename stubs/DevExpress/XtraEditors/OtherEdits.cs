// Stand-in for the non-text editors of DevExpress.XtraEditors (DevExpress WinForms suite): CheckEdit
// (hosting a CheckBox), RadioGroup (radio buttons for its items), PictureEdit (a PictureBox) and the
// progress bars (a ProgressBar).
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A check box; EditValue is ValueChecked/ValueUnchecked/ValueGrayed of its Properties.</summary>
    public partial class CheckEdit : BaseEdit
    {
        public CheckEdit()
        {
            var c = Box;
            // Mono raises only CheckedChanged when Checked is set, so both events are followed.
            EventHandler changed = (s, e) => { if (!UpdatingInner) InnerChanged(Properties.GetValueByState(c.CheckState)); };
            c.CheckStateChanged += changed;
            c.CheckedChanged += changed;
            EditValue = false;
        }

        protected override Control CreateInner() => new CheckBox { AutoSize = false, ThreeState = false };
        protected CheckBox Box => (CheckBox)Inner;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemCheckEdit();
        public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)base.Properties;

        public event EventHandler CheckedChanged;
        public event EventHandler CheckStateChanged;

        public bool Checked
        {
            get => CheckState == CheckState.Checked;
            set => EditValue = Properties.GetValueByState(value ? CheckState.Checked : CheckState.Unchecked);
        }

        public CheckState CheckState
        {
            get => Properties.GetCheckState(EditValue);
            set => EditValue = Properties.GetValueByState(value);
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            CheckedChanged?.Invoke(this, EventArgs.Empty);
            CheckStateChanged?.Invoke(this, EventArgs.Empty);
            Properties.RaiseCheckedChanged(this);
        }

        protected override void SetText(string text) => Properties.Caption = text;
        public override string Text { get => Inner == null ? "" : Properties.Caption; set { if (Inner != null) Properties.Caption = value; } }

        protected override void ShowValue(object value) => Box.CheckState = Properties.GetCheckState(value);

        protected override void ApplyProperties()
        {
            var p = Properties;
            Box.Text = p.Caption;
            Box.AutoCheck = !p.ReadOnly;
            Box.CheckAlign = p.GlyphAlignment == DevExpress.Utils.HorzAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
            Box.TextAlign = ContentAlignment.MiddleLeft;
            base.ApplyProperties();
        }
    }

    /// <summary>Radio buttons for Properties.Items; EditValue is the chosen item's Value.</summary>
    public partial class RadioGroup : BaseEdit
    {
        protected override Control CreateInner() => new TableLayoutPanel { AutoScroll = false };
        TableLayoutPanel Table => (TableLayoutPanel)Inner;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemRadioGroup();
        public new RepositoryItemRadioGroup Properties => (RepositoryItemRadioGroup)base.Properties;

        public event EventHandler SelectedIndexChanged;

        int chosen = -1;

        /// <summary>The index of the item whose value is the edit value (-1 for none); among items of
        /// the same value (a designer may leave them all null), the one last chosen.</summary>
        public int SelectedIndex
        {
            get => chosen >= 0 && chosen < Properties.Items.Count && Equals(Properties.Items[chosen].Value, EditValue) ? chosen : Properties.Items.GetItemIndexByValue(EditValue);
            set
            {
                if (value < -1 || value >= Properties.Items.Count) return;
                chosen = value;
                EditValue = value < 0 ? null : Properties.Items[value].Value;
                if (SelectedIndex != lastIndex) OnEditValueChanged();
            }
        }

        int lastIndex = -1;

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            int index = SelectedIndex;
            if (index == lastIndex) return;
            lastIndex = index;
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            Properties.RaiseSelectedIndexChanged(this);
        }

        protected override void SetText(string text) { }
        public override string Text { get => Inner != null && SelectedIndex >= 0 ? Properties.Items[SelectedIndex].Description : ""; set { } }

        protected override void ShowValue(object value)
        {
            int index = SelectedIndex;
            var buttons = Table.Controls.OfType<RadioButton>().ToList();
            for (int i = 0; i < buttons.Count; i++) buttons[i].Checked = i == index;
        }

        protected override void ApplyProperties()
        {
            var items = Properties.Items;
            var t = Table;
            t.SuspendLayout();
            t.Controls.Clear();
            int columns = Properties.Columns > 0 ? Properties.Columns : Math.Max(1, items.Count);
            int rows = Math.Max(1, (items.Count + columns - 1) / columns);
            t.ColumnCount = columns;
            t.RowCount = rows;
            t.ColumnStyles.Clear();
            t.RowStyles.Clear();
            for (int c = 0; c < columns; c++) t.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f / columns));
            for (int r = 0; r < rows; r++) t.RowStyles.Add(new RowStyle(SizeType.Percent, 100f / rows));
            for (int i = 0; i < items.Count; i++)
            {
                var item = items[i];
                var rb = new RadioButton { Text = item.Description, Enabled = item.Enabled && !Properties.ReadOnly, AutoSize = false, Dock = DockStyle.Fill, Margin = new Padding(1), AutoCheck = false };
                int index = i;
                rb.Click += (s, e) => { if (!Properties.ReadOnly) SelectedIndex = index; };
                ForwardEvents(rb);
                t.Controls.Add(rb, i % columns, i / columns);
            }
            t.ResumeLayout();
            base.ApplyProperties();
        }
    }

    /// <summary>A picture box; EditValue is the image (an Image or its bytes).</summary>
    public partial class PictureEdit : BaseEdit
    {
        public PictureEdit()
        {
            Box.LoadCompleted += (s, e) => { if (e.Error == null && !e.Cancelled) InnerChanged(Box.Image); };
        }

        protected override Control CreateInner() => new PictureBox { SizeMode = PictureBoxSizeMode.Zoom };
        PictureBox Box => (PictureBox)Inner;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemPictureEdit();
        public new RepositoryItemPictureEdit Properties => (RepositoryItemPictureEdit)base.Properties;

        public Image Image
        {
            get => EditValue as Image ?? Box.Image;
            set => EditValue = value;
        }

        /// <summary>Loads the image at a path or URL in the background.</summary>
        public void LoadAsync(string url) => Box.LoadAsync(url);
        public void CancelLoadAsync() => Box.CancelAsync();

        protected override void SetText(string text) { }

        protected override void ShowValue(object value)
        {
            if (value is Image img) Box.Image = img;
            else if (value is byte[] bytes && bytes.Length > 0)
                using (var ms = new System.IO.MemoryStream(bytes)) Box.Image = new Bitmap(Image.FromStream(ms));
            else Box.Image = null;
        }

    }

    /// <summary>The base of the progress bars: a ProgressBar.</summary>
    public partial class BaseProgressBarControl : BaseEdit
    {
        protected override Control CreateInner() => new ProgressBar();
        protected ProgressBar Bar => (ProgressBar)Inner;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemBaseProgressBar();
        public new RepositoryItemBaseProgressBar Properties => (RepositoryItemBaseProgressBar)base.Properties;
        protected override void SetText(string text) { }
        protected override void ShowValue(object value) { }
    }

    /// <summary>A progress bar; EditValue (and Position) is the current position.</summary>
    public partial class ProgressBarControl : BaseProgressBarControl
    {
        public ProgressBarControl() { EditValue = 0; }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemProgressBar();
        public new RepositoryItemProgressBar Properties => (RepositoryItemProgressBar)base.Properties;

        public int Position
        {
            get => EditValue == null ? 0 : Convert.ToInt32(EditValue);
            set => EditValue = value;
        }

        public override object EditValue
        {
            get => base.EditValue;
            set
            {
                int v = value == null || value is DBNull ? Properties.Minimum : Convert.ToInt32(value);
                base.EditValue = Math.Max(Properties.Minimum, Math.Min(Properties.Maximum, v));
            }
        }

        public void PerformStep() => Position += Properties.Step;
        public override void Reset() => Position = Properties.Minimum;

        protected override void ShowValue(object value)
        {
            var b = Bar;
            b.Minimum = Math.Min(Properties.Minimum, Properties.Maximum);
            b.Maximum = Properties.Maximum;
            b.Value = Math.Max(b.Minimum, Math.Min(b.Maximum, Position));
        }

        protected override void ApplyProperties()
        {
            EditValue = Position;   // clamps to a changed range
            base.ApplyProperties();
        }
    }

    /// <summary>A progress bar that runs continuously (marquee style).</summary>
    public partial class MarqueeProgressBarControl : BaseProgressBarControl
    {
        public MarqueeProgressBarControl() { Bar.Style = ProgressBarStyle.Marquee; }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemMarqueeProgressBar();
        public new RepositoryItemMarqueeProgressBar Properties => (RepositoryItemMarqueeProgressBar)base.Properties;

    }
}
