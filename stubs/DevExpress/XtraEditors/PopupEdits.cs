// Stand-in for the drop-down editors of DevExpress.XtraEditors (DevExpress WinForms suite):
// DateEdit and TimeEdit (hosting a DateTimePicker), ComboBoxEdit and the lookup editors (hosting a
// ComboBox whose items are the data source rows), CheckedComboBoxEdit (a ComboBox whose drop-down
// is a checked list) and PopupContainerEdit (drops down a PopupContainerControl).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>An editor with a drop-down: ShowPopup/ClosePopup, QueryPopUp/Popup/Closed events.</summary>
    public partial class PopupBaseEdit : ButtonEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemPopupBase();
        public new RepositoryItemPopupBase Properties => (RepositoryItemPopupBase)base.Properties;

        public event CancelEventHandler QueryPopUp;
        public event EventHandler Popup;
        public event EventHandler Closed;

        /// <summary>Whether the drop-down is open.</summary>
        public virtual bool IsPopupOpen => Inner is ComboBox c && c.DroppedDown;

        bool openingByCode;

        public void ShowPopup()
        {
            if (Properties.ReadOnly || IsPopupOpen || !QueryPopUpAllowed()) return;
            openingByCode = true;
            try { OpenPopup(); }
            finally { openingByCode = false; }
            OnPopupShown();
        }

        /// <summary>Closes the drop-down; its closing raises Closed.</summary>
        public void ClosePopup()
        {
            if (IsPopupOpen) ClosePopupCore();
        }

        bool QueryPopUpAllowed()
        {
            var e = new CancelEventArgs();
            QueryPopUp?.Invoke(this, e);
            Properties.RaiseQueryPopUp(this, e);
            return !e.Cancel;
        }

        protected virtual void OpenPopup() { if (Inner is ComboBox c && c.IsHandleCreated && c.Visible) c.DroppedDown = true; }
        protected virtual void ClosePopupCore() { if (Inner is ComboBox c) c.DroppedDown = false; }

        /// <summary>Raises QueryPopUp/Popup/Closed when the user opens or closes a ComboBox's list.</summary>
        protected void FollowComboDropDown(ComboBox c)
        {
            c.DropDown += (s, e) =>
            {
                if (openingByCode) return;
                if (Properties.ReadOnly || !QueryPopUpAllowed()) { BeginInvoke((Action)(() => c.DroppedDown = false)); return; }
                OnPopupShown();
            };
            c.DropDownClosed += (s, e) => OnPopupClosed();
        }

        void OnPopupShown()
        {
            Popup?.Invoke(this, EventArgs.Empty);
            Properties.RaisePopup(this);
        }

        protected void OnPopupClosed()
        {
            Closed?.Invoke(this, EventArgs.Empty);
            Properties.RaiseClosed(this);
        }

        /// <summary>The first drop-down button is the inner control's own arrow (when it has one).</summary>
        protected override bool ShowsButton(EditorButton button) =>
            base.ShowsButton(button) && !(HasNativeDropDown && IsFirstComboButton(button));

        protected virtual bool HasNativeDropDown => Inner is ComboBox || Inner is DateTimePicker;

        protected bool IsFirstComboButton(EditorButton button) =>
            button.Kind == ButtonPredefines.Combo && Properties.Buttons.FirstOrDefault(b => b.Kind == ButtonPredefines.Combo) == button;

        protected override bool OnEditorButton(EditorButton button)
        {
            if (!IsFirstComboButton(button) || HasNativeDropDown) return false;
            if (IsPopupOpen) ClosePopup(); else ShowPopup();
            return true;
        }
    }

    public partial class PopupBaseAutoSearchEdit : PopupBaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemPopupBaseAutoSearchEdit();
        public new RepositoryItemPopupBaseAutoSearchEdit Properties => (RepositoryItemPopupBaseAutoSearchEdit)base.Properties;
    }

    /// <summary>A date editor hosting a DateTimePicker; EditValue is a DateTime or null (null and the null date, DateTime.MinValue, shown blank).</summary>
    public partial class DateEdit : PopupBaseEdit
    {
        public DateEdit()
        {
            var p = Picker;
            p.Format = DateTimePickerFormat.Custom;
            p.ValueChanged += (s, e) => { if (!UpdatingInner) InnerChanged(FromPicker(p.Value)); };
            // A date picked while the editor is empty may equal the picker's hidden value (no ValueChanged).
            p.CloseUp += (s, e) => { if (IsNullDate(EditValue)) InnerChanged(FromPicker(p.Value)); };
            RefreshInner();
        }

        /// <summary>The shown date text ("" when empty).</summary>
        public override string Text
        {
            get => Inner == null || IsNullDate(EditValue) ? "" : ((DateTime)EditValue).ToString(ToPickerFormat(FormatString));
            set => base.Text = value;
        }

        protected override Control CreateInner() => new DateTimePicker();
        protected DateTimePicker Picker => (DateTimePicker)Inner;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemDateEdit();
        public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)base.Properties;
        public override bool IsPopupOpen => false;

        /// <summary>The date (DateTime.MinValue when empty).</summary>
        public DateTime DateTime
        {
            get => EditValue is DateTime d ? d : EditValue == null ? DateTime.MinValue : Convert.ToDateTime(EditValue, CultureInfo.CurrentCulture);
            set => EditValue = value;
        }

        public event EventHandler DateTimeChanged;
        public event SpinEventHandler Spin;

        public override object EditValue
        {
            get => base.EditValue;
            set => base.EditValue = ToDate(value);
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            DateTimeChanged?.Invoke(this, EventArgs.Empty);
            Properties.RaiseDateTimeChanged(this);
        }

        /// <summary>The mouse wheel spins the date by a day (after the Spin handlers, unless one handled it).</summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (e.Delta == 0 || Properties.ReadOnly) return;
            var args = new SpinEventArgs(e.Delta > 0);
            Spin?.Invoke(this, args);
            Properties.RaiseSpin(this, args);
            if (!args.Handled) DateTime = (EditValue is DateTime d ? d : DateTime.Today).AddDays(args.IsSpinUp ? 1 : -1);
        }

        static object ToDate(object value)
        {
            if (value is string s)
                return DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.None, out var d) ? (object)d : null;
            return value;
        }

        protected override void SetText(string text) => EditValue = ToDate(text);

        /// <summary>The picked date; the time of day is kept only when the format shows it.</summary>
        object FromPicker(DateTime value) => ShowsTime ? value : value.Date;

        bool ShowsTime
        {
            get
            {
                var f = FormatString;
                return f == "g" || f == "G" || f == "f" || f == "F" || f == "t" || f == "T" || (f.Length > 1 && (f.Contains("H") || f.Contains("h") || f.Contains("m")));
            }
        }

        /// <summary>The .NET format of the shown date: the mask when one is set, else the display format.</summary>
        string FormatString
        {
            get
            {
                var p = Properties;
                var f = !string.IsNullOrEmpty(p.Mask.EditMask) ? p.Mask.EditMask
                    : Convert.ToString(p.MaskSettings.Get("mask")) is string m && m != "" ? m
                    : p.DisplayFormat.FormatString;
                return string.IsNullOrEmpty(f) ? "d" : f;
            }
        }

        /// <summary>The picker's custom format of a .NET format: a standard one-letter format becomes the culture's
        /// pattern (a picker reads "t" as the AM/PM letter).</summary>
        internal static string ToPickerFormat(string f)
        {
            var dtf = CultureInfo.CurrentCulture.DateTimeFormat;
            switch (f)
            {
                case "d": return dtf.ShortDatePattern;
                case "D": return dtf.LongDatePattern;
                case "t": return dtf.ShortTimePattern;
                case "T": return dtf.LongTimePattern;
                case "g": return dtf.ShortDatePattern + " " + dtf.ShortTimePattern;
                case "G": return dtf.ShortDatePattern + " " + dtf.LongTimePattern;
                case "f": return dtf.LongDatePattern + " " + dtf.ShortTimePattern;
                case "F": return dtf.FullDateTimePattern;
                default: return f;
            }
        }

        /// <summary>Empty: no date, or the null date (DateTime.MinValue), which the editor shows as empty.</summary>
        static bool IsNullDate(object value) => !(value is DateTime d) || d == DateTime.MinValue;

        protected override void ShowValue(object value)
        {
            var p = Picker;
            if (value is DateTime d && !IsNullDate(d))
            {
                p.CustomFormat = ToPickerFormat(FormatString);
                if (d < p.MinDate) d = p.MinDate;
                if (d > p.MaxDate) d = p.MaxDate;
                p.Value = d;
            }
            else p.CustomFormat = " ";
        }

        protected override void ApplyProperties()
        {
            var p = Properties;
            Picker.Enabled = !p.ReadOnly;
            if (p.MinValue > DateTimePicker.MinimumDateTime) Picker.MinDate = p.MinValue;
            if (p.MaxValue > DateTimePicker.MinimumDateTime && p.MaxValue < DateTimePicker.MaximumDateTime) Picker.MaxDate = p.MaxValue;
            base.ApplyProperties();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // Delete or Backspace clears the date (a picker cannot show an empty date by itself).
            if (!e.Handled && !Properties.ReadOnly && (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back) && e.Modifiers == Keys.None)
            {
                EditValue = null;
                e.Handled = true;
            }
        }
    }

    /// <summary>A time editor hosting a DateTimePicker in time format; EditValue is a DateTime, or text that
    /// parses as a time (shown as that time, kept as text).</summary>
    public partial class TimeEdit : BaseSpinEdit
    {
        public TimeEdit()
        {
            var p = Picker;
            p.Format = DateTimePickerFormat.Custom;
            p.ShowUpDown = true;
            p.ValueChanged += (s, e) => { if (!UpdatingInner) InnerChanged(p.Value); };
            RefreshInner();
        }

        /// <summary>The shown time text ("" when empty).</summary>
        public override string Text
        {
            get => Inner == null ? "" : ShownTime(EditValue) is DateTime d ? d.ToString(Picker.CustomFormat) : "";
            set => base.Text = value;
        }

        /// <summary>The time a value stands for: a DateTime, or text that parses as a time (on today's date).</summary>
        static object ShownTime(object value) =>
            value is string s && DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.None, out var d) ? d : value;

        protected override Control CreateInner() => new DateTimePicker();
        protected DateTimePicker Picker => (DateTimePicker)Inner;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTimeEdit();
        public new RepositoryItemTimeEdit Properties => (RepositoryItemTimeEdit)base.Properties;

        public DateTime Time
        {
            get => EditValue is DateTime d ? d : DateTime.MinValue;
            set => EditValue = value;
        }

        protected override void SetText(string text) =>
            EditValue = DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.NoCurrentDateDefault, out var d) ? (object)d : null;

        protected override void ShowValue(object value)
        {
            value = ShownTime(value);
            var p = Picker;
            var mask = Properties.Mask.EditMask;
            p.CustomFormat = value is DateTime ? DateEdit.ToPickerFormat(string.IsNullOrEmpty(mask) ? "t" : mask) : " ";
            if (value is DateTime d && d >= p.MinDate && d <= p.MaxDate) p.Value = d;
        }

        protected override void ApplyProperties() { Picker.Enabled = !Properties.ReadOnly; base.ApplyProperties(); }
        /// <summary>The picker's own up/down buttons and keys change the time; Spin is only raised.</summary>
        protected override void OnSpin(bool up) { }
    }

    /// <summary>One entry of a ComboBox that stands for a data row or an item.</summary>
    sealed class ListEntry
    {
        public ListEntry(object row, object value, string text) { Row = row; Value = value; Text = text; }
        /// <summary>The row of a lookup's "Add New" entry.</summary>
        public static readonly object AddNew = new object();
        public object Row { get; }
        public object Value { get; }
        public string Text { get; }
        public override string ToString() => Text;
    }

    /// <summary>A combo box editor hosting a ComboBox; EditValue is the chosen item or the typed text.</summary>
    public partial class ComboBoxEdit : PopupBaseAutoSearchEdit
    {
        public ComboBoxEdit()
        {
            var c = Combo;
            FollowComboDropDown(c);
            c.SelectedIndexChanged += (s, e) =>
            {
                if (UpdatingInner) return;
                InnerChanged(c.SelectedIndex >= 0 ? Properties.Items[c.SelectedIndex] : c.Text);
                RaiseSelectedIndexChanged();
            };
            c.TextChanged += (s, e) => { if (c.DropDownStyle == ComboBoxStyle.DropDown && c.SelectedIndex < 0 && c.Focused) InnerChanged(c.Text); };
            FillItems();
        }

        protected override Control CreateInner() => new ComboBox { DropDownStyle = ComboBoxStyle.DropDown, IntegralHeight = false };
        protected ComboBox Combo => (ComboBox)Inner;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemComboBox();
        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;

        public event EventHandler SelectedIndexChanged;

        void RaiseSelectedIndexChanged()
        {
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            Properties.RaiseSelectedIndexChanged(this);
        }

        /// <summary>The index of the edit value among the items (-1 when it is none of them).</summary>
        public int SelectedIndex
        {
            get => IndexOfValue(EditValue);
            set
            {
                if (value < -1 || value >= Properties.Items.Count) throw new ArgumentOutOfRangeException(nameof(value));
                int old = SelectedIndex;
                EditValue = value < 0 ? null : Properties.Items[value];
                if (old != SelectedIndex) RaiseSelectedIndexChanged();
            }
        }

        int IndexOfValue(object value)
        {
            if (value == null) return -1;
            var items = Properties.Items;
            int i = items.IndexOf(value);
            if (i >= 0) return i;
            for (i = 0; i < items.Count; i++)
                if (items[i] is ComboBoxItem ci && Equals(ci.Value, value) || Convert.ToString(items[i]) == Convert.ToString(value)) return i;
            return -1;
        }

        protected override void SetText(string text)
        {
            int i = Properties.Items.Cast<object>().Select(Convert.ToString).ToList().IndexOf(text);
            EditValue = i >= 0 ? Properties.Items[i] : text;
        }

        void FillItems()
        {
            var c = Combo;
            c.BeginUpdate();
            c.Items.Clear();
            foreach (var item in Properties.Items) c.Items.Add(new ListEntry(item, item, Convert.ToString(item)));
            c.EndUpdate();
        }

        protected override void ShowValue(object value)
        {
            int i = IndexOfValue(value);
            if (Combo.SelectedIndex != i) Combo.SelectedIndex = i;
            if (i < 0 && Combo.DropDownStyle == ComboBoxStyle.DropDown) Combo.Text = value == null ? "" : Convert.ToString(value);
        }

        protected override void ApplyProperties()
        {
            var p = Properties;
            Combo.DropDownStyle = p.TextEditStyle == TextEditStyles.Standard && !p.ReadOnly ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            Combo.Enabled = !p.ReadOnly || !Enabled;
            Combo.MaxDropDownItems = Math.Max(1, p.DropDownRows);
            FillItems();
            base.ApplyProperties();
        }
    }

    public partial class ImageComboBoxEdit : ComboBoxEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemImageComboBox();
        public new RepositoryItemImageComboBox Properties => (RepositoryItemImageComboBox)base.Properties;
    }

    /// <summary>The lookup editors: a ComboBox listing the data source rows by DisplayMember; the
    /// edit value is the chosen row's ValueMember.</summary>
    public partial class LookUpEditBase : PopupBaseAutoSearchEdit
    {
        public LookUpEditBase()
        {
            var c = Combo;
            FollowComboDropDown(c);
            c.SelectedIndexChanged += (s, e) =>
            {
                if (UpdatingInner) return;
                if (c.SelectedItem is ListEntry add && add.Row == ListEntry.AddNew) { RefreshInner(); OnAddNewValue(); return; }
                InnerChanged(c.SelectedItem is ListEntry le ? le.Value : null);
            };
        }

        protected override Control CreateInner() => new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, IntegralHeight = false };
        protected ComboBox Combo => (ComboBox)Inner;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemLookUpEditBase();

        /// <summary>Whether the list ends in an "Add New" entry; picking it keeps the value and calls OnAddNewValue.</summary>
        protected virtual bool OffersAddNew => false;
        protected virtual void OnAddNewValue() { }
        public new RepositoryItemLookUpEditBase Properties => (RepositoryItemLookUpEditBase)base.Properties;

        /// <summary>A field of the data source row of the edit value.</summary>
        public object GetColumnValue(string fieldName)
        {
            var row = Properties.GetRowByKeyValue(EditValue);
            return row == null ? null : Properties.GetMemberValue(row, fieldName);
        }

        /// <summary>The position of the edit value's row in the data source; setting it picks that row.</summary>
        public int ItemIndex
        {
            get => Properties.GetIndexByKeyValue(EditValue);
            set
            {
                var rows = Properties.GetRows();
                EditValue = value >= 0 && value < rows.Count ? Properties.GetKeyValue(rows[value]) : null;
            }
        }

        /// <summary>Setting Text picks the row shown by that text.</summary>
        protected override void SetText(string text)
        {
            foreach (var row in Properties.GetRows())
                if (Properties.GetRowDisplayText(row) == text) { EditValue = Properties.GetKeyValue(row); return; }
            EditValue = null;
        }

        void FillItems()
        {
            var c = Combo;
            c.BeginUpdate();
            c.Items.Clear();
            foreach (var row in Properties.GetRows())
                c.Items.Add(new ListEntry(row, Properties.GetKeyValue(row), Properties.GetRowDisplayText(row)));
            if (OffersAddNew) c.Items.Add(new ListEntry(ListEntry.AddNew, null, "Add New"));
            c.EndUpdate();
        }

        protected override void ShowValue(object value)
        {
            var c = Combo;
            int index = -1;
            if (value != null)
                for (int i = 0; i < c.Items.Count; i++)
                    if (RadioGroupItemCollection.ValuesEqual(((ListEntry)c.Items[i]).Value, value)) { index = i; break; }
            if (c.SelectedIndex != index) c.SelectedIndex = index;
        }

        protected override void ApplyProperties()
        {
            Combo.Enabled = !Properties.ReadOnly;
            Combo.MaxDropDownItems = Math.Max(1, Properties.DropDownRows);
            FillItems();
            base.ApplyProperties();
        }
    }

    public partial class LookUpEdit : LookUpEditBase
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemLookUpEdit();
        public new RepositoryItemLookUpEdit Properties => (RepositoryItemLookUpEdit)base.Properties;
    }

    public partial class GridLookUpEditBase : LookUpEditBase
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemGridLookUpEditBase();
        public new RepositoryItemGridLookUpEditBase Properties => (RepositoryItemGridLookUpEditBase)base.Properties;
    }

    public partial class GridLookUpEdit : GridLookUpEditBase
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemGridLookUpEdit();
        public new RepositoryItemGridLookUpEdit Properties => (RepositoryItemGridLookUpEdit)base.Properties;
    }

    public partial class SearchLookUpEdit : GridLookUpEditBase
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemSearchLookUpEdit();
        public new RepositoryItemSearchLookUpEdit Properties => (RepositoryItemSearchLookUpEdit)base.Properties;
    }

    /// <summary>An editor that drops down its PopupControl; on close, QueryResultValue gives the new
    /// edit value.</summary>
    public partial class PopupContainerEdit : PopupBaseEdit
    {
        ToolStripDropDown dropDown;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemPopupContainerEdit();
        public new RepositoryItemPopupContainerEdit Properties => (RepositoryItemPopupContainerEdit)base.Properties;
        public event QueryResultValueEventHandler QueryResultValue;

        public override bool IsPopupOpen => dropDown != null && dropDown.Visible;
        protected override bool HasNativeDropDown => false;

        protected override void OpenPopup()
        {
            var content = PopupContent();
            if (content == null) return;
            dropDown = new ToolStripDropDown { AutoClose = Properties.CloseOnOuterMouseClick, Padding = Padding.Empty };
            var size = Properties.PopupFormSize.IsEmpty ? new Size(Math.Max(Width, content.Width), content.Height) : Properties.PopupFormSize;
            content.Visible = true;
            var host = new ToolStripControlHost(content) { AutoSize = false, Size = size, Margin = Padding.Empty, Padding = Padding.Empty };
            dropDown.Items.Add(host);
            dropDown.Closed += (s, e) => { if (dropDown == s) AfterClose(); };
            dropDown.Show(this, new Point(0, Height));
        }

        /// <summary>The control the drop-down shows.</summary>
        protected virtual Control PopupContent() => Properties.PopupControl;

        protected override void ClosePopupCore() => dropDown?.Close();

        void AfterClose()
        {
            var d = dropDown;
            dropDown = null;
            if (d != null && d.Items.Count > 0 && d.Items[0] is ToolStripControlHost h) { h.Control.Visible = false; }
            var e = new QueryResultValueEventArgs(EditValue);
            QueryResultValue?.Invoke(this, e);
            Properties.RaiseQueryResultValue(this, e);
            OnPopupResult(e.Value);
            OnPopupClosed();
        }

        protected virtual void OnPopupResult(object value) => EditValue = value;

        protected override void ShowValue(object value) => Inner.Text = Properties.GetDisplayText(value);
    }

    /// <summary>A drop-down list of check boxes. EditValue is the checked values joined by the
    /// separator and a space ("1, 3"); the text shows the checked captions the same way.</summary>
    public partial class CheckedComboBoxEdit : PopupContainerEdit
    {
        CheckedListBox list;

        public CheckedComboBoxEdit()
        {
            var c = (ComboBox)Inner;
            // The ComboBox's own list is replaced by the checked list.
            c.DropDown += (s, e) => BeginInvoke((Action)(() => { c.DroppedDown = false; ShowPopup(); }));
        }

        protected override Control CreateInner() => new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, IntegralHeight = false, DropDownHeight = 1 };
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemCheckedComboBoxEdit();
        public new RepositoryItemCheckedComboBoxEdit Properties => (RepositoryItemCheckedComboBoxEdit)base.Properties;

        public override object EditValue
        {
            get => base.EditValue;
            set
            {
                Properties.CheckValuesFromText(Convert.ToString(value));
                base.EditValue = value is string || value == null ? value : Convert.ToString(value);
            }
        }

        public void SetEditValue(object value) => EditValue = value;
        public void CheckAll() => SetAll(CheckState.Checked);
        public void UnCheckAll() => SetAll(CheckState.Unchecked);

        void SetAll(CheckState state)
        {
            foreach (var i in Properties.Items) i.CheckState = state;
            RefreshEditValue();
        }

        /// <summary>Makes EditValue the values of the checked items.</summary>
        void RefreshEditValue()
        {
            var text = Properties.GetCheckedValuesText();
            base.EditValue = text;
            RefreshInner();
        }

        protected override void ShowValue(object value)
        {
            var c = (ComboBox)Inner;
            var text = Properties.GetCheckedDisplayText();
            if (text == "" && value != null && Properties.Items.Count == 0) text = Convert.ToString(value);
            c.Items.Clear();
            c.Items.Add(text == "" ? Properties.NullText : text);
            c.SelectedIndex = 0;
        }

        public override string Text
        {
            get => Properties.GetCheckedDisplayText();
            set => base.Text = value;
        }

        /// <summary>After the items change (or are rebuilt from the data source) the values already in
        /// EditValue stay checked, and EditValue becomes all checked values.</summary>
        protected override void ApplyProperties()
        {
            var p = Properties;
            p.SyncItemsFromDataSource();
            var current = Convert.ToString(EditValue).Split(p.SeparatorChar).Select(v => v.Trim()).Where(v => v != "").ToList();
            foreach (var i in p.Items)
                if (current.Contains(Convert.ToString(i.Value))) i.CheckState = CheckState.Checked;
            Inner.Enabled = !p.ReadOnly;
            base.ApplyProperties();
            RefreshEditValue();
        }

        protected override Control PopupContent()
        {
            list = new CheckedListBox { CheckOnClick = true, IntegralHeight = false, BorderStyle = BorderStyle.None };
            list.Items.Add(Properties.SelectAllItemCaption, Properties.Items.Count > 0 && Properties.Items.All(i => i.CheckState == CheckState.Checked));
            foreach (var item in Properties.Items) list.Items.Add(item, item.CheckState);
            list.Height = Math.Min(300, Math.Max(1, list.Items.Count) * 18 + 4);
            list.Width = Math.Max(Width, 150);
            list.ItemCheck += OnListItemCheck;
            return list;
        }

        /// <summary>The first entry checks or unchecks all the others.</summary>
        void OnListItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
        {
            if (e.Index != 0) return;
            list.ItemCheck -= OnListItemCheck;
            for (int i = 1; i < list.Items.Count; i++) list.SetItemCheckState(i, e.NewValue);
            list.ItemCheck += OnListItemCheck;
        }

        protected override void OnPopupResult(object value)
        {
            if (list == null) return;
            for (int i = 1; i < list.Items.Count; i++)
                ((CheckedListBoxItem)list.Items[i]).CheckState = list.GetItemCheckState(i);
            list = null;
            RefreshEditValue();
        }
    }
}
