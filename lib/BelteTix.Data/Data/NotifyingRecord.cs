// BelteTix.Data.NotifyingRecord: base of the records whose edit screens listen to PropertyChanged
// (they mark the record Modified when the user changes a field). Setters raise the event only
// when the value really changes.
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace BelteTix.Data
{
    public abstract class NotifyingRecord : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void Set<T>(ref T field, T value, [CallerMemberName] string name = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value)) return;
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }
}
