// Stand-in part of the DevExpress grid (DevExpress WinForms suite): the in-place editor. A cell whose
// column has a ColumnEdit is edited with a real editor of that kind (lookup, date, button, popup
// container...) laid over the cell, set up from the repository item, whose events are raised on the
// repository item with the editor as sender, as the screens' handlers expect. Check box cells raise
// the check item's CheckedChanged with a check editor holding the new state.
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraGrid
{
    internal static class GridInPlaceEditor
    {
        /// <summary>An editor of the item's kind set up from it, or null when the grid's own cell
        /// editing serves (plain text, check boxes, pictures, progress bars).</summary>
        public static BaseEdit Create(RepositoryItem item)
        {
            BaseEdit e;
            switch (item)
            {
                case RepositoryItemSearchLookUpEdit _: e = new SearchLookUpEdit(); break;
                case RepositoryItemGridLookUpEdit _: e = new GridLookUpEdit(); break;
                case RepositoryItemLookUpEdit _: e = new LookUpEdit(); break;
                case RepositoryItemCheckedComboBoxEdit _: return null;
                case RepositoryItemPopupContainerEdit _: e = new PopupContainerEdit(); break;
                case RepositoryItemDateEdit _: e = new DateEdit(); break;
                case RepositoryItemTimeEdit _: e = new TimeEdit(); break;
                case RepositoryItemCalcEdit _: e = new CalcEdit(); break;
                case RepositoryItemSpinEdit _: e = new SpinEdit(); break;
                case RepositoryItemImageComboBox _: e = new ImageComboBoxEdit(); break;
                case RepositoryItemComboBox _: e = new ComboBoxEdit(); break;
                case RepositoryItemHyperLinkEdit _: return null;
                case RepositoryItemButtonEdit _: e = new ButtonEdit(); break;
                case RepositoryItemMemoEdit _: e = new MemoEdit(); break;
                default: return null;
            }
            Setup(e, item);
            return e;
        }

        static void Setup(BaseEdit editor, RepositoryItem item)
        {
            var p = editor.Properties;
            p.Assign(item);
            Copy(item.DisplayFormat, p.DisplayFormat);
            Copy(item.EditFormat, p.EditFormat);
            if (item is RepositoryItemTextEdit t && p is RepositoryItemTextEdit pt) pt.NullText = t.NullText;
            if (item is RepositoryItemLookUpEditBase l && p is RepositoryItemLookUpEditBase pl)
            {
                pl.DataSource = l.DataSource;
                pl.ValueMember = l.ValueMember;
                pl.DisplayMember = l.DisplayMember;
            }
            if (item is RepositoryItemSearchLookUpEdit sl && p is RepositoryItemSearchLookUpEdit psl)
            {
                psl.ShowAddNewButton = sl.ShowAddNewButton;
                psl.AddNewValue += (s, e) => sl.RaiseAddNewValue(s, e);
            }
            if (item is RepositoryItemComboBox c && p is RepositoryItemComboBox pc)
            {
                pc.Items.Clear();
                foreach (var i in c.Items) pc.Items.Add(i);
            }
            if (item is RepositoryItemPopupContainerEdit pop && p is RepositoryItemPopupContainerEdit pp)
            {
                pp.PopupControl = pop.PopupControl;
                pp.CloseOnOuterMouseClick = pop.CloseOnOuterMouseClick;
                pp.QueryResultValue += (s, e) => pop.RaiseQueryResultValue(s, e);
            }
            if (item is RepositoryItemButtonEdit b && p is RepositoryItemButtonEdit pb)
            {
                if (!(item is RepositoryItemPopupBase))
                {
                    pb.Buttons.Clear();
                    foreach (var x in b.Buttons) pb.Buttons.Add(new EditorButton(x.Kind) { Caption = x.Caption, Width = x.Width, Enabled = x.Enabled, Visible = x.Visible, IsLeft = x.IsLeft, Tag = x.Tag, ToolTip = x.ToolTip });
                }
                // the item's handlers get the item's own button (same position) as the grid gives it
                EditorButton Own(ButtonPressedEventArgs e) => e.Button != null && e.Button.Index >= 0 && e.Button.Index < b.Buttons.Count ? b.Buttons[e.Button.Index] : e.Button;
                pb.ButtonClick += (s, e) => b.RaiseButtonClick(s, new ButtonPressedEventArgs(Own(e)));
                pb.ButtonPressed += (s, e) => b.RaiseButtonPressed(s, new ButtonPressedEventArgs(Own(e)));
                // a click on the editor, its buttons included, is the item's Click
                editor.Click += (s, e) => b.RaiseClick(s, e);
                pb.ButtonClick += (s, e) => b.RaiseClick(s, EventArgs.Empty);
            }
            if (item is RepositoryItemPopupBase pi && p is RepositoryItemPopupBase ppi)
            {
                ppi.QueryPopUp += (s, e) => pi.RaiseQueryPopUp(s, e);
                ppi.Popup += (s, e) => pi.RaisePopup(s);
                ppi.Closed += (s, e) => pi.RaiseClosed(s);
            }
            if (item is RepositoryItemDateEdit d && p is RepositoryItemDateEdit pd)
            {
                pd.DateTimeChanged += (s, e) => d.RaiseDateTimeChanged(s);
                pd.Spin += (s, e) => d.RaiseSpin(s, e);
            }
            if (item is RepositoryItemComboBox ci && p is RepositoryItemComboBox pci) pci.SelectedIndexChanged += (s, e) => ci.RaiseSelectedIndexChanged(s);
            p.EditValueChanged += (s, e) => item.RaiseEditValueChanged(s, e);
        }

        static void Copy(DevExpress.Utils.FormatInfo from, DevExpress.Utils.FormatInfo to)
        {
            if (from.FormatType == DevExpress.Utils.FormatType.None && string.IsNullOrEmpty(from.FormatString)) return;
            to.FormatType = from.FormatType;
            to.FormatString = from.FormatString;
        }

        /// <summary>Types the key that opened the editor into it: a text starts with it, a list picks its
        /// first entry that does.</summary>
        public static void Type(BaseEdit editor, char key)
        {
            foreach (Control c in editor.Controls)
            {
                if (c is ComboBox list && list.DropDownStyle == ComboBoxStyle.DropDownList)
                {
                    int i = list.FindString(key.ToString());
                    if (i >= 0) list.SelectedIndex = i;
                    return;
                }
                if (c is TextBoxBase || c is ComboBox)
                {
                    c.Text = key.ToString();
                    if (c is TextBoxBase t) t.SelectionStart = 1; else ((ComboBox)c).SelectionStart = 1;
                    return;
                }
            }
        }

        /// <summary>Raises a check column's CheckedChanged (and CheckStateChanged) for a cell the user ticked or cleared,
        /// with a check editor holding the new state; gives the value it holds after them (a handler may take the tick back).</summary>
        public static object RaiseCheckChanged(RepositoryItem item, bool check)
        {
            if (!(item is RepositoryItemCheckEdit c)) return check;
            var editor = new CheckEdit();
            editor.Properties.Assign(c);
            editor.Checked = check;
            c.RaiseCheckedChanged(editor);
            return editor.EditValue;
        }
    }
}
