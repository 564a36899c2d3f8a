// Stand-in for the editor base classes of DevExpress.XtraEditors (DevExpress WinForms suite):
// BaseEdit and the text editor family (TextEdit, MemoEdit, ButtonEdit, SpinEdit, CalcEdit).
// The suite's class tree is kept (the code casts a DateEdit to ButtonEdit, a progress bar to
// BaseEdit), so each editor is a Control that hosts the Windows Forms control it is based on
// (a TextBox here) and keeps EditValue in step with it.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.Utils.Menu
{
    /// <summary>Something that can show an editor's context menu (a bar manager or ribbon).</summary>
    public interface IDXMenuManager { }
}

namespace DevExpress.XtraEditors
{
    /// <summary>Something that gives editors a shared look (a StyleController or a layout control).</summary>
    public interface IStyleController { }

    public partial class StyleController : Component, IStyleController
    {
        public StyleController() { }
        public StyleController(IContainer container) { container?.Add(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
    }

    /// <summary>The base of all editors: an EditValue shown by a hosted Windows Forms control.
    /// Changing the value (by code or by the user) raises EditValueChanged.</summary>
    public partial class BaseEdit : Control, ISupportInitialize
    {
        object editValue;
        bool updatingInner;
        readonly RepositoryItem properties;

        /// <summary>The Windows Forms control this editor is based on.</summary>
        protected readonly Control Inner;

        public BaseEdit()
        {
            SetStyle(ControlStyles.Selectable, false);
            properties = CreateRepositoryItem();
            properties.PropertiesChanged += (s, e) => ApplyProperties();
            Inner = CreateInner();
            Inner.Dock = DockStyle.Fill;
            Controls.Add(Inner);
            ForwardEvents(Inner);
            Size = new Size(100, 20);
            DataBindings.CollectionChanged += (s, e) => { if (e.Action == CollectionChangeAction.Add && e.Element is Binding b) { b.Parse += ParseEmptyForNullable; FollowBinding(b); } };
        }

        /// <summary>An empty edit value is written to a nullable or reference-typed property as null
        /// (Mono's binding would try DBNull, which such a property does not take), and a number to a
        /// nullable number property of another type as that type (Mono's binding can't convert to a
        /// nullable type: a spin editor's decimal to an int? property).</summary>
        static void ParseEmptyForNullable(object sender, ConvertEventArgs e)
        {
            var t = e.DesiredType;
            if (e.Value is DBNull && t != null && t != typeof(object) && !t.IsAssignableFrom(typeof(DBNull))
                && (!t.IsValueType || Nullable.GetUnderlyingType(t) != null)) e.Value = null;
            var u = t == null ? null : Nullable.GetUnderlyingType(t);
            if (u != null && (u.IsPrimitive || u == typeof(decimal)) && e.Value is IConvertible && !(e.Value is string) && !u.IsInstanceOfType(e.Value))
                e.Value = Convert.ChangeType(e.Value, u, CultureInfo.CurrentCulture);
        }

        protected virtual RepositoryItem CreateRepositoryItem() => new RepositoryItem();
        protected virtual Control CreateInner() => new TextBox();

        public RepositoryItem Properties => properties;
        public IDXMenuManager MenuManager { get; set; }
        public IStyleController StyleController { get; set; }

        /// <summary>Whether the edit value changed since this was last cleared (the grid posts an
        /// in-place editor's value only then).</summary>
        public bool IsModified { get; set; }
        public string ToolTip { get; set; }
        public string ToolTipTitle { get; set; }
        public bool ReadOnly { get => Properties.ReadOnly; set => Properties.ReadOnly = value; }

        public event EventHandler EditValueChanged;

        /// <summary>The edited value; setting it shows the value and raises the change events.</summary>
        [Bindable(true)]
        public virtual object EditValue
        {
            get => editValue;
            set => ChangeEditValue(value, false);
        }

        /// <summary>The shown text.</summary>
        public override string Text
        {
            get => Inner == null ? base.Text : Inner.Text;
            set { if (Inner == null) base.Text = value; else SetText(value); }
        }

        /// <summary>What setting Text does: the text becomes the edit value.</summary>
        protected virtual void SetText(string text) => EditValue = text;

        /// <summary>Sets the edit value; a value the user made keeps the inner control as it is.</summary>
        protected void ChangeEditValue(object value, bool fromUser)
        {
            if (value is DBNull) value = null;
            if (ValuesEqual(editValue, value)) { if (!fromUser) RefreshInner(); return; }
            editValue = value;
            if (!fromUser) RefreshInner();
            IsModified = true;
            OnEditValueChanged();
            if (!fromUser) WriteCodeValue();
        }

        static bool ValuesEqual(object a, object b) => a == null ? b == null : a.Equals(b) && a.GetType() == b?.GetType();

        protected virtual void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            Properties.RaiseEditValueChanged(this, EventArgs.Empty);
        }

        /// <summary>Shows the current edit value in the inner control.</summary>
        protected void RefreshInner()
        {
            if (Inner == null) return;
            updatingInner = true;
            try { ShowValue(editValue); }
            finally { updatingInner = false; }
        }

        protected virtual void ShowValue(object value) => Inner.Text = Properties.GetDisplayText(value);

        /// <summary>Called by subclasses when the user changed the inner control.</summary>
        protected void InnerChanged(object newValue)
        {
            if (updatingInner) return;
            ChangeEditValue(newValue, true);
        }

        protected bool UpdatingInner => updatingInner;

        /// <summary>Applies the repository item's settings (and the colours its appearance says to use)
        /// to the inner control.</summary>
        protected virtual void ApplyProperties()
        {
            var a = Properties.Appearance;
            if (a.Options.UseBackColor && !a.BackColor.IsEmpty) Inner.BackColor = a.BackColor;
            if (a.Options.UseForeColor && !a.ForeColor.IsEmpty) Inner.ForeColor = a.ForeColor;
            if (a.Options.UseFont && a.Font != null) Inner.Font = a.Font;
            RefreshInner();
        }

        public void BeginInit() => Properties.BeginInit();
        public void EndInit() => Properties.EndInit();

        public virtual void SelectAll() { if (Inner is TextBoxBase t) t.SelectAll(); else if (Inner is ComboBox c) c.SelectAll(); }
        public virtual void Reset() => EditValue = null;

        bool entered;

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Inner?.Focus(); }

