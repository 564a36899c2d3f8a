// Stand-in for the "Add New" button of DevExpress.XtraEditors.SearchLookUpEdit's drop-down (DevExpress
// WinForms suite): with ShowAddNewButton set, the drop-down list ends in an "Add New" entry; picking it
// keeps the edit value and raises its repository item's AddNewValue.
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Controls
{
    public delegate void AddNewValueEventHandler(object sender, AddNewValueEventArgs e);
}

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemSearchLookUpEdit
    {
        bool showAddNewButton;
        public bool ShowAddNewButton { get => showAddNewButton; set { showAddNewButton = value; OnPropertiesChanged(); } }
        public event AddNewValueEventHandler AddNewValue;
        protected internal void RaiseAddNewValue(object sender, AddNewValueEventArgs e) => AddNewValue?.Invoke(sender, e);
    }
}

namespace DevExpress.XtraEditors
{
    public partial class SearchLookUpEdit
    {
        protected override bool OffersAddNew => Properties.ShowAddNewButton;

        protected override void OnAddNewValue() => Properties.RaiseAddNewValue(this, new AddNewValueEventArgs());
    }
}
