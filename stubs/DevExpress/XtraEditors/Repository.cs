// Stand-in for DevExpress.XtraEditors.Repository (DevExpress WinForms suite): the settings of each
// editor kind (RepositoryItemXxx). A standalone editor's Properties is one of these; grid columns and
// bar items host them too. The lookup items resolve values through DataSource/ValueMember/DisplayMember.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors
{
    public enum PopupFilterMode { Default, StartsWith, Contains }
}

namespace DevExpress.XtraEditors.Repository
{
    public enum ExportMode { Default, Value, DisplayText }
    public enum GridLookUpViewType { Default, GridView, BandedView, AdvBandedView, LayoutView, CardView, WinExplorerView, TileView }

    public partial class RepositoryItem : ISupportInitialize
    {
        int initCount;

        public bool AutoHeight { get; set; } = true;
        public object Tag { get; set; }
        public BorderStyles BorderStyle { get; set; }
        public ExportMode ExportMode { get; set; }
        public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();

        /// <summary>Told to the editors that show this item when a setting they display changes.</summary>
        internal event EventHandler PropertiesChanged;
        protected internal void OnPropertiesChanged() { if (initCount == 0) PropertiesChanged?.Invoke(this, EventArgs.Empty); }

        public void BeginInit() => initCount++;
        public void EndInit() { if (initCount > 0 && --initCount == 0) OnPropertiesChanged(); }
        public void BeginUpdate() => BeginInit();
        public void EndUpdate() => EndInit();

        /// <summary>The text shown for a value: the display format applied to it.</summary>
        public virtual string GetDisplayText(object editValue) => DisplayFormat.GetDisplayText(editValue);

        /// <summary>Copies the settings of another item (of the same kind, for the kind's own settings).</summary>
        public virtual void Assign(RepositoryItem item)
        {
            if (item == null) return;
            BeginInit();
            ReadOnly = item.ReadOnly; AutoHeight = item.AutoHeight; BorderStyle = item.BorderStyle; Tag = item.Tag;
            EditValueChangedFiringMode = item.EditValueChangedFiringMode; ExportMode = item.ExportMode;
            Appearance.Assign(item.Appearance);
            DisplayFormat.FormatType = item.DisplayFormat.FormatType; DisplayFormat.FormatString = item.DisplayFormat.FormatString;
            EditFormat.FormatType = item.EditFormat.FormatType; EditFormat.FormatString = item.EditFormat.FormatString;
            EndInit();
        }
    }

