// Stand-in for DevExpress.XtraEditors.BaseEdit (DevExpress WinForms suite), data binding part: an editor
// bound to a record through a BindingSource shows a new value of the bound property when code changes it
// on the record (the record raises PropertyChanged), as the suite's editors do under the .NET binding;
// Mono's BindingSource does not pass a record's PropertyChanged on to the bindings. A value equal to the
// shown one (a number of another type) changes nothing, so no EditValueChanged is raised for it.
// A value code gives an editor the user is not in reaches the bound property, as the binding source's
// EndEdit pulls it there under .NET (Mono's CurrencyManager.EndCurrentEdit pulls nothing, and such an
// editor is never validated).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public partial class BaseEdit
    {
        readonly HashSet<BindingSource> followedSources = new HashSet<BindingSource>();
        readonly List<INotifyPropertyChanged> followedRecords = new List<INotifyPropertyChanged>();

        /// <summary>Starts following the records of the editor's bindings (called as a binding is added).</summary>
        void FollowBinding(Binding binding)
        {
            if (binding.DataSource is BindingSource bs && followedSources.Add(bs))
                bs.ListChanged += (s, e) => { if (e.ListChangedType == ListChangedType.Reset) FollowRecords(); };
            FollowRecords();
        }

        void FollowRecords()
        {
            followedRecords.ForEach(r => r.PropertyChanged -= OnRecordChanged);
            followedRecords.Clear();
            foreach (var bs in followedSources)
                if (bs.Count > 0 && bs.Current is INotifyPropertyChanged record && !followedRecords.Contains(record))
                {
                    record.PropertyChanged += OnRecordChanged;
                    followedRecords.Add(record);
                }
        }

        void OnRecordChanged(object record, PropertyChangedEventArgs e)
        {
            if (IsDisposed) return;
            foreach (var b in DataBindings.Cast<Binding>().ToList())
            {
                if (!(b.DataSource is BindingSource bs) || bs.Count == 0 || !ReferenceEquals(bs.Current, record) || b.BindingMemberInfo.BindingMember != e.PropertyName) continue;
                var value = TypeDescriptor.GetProperties(record)[e.PropertyName]?.GetValue(record);
                if (!SameValue(editValue, value)) b.ReadValue();
            }
        }

        /// <summary>Writes the edit value code set to the EditValue bindings that write on validation, unless
        /// the user is in the editor (leaving it validates) or the record holds that value (a value the
        /// binding showed from it).</summary>
        void WriteCodeValue()
        {
            if (ContainsFocus || IsDisposed) return;
            object Value(object v) => v is DBNull || v as string == "" ? null : v;
            foreach (var b in DataBindings.Cast<Binding>().ToList())
            {
                var m = b.BindingManagerBase;
                if (b.PropertyName != nameof(EditValue) || b.DataSourceUpdateMode != DataSourceUpdateMode.OnValidation || m == null || m.Count == 0 || m.Position < 0) continue;
                var p = TypeDescriptor.GetProperties(m.Current).Find(b.BindingMemberInfo.BindingField, true);
                if (p != null && !SameValue(Value(editValue), Value(p.GetValue(m.Current)))) b.WriteValue();
            }
        }

        /// <summary>Equal values, numbers compared by their value whatever their types.</summary>
        static bool SameValue(object shown, object value)
        {
            if (shown == null || value == null) return shown == null && value == null;
            if (shown.Equals(value)) return true;
            bool Number(object o) => o is IConvertible c && c.GetTypeCode() >= TypeCode.SByte && c.GetTypeCode() <= TypeCode.Decimal;
            return Number(shown) && Number(value) && Convert.ToDecimal(shown) == Convert.ToDecimal(value);
        }
    }
}
