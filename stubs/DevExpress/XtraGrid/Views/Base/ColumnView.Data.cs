// Stand-in for DevExpress.XtraGrid.Views.Base.ColumnView (DevExpress WinForms suite), data part: the
// view reads its rows from the grid's DataSource (lists of objects, DataTable/DataView,
// BindingSource, arrays), keeps them filtered and sorted as row handles 0..DataRowCount-1, and reads and
// writes cell values through the rows' properties (or unbound values).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract partial class ColumnView
    {
        object dataSource;
        string dataMember = "";
        IList list;
        IBindingList watchedList;
        /// <summary>The DataMember of a binding source chained to another (its DataSource that BindingSource):
        /// the view lists that property of the other's current row, as WinForms binds it. Mono's BindingSource
        /// drops such a DataMember while the other has no data yet, so the view keeps it.</summary>
        string chainedMember;
        PropertyDescriptorCollection props = PropertyDescriptorCollection.Empty;
        readonly List<int> rows = new List<int>();
        readonly Dictionary<int, int> handleOfIndex = new Dictionary<int, int>();
        bool rowsDirty = true;
        int pendingNewIndex = -1;
        readonly Dictionary<object, Dictionary<GridColumn, object>> unboundValues = new Dictionary<object, Dictionary<GridColumn, object>>(ReferenceComparer.Instance);

        /// <summary>The data the view shows: the grid's DataSource (read-only here; set it on the grid).</summary>
        public object DataSource => dataSource;
        public string DataMember => dataMember;
        /// <summary>The bound list as the grid reads it.</summary>
        internal IList List { get { EnsureRows(); return list; } }

        internal void SetDataSource(object source, string member)
        {
            if (watchedList != null) watchedList.ListChanged -= OnListChanged;
            if (dataSource is BindingSource oldBs) { oldBs.PositionChanged -= OnBindingPositionChanged; oldBs.ListChanged -= OnMasterListChanged; }
            bool changed = !ReferenceEquals(source, dataSource);
            dataSource = source;
            dataMember = member ?? "";
            if (changed) chainedMember = null;
            if (source is BindingSource chained && chained.DataSource is BindingSource && chained.DataMember != "") chainedMember = chained.DataMember;
            var master = dataMember == "" && chainedMember != null && source is BindingSource c ? c.DataSource as BindingSource : null;
            list = master != null ? ResolveList(master, chainedMember) : ResolveList(source, dataMember);
            props = ResolveProperties();
            watchedList = list as IBindingList;
            if (watchedList != null) watchedList.ListChanged += OnListChanged;
            if (source is BindingSource bs)
            {
                bs.PositionChanged += OnBindingPositionChanged;
                if (dataMember != "" || chainedMember != null) bs.ListChanged += OnMasterListChanged;
            }
            pendingNewIndex = -1;
            if (changed) unboundValues.Clear();
            PopulateWhenNoColumns();
            rowsDirty = true;
            RaiseDataSourceChanged();
            OnDataChanged(changed);
        }

        /// <summary>Whether binding a source to a view without columns creates one per field.</summary>
        internal virtual bool AutoPopulateColumns => OptionsBehavior.AutoPopulateColumns;

        /// <summary>A view without columns shows the fields of its bound list's items: when a source is bound, and when
        /// the bound list (a binding source given its list later) changes its fields.</summary>
        void PopulateWhenNoColumns()
        {
            if (Columns.Count == 0 && !IsInitializing && !(GridControl?.IsInitializing ?? false) && AutoPopulateColumns) PopulateColumns();
        }

        static IList ResolveList(object source, string member)
        {
            if (source == null) return null;
            if (source is Type) return null;
            // A member of a binding source's rows (a detail list): the list of its current row.
            if (source is BindingSource master && member != "")
            {
                var current = master.Position >= 0 && master.Position < master.Count ? master[master.Position] : null;
                var detail = current == null ? null : TypeDescriptor.GetProperties(current)[member]?.GetValue(current);
                return detail as IList ?? new List<object>();
            }
            object l;
            try { l = ListBindingHelper.GetList(source, member); } catch { l = source; }
            if (l is IList il) return il;
            if (l is IEnumerable en) return en.Cast<object>().ToList();
            return new List<object> { l };
        }

        PropertyDescriptorCollection ResolveProperties()
        {
            try
            {
                var p = dataSource is Type t ? TypeDescriptor.GetProperties(t) : list != null ? ListBindingHelper.GetListItemProperties(list) : null;
                if ((p == null || p.Count == 0) && list != null && list.Count > 0 && list[0] != null) p = TypeDescriptor.GetProperties(list[0]);
                return p ?? PropertyDescriptorCollection.Empty;
            }
            catch (Exception) { return list != null && list.Count > 0 && list[0] != null ? TypeDescriptor.GetProperties(list[0]) : PropertyDescriptorCollection.Empty; }
        }

        void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.PropertyDescriptorAdded || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted || e.ListChangedType == ListChangedType.PropertyDescriptorChanged || e.ListChangedType == ListChangedType.Reset)
            {
                props = ResolveProperties();
                PopulateWhenNoColumns();
            }
            if (e.ListChangedType == ListChangedType.ItemChanged) { Invalidate(); return; }
            if (e.ListChangedType == ListChangedType.Reset) pendingNewIndex = -1;
            rowsDirty = true;
            OnDataChanged(false);
        }

        /// <summary>The code moved the binding source's current row: the grid focuses that row.</summary>
        /// <summary>A detail view follows its master's rows: the list of the current one.</summary>
        void OnMasterListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType != ListChangedType.ItemChanged) SetDataSource(dataSource, dataMember);
        }

        void OnBindingPositionChanged(object sender, EventArgs e)
        {
            var bs = (BindingSource)sender;
            if (dataMember != "") { SetDataSource(dataSource, dataMember); return; }
            if (bs.Position < 0 || IsInitializing) return;
            int h = GetRowHandle(bs.Position);
            if (h >= 0 && h != FocusedRowHandle) FocusedRowHandle = h;
        }

        /// <summary>Rebuilds the row handles and the display after the data or its order changed.</summary>
        internal void OnDataChanged(bool sourceChanged)
        {
            rowsDirty = true;
            if (IsInitializing || IsLockUpdate) return;
            EnsureRows();
            FixFocus(sourceChanged);
            LayoutChanged();
        }

        internal void EnsureRows()
        {
            if (!rowsDirty) return;
            rowsDirty = false;
            if ((props == null || props.Count == 0) && list != null && list.Count > 0) props = ResolveProperties();
            rows.Clear();
            handleOfIndex.Clear();
            if (list == null) return;
            if (pendingNewIndex >= list.Count) pendingNewIndex = -1;
            var filter = BuildFilter();
            for (int i = 0; i < list.Count; i++)
            {
                if (i == pendingNewIndex) continue;
                if (filter != null && !filter(i)) continue;
                rows.Add(i);
            }
            var sort = SortInfo.Cast<GridColumnSortInfo>().Where(s => s.SortOrder != DevExpress.Data.ColumnSortOrder.None && Columns.Contains(s.Column)).ToList();
            if (sort.Count > 0)
            {
                var keys = rows.ToDictionary(r => r, r => sort.Select(s => SortKey(r, s.Column)).ToArray());
                rows.Sort((a, b) =>
                {
                    for (int k = 0; k < sort.Count; k++)
                    {
                        int c = GridExpression.Compare(keys[a][k], keys[b][k]);
                        if (c != 0) return sort[k].SortOrder == DevExpress.Data.ColumnSortOrder.Descending ? -c : c;
                    }
                    return a.CompareTo(b);
                });
            }
            for (int h = 0; h < rows.Count; h++) handleOfIndex[rows[h]] = h;
        }

        object SortKey(int listIndex, GridColumn c)
        {
            var v = GetListSourceRowCellValue(listIndex, c);
            if (c.SortMode == ColumnSortMode.DisplayText || (c.ColumnEdit != null && GridEditors.IsLookup(c.ColumnEdit) && c.SortMode != ColumnSortMode.Value))
                return GetDisplayText(listIndex, c, v);
            return v;
        }

        // ---- field access ----

        internal bool HasField(string fieldName) => FindProperty(fieldName) != null;

        PropertyDescriptor FindProperty(string fieldName)
        {
            if (string.IsNullOrEmpty(fieldName) || props == null) return null;
            return props.Find(fieldName, false) ?? props.Find(fieldName, true);
        }

        internal Type GetColumnType(GridColumn c)
        {
            if (c.UnboundType != DevExpress.Data.UnboundColumnType.Bound) return UnboundClrType(c.UnboundType);
            var p = FindProperty(c.FieldName);
            if (p != null) return p.PropertyType;
            var path = NestedProperty(c.FieldName);
            return path?.PropertyType ?? typeof(object);
        }

        PropertyDescriptor NestedProperty(string fieldName)
        {
            if (fieldName == null || !fieldName.Contains(".")) return null;
            var parts = fieldName.Split('.');
            var p = FindProperty(parts[0]);
            for (int i = 1; p != null && i < parts.Length; i++) p = TypeDescriptor.GetProperties(p.PropertyType).Find(parts[i], true);
            return p;
        }

        static Type UnboundClrType(DevExpress.Data.UnboundColumnType t)
        {
            switch (t)
            {
                case DevExpress.Data.UnboundColumnType.Integer: return typeof(int);
                case DevExpress.Data.UnboundColumnType.Decimal: return typeof(decimal);
                case DevExpress.Data.UnboundColumnType.DateTime: return typeof(DateTime);
                case DevExpress.Data.UnboundColumnType.String: return typeof(string);
                case DevExpress.Data.UnboundColumnType.Boolean: return typeof(bool);
                default: return typeof(object);
            }
        }

        static object RowKey(object row) => row is DataRowView v ? v.Row : row;

        /// <summary>The value of a field (or column) of the row at a list index.</summary>
        public object GetListSourceRowCellValue(int listIndex, GridColumn column)
        {
            if (list == null || listIndex < 0 || listIndex >= list.Count || column == null) return null;
            if (column.UnboundType != DevExpress.Data.UnboundColumnType.Bound) return GetUnboundValue(listIndex, column);
            return GetFieldValue(list[listIndex], column.FieldName);
        }

        internal object GetListSourceRowCellValue(int listIndex, string fieldName)
        {
            var c = Columns.ColumnByFieldName(fieldName);
            if (c != null) return GetListSourceRowCellValue(listIndex, c);
            if (list == null || listIndex < 0 || listIndex >= list.Count) return null;
            return GetFieldValue(list[listIndex], fieldName);
        }

        object GetFieldValue(object row, string fieldName)
        {
            if (row == null || string.IsNullOrEmpty(fieldName)) return null;
            var p = FindProperty(fieldName);
            object v;
            if (p != null && p.ComponentType.IsInstanceOfType(row) || p != null && row is DataRowView) v = p.GetValue(row);
            else
            {
                v = row;
                foreach (var part in fieldName.Split('.'))
                {
                    if (v == null) break;
                    var pp = TypeDescriptor.GetProperties(v).Find(part, true);
                    v = pp?.GetValue(v);
                    if (pp == null) { v = null; break; }
                }
            }
            return v is DBNull ? null : v;
        }

        object GetUnboundValue(int listIndex, GridColumn column)
        {
            var row = list[listIndex];
            object stored = null;
            if (unboundValues.TryGetValue(RowKey(row), out var d)) d.TryGetValue(column, out stored);
            if (!string.IsNullOrWhiteSpace(column.UnboundExpression))
            {
                try { return ConvertUnbound(GridExpression.Parse(column.UnboundExpression).Evaluate(f => GetListSourceRowCellValue(listIndex, f)), column.UnboundType); }
                catch (FormatException) { return null; }
            }
            if (HasCustomUnboundColumnData)
            {
                var e = new CustomColumnDataEventArgs(column, listIndex, row, stored, true);
                RaiseCustomUnboundColumnData(e);
                return e.Value is DBNull ? null : e.Value;
            }
            return stored;
        }

        static object ConvertUnbound(object v, DevExpress.Data.UnboundColumnType t)
        {
            if (GridExpression.IsNull(v)) return null;
            try
            {
                switch (t)
                {
                    case DevExpress.Data.UnboundColumnType.Integer: return Convert.ToInt32(GridExpression.ToDecimal(v));
                    case DevExpress.Data.UnboundColumnType.Decimal: return GridExpression.ToDecimal(v);
                    case DevExpress.Data.UnboundColumnType.String: return Convert.ToString(v, CultureInfo.CurrentCulture);
                    case DevExpress.Data.UnboundColumnType.Boolean: return v is bool ? v : GridExpression.ToDecimal(v) != 0m;
                    case DevExpress.Data.UnboundColumnType.DateTime: return v is DateTime ? v : Convert.ToDateTime(v, CultureInfo.CurrentCulture);
                }
            }
            catch (FormatException) { }
            catch (InvalidCastException) { }
            return v;
        }

        /// <summary>Writes a value into the row at a list index: the bound property (converted to its
        /// type) or the unbound store, then raises CellValueChanged.</summary>
        internal bool SetListSourceRowCellValue(int listIndex, GridColumn column, object value)
        {
            if (list == null || listIndex < 0 || listIndex >= list.Count || column == null) return false;
            var row = list[listIndex];
            if (column.UnboundType != DevExpress.Data.UnboundColumnType.Bound)
            {
                value = ConvertUnbound(value, column.UnboundType);
                var key = RowKey(row);
                if (!unboundValues.TryGetValue(key, out var d)) unboundValues[key] = d = new Dictionary<GridColumn, object>();
                d[column] = value;
                if (HasCustomUnboundColumnData) RaiseCustomUnboundColumnData(new CustomColumnDataEventArgs(column, listIndex, row, value, false));
                return true;
            }
            var p = FindProperty(column.FieldName) ?? NestedProperty(column.FieldName);
            if (p == null || p.IsReadOnly) return false;
            object target = row;
            if (p == NestedProperty(column.FieldName))
            {
                var parts = column.FieldName.Split('.');
                for (int i = 0; i < parts.Length - 1 && target != null; i++) target = TypeDescriptor.GetProperties(target).Find(parts[i], true)?.GetValue(target);
                if (target == null) return false;
            }
            p.SetValue(target, ConvertTo(value, p.PropertyType, row is DataRowView));
            return true;
        }

        /// <summary>Converts a value (as typed by code or by the user) to a property type.</summary>
        internal static object ConvertTo(object value, Type type, bool dbNull)
        {
            if (value is DBNull) value = null;
            var under = Nullable.GetUnderlyingType(type);
            var t = under ?? type;
            if (value == null || (value is string s0 && s0.Length == 0 && t != typeof(string)))
                return dbNull ? (object)DBNull.Value : (t.IsValueType && under == null ? Activator.CreateInstance(t) : null);
            if (t.IsInstanceOfType(value)) return value;
            if (t == typeof(object)) return value;
            try
            {
                if (t.IsEnum) return value is string es ? Enum.Parse(t, es, true) : Enum.ToObject(t, Convert.ToInt64(value, CultureInfo.InvariantCulture));
                if (value is string s)
                {
                    if (t == typeof(bool)) return s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase) || s.Equals("checked", StringComparison.OrdinalIgnoreCase);
                    if (t == typeof(DateTime)) return DateTime.Parse(s, CultureInfo.CurrentCulture);
                    if (t == typeof(TimeSpan)) return TimeSpan.Parse(s, CultureInfo.CurrentCulture);
                    if (t == typeof(Guid)) return Guid.Parse(s);
                    return Convert.ChangeType(s.Trim(), t, CultureInfo.CurrentCulture);
                }
                if (t == typeof(string)) return Convert.ToString(value, CultureInfo.CurrentCulture);
                if (value is DateTime dt && t == typeof(TimeSpan)) return dt.TimeOfDay;
                return Convert.ChangeType(value, t, CultureInfo.CurrentCulture);
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException || ex is ArgumentException)
            {
                throw new FormatException("'" + value + "' is not a valid " + t.Name + " value.", ex);
            }
        }

        // ---- row handles ----

        /// <summary>The list index of the row a handle stands for, or -1.</summary>
        public int GetDataSourceRowIndex(int rowHandle)
        {
            EnsureRows();
            if (rowHandle == GridControl.NewItemRowHandle) return pendingNewIndex;
            return rowHandle >= 0 && rowHandle < rows.Count ? rows[rowHandle] : -1;
        }

        /// <summary>The handle of the row at a list index, or InvalidRowHandle when it is filtered out.</summary>
        public int GetRowHandle(int dataSourceIndex)
        {
            EnsureRows();
            if (dataSourceIndex >= 0 && dataSourceIndex == pendingNewIndex) return GridControl.NewItemRowHandle;
            return handleOfIndex.TryGetValue(dataSourceIndex, out var h) ? h : GridControl.InvalidRowHandle;
        }

        /// <summary>The visible position of a row: a data row's handle is its position (the rows are not grouped), the
        /// new item row comes after them (-1 when shown at the top); InvalidRowHandle for a row not shown.</summary>
        public int GetVisibleIndex(int rowHandle)
        {
            if (rowHandle != GridControl.NewItemRowHandle) return IsValidRowHandle(rowHandle) ? rowHandle : GridControl.InvalidRowHandle;
            var position = (this as Grid.GridView)?.OptionsView.NewItemRowPosition ?? Grid.NewItemRowPosition.None;
            if (position == Grid.NewItemRowPosition.None && pendingNewIndex < 0) return GridControl.InvalidRowHandle;
            return position == Grid.NewItemRowPosition.Top ? -1 : DataRowCount;
        }
        /// <summary>The handle of the row at a visible position (NewItemRowHandle for the new item row after the data
        /// rows), or InvalidRowHandle.</summary>
        public int GetVisibleRowHandle(int visibleIndex)
        {
            if (visibleIndex >= 0 && visibleIndex < DataRowCount) return visibleIndex;
            return visibleIndex == DataRowCount && GetVisibleIndex(GridControl.NewItemRowHandle) == visibleIndex ? GridControl.NewItemRowHandle : GridControl.InvalidRowHandle;
        }

        internal int[] GetListIndices() { EnsureRows(); return rows.ToArray(); }
        internal int PendingNewIndex => pendingNewIndex;

        public override int RowCount => DataRowCount;
        /// <summary>The data rows shown (without a new item row).</summary>
        public int DataRowCount { get { EnsureRows(); return rows.Count; } }
        public bool IsValidRowHandle(int rowHandle) => GetDataSourceRowIndex(rowHandle) >= 0;
        public bool IsNewItemRow(int rowHandle) => rowHandle == GridControl.NewItemRowHandle;
        /// <summary>
        /// This stub has no grouping, so IsGroupRow always returns false. In DevExpress, a grouped
        /// grid view gives its group rows negative handles, and IsGroupRow returns true for them.
        /// </summary>
        public bool IsGroupRow(int rowHandle) => false;
        public bool IsFilterRow(int rowHandle) => rowHandle == GridControl.AutoFilterRowHandle;
        public int LocateByValue(string fieldName, object value) => LocateByValue(0, Columns.ColumnByFieldName(fieldName), value);
        public int LocateByValue(int startRowHandle, GridColumn column, object value)
        {
            if (column == null) return GridControl.InvalidRowHandle;
            for (int h = Math.Max(0, startRowHandle); h < DataRowCount; h++)
                if (GridExpression.Compare(GetRowCellValue(h, column), value) == 0) return h;
            return GridControl.InvalidRowHandle;
        }

        // ---- rows and cells ----

        internal override int FocusedRowHandleCore => FocusedRowHandle;

        public override object GetRow(int rowHandle)
        {
            int i = GetDataSourceRowIndex(rowHandle);
            // a plain list may have lost rows the grid has not been told of
            return i >= 0 && i < list.Count ? list[i] : null;
        }

        public DataRow GetDataRow(int rowHandle) => (GetRow(rowHandle) as DataRowView)?.Row ?? GetRow(rowHandle) as DataRow;
        public DataRow GetFocusedDataRow() => GetDataRow(FocusedRowHandle);

        public object GetRowCellValue(int rowHandle, GridColumn column) => GetListSourceRowCellValue(GetDataSourceRowIndex(rowHandle), column);
        public object GetRowCellValue(int rowHandle, string fieldName) => GetListSourceRowCellValue(GetDataSourceRowIndex(rowHandle), fieldName);
        public object GetListSourceRowCellValue(int listSourceRowIndex, string fieldName, bool unused) => GetListSourceRowCellValue(listSourceRowIndex, fieldName);
        public object GetFocusedRowCellValue(GridColumn column) => GetRowCellValue(FocusedRowHandle, column);
        public object GetFocusedRowCellValue(string fieldName) => GetRowCellValue(FocusedRowHandle, fieldName);
        public object GetFocusedValue() => FocusedColumn == null ? null : GetFocusedRowCellValue(FocusedColumn);

        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            int i = GetDataSourceRowIndex(rowHandle);
            return i < 0 || column == null ? "" : GetDisplayText(i, column, GetListSourceRowCellValue(i, column));
        }

        public string GetRowCellDisplayText(int rowHandle, string fieldName) => GetRowCellDisplayText(rowHandle, Columns.ColumnByFieldName(fieldName));
        public string GetFocusedRowCellDisplayText(GridColumn column) => GetRowCellDisplayText(FocusedRowHandle, column);
        public string GetFocusedRowCellDisplayText(string fieldName) => GetRowCellDisplayText(FocusedRowHandle, fieldName);

        /// <summary>The text a cell shows: the editor's text for the value (lookup display member,
        /// format), then the CustomColumnDisplayText handlers' say.</summary>
        internal string GetDisplayText(int listIndex, GridColumn column, object value)
        {
            var text = GridEditors.GetDisplayText(GetRowCellRepositoryItem(listIndex, column), column.DisplayFormat, value, GetColumnType(column));
            if (HasCustomColumnDisplayText)
            {
                var e = new CustomColumnDisplayTextEventArgs(column, value, text, listIndex, GridControl.InvalidRowHandle);
                RaiseCustomColumnDisplayText(e);
                text = e.DisplayText ?? "";
            }
            return text;
        }

        /// <summary>The editor a cell uses: the CustomRowCellEdit handlers' choice, else the column's.</summary>
        internal virtual DevExpress.XtraEditors.Repository.RepositoryItem GetRowCellRepositoryItem(int listIndex, GridColumn column) => column.ColumnEdit;

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            int i = GetDataSourceRowIndex(rowHandle);
            if (i < 0 || column == null) return;
            if (!SetListSourceRowCellValue(i, column, value)) return;
            RaiseCellValueChanged(new CellValueChangedEventArgs(rowHandle, column, value));
            if (rowHandle >= 0 && !IsLockUpdate) Invalidate();
        }

        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            var c = Columns.ColumnByFieldName(fieldName);
            if (c != null) { SetRowCellValue(rowHandle, c, value); return; }
            int i = GetDataSourceRowIndex(rowHandle);
            var p = FindProperty(fieldName);
            if (i < 0 || p == null || p.IsReadOnly) return;
            p.SetValue(list[i], ConvertTo(value, p.PropertyType, list[i] is DataRowView));
            Invalidate();
        }

        public void SetFocusedRowCellValue(GridColumn column, object value) => SetRowCellValue(FocusedRowHandle, column, value);
        public void SetFocusedRowCellValue(string fieldName, object value) => SetRowCellValue(FocusedRowHandle, fieldName, value);
        public void SetFocusedValue(object value) { if (FocusedColumn != null) SetFocusedRowCellValue(FocusedColumn, value); }

        public override void RefreshData()
        {
            if (list == null && dataSource != null) list = ResolveList(dataSource, dataMember);
            OnDataChanged(false);
        }

        internal void ReloadSource() => SetDataSource(dataSource, dataMember);

        public void RefreshRow(int rowHandle) => Invalidate();
        public void RefreshRowCell(int rowHandle, GridColumn column) => Invalidate();
        /// <summary>
        /// UpdateTotalSummary and UpdateSummary only redraw the view in this stub; no summary
        /// values are computed. In DevExpress, both calls recalculate the view's summaries.
        /// </summary>
        public void UpdateTotalSummary() => Invalidate();
        public void UpdateSummary() => Invalidate();

        // ---- adding and deleting rows ----

        /// <summary>Adds a new row at the end of the list, focuses it as the new item row and raises
        /// InitNewRow; UpdateCurrentRow (or moving away) validates and keeps it.</summary>
        public virtual void AddNewRow()
        {
            if (list == null) return;
            if (pendingNewIndex >= 0 && !CommitNewRow()) return;
            object item;
            if (list is IBindingList bl && bl.AllowNew)
            {
                // The list announces the added item before AddNew returns: it is the pending new
                // row by then, not a regular row that takes the focus.
                pendingNewIndex = list.Count;
                item = bl.AddNew();
            }
            else
            {
                var t = ListItemType();
                if (t == null || t.IsAbstract || t.GetConstructor(Type.EmptyTypes) == null) return;
                item = Activator.CreateInstance(t);
                list.Add(item);
            }
            pendingNewIndex = list.IndexOf(item);
            rowsDirty = true;
            int prev = FocusedRowHandle;
            SetFocusedRowHandleCore(GridControl.NewItemRowHandle, prev, true);
            RaiseInitNewRow(GridControl.NewItemRowHandle);
            LayoutChanged();
        }

        internal Type ListItemType()
        {
            if (dataSource is Type t) return t;
            if (dataSource is BindingSource bs && bs.DataSource is Type bt) return bt;
            var lt = list?.GetType();
            if (lt != null)
            {
                if (lt.IsArray) return lt.GetElementType();
                foreach (var i in lt.GetInterfaces())
                    if (i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IList<>)) return i.GetGenericArguments()[0];
            }
            if (list is BindingSource b2 && b2.List != null) { var it = ListBindingHelper.GetListItemType(b2.List); if (it != typeof(object)) return it; }
            return list != null && list.Count > 0 ? list[list.Count - 1]?.GetType() : null;
        }

        /// <summary>Validates the pending new row (ValidateRow/InvalidRowException) and, when valid, keeps
        /// it as a regular row and raises RowUpdated.</summary>
        internal bool CommitNewRow()
        {
            if (pendingNewIndex < 0) return true;
            var row = list[pendingNewIndex];
            if (!ValidateRowCore(GridControl.NewItemRowHandle, row)) return false;
            if (row is IEditableObject eo) eo.EndEdit();
            if (list is ICancelAddNew can) can.EndNew(pendingNewIndex);
            int idx = list.IndexOf(row);
            pendingNewIndex = -1;
            rowsDirty = true;
            EnsureRows();
            int h = handleOfIndex.TryGetValue(idx, out var nh) ? nh : -1;
            SetFocusedRowHandleCore(h >= 0 ? h : (rows.Count > 0 ? rows.Count - 1 : GridControl.InvalidRowHandle), GridControl.NewItemRowHandle, true);
            RaiseRowUpdated(h, row);
            LayoutChanged();
            return true;
        }

        /// <summary>Raises ValidateRow; when the row is not valid raises InvalidRowException and marks
        /// the row with the error text.</summary>
        internal bool ValidateRowCore(int rowHandle, object row)
        {
            var e = new ValidateRowEventArgs(rowHandle, row);
            RaiseValidateRow(e);
            if (e.Valid) { GridControl?.SetRowError(this, rowHandle, null); return true; }
            var ex = CreateInvalidRowException(rowHandle, row, e.ErrorText);
            RaiseInvalidRowException(ex);
            GridControl?.SetRowError(this, rowHandle, ex.ErrorText);
            return false;
        }


        /// <summary>Posts the open editor and, for the new item row, validates and keeps it.</summary>
        public virtual bool UpdateCurrentRow()
        {
            PostEditor();
            if (pendingNewIndex >= 0) return CommitNewRow();
            int h = FocusedRowHandle;
            if (h >= 0 && rowModified)
            {
                rowModified = false;
                if (!ValidateRowCore(h, GetRow(h))) return false;
                if (GetRow(h) is IEditableObject eo) eo.EndEdit();
                RaiseRowUpdated(h, GetRow(h));
            }
            return true;
        }

        internal bool rowModified;

        public virtual void DeleteRow(int rowHandle)
        {
            int i = GetDataSourceRowIndex(rowHandle);
            if (i < 0) return;
            var row = list[i];
            if (row is DataRowView drv) drv.Delete();
            else list.RemoveAt(i);
            if (i == pendingNewIndex) pendingNewIndex = -1;
            else if (pendingNewIndex > i) pendingNewIndex--;
            selectedRows.Remove(RowKey(row));
            rowsDirty = true;
            OnDataChanged(false);
        }

        public virtual void DeleteSelectedRows()
        {
            var rowsToDelete = GetSelectedRows().Select(GetRow).Where(r => r != null).ToList();
            foreach (var r in rowsToDelete)
            {
                int i = list.IndexOf(r);
                if (i >= 0) DeleteRow(GetRowHandle(i));
            }
        }

        sealed class ReferenceComparer : IEqualityComparer<object>
        {
            public static readonly ReferenceComparer Instance = new ReferenceComparer();
            public new bool Equals(object x, object y) => ReferenceEquals(x, y);
            public int GetHashCode(object obj) => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(obj);
        }
    }
}