    public partial class RepositoryItemTextEdit : RepositoryItem
    {
        string nullText = "";
        public MaskProperties Mask { get; } = new MaskProperties();
        public MaskSettings MaskSettings { get; } = new MaskSettings();
        public int MaxLength { get; set; }
        public char PasswordChar { get; set; }
        public string NullText { get => nullText; set { nullText = value ?? ""; OnPropertiesChanged(); } }

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (!(item is RepositoryItemTextEdit t)) return;
            Mask.MaskType = t.Mask.MaskType; Mask.EditMask = t.Mask.EditMask; Mask.UseMaskAsDisplayFormat = t.Mask.UseMaskAsDisplayFormat;
            MaxLength = t.MaxLength; PasswordChar = t.PasswordChar; NullText = t.NullText;
        }
        public override string GetDisplayText(object editValue) =>
            editValue == null || editValue is DBNull ? NullText : base.GetDisplayText(editValue);
    }

    public partial class RepositoryItemMemoEdit : RepositoryItemTextEdit { }

    public partial class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public RepositoryItemButtonEdit() { Buttons.CollectionChanged += (s, e) => OnPropertiesChanged(); }
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get; set; }
        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;
        protected internal void RaiseButtonClick(object sender, ButtonPressedEventArgs e) => ButtonClick?.Invoke(sender, e);
        protected internal void RaiseButtonPressed(object sender, ButtonPressedEventArgs e) => ButtonPressed?.Invoke(sender, e);
        /// <summary>A click on an editor of this item (its text or one of its buttons).</summary>
        public event EventHandler Click;
        protected internal void RaiseClick(object sender, EventArgs e) => Click?.Invoke(sender, e);

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            // In this stub Assign copies TextEditStyle but not the Buttons collection, unlike
            // DevExpress, which copies the source item's buttons as well.
            if (item is RepositoryItemButtonEdit b) TextEditStyle = b.TextEditStyle;
        }
    }

    public partial class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public Size PopupFormSize { get; set; }
        public Size PopupFormMinSize { get; set; }
        public event CancelEventHandler QueryPopUp;
        public event EventHandler Popup;
        public event EventHandler Closed;
        protected internal void RaiseQueryPopUp(object sender, CancelEventArgs e) => QueryPopUp?.Invoke(sender, e);
        protected internal void RaisePopup(object sender) => Popup?.Invoke(sender, EventArgs.Empty);
        protected internal void RaiseClosed(object sender) => Closed?.Invoke(sender, EventArgs.Empty);
    }

    public partial class RepositoryItemPopupBaseAutoSearchEdit : RepositoryItemPopupBase { }

    public partial class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public RepositoryItemDateEdit()
        {
            DisplayFormat.FormatType = EditFormat.FormatType = FormatType.DateTime;
            DisplayFormat.FormatString = EditFormat.FormatString = "d";
        }
        public DateTime MinValue { get; set; } = DateTime.MinValue;
        public DateTime MaxValue { get; set; } = DateTime.MinValue;
        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();
        public RepositoryItemTimeEdit VistaTimeProperties { get; } = new RepositoryItemTimeEdit();

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemDateEdit d) { MinValue = d.MinValue; MaxValue = d.MaxValue; }
        }
        public event EventHandler DateTimeChanged;
        public event SpinEventHandler Spin;
        protected internal void RaiseDateTimeChanged(object sender) => DateTimeChanged?.Invoke(sender, EventArgs.Empty);
        protected internal void RaiseSpin(object sender, SpinEventArgs e) => Spin?.Invoke(sender, e);
    }

    public partial class RepositoryItemBaseSpinEdit : RepositoryItemButtonEdit
    {
        public event SpinEventHandler Spin;
        protected internal void RaiseSpin(object sender, SpinEventArgs e) => Spin?.Invoke(sender, e);
    }

    public partial class RepositoryItemSpinEdit : RepositoryItemBaseSpinEdit
    {
        public decimal MinValue { get; set; }
        public decimal MaxValue { get; set; }

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemSpinEdit s) { MinValue = s.MinValue; MaxValue = s.MaxValue; }
        }
    }

    public partial class RepositoryItemTimeEdit : RepositoryItemBaseSpinEdit
    {
        public RepositoryItemTimeEdit()
        {
            DisplayFormat.FormatType = EditFormat.FormatType = FormatType.DateTime;
            DisplayFormat.FormatString = EditFormat.FormatString = "t";
        }
    }

    public partial class RepositoryItemCalcEdit : RepositoryItemPopupBase { }

    /// <summary>The items of a combo box; the text editor may be disabled so only items can be picked.</summary>
    public partial class RepositoryItemComboBox : RepositoryItemPopupBaseAutoSearchEdit
    {
        public RepositoryItemComboBox() { Items.CollectionChanged += (s, e) => OnPropertiesChanged(); }
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public int DropDownRows { get; set; } = 7;
        public event EventHandler SelectedIndexChanged;
        protected internal void RaiseSelectedIndexChanged(object sender) => SelectedIndexChanged?.Invoke(sender, EventArgs.Empty);
    }

    public partial class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        public RepositoryItemImageComboBox() { Items.CollectionChanged += (s, e) => OnPropertiesChanged(); }
        public new ImageComboBoxItemCollection Items { get; } = new ImageComboBoxItemCollection();

        /// <summary>Shows the description of the item whose value equals the edit value.</summary>
        public override string GetDisplayText(object editValue)
        {
            var item = Items.OfType<ImageComboBoxItem>().FirstOrDefault(i => RadioGroupItemCollection.ValuesEqual(i.Value, editValue));
            return item != null ? item.Description : base.GetDisplayText(editValue);
        }
    }

    /// <summary>Settings shared by the lookup editors: the rows they pick from and the members that
    /// give each row's value and text.</summary>
    public partial class RepositoryItemLookUpEditBase : RepositoryItemPopupBaseAutoSearchEdit
    {
        object dataSource;
        string displayMember = "", valueMember = "";
        IBindingList watchedList;

        /// <summary>
        /// Lookups do not override Assign in this stub, so DataSource, DisplayMember and
        /// ValueMember are not copied from another item, unlike DevExpress, whose lookup Assign
        /// copies them.
        /// </summary>
        public object DataSource
        {
            get => dataSource;
            set
            {
                if (watchedList != null) watchedList.ListChanged -= OnListChanged;
                dataSource = value;
                watchedList = ListBindingHelper.GetList(value) as IBindingList;
                if (watchedList != null) watchedList.ListChanged += OnListChanged;
                OnPropertiesChanged();
            }
        }
        public string DisplayMember { get => displayMember; set { displayMember = value ?? ""; OnPropertiesChanged(); } }
        public string ValueMember { get => valueMember; set { valueMember = value ?? ""; OnPropertiesChanged(); } }
        public int DropDownRows { get; set; } = 7;
        public bool ShowFooter { get; set; } = true;
        public BestFitMode BestFitMode { get; set; }
        public SearchMode SearchMode { get; set; }
        public PopupFilterMode PopupFilterMode { get; set; }

        void OnListChanged(object sender, ListChangedEventArgs e) => OnPropertiesChanged();

        /// <summary>The rows of the data source (a DataTable's rows are its DataRowViews).</summary>
        public IList GetRows() => ListBindingHelper.GetList(dataSource) as IList ?? new object[0];

        /// <summary>The value of a member of a row (the row itself when the member is empty).</summary>
        public object GetMemberValue(object row, string member)
        {
            if (row == null || string.IsNullOrEmpty(member)) return row;
            var pd = TypeDescriptor.GetProperties(row).Find(member, true);
            return pd?.GetValue(row);
        }

        public object GetKeyValue(object row) => GetMemberValue(row, ValueMember);
        public string GetRowDisplayText(object row) =>
            Convert.ToString(GetMemberValue(row, string.IsNullOrEmpty(DisplayMember) ? ValueMember : DisplayMember));

        /// <summary>The row whose ValueMember equals the key, or null.</summary>
        public object GetRowByKeyValue(object keyValue)
        {
            if (keyValue == null || keyValue is DBNull) return null;
            foreach (var row in GetRows())
                if (RadioGroupItemCollection.ValuesEqual(GetKeyValue(row), keyValue)) return row;
            return null;
        }
        public int GetIndexByKeyValue(object keyValue)
        {
            var rows = GetRows();
            for (int i = 0; i < rows.Count; i++)
                if (RadioGroupItemCollection.ValuesEqual(GetKeyValue(rows[i]), keyValue)) return i;
            return -1;
        }

        /// <summary>The display member of the value's row; NullText for no value, nothing for a value no row has.</summary>
        public override string GetDisplayText(object editValue)
        {
            // In this stub a lookup's NullText starts out empty, as for any text item, so a null
            // or DBNull edit value shows as an empty string, unlike DevExpress, whose lookup
            // editors default NullText to "[EditValue is null]".
            if (editValue == null || editValue is DBNull) return NullText;
            var row = GetRowByKeyValue(editValue);
            return row != null ? GetRowDisplayText(row) : "";
        }
    }

    public partial class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        public RepositoryItemLookUpEdit() { Columns.CollectionChanged += (s, e) => OnPropertiesChanged(); }
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
    }

    /// <summary>Settings of the lookups that show a grid view in their drop-down; the view itself
    /// (View/PopupView) is declared with the grid.</summary>
    public partial class RepositoryItemGridLookUpEditBase : RepositoryItemLookUpEditBase
    {
        /// <summary>The editors of the drop-down grid's columns.</summary>
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
    }

    public partial class RepositoryItemGridLookUpEdit : RepositoryItemGridLookUpEditBase
    {
        public GridLookUpViewType ViewType { get; set; } = GridLookUpViewType.GridView;
    }

    public partial class RepositoryItemSearchLookUpEdit : RepositoryItemGridLookUpEditBase
    {
        public GridLookUpViewType ViewType { get; set; } = GridLookUpViewType.GridView;
        public bool ShowClearButton { get; set; } = true;
    }

    /// <summary>A drop-down that shows a PopupContainerControl; QueryResultValue gives the value when it closes.</summary>
    public partial class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase
    {
        public PopupContainerControl PopupControl { get; set; }
        public bool CloseOnOuterMouseClick { get; set; } = true;
        public event QueryResultValueEventHandler QueryResultValue;
        protected internal void RaiseQueryResultValue(object sender, QueryResultValueEventArgs e) => QueryResultValue?.Invoke(sender, e);
    }

    /// <summary>A drop-down of check boxes; the edit value is the checked values joined by SeparatorChar.</summary>
    public partial class RepositoryItemCheckedComboBoxEdit : RepositoryItemPopupContainerEdit
    {
        object dataSource;
        string displayMember = "", valueMember = "";
        bool syncing;
        IBindingList watchedList;

        public RepositoryItemCheckedComboBoxEdit() { Items.CollectionChanged += (s, e) => { if (!syncing) OnPropertiesChanged(); }; }
        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
        public char SeparatorChar { get; set; } = ',';
        public string SelectAllItemCaption { get; set; } = "(Select All)";
        public bool AllowMultiSelect { get; set; }
        /// <summary>The rows to check from; a binding list's later changes (a binding source given its rows) rebuild Items.</summary>
        public object DataSource
        {
            get => dataSource;
            set
            {
                if (watchedList != null) watchedList.ListChanged -= OnListChanged;
                dataSource = value;
                watchedList = ListBindingHelper.GetList(value) as IBindingList;
                if (watchedList != null) watchedList.ListChanged += OnListChanged;
                OnPropertiesChanged();
            }
        }
        public string DisplayMember { get => displayMember; set { displayMember = value ?? ""; OnPropertiesChanged(); } }
        public string ValueMember { get => valueMember; set { valueMember = value ?? ""; OnPropertiesChanged(); } }

        void OnListChanged(object sender, ListChangedEventArgs e) => OnPropertiesChanged();

        /// <summary>Rebuilds Items from the data source (keeping check marks of values still present).</summary>
        internal void SyncItemsFromDataSource()
        {
            if (dataSource == null) return;
            var rows = ListBindingHelper.GetList(dataSource) as IList;
            if (rows == null) return;
            var checkedValues = Items.GetCheckedValues();
            syncing = true;
            try
            {
                Items.Clear();
                foreach (var row in rows)
                {
                    object value = Member(row, valueMember);
                    string text = Convert.ToString(Member(row, string.IsNullOrEmpty(displayMember) ? valueMember : displayMember));
                    bool on = checkedValues.Any(v => RadioGroupItemCollection.ValuesEqual(v, value));
                    Items.Add(new CheckedListBoxItem(value, text, on ? CheckState.Checked : CheckState.Unchecked));
                }
            }
            finally { syncing = false; }
        }

        static object Member(object row, string member)
        {
            if (string.IsNullOrEmpty(member)) return row;
            return TypeDescriptor.GetProperties(row).Find(member, true)?.GetValue(row);
        }

        /// <summary>The checked values joined by the separator and a space.</summary>
        public string GetCheckedValuesText() =>
            string.Join(SeparatorChar + " ", Items.Where(i => i.CheckState == CheckState.Checked).Select(i => Convert.ToString(i.Value)));

        /// <summary>The captions of the checked items joined by the separator and a space.</summary>
        public string GetCheckedDisplayText() =>
            string.Join(SeparatorChar + " ", Items.Where(i => i.CheckState == CheckState.Checked).Select(i => i.ToString()));

        /// <summary>Checks exactly the items whose values appear in the separated text.</summary>
        internal void CheckValuesFromText(string text)
        {
            var parts = (text ?? "").Split(SeparatorChar).Select(p => p.Trim()).Where(p => p.Length > 0).ToList();
            foreach (var i in Items)
                i.CheckState = parts.Contains(Convert.ToString(i.Value)) ? CheckState.Checked : CheckState.Unchecked;
        }
    }

    public partial class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption = "Check";
        public string Caption { get => caption; set { caption = value; OnPropertiesChanged(); } }
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
        public object ValueGrayed { get; set; }
        public string DisplayValueChecked { get; set; }
        public string DisplayValueUnchecked { get; set; }
        public string DisplayValueGrayed { get; set; }

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (!(item is RepositoryItemCheckEdit c)) return;
            Caption = c.Caption; ValueChecked = c.ValueChecked; ValueUnchecked = c.ValueUnchecked; ValueGrayed = c.ValueGrayed;
            DisplayValueChecked = c.DisplayValueChecked; DisplayValueUnchecked = c.DisplayValueUnchecked; DisplayValueGrayed = c.DisplayValueGrayed;
            CheckStyle = c.CheckStyle; NullStyle = c.NullStyle; GlyphAlignment = c.GlyphAlignment;
        }
        public CheckStyles CheckStyle { get; set; }
        public StyleIndeterminate NullStyle { get; set; } = StyleIndeterminate.Grayed;
        public HorzAlignment GlyphAlignment { get; set; }
        public CheckEditImageOptions ImageOptions { get; } = new CheckEditImageOptions();
        public event EventHandler CheckedChanged;
        public event EventHandler CheckStateChanged;
        protected internal void RaiseCheckedChanged(object sender) { CheckedChanged?.Invoke(sender, EventArgs.Empty); CheckStateChanged?.Invoke(sender, EventArgs.Empty); }

        /// <summary>The check state that an edit value stands for.</summary>
        public CheckState GetCheckState(object value)
        {
            if (RadioGroupItemCollection.ValuesEqual(ValueChecked, value)) return CheckState.Checked;
            if (RadioGroupItemCollection.ValuesEqual(ValueUnchecked, value)) return CheckState.Unchecked;
            if (value is bool b) return b ? CheckState.Checked : CheckState.Unchecked;
            return NullStyle == StyleIndeterminate.Unchecked ? CheckState.Unchecked : CheckState.Indeterminate;
        }

        public object GetValueByState(CheckState state) =>
            state == CheckState.Checked ? ValueChecked : state == CheckState.Unchecked ? ValueUnchecked : ValueGrayed;

        public override string GetDisplayText(object editValue)
        {
            var s = GetCheckState(editValue);
            var t = s == CheckState.Checked ? DisplayValueChecked : s == CheckState.Unchecked ? DisplayValueUnchecked : DisplayValueGrayed;
            return t ?? (s == CheckState.Checked ? "Checked" : s == CheckState.Unchecked ? "Unchecked" : "");
        }
    }

    /// <summary>The glyphs a check editor shows for its checked and unchecked states.</summary>
    public partial class CheckEditImageOptions : ImageOptions
    {
        /// <summary>
        /// This stub declares only ImageChecked, unlike DevExpress, which also has images for the
        /// unchecked and grayed states.
        /// </summary>
        public Image ImageChecked { get; set; }
    }

    public partial class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup() { Items.CollectionChanged += (s, e) => OnPropertiesChanged(); }
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
        public int Columns { get; set; }
        public event EventHandler SelectedIndexChanged;
        protected internal void RaiseSelectedIndexChanged(object sender) => SelectedIndexChanged?.Invoke(sender, EventArgs.Empty);

        public override string GetDisplayText(object editValue)
        {
            int i = Items.GetItemIndexByValue(editValue);
            return i >= 0 ? Items[i].Description : base.GetDisplayText(editValue);
        }
    }

    public partial class RepositoryItemPictureEdit : RepositoryItem { }

    public partial class RepositoryItemBlobBaseEdit : RepositoryItemPopupBase { }
    public partial class RepositoryItemImageEdit : RepositoryItemBlobBaseEdit { }

    public partial class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit
    {
        public string Caption { get; set; }
    }

    public partial class RepositoryItemBaseProgressBar : RepositoryItem
    {
        public bool ShowTitle { get; set; }
    }

    public partial class RepositoryItemProgressBar : RepositoryItemBaseProgressBar
    {
        int minimum, maximum = 100;
        public int Minimum { get => minimum; set { minimum = value; OnPropertiesChanged(); } }
        public int Maximum { get => maximum; set { maximum = value; OnPropertiesChanged(); } }
        public int Step { get; set; } = 10;
        public bool PercentView { get; set; } = true;
    }

    public partial class RepositoryItemMarqueeProgressBar : RepositoryItemBaseProgressBar { }
}
