// Stand-in for DevExpress.XtraEditors.Controls (DevExpress WinForms suite): the enums, editor
// buttons, list items, lookup columns and event arguments shared by editors and grids.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, Ellipsis, Undo, Redo, Plus, Minus, OK, Delete, Separator, SpinUp, SpinDown, SpinRight, SpinLeft, Combo, DropDown, Search, Clear }
    public enum StyleIndeterminate { Inactive, Grayed, Unchecked, Checked }
    public enum ExceptionMode { DisplayError, ThrowException, NoAction, Ignore }
    public enum EditValueChangedFiringMode { Default, Buffered }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum CheckStyles { Standard, Radio, UserDefined }
    public enum SearchMode { OnlyInPopup, AutoComplete, AutoFilter, AutoSearch }
    public enum BestFitMode { None, BestFit, BestFitResizePopup }

    /// <summary>A collection that tells its owner when it changes (items added, removed, replaced, cleared).</summary>
    public partial class ChangingCollection<T> : Collection<T>
    {
        int updates;
        public event EventHandler CollectionChanged;

        public void AddRange(IEnumerable<T> items) { BeginUpdate(); foreach (var i in items) Add(i); EndUpdate(); }
        public void BeginUpdate() => updates++;
        public void EndUpdate() { if (updates > 0 && --updates == 0) OnChanged(); }
        protected void OnChanged() { if (updates == 0) CollectionChanged?.Invoke(this, EventArgs.Empty); }

        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); OnChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); OnChanged(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); OnChanged(); }
        protected override void ClearItems() { base.ClearItems(); OnChanged(); }
    }

    public partial class EditorButtonImageOptions : ImageCollectionImageOptions { }

    /// <summary>A button shown in a button editor; clicking it raises the editor's ButtonClick.</summary>
    public partial class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        /// <summary>
        /// The four appearance arguments (normal, hovered, pressed and disabled) are ignored in
        /// this stub, unlike DevExpress, whose button takes them on as its appearances.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            EditorButtonImageOptions imageOptions, KeyShortcut shortcut, SerializableAppearanceObject appearance,
            SerializableAppearanceObject appearanceHovered, SerializableAppearanceObject appearancePressed,
            SerializableAppearanceObject appearanceDisabled, string toolTip, object tag, SuperToolTip superTip,
            ToolTipAnchor toolTipAnchor) : this(kind)
        {
            Caption = caption; Width = width; Enabled = enabled; Visible = visible; IsLeft = isLeft;
            ImageOptions = imageOptions ?? new EditorButtonImageOptions(); Shortcut = shortcut ?? new KeyShortcut();
            ToolTip = toolTip; Tag = tag; SuperTip = superTip; ToolTipAnchor = toolTipAnchor;
        }
        /// <summary>
        /// In this stub, imageLocation, appearance and enableImageTransparency are ignored, and the
        /// image goes into the default ImageOptions; DevExpress applies the image location and
        /// appearance to the button.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            DevExpress.XtraEditors.ImageLocation imageLocation, System.Drawing.Image image, KeyShortcut shortcut,
            AppearanceObject appearance, string toolTip, object tag, SuperToolTip superTip, bool enableImageTransparency) : this(kind)
        {
            Caption = caption; Width = width; Enabled = enabled; Visible = visible; IsLeft = isLeft;
            ImageOptions.Image = image; Shortcut = shortcut ?? new KeyShortcut();
            ToolTip = toolTip; Tag = tag; SuperTip = superTip;
        }

        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; } = "";
        public int Width { get; set; } = -1;
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool IsLeft { get; set; }
        public EditorButtonImageOptions ImageOptions { get; set; } = new EditorButtonImageOptions();
        public KeyShortcut Shortcut { get; set; } = new KeyShortcut();
        public string ToolTip { get; set; }
        public object Tag { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public ToolTipAnchor ToolTipAnchor { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        /// <summary>The position of the button in its editor's Buttons (-1 when in none).</summary>
        public int Index => Collection?.IndexOf(this) ?? -1;
        internal EditorButtonCollection Collection { get; set; }
    }

    public partial class EditorButtonCollection : ChangingCollection<EditorButton>
    {
        public void AddRange(EditorButton[] buttons) => base.AddRange(buttons);
        protected override void InsertItem(int index, EditorButton item) { item.Collection = this; base.InsertItem(index, item); }
        protected override void RemoveItem(int index) { this[index].Collection = null; base.RemoveItem(index); }
        protected override void ClearItems() { foreach (var b in this) b.Collection = null; base.ClearItems(); }
    }

    public partial class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    /// <summary>A column shown in a lookup editor's drop-down: the field it shows and its caption.</summary>
    public partial class LookUpColumnInfo
    {
        public LookUpColumnInfo() : this("", "") { }
        public LookUpColumnInfo(string fieldName, string caption) { FieldName = fieldName; Caption = caption; }
        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment)
            : this(fieldName, caption)
        {
            Width = width; FormatType = formatType; FormatString = formatString; Visible = visible; Alignment = alignment;
        }
        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment, DevExpress.Data.ColumnSortOrder sortOrder)
            : this(fieldName, caption, width, formatType, formatString, visible, alignment) { SortOrder = sortOrder; }
        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment, DevExpress.Data.ColumnSortOrder sortOrder, DefaultBoolean allowSort)
            : this(fieldName, caption, width, formatType, formatString, visible, alignment, sortOrder) { AllowSort = allowSort; }

        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; } = 20;
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";
        public bool Visible { get; set; } = true;
        public HorzAlignment Alignment { get; set; }
        public DevExpress.Data.ColumnSortOrder SortOrder { get; set; }
        public DefaultBoolean AllowSort { get; set; }
    }

    public partial class LookUpColumnInfoCollection : ChangingCollection<LookUpColumnInfo>
    {
        public void AddRange(LookUpColumnInfo[] columns) => base.AddRange(columns);
    }

    /// <summary>One choice of a radio group: the value it stands for and its caption.</summary>
    public partial class RadioGroupItem
    {
        public RadioGroupItem() { }
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public object Value { get; set; }
        string description;
        /// <summary>The item's caption; a new one shows on the radio group that holds the item.</summary>
        public string Description { get => description; set { description = value; Collection?.ItemChanged(); } }
        internal RadioGroupItemCollection Collection { get; set; }
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }
        public override string ToString() => Description;
    }

    public partial class RadioGroupItemCollection : ChangingCollection<RadioGroupItem>
    {
        public void AddRange(RadioGroupItem[] items) => base.AddRange(items);
        public void Add(object item) => base.Add((RadioGroupItem)item);
        protected override void InsertItem(int index, RadioGroupItem item) { item.Collection = this; base.InsertItem(index, item); }
        protected override void RemoveItem(int index) { this[index].Collection = null; base.RemoveItem(index); }
        protected override void ClearItems() { foreach (var i in this) i.Collection = null; base.ClearItems(); }
        internal void ItemChanged() => OnChanged();
        public int GetItemIndexByValue(object value)
        {
            for (int i = 0; i < Count; i++) if (ValuesEqual(this[i].Value, value)) return i;
            return -1;
        }
        internal static bool ValuesEqual(object a, object b)
        {
            if (Equals(a, b)) return true;
            if (a == null || b == null || a is DBNull || b is DBNull) return false;
            try { return Equals(a, Convert.ChangeType(b, a.GetType())); } catch { return false; }
        }
    }

    /// <summary>A combo box item that wraps a value; shown by the value's text.</summary>
    public partial class ComboBoxItem
    {
        public ComboBoxItem(object value) { Value = value; }
        public object Value { get; set; }
        public override string ToString() => Convert.ToString(Value);
    }

    /// <summary>The items of a combo box: plain values or ComboBoxItems.</summary>
    public partial class ComboBoxItemCollection : ChangingCollection<object>
    {
        public void AddRange(object[] items) => base.AddRange(items);
    }

    /// <summary>An image combo box item: a value shown by its description.</summary>
    public partial class ImageComboBoxItem : ComboBoxItem
    {
        public ImageComboBoxItem(string description, object value, int imageIndex) : base(value) { Description = description; ImageIndex = imageIndex; }
        public string Description { get; set; }
        public int ImageIndex { get; set; } = -1;
        public override string ToString() => Description;
    }

    public partial class ImageComboBoxItemCollection : ComboBoxItemCollection
    {
        public void AddRange(ImageComboBoxItem[] items) => base.AddRange(items);
    }

    /// <summary>An item of a list box: a value shown by its text.</summary>
    public partial class ListBoxItem
    {
        public ListBoxItem(object value) { Value = value; }
        public object Value { get; set; }
        public object Tag { get; set; }
        public override string ToString() => Convert.ToString(Value);
    }

    /// <summary>A checkable item: the value, its caption and its check state.</summary>
    public partial class CheckedListBoxItem : ListBoxItem
    {
        public CheckedListBoxItem(object value) : base(value) { }
        public CheckedListBoxItem(object value, string description) : this(value, description, CheckState.Unchecked) { }
        public CheckedListBoxItem(object value, string description, CheckState checkState) : this(value, description, checkState, true) { }
        public CheckedListBoxItem(object value, string description, CheckState checkState, bool enabled) : base(value)
        {
            Description = description; CheckState = checkState; Enabled = enabled;
        }
        string description;
        CheckState checkState;

        public string Description { get => description; set { description = value; Owner?.OnItemChanged(this); } }
        public CheckState CheckState { get => checkState; set { checkState = value; Owner?.OnItemChanged(this); } }
        public bool Enabled { get; set; } = true;
        public override string ToString() => Description ?? Convert.ToString(Value);

        /// <summary>The list control showing this item, told when its caption or check state changes.</summary>
        internal CheckedListBoxControl Owner { get; set; }
        internal void SetCheckStateSilently(CheckState state) => checkState = state;
    }

    public partial class CheckedListBoxItemCollection : ChangingCollection<CheckedListBoxItem>
    {
        public void AddRange(CheckedListBoxItem[] items) => base.AddRange(items);
        public CheckedListBoxItem Add(object value) { var i = value as CheckedListBoxItem ?? new CheckedListBoxItem(value); base.Add(i); return i; }
        public CheckedListBoxItem Add(object value, string description) { var i = new CheckedListBoxItem(value, description); base.Add(i); return i; }
        public CheckedListBoxItem Add(object value, string description, CheckState state, bool enabled) { var i = new CheckedListBoxItem(value, description, state, enabled); base.Add(i); return i; }
        public new CheckedListBoxItem this[int index] { get => base[index]; set => base[index] = value; }
        public CheckedListBoxItem this[object value] => this.FirstOrDefault(i => RadioGroupItemCollection.ValuesEqual(i.Value, value));
        public List<object> GetCheckedValues() => this.Where(i => i.CheckState == CheckState.Checked).Select(i => i.Value).ToList();
    }

    public partial class ItemCheckEventArgs : EventArgs
    {
        public ItemCheckEventArgs(int index, CheckState state) { Index = index; State = state; }
        public int Index { get; }
        public CheckState State { get; set; }
    }

    public partial class SpinEventArgs : EventArgs
    {
        public SpinEventArgs(bool isSpinUp) { IsSpinUp = isSpinUp; }
        public bool IsSpinUp { get; }
        public bool Handled { get; set; }
    }
    public delegate void SpinEventHandler(object sender, SpinEventArgs e);

    /// <summary>Asks a popup editor for the value its popup holds when the popup closes.</summary>
    public partial class QueryResultValueEventArgs : EventArgs
    {
        public QueryResultValueEventArgs() { }
        public QueryResultValueEventArgs(object value) { Value = value; }
        public object Value { get; set; }
    }
    public delegate void QueryResultValueEventHandler(object sender, QueryResultValueEventArgs e);

    /// <summary>Asks for the text an editor or cell shows for Value.</summary>
    public partial class CustomDisplayTextEventArgs : EventArgs
    {
        public CustomDisplayTextEventArgs(object value, string displayText) { Value = value; DisplayText = displayText; }
        public object Value { get; }
        public string DisplayText { get; set; }
    }

    /// <summary>Raised when a lookup is asked to add a value it does not list.</summary>
    public partial class AddNewValueEventArgs : EventArgs { }

    /// <summary>Validation of a value typed into a grid cell editor: the handler clears Valid and sets ErrorText to reject it.</summary>
    public partial class BaseContainerValidateEditorEventArgs : EventArgs
    {
        public BaseContainerValidateEditorEventArgs(object value) { Value = value; }
        public object Value { get; set; }
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; } = "";
    }
    public delegate void BaseContainerValidateEditorEventHandler(object sender, BaseContainerValidateEditorEventArgs e);

    /// <summary>Raised when a value was rejected; ExceptionMode says whether to show ErrorText, throw, or keep editing silently.</summary>
    public partial class InvalidValueExceptionEventArgs : EventArgs
    {
        public InvalidValueExceptionEventArgs(string errorText, Exception exception, object value)
        {
            ErrorText = errorText; Exception = exception; Value = value;
        }
        public string ErrorText { get; set; }
        public Exception Exception { get; }
        public object Value { get; }
        public string WindowCaption { get; set; } = "Error";
        public ExceptionMode ExceptionMode { get; set; } = ExceptionMode.DisplayError;
    }
    public delegate void InvalidValueExceptionEventHandler(object sender, InvalidValueExceptionEventArgs e);
}
