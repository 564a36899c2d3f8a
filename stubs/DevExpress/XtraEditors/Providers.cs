// Stand-in for the DevExpress WinForms suite: the controls that editors name as their menu manager
// (a bar manager) or style controller (a layout control). Only the interfaces are added here; the
// classes themselves are declared with the bars and the layout control.
namespace DevExpress.XtraBars
{
    public partial class BarManager : DevExpress.Utils.Menu.IDXMenuManager { }
}

namespace DevExpress.XtraLayout
{
    public partial class LayoutControl : DevExpress.XtraEditors.IStyleController { }
}
