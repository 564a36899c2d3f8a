using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;

namespace BelteTix.Tests
{
    /// <summary>Works a grid of a screen as the user does with the mouse and the keyboard.</summary>
    static class GridUser
    {
        /// <summary>Ticks (or clears) a check box cell as a click does: the row is focused, the column's check
        /// item raises CheckedChanged with an editor holding the new state while the row still holds the old
        /// one (the screens' handlers read the editor and may take the tick back), then the editor's state
        /// is posted to the row.</summary>
        public static void Tick(GridControl grid, int rowHandle, string fieldName, bool value = true)
        {
            ShowPage(grid);
            var view = (ColumnView)grid.MainView;
            var column = view.Columns.ColumnByFieldName(fieldName);
            view.FocusedRowHandle = rowHandle;
            view.FocusedColumn = column;
            if (column.ColumnEdit is RepositoryItemCheckEdit item)
            {
                var editor = new CheckEdit();
                editor.Properties.Assign(item);
                editor.Checked = value;
                typeof(RepositoryItemCheckEdit).GetMethod("RaiseCheckedChanged", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(item, new object[] { editor });
                value = editor.Checked;
            }
            view.SetRowCellValue(rowHandle, column, value);
        }

        /// <summary>The row handle of the grid's row whose field holds the value.</summary>
        public static int Row(GridControl grid, string fieldName, object value)
        {
            var view = (ColumnView)grid.MainView;
            for (int h = 0; h < view.RowCount; h++)
                if (Equals(view.GetRowCellValue(h, fieldName), value)) return h;
            throw new System.InvalidOperationException("no row with " + fieldName + " = " + value);
        }

        /// <summary>Opens the editor's tab page, sets its value and leaves it, so its binding writes the value.</summary>
        public static void Write(BaseEdit editor, object value)
        {
            ShowPage(editor);
            editor.EditValue = value;
            foreach (Binding binding in editor.DataBindings) binding.WriteValue();
        }

        /// <summary>Picks the entry that shows the text in the lookup's drop-down list, as the user does.</summary>
        public static void Pick(BaseEdit lookup, string text)
        {
            ShowPage(lookup);
            var list = lookup.Controls.OfType<ComboBox>().Single();
            var shown = list.Items.Cast<object>().Select(i => i.ToString()).ToList();
            int index = shown.IndexOf(text);
            if (index < 0) throw new System.InvalidOperationException(lookup.Name + " does not list " + text + " among " + string.Join(",", shown));
            list.SelectedIndex = index;
        }

        /// <summary>Types keys (SendKeys codes) into a control as the user does at the keyboard: its window is made the
        /// active one, as a window manager does when the user clicks into it (Xvfb runs none), the control takes the
        /// focus, and the keys go through the window's message queue one by one.</summary>
        public static void Press(Control control, string keys)
        {
            if (display == System.IntPtr.Zero) display = XOpenDisplay(System.IntPtr.Zero);
            var window = ((Form)control.TopLevelControl).Handle;
            XChangeProperty(display, XDefaultRootWindow(display), XInternAtom(display, "_NET_ACTIVE_WINDOW", false), (System.IntPtr)33, 32, 0, ref window, 1);
            XSync(display, false);
            Application.DoEvents();
            if (!control.ContainsFocus) control.Focus();
            // one key at a time, each handled before the next (as typed by hand, the characters come in order)
            foreach (System.Text.RegularExpressions.Match key in System.Text.RegularExpressions.Regex.Matches(keys, @"[+^%]*(\{[^}]*\}|.)"))
            {
                SendKeys.SendWait(key.Value);
                Application.DoEvents();
            }
        }

        static System.IntPtr display;
        [DllImport("libX11")] static extern System.IntPtr XOpenDisplay(System.IntPtr name);
        [DllImport("libX11")] static extern System.IntPtr XDefaultRootWindow(System.IntPtr display);
        [DllImport("libX11")] static extern System.IntPtr XInternAtom(System.IntPtr display, string name, bool onlyIfExists);
        [DllImport("libX11")] static extern int XChangeProperty(System.IntPtr display, System.IntPtr window, System.IntPtr property, System.IntPtr type, int format, int mode, ref System.IntPtr data, int elements);
        [DllImport("libX11")] static extern int XSync(System.IntPtr display, bool discard);

        /// <summary>Picks the entry that shows the text in the lookup of the focused row's cell of the column, as the user
        /// does, and leaves the cell.</summary>
        public static void Pick(ColumnView view, string columnName, string text)
        {
            view.FocusedColumn = view.Columns.ColumnByName(columnName);
            view.ShowEditor();
            Pick(view.ActiveEditor, text);
            view.CloseEditor();
        }

        /// <summary>The row's cells under the visible columns of these captions, as the grid shows them.</summary>
        public static string[] Shown(ColumnView view, int row, params string[] captions)
            => captions.Select(caption => view.GetRowCellDisplayText(row, view.VisibleColumns.Single(c => c.GetCaption() == caption))).ToArray();

        /// <summary>Brings the tab pages that hold the control to the front, as the user does before using it.</summary>
        public static void ShowPage(Control control)
        {
            for (Control c = control; c != null; c = c.Parent)
                if (c is TabPage page) ((TabControl)page.Parent).SelectedTab = page;
        }
    }
}

namespace BelteTix.Tests
{
    /// <summary>The shared progress worker as MainForm_Load leaves it: it reports progress and can be
    /// cancelled, and its work (the progress dialog in the program) lasts until the screen that started it
    /// cancels it.</summary>
    static class ProgressWorker
    {
        public static void Start()
        {
            var worker = new System.ComponentModel.BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            worker.DoWork += (s, e) => System.Threading.SpinWait.SpinUntil(() => worker.CancellationPending, 30000);
            BelteTixMain.progresWorker = worker;
        }
    }
}

namespace BelteTix.Tests
{
    /// <summary>Fills in a card of one kind that an action opens (for Dialogs.Answer): other dialogs are
    /// left alone; a failure while filling closes the card and is thrown again once the action is over.</summary>
    sealed class Card<T> where T : Form
    {
        readonly System.Action<T> fill;
        System.Exception failed;

        public Card(System.Action<T> fill) { this.fill = fill; }

        public void Fill(Form form)
        {
            if (!(form is T card)) return;
            try { fill(card); }
            catch (System.Exception e) { failed = e; card.Close(); }
        }

        public System.Collections.Generic.List<string> Answer(DialogResult answer, System.Action action)
        {
            var shown = Dialogs.Answer(answer, action, Fill);
            if (failed != null) throw new System.InvalidOperationException("filling the " + typeof(T).Name + " failed", failed);
            return shown;
        }
    }
}
