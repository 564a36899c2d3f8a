using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelteTix.Framework;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace BelteTix
{
    /// <summary>A field a code list shows and edits: the record's property, its caption, and for an id
    /// that points at another list the lookup source (its RecId shown by the display member).</summary>
    public class CodeField
    {
        public CodeField(string name, string caption, bool required = false) { Name = name; Caption = caption; Required = required; }
        public string Name { get; }
        public string Caption { get; }
        public bool Required { get; }
        public Func<object> LookupSource { get; set; }
        public string ValueMember { get; set; } = "RecId";
        public string DisplayMember { get; set; }
    }

    /// <summary>The list screen of one kind of record, in the style of the program's list screens: a bar
    /// with New, Edit, View, Delete, Log (where the screen's rights offer it) and Refresh over a grid of the stored rows. Each action is
    /// checked against the user's rights on the record's authority (SecControl), where the kind of
    /// record has one; New and Edit open the generated editor unless the screen has its own; saving checks the
    /// required fields and that the code is not used twice; after a change the rows are read again and
    /// handed to the BelteTixMain list that holds them.</summary>
    public abstract class CodeListForm<T> : XtraForm where T : class, new()
    {
        protected readonly BarManager barManager1 = new BarManager();
        protected readonly Bar bar1 = new Bar();
        protected internal readonly BarButtonItem newItem = new BarButtonItem { Caption = "Yeni" };
        protected internal readonly BarButtonItem editItem = new BarButtonItem { Caption = "Düzelt" };
        protected internal readonly BarButtonItem viewItem = new BarButtonItem { Caption = "İzle" };
        protected internal readonly BarButtonItem deleteItem = new BarButtonItem { Caption = "Sil" };
        protected internal readonly BarButtonItem logItem = new BarButtonItem { Caption = "Log" };
        protected internal readonly BarButtonItem refreshItem = new BarButtonItem { Caption = "Yenile" };
        protected internal readonly GridControl gridControl1 = new GridControl { Name = "gridControl1", Dock = DockStyle.Fill };
        protected internal readonly GridView gridView1 = new GridView();

        /// <summary>The rights name of the screen (Authority.FormName), as MainForm's coded forms list it.</summary>
        protected readonly string formName;
        /// <summary>The field that holds the record's code; a code is used once.</summary>
        protected readonly string codeField;
        protected readonly List<CodeField> fields;
        protected List<T> rows = new List<T>();
        /// <summary>The lookup fields' column editors, which show the looked-up row's display member.</summary>
        readonly List<(CodeField field, RepositoryItemLookUpEdit item)> lookups = new List<(CodeField, RepositoryItemLookUpEdit)>();

        protected CodeListForm(string formName, string caption, string codeField, params CodeField[] fields)
        {
            this.formName = formName;
            this.codeField = codeField;
            this.fields = fields.ToList();
            Name = GetType().Name;
            Text = caption;
            Size = new Size(800, 500);

            gridControl1.MainView = gridView1;
            gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView1 });
            gridView1.GridControl = gridControl1;
            gridView1.OptionsBehavior.Editable = false;
            int index = 0;
            foreach (var f in this.fields)
            {
                // a picture is shown on the editor, not in the list
                if (typeof(T).GetProperty(f.Name)?.PropertyType == typeof(byte[])) continue;
                var column = new GridColumn { FieldName = f.Name, Caption = f.Caption, Visible = true, VisibleIndex = index++ };
                if (f.LookupSource != null)
                {
                    var lookup = new RepositoryItemLookUpEdit { ValueMember = f.ValueMember, DisplayMember = f.DisplayMember };
                    gridControl1.RepositoryItems.Add(lookup);
                    column.ColumnEdit = lookup;
                    lookups.Add((f, lookup));
                }
                gridView1.Columns.Add(column);
            }
            gridView1.DoubleClick += (s, e) => Open(islemTipi.Duzeltme);

            barManager1.Form = this;
            barManager1.Bars.Add(bar1);
            bar1.BarName = "Tools";
            bar1.DockStyle = BarDockStyle.Top;
            foreach (var item in new[] { newItem, editItem, viewItem, deleteItem, logItem, refreshItem })
            {
                barManager1.Items.Add(item);
                bar1.LinksPersistInfo.Add(new LinkPersistInfo(item));
            }
            newItem.ItemClick += (s, e) => Open(islemTipi.Yeni);
            editItem.ItemClick += (s, e) => Open(islemTipi.Duzeltme);
            viewItem.ItemClick += (s, e) => Open(islemTipi.Izleme);
            deleteItem.ItemClick += (s, e) => DeleteFocused();
            logItem.ItemClick += (s, e) => ShowLog();
            // Log is checked on the row's authority: offered where the rights screens offer the form's Log right.
            if (typeof(T).GetProperty("Authority") != null && !BelteTixMain.kodluFormList.Any(f => f.Kodlumu && f.FormAdi == formName && f.Islemler.Contains(islemTipi.Log)))
                logItem.Visibility = BarItemVisibility.Never;
            refreshItem.ItemClick += (s, e) => RefreshRows();

            Controls.Add(gridControl1);
            Load += (s, e) => { RefreshRows(); this.localize(false, Name); };
        }

        /// <summary>The stored rows of this kind.</summary>
        protected abstract List<T> LoadRows();
        /// <summary>Stores a new or changed row.</summary>
        protected abstract returnMessage SaveRow(T row);
        /// <summary>Removes a stored row.</summary>
        protected abstract returnMessage DeleteRow(T row);
        /// <summary>Hands the fresh rows to the BelteTixMain list of this kind, when there is one.</summary>
        protected virtual void Publish(List<T> fresh) { }

        public T FocusedRow => gridView1.GetFocusedRow() as T;

        public void RefreshRows()
        {
            rows = LoadRows() ?? new List<T>();
            foreach (var (field, item) in lookups)
                item.DataSource = field.LookupSource();
            gridControl1.DataSource = rows;
            gridView1.RefreshData();
            Publish(rows);
        }

        static object Get(object row, string name) => row.GetType().GetProperty(name)?.GetValue(row, null);
        static int Authority(T row) => Convert.ToInt32(Get(row, "Authority") ?? 0);
        static int RecId(T row) => Convert.ToInt32(Get(row, "RecId") ?? 0);

        /// <summary>Whether the user may do the action on the row: checked against the row's authority;
        /// a kind of record without an authority, or a record whose authority is empty, is not checked.</summary>
        protected bool Allowed(T row, islemTipi action)
        {
            if (typeof(T).GetProperty("Authority") == null || Authority(row) == 0) return true;
            string message = BelteTixMain.SecControl(formName, Authority(row), action);
            if (message.Length == 0) return true;
            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, message), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        /// <summary>Opens the record editor for a new row, or for the focused row to change or view.</summary>
        public virtual void Open(islemTipi action)
        {
            T row = action == islemTipi.Yeni ? new T() : FocusedRow;
            if (row == null) return;
            if (action != islemTipi.Yeni && !Allowed(row, action)) return;
            Edit(row, action);
        }

        /// <summary>Opens the editor of the row: the generated record editor, unless the screen has its own.</summary>
        protected virtual void Edit(T row, islemTipi action)
        {
            using (var editor = new CodeEditForm<T>(this, row, action))
                editor.ShowDialog(this);
        }

        /// <summary>Reads the rows again (the name the program's editors call on their list after a save).</summary>
        public void datayenile() => RefreshRows();

        /// <summary>The message that stops a save, or empty: a required field left empty (blank, or a
        /// number, date or lookup at its type's empty value), or a code that another row already has.</summary>
        internal string Validate(T row)
        {
            foreach (var f in fields.Where(f => f.Required))
            {
                var value = Get(row, f.Name);
                if (value == null || Convert.ToString(value).Trim() == "" || value.GetType().IsValueType && value.Equals(Activator.CreateInstance(value.GetType())))
                    return f.Caption + " " + BelteTixMain.kelimeKontrol(Name, "Giriniz");
            }
            if (codeField != null)
            {
                var code = Convert.ToString(Get(row, codeField)).Trim();
                if (rows.Any(r => RecId(r) != RecId(row) && string.Equals(Convert.ToString(Get(r, codeField)).Trim(), code, StringComparison.OrdinalIgnoreCase)))
                    return "Bu kod daha önce kullanılmış";
            }
            if (RecId(row) == 0 && row.GetType().GetProperty("Authority") != null && Authority(row) == 0)
                return "Yetki Kodu Seçiniz";
            return "";
        }

        /// <summary>Saves an edited row when it is valid; false (after telling why) when it is not.</summary>
        internal bool Save(T row)
        {
            string message = Validate(row);
            if (message.Length == 0)
            {
                var answer = SaveRow(row);
                if (answer == null || answer.ErrorType == 0)
                {
                    RefreshRows();
                    return true;
                }
                message = answer.Message;
            }
            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, message), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }

        /// <summary>Deletes the focused row after the rights check and the user's yes.</summary>
        public void DeleteFocused()
        {
            T row = FocusedRow;
            if (row == null || !Allowed(row, islemTipi.Iptal)) return;
            if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Kayıt silinsin mi?"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            var answer = DeleteRow(row);
            if (answer != null && answer.ErrorType != 0)
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, answer.Message), BelteTixMain.kelimeKontrol(Name, "Kayıt Silinemedi..."), MessageBoxButtons.OK, MessageBoxIcon.Error);
            RefreshRows();
        }

        /// <summary>Shows the change log of the focused row.</summary>
        public void ShowLog()
        {
            T row = FocusedRow;
            if (row == null || !Allowed(row, islemTipi.Log)) return;
            new LogList { TableName = typeof(T).Name, RecId = RecId(row) }.ShowDialog(this);
        }

        internal IEnumerable<CodeField> Fields => fields;
        internal string FormName => formName;
    }

    /// <summary>The editor of one record of a code list: one editor per field (a picture with a button that
    /// chooses its image file), the authority among the user's authorities of the screen on a new record,
    /// Save and Cancel. Viewing shows it read-only.</summary>
    public class CodeEditForm<T> : XtraForm where T : class, new()
    {
        readonly CodeListForm<T> list;
        readonly T row;
        readonly Dictionary<string, BaseEdit> editors = new Dictionary<string, BaseEdit>();
        readonly SimpleButton saveButton = new SimpleButton { Name = "saveButton", Text = "Kaydet", Width = 90 };
        readonly SimpleButton cancelButton = new SimpleButton { Name = "cancelButton", Text = "Vazgeç", Width = 90 };

        public CodeEditForm(CodeListForm<T> list, T row, islemTipi action)
        {
            this.list = list;
            this.row = row;
            Name = list.Name + "Edit";
            Text = list.Text;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            int y = 12;
            var allFields = list.Fields.ToList();
            if (action == islemTipi.Yeni && typeof(T).GetProperty("Authority") != null)
                allFields.Add(new CodeField("Authority", "Yetki Kodu", true) { LookupSource = () => BelteTixMain.yetki(list.FormName), DisplayMember = "Remark" });
            foreach (var f in allFields)
            {
                var property = typeof(T).GetProperty(f.Name);
                var editor = CreateEditor(f, property.PropertyType);
                editor.Name = f.Name + "Edit";
                editor.Location = new Point(150, y);
                editor.Width = 240;
                editor.EditValue = property.GetValue(row, null);
                editor.Properties.ReadOnly = action == islemTipi.Izleme;
                Controls.Add(new LabelControl { Text = f.Caption, Location = new Point(12, y + 3) });
                Controls.Add(editor);
                editors[f.Name] = editor;
                if (editor is PictureEdit picture)
                {
                    // the picture is chosen from an image file; the file's bytes are its value
                    picture.Height = 100;
                    var choose = new SimpleButton { Name = f.Name + "Choose", Text = f.Caption + " Seç", Location = new Point(12, y + 25), Width = 90, Enabled = action != islemTipi.Izleme };
                    choose.Click += (s, e) =>
                    {
                        using (var dialog = new OpenFileDialog { Filter = "Resim Dosyaları|*.bmp;*.gif;*.jpg;*.jpeg;*.png;*.tif;*.tiff" })
                            if (dialog.ShowDialog() == DialogResult.OK)
                                picture.EditValue = File.ReadAllBytes(dialog.FileName);
                    };
                    Controls.Add(choose);
                    y += 80;
                }
                y += 30;
            }
            saveButton.Location = new Point(200, y + 8);
            cancelButton.Location = new Point(300, y + 8);
            saveButton.Enabled = action != islemTipi.Izleme;
            saveButton.Click += (s, e) => { if (Apply()) { DialogResult = DialogResult.OK; Close(); } };
            cancelButton.Click += (s, e) => { DialogResult = DialogResult.Cancel; Close(); };
            Controls.Add(saveButton);
            Controls.Add(cancelButton);
            ClientSize = new Size(410, y + 45);
            Load += (s, e) => this.localize(false, list.Name);
        }

        static BaseEdit CreateEditor(CodeField f, Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (f.LookupSource != null)
            {
                var lookup = new LookUpEdit();
                lookup.Properties.DataSource = f.LookupSource();
                lookup.Properties.ValueMember = f.ValueMember;
                lookup.Properties.DisplayMember = f.DisplayMember;
                return lookup;
            }
            if (type == typeof(byte[])) return new PictureEdit();
            if (type == typeof(bool)) return new CheckEdit { Text = "" };
            if (type == typeof(DateTime)) return new DateEdit();
            if (type == typeof(int) || type == typeof(short) || type == typeof(byte) || type == typeof(decimal) || type == typeof(double)) return new CalcEdit();
            return new TextEdit();
        }

        /// <summary>Copies the editors into a copy of the row and saves it through the list; the row
        /// itself changes only when the save succeeds.</summary>
        bool Apply()
        {
            var copy = BelteTixMain.DataContractSerialization(row) ?? new T();
            foreach (var pair in editors)
            {
                var property = typeof(T).GetProperty(pair.Key);
                var target = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                var value = pair.Value.EditValue;
                object converted = value == null || value is DBNull || Convert.ToString(value) == "" ? (property.PropertyType.IsValueType && Nullable.GetUnderlyingType(property.PropertyType) == null ? Activator.CreateInstance(target) : null)
                    : target.IsEnum ? Enum.ToObject(target, value) : Convert.ChangeType(value, target);
                property.SetValue(copy, converted, null);
            }
            if (!list.Save(copy)) return false;
            foreach (var property in typeof(T).GetProperties().Where(p => p.CanWrite && p.GetIndexParameters().Length == 0))
                property.SetValue(row, property.GetValue(copy, null), null);
            return true;
        }
    }
}
