// Stand-in for DevExpress.XtraBars.PopupMenu: a designer brackets its setup with BeginInit/EndInit;
// the menu's links are built on demand when it is shown, so there is nothing to defer.
using System.ComponentModel;

namespace DevExpress.XtraBars
{
    public partial class PopupMenu : ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }
}