        /// <summary>Enter is raised once when the focus comes into the editor (not again when it
        /// moves on from the editor to its inner control).</summary>
        protected override void OnEnter(EventArgs e) { if (entered) return; entered = true; base.OnEnter(e); }
        protected override void OnLeave(EventArgs e) { if (!entered) return; entered = false; base.OnLeave(e); }
        protected override void OnBackColorChanged(EventArgs e) { base.OnBackColorChanged(e); if (Inner != null) Inner.BackColor = BackColor; }
        protected override void OnForeColorChanged(EventArgs e) { base.OnForeColorChanged(e); if (Inner != null) Inner.ForeColor = ForeColor; }
        protected override void OnTabStopChanged(EventArgs e) { base.OnTabStopChanged(e); if (Inner != null) Inner.TabStop = TabStop; }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); ApplyProperties(); }

        /// <summary>Raises the editor's own keyboard and mouse events for what happens in the inner control.</summary>
        protected void ForwardEvents(Control c)
        {
            c.KeyDown += (s, e) => OnKeyDown(e);
            c.KeyUp += (s, e) => OnKeyUp(e);
            c.KeyPress += (s, e) => OnKeyPress(e);
            c.MouseDown += (s, e) => OnMouseDown(e);
            c.MouseUp += (s, e) => OnMouseUp(e);
            c.MouseClick += (s, e) => OnMouseClick(e);
            c.MouseDoubleClick += (s, e) => OnMouseDoubleClick(e);
            c.MouseEnter += (s, e) => OnMouseEnter(e);
            c.MouseLeave += (s, e) => OnMouseLeave(e);
            c.Click += (s, e) => OnClick(e);
            c.DoubleClick += (s, e) => OnDoubleClick(e);
            c.TextChanged += (s, e) => OnTextChanged(e);
        }
    }

    /// <summary>A single-line text editor (a TextBox); the edit value is the typed text, or a number
    /// when a numeric mask is set.</summary>
    public partial class TextEdit : BaseEdit
    {
        public TextEdit()
        {
            if (Inner is TextBox t) t.TextChanged += (s, e) => InnerChanged(ParseText(t.Text));
        }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTextEdit();
        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;
        protected TextBox TextBox => Inner as TextBox;

        public int SelectionStart
        {
            get => Inner is TextBoxBase t ? t.SelectionStart : Inner is ComboBox c ? c.SelectionStart : 0;
            set { if (Inner is TextBoxBase t) t.SelectionStart = value; else if (Inner is ComboBox c) c.SelectionStart = value; }
        }
        public int SelectionLength
        {
            get => Inner is TextBoxBase t ? t.SelectionLength : Inner is ComboBox c ? c.SelectionLength : 0;
            set { if (Inner is TextBoxBase t) t.SelectionLength = value; else if (Inner is ComboBox c) c.SelectionLength = value; }
        }
        public string SelectedText
        {
            get => Inner is TextBoxBase t ? t.SelectedText : Inner is ComboBox c ? c.SelectedText : "";
            set { if (Inner is TextBoxBase t) t.SelectedText = value ?? ""; else if (Inner is ComboBox c) c.SelectedText = value ?? ""; }
        }

        protected override void SetText(string text) => EditValue = ParseText(text);

        /// <summary>The value typed text stands for: a number under a numeric mask, else the text.</summary>
        protected virtual object ParseText(string text)
        {
            if (Properties.Mask.MaskType == MaskType.Numeric)
            {
                if (string.IsNullOrWhiteSpace(text)) return null;
                return decimal.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out var d) ? (object)d : text;
            }
            return text;
        }

        /// <summary>The text a value is shown by: the mask's or display format's format, else its plain text.</summary>
        protected virtual string FormatValue(object value)
        {
            if (value == null || value is DBNull) return "";
            if (value is string s) return s;
            var mask = Properties.Mask;
            if (value is IFormattable f && !string.IsNullOrEmpty(mask.EditMask) && mask.MaskType != MaskType.None
                && mask.MaskType != MaskType.RegEx && mask.MaskType != MaskType.Regular && mask.MaskType != MaskType.Simple)
            {
                try { return f.ToString(mask.EditMask, CultureInfo.CurrentCulture); } catch (FormatException) { }
            }
            var fmt = Focused || ContainsFocus ? Properties.EditFormat : Properties.DisplayFormat;
            if (!string.IsNullOrEmpty(fmt.FormatString) && fmt.FormatType != FormatType.None) return fmt.GetDisplayText(value);
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        protected override void ShowValue(object value)
        {
            var text = FormatValue(value);
            if (Inner.Text != text) Inner.Text = text;
        }

        protected override void ApplyProperties()
        {
            if (Inner is TextBox t)
            {
                var p = Properties;
                t.ReadOnly = p.ReadOnly || (p is RepositoryItemButtonEdit b && b.TextEditStyle != TextEditStyles.Standard);
                t.MaxLength = p.MaxLength > 0 ? p.MaxLength : 32767;
                t.PasswordChar = p.PasswordChar;
            }
            base.ApplyProperties();
        }

        protected override void OnLeave(EventArgs e) { base.OnLeave(e); RefreshInner(); }
    }

    /// <summary>A multi-line text editor.</summary>
    public partial class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            var t = TextBox;
            t.Multiline = true;
            // Mono's docked layout keeps a text box made multiline after it was docked one line high: the box is
            // fitted to the editor by hand instead.
            t.Dock = DockStyle.None;
            t.AcceptsReturn = true;
            t.ScrollBars = ScrollBars.Vertical;
            Size = new Size(100, 96);
        }
        protected override void OnLayout(LayoutEventArgs e) { base.OnLayout(e); TextBox.Bounds = ClientRectangle; }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemMemoEdit();
        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;
    }

    /// <summary>A text editor with buttons beside the text; clicking one raises ButtonClick.</summary>
    public partial class ButtonEdit : TextEdit
    {
        readonly List<Button> buttons = new List<Button>();
        string buttonsKey;
        static readonly Font ButtonFont = new Font(FontFamily.GenericSansSerif, 6.5f);

        public ButtonEdit() { RebuildButtons(); }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemButtonEdit();
        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;

        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;

        /// <summary>Clicks an editor button: ButtonPressed, then the editor's own action (a
        /// drop-down) or else ButtonClick (the editor's and its Properties').</summary>
        public void PerformClick(EditorButton button)
        {
            if (button == null || !button.Enabled) return;
            var e = new ButtonPressedEventArgs(button);
            ButtonPressed?.Invoke(this, e);
            Properties.RaiseButtonPressed(this, e);
            if (OnEditorButton(button)) return;
            ButtonClick?.Invoke(this, e);
            Properties.RaiseButtonClick(this, e);
        }

        /// <summary>What the editor itself does for a button; true when the click is used up (a drop-down opened).</summary>
        protected virtual bool OnEditorButton(EditorButton button) => false;

        /// <summary>Whether a button of Properties.Buttons is drawn as a button (a popup editor's own
        /// drop-down button is its inner control's arrow).</summary>
        protected virtual bool ShowsButton(EditorButton button) => button.Visible;

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            RebuildButtons();
        }

        /// <summary>Shows each editor button as a small button docked beside the text.</summary>
        void RebuildButtons()
        {
            if (buttons == null) return;
            var shown = Properties.Buttons.Where(ShowsButton).ToList();
            var key = string.Join("|", shown.Select(x => $"{x.GetHashCode()}:{x.Kind}:{x.Enabled}:{x.IsLeft}:{x.Caption}"));
            if (key == buttonsKey) return;
            buttonsKey = key;
            foreach (var b in buttons) { Controls.Remove(b); b.Dispose(); }
            buttons.Clear();
            foreach (var b in shown)
            {
                var btn = new EditorButtonBox
                {
                    Text = ButtonText(b), Width = b.Width > 0 ? b.Width : 20, Dock = b.IsLeft ? DockStyle.Left : DockStyle.Right,
                    Enabled = b.Enabled, TabStop = false, Image = b.ImageOptions?.Image, Padding = Padding.Empty, Font = ButtonFont
                };
                var button = b;
                btn.Click += (s, e) => PerformClick(button);
                buttons.Add(btn);
                Controls.Add(btn);
            }
            Inner.BringToFront();
        }

        /// <summary>A button beside the text that takes no focus when clicked: the text keeps it, as it does in the suite.</summary>
        sealed class EditorButtonBox : Button
        {
            public EditorButtonBox() { SetStyle(ControlStyles.Selectable, false); }
        }

        static string ButtonText(EditorButton b)
        {
            if (!string.IsNullOrEmpty(b.Caption)) return b.Caption;
            switch (b.Kind)
            {
                case ButtonPredefines.Delete: case ButtonPredefines.Close: case ButtonPredefines.Clear: return "x";
                case ButtonPredefines.Plus: return "+";
                case ButtonPredefines.Minus: return "-";
                case ButtonPredefines.Ellipsis: return "...";
                case ButtonPredefines.OK: return "OK";
                case ButtonPredefines.Right: case ButtonPredefines.SpinRight: return ">";
                case ButtonPredefines.Left: case ButtonPredefines.SpinLeft: return "<";
                case ButtonPredefines.Up: case ButtonPredefines.SpinUp: return "^";
                case ButtonPredefines.Down: case ButtonPredefines.SpinDown: case ButtonPredefines.Combo: case ButtonPredefines.DropDown: return "v";
                case ButtonPredefines.Search: return "?";
                case ButtonPredefines.Undo: return "<-";
                case ButtonPredefines.Redo: return "->";
                default: return b.ImageOptions?.Image != null ? "" : "...";
            }
        }
    }

    /// <summary>The base of the spin editors: up/down keys and the mouse wheel spin the value.</summary>
    public partial class BaseSpinEdit : ButtonEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemBaseSpinEdit();
        public new RepositoryItemBaseSpinEdit Properties => (RepositoryItemBaseSpinEdit)base.Properties;
        public event SpinEventHandler Spin;

        protected override bool ShowsButton(EditorButton button) => false;

        protected void DoSpin(bool up)
        {
            if (Properties.ReadOnly) return;
            var e = new SpinEventArgs(up);
            Spin?.Invoke(this, e);
            Properties.RaiseSpin(this, e);
            if (!e.Handled) OnSpin(up);
        }

        protected virtual void OnSpin(bool up) { }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled) return;
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) { DoSpin(e.KeyCode == Keys.Up); e.Handled = true; }
        }
    }

    /// <summary>A number editor (decimal value) whose up/down keys add or take Increment.</summary>
    public partial class SpinEdit : BaseSpinEdit
    {
        public SpinEdit() { EditValue = 0m; }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemSpinEdit();
        public new RepositoryItemSpinEdit Properties => (RepositoryItemSpinEdit)base.Properties;

        public decimal Value
        {
            get => EditValue == null ? 0m : Convert.ToDecimal(EditValue, CultureInfo.CurrentCulture);
            set => EditValue = value;
        }

        public override object EditValue
        {
            get => base.EditValue;
            set => base.EditValue = ToNumber(value);
        }

        /// <summary>A number kept within MinValue..MaxValue (when a range is set); other values stay as given.</summary>
        object ToNumber(object value)
        {
            if (value == null || value is DBNull || value is string s && s.Trim() == "") return value is string ? 0m : value;
            decimal d;
            try { d = Convert.ToDecimal(value, CultureInfo.CurrentCulture); } catch (Exception) { return value; }
            var p = Properties;
            if (p.MinValue != 0m || p.MaxValue != 0m) d = Math.Max(p.MinValue, Math.Min(p.MaxValue, d));
            return d;
        }

        protected override object ParseText(string text) =>
            string.IsNullOrWhiteSpace(text) ? 0m
            : decimal.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out var d) ? d : (object)text;

        protected override void OnSpin(bool up) => Value += up ? 1m : -1m;
        protected override void OnMouseWheel(MouseEventArgs e) { base.OnMouseWheel(e); if (e.Delta != 0) DoSpin(e.Delta > 0); }
        protected override void OnLeave(EventArgs e) { EditValue = ToNumber(EditValue); base.OnLeave(e); }
    }

    /// <summary>A number editor (decimal value, 0 when empty).</summary>
    public partial class CalcEdit : PopupBaseEdit
    {
        public CalcEdit() { EditValue = 0m; }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemCalcEdit();
        public new RepositoryItemCalcEdit Properties => (RepositoryItemCalcEdit)base.Properties;

        public decimal Value
        {
            get => EditValue == null ? 0m : Convert.ToDecimal(EditValue, CultureInfo.CurrentCulture);
            set => EditValue = value;
        }

        protected override object ParseText(string text) =>
            string.IsNullOrWhiteSpace(text) ? 0m
            : decimal.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out var d) ? d : (object)text;
    }
}
