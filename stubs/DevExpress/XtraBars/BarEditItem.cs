// Stand-in for DevExpress.XtraBars.BarEditItem (DevExpress WinForms suite): an editor inside a bar.
// It keeps EditValue and shows, by the kind of its Edit, its caption and a check box (check edit), a drop-down
// list of the data source's rows (lookup editors, the value being the row's ValueMember), a
// drop-down of the items (combo box) or of the choices' descriptions (radio group), a text with its buttons (button
// editor), or a text box EditWidth wide (others); changing it there sets EditValue and raises EditValueChanged.
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public partial class BarEditItem : BarItem
    {
        object editValue;
        bool updating;

        public BarEditItem() { }

        RepositoryItem edit;
        /// <summary>The editor; set after the item's links (as designers do), its entries are made again for it.</summary>
        public RepositoryItem Edit
        {
            get => edit;
            set
            {
                edit = value;
                foreach (var old in Views.Where(v => v.Owner != null).ToList())
                {
                    var owner = old.Owner;
                    owner.Items.Insert(owner.Items.IndexOf(old), CreateView((BarItemLink)old.Tag, false));
                    owner.Items.Remove(old);
                    old.Dispose();
                }
            }
        }
        public int EditWidth { get; set; }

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
            int width = EditWidth > 0 ? EditWidth : 100;
            switch (Edit)
            {
                case RepositoryItemCheckEdit check:
                    // The item's caption before the box, as a bar shows an editor item that has no image.
                    var box = new CheckBox { AutoSize = true, CheckAlign = System.Drawing.ContentAlignment.MiddleRight };
                    box.CheckedChanged += (s, e) => { if (!updating) EditValue = check.GetValueByState(box.Checked ? CheckState.Checked : CheckState.Unchecked); };
                    return new BoxHost(box);
                case RepositoryItemLookUpEditBase lookup:
                    var list = new ChoiceBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = width };
                    list.DropDown += (s, e) => ApplyTo(list, link);
                    list.SelectedIndexChanged += (s, e) =>
                    {
                        var rows = lookup.GetRows();
                        if (!updating && list.SelectedIndex >= 0 && list.SelectedIndex < rows.Count) EditValue = lookup.GetKeyValue(rows[list.SelectedIndex]);
                    };
                    return list;
                case RepositoryItemComboBox combo:
                    var items = new ChoiceBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = width };
                    items.DropDown += (s, e) => ApplyTo(items, link);
                    items.SelectedIndexChanged += (s, e) =>
                    {
                        if (!updating && items.SelectedIndex >= 0 && items.SelectedIndex < combo.Items.Count) EditValue = combo.Items[items.SelectedIndex];
                    };
                    return items;
                case RepositoryItemRadioGroup radio:
                    var choices = new ChoiceBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = width };
                    choices.DropDown += (s, e) => ApplyTo(choices, link);
                    choices.SelectedIndexChanged += (s, e) =>
                    {
                        if (updating || choices.SelectedIndex < 0 || choices.SelectedIndex >= radio.Items.Count) return;
                        EditValue = radio.Items[choices.SelectedIndex].Value;
                        radio.RaiseSelectedIndexChanged(this);
                    };
                    return choices;
                case RepositoryItemButtonEdit _ when Edit.GetType() == typeof(RepositoryItemButtonEdit):
                    // its text and its buttons, set up from the item (whose handlers it raises) as a grid cell's editor is
                    var editor = DevExpress.XtraGrid.GridInPlaceEditor.Create(Edit);
                    editor.Width = width;
                    editor.EditValueChanged += (s, e) => { if (!updating) EditValue = editor.EditValue; };
                    return new EditorHost(editor);
                default:
                    var text = new EditBox(width);
                    text.TextChanged += (s, e) => { if (!updating) SetFromText(text.Text); };
                    return text;
            }
        }

        /// <summary>Shows the value: ticks the box, selects the row or item, or writes its text.</summary>
        protected override void ApplyTo(ToolStripItem strip, BarItemLink link)
        {
            // The caption the base writes into a text box is not a typed value.
            updating = true;
            try
            {
                base.ApplyTo(strip, link);
                strip.Image = null;
                strip.ToolTipText = Caption;
                if (strip is ToolStripControlHost host && host.Control is CheckBox box && Edit is RepositoryItemCheckEdit check)
                {
                    box.Checked = check.GetCheckState(editValue) == CheckState.Checked;
                }
                else if (strip is EditorHost editorHost && !Equals(editorHost.Editor.EditValue, editValue))
                    editorHost.Editor.EditValue = editValue;
                else if (strip is ToolStripComboBox list && Edit is RepositoryItemLookUpEditBase lookup)
                    Fill(list, lookup.GetRows().Cast<object>().Select(lookup.GetRowDisplayText), lookup.GetIndexByKeyValue(editValue));
                else if (strip is ToolStripComboBox items && Edit is RepositoryItemComboBox combo)
                    Fill(items, combo.Items.Select(i => Convert.ToString(i)), combo.Items.IndexOf(editValue));
                else if (strip is ToolStripComboBox choices && Edit is RepositoryItemRadioGroup radio)
                    Fill(choices, radio.Items.Select(i => i.Description), radio.Items.GetItemIndexByValue(editValue));
                else
                {
                    var text = Convert.ToString(editValue);
                    if (strip.Text != text) strip.Text = text;
                }
            }
            finally { updating = false; }
        }

        /// <summary>A tool strip text box EditWidth wide whatever its text (Mono's tool strip lays a text box out
        /// at the width of its text, nothing while it is empty).</summary>
        sealed class EditBox : ToolStripTextBox
        {
            readonly int width;
            public EditBox(int width) { this.width = width; Width = width; }
            public override System.Drawing.Size GetPreferredSize(System.Drawing.Size constrainingSize) =>
                new System.Drawing.Size(width, base.GetPreferredSize(constrainingSize).Height);
            // Mono's host disposes its control from the finalizer too, which lays the strip out again off the UI thread
            // (libgdiplus then fails measuring): left undisposed there, as Windows Forms leaves it; so for the others.
            protected override void Dispose(bool disposing) { if (disposing) base.Dispose(disposing); }
        }

        sealed class ChoiceBox : ToolStripComboBox
        {
            protected override void Dispose(bool disposing) { if (disposing) base.Dispose(disposing); }
        }

        sealed class BoxHost : ToolStripControlHost
        {
            public BoxHost(Control box) : base(box) { }
            protected override void Dispose(bool disposing) { if (disposing) base.Dispose(disposing); }
        }

        /// <summary>A suite editor on the bar; the item's caption is not written into its text.</summary>
        sealed class EditorHost : ToolStripControlHost
        {
            public EditorHost(DevExpress.XtraEditors.BaseEdit editor) : base(editor) { }
            public DevExpress.XtraEditors.BaseEdit Editor => (DevExpress.XtraEditors.BaseEdit)Control;
            public override string Text { get => Control.Text; set { } }
            protected override void Dispose(bool disposing) { if (disposing) base.Dispose(disposing); }
        }

        static void Fill(ToolStripComboBox box, System.Collections.Generic.IEnumerable<string> texts, int selected)
        {
            var all = texts.ToArray();
            if (!box.Items.Cast<object>().Select(Convert.ToString).SequenceEqual(all))
            {
                box.Items.Clear();
                box.Items.AddRange(all);
            }
            box.SelectedIndex = selected < box.Items.Count ? selected : -1;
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
