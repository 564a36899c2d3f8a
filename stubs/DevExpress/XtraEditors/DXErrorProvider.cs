// Stand-in for DevExpress.XtraEditors.DXErrorProvider (DevExpress WinForms suite): shows an error
// icon with its text beside the controls it is set on, as the Windows Forms ErrorProvider does.
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.DXErrorProvider
{
    /// <summary>Keeps an error text per control; HasErrors tells whether any is set.</summary>
    public partial class DXErrorProvider : ErrorProvider
    {
        readonly HashSet<Control> withErrors = new HashSet<Control>();

        /// <summary>Sets (or with an empty text clears) the error of a control.</summary>
        public new void SetError(Control control, string text)
        {
            base.SetError(control, text ?? "");
            if (string.IsNullOrEmpty(text)) withErrors.Remove(control); else withErrors.Add(control);
        }

        public bool HasErrors => withErrors.Count > 0;

        public void ClearErrors()
        {
            foreach (var c in withErrors.ToList()) base.SetError(c, "");
            withErrors.Clear();
        }
    }
}
