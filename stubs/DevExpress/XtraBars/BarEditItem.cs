// Stand-in for DevExpress.XtraBars.BarEditItem (DevExpress WinForms suite): an editor inside a bar.
// It keeps EditValue; in a tool strip it shows as a box holding the value's text, and typing there
// sets EditValue (converted to the type the value had) and raises EditValueChanged.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public partial class BarEditItem : BarItem
    {
        object editValue;
        bool updating;

        public BarEditItem() { }
        public BarEditItem(BarManager manager, RepositoryItem edit) { Edit = edit; manager?.Items.Add(this); }

        public RepositoryItem Edit { get; set; }
        public int EditWidth { get; set; }
        public bool CausesValidation { get; set; }

        public object EditValue
        {
            get => editValue;
            set
            {
                if (Equals(editValue, value)) return;
                editValue = value;
                UpdateViews();
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        public event EventHandler EditValueChanged;

        protected override ToolStripItem CreateStripItem(BarItemLink link, bool inMenu)
        {
            var box = new ToolStripTextBox { Width = EditWidth > 0 ? EditWidth : 100 };
            box.TextChanged += (s, e) => { if (!updating) SetFromText(box.Text); };
            return box;
        }

        protected override void ApplyTo(ToolStripItem strip, BarItemLink link)
        {
            base.ApplyTo(strip, link);
            strip.Image = null;
            var text = Convert.ToString(editValue);
            if (strip.Text == text) return;
            updating = true;
            try { strip.Text = text; }
            finally { updating = false; }
        }

        /// <summary>Takes typed text as the new value, in the type the value had (text when it cannot be converted).</summary>
        void SetFromText(string text)
        {
            object value = text;
            if (editValue != null && !(editValue is string))
            {
                try { value = Convert.ChangeType(text, editValue.GetType()); }
                catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException) { return; }
            }
            EditValue = value;
        }
    }
}
