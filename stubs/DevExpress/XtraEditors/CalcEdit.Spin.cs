// Stand-in for the spinning of DevExpress.XtraEditors.CalcEdit (DevExpress WinForms suite): the mouse wheel
// raises Spin (of the editor and of its repository item) and, unless a handler marked it handled, steps the
// value by one.
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemCalcEdit
    {
        public event SpinEventHandler Spin;
        protected internal void RaiseSpin(object sender, SpinEventArgs e) => Spin?.Invoke(sender, e);
    }
}

namespace DevExpress.XtraEditors
{
    public partial class CalcEdit
    {
        public event SpinEventHandler Spin;

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (e.Delta == 0 || Properties.ReadOnly) return;
            var args = new SpinEventArgs(e.Delta > 0);
            Spin?.Invoke(this, args);
            Properties.RaiseSpin(this, args);
            if (!args.Handled) Value += args.IsSpinUp ? 1 : -1;
        }
    }
}
