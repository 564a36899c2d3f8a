// Stand-in for the base types of DevExpress.XtraEditors (DevExpress WinForms suite): forms, user
// controls, the editor base and the repository items that grids and bars host.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    /// <summary>The skinned form: a plain Windows Forms form.</summary>
    public partial class XtraForm : Form
    {
        public XtraForm() { IconOptions = new FormIconOptions(this); }
        public FormIconOptions IconOptions { get; }

        /// <summary>What Windows Forms' Validate does and Mono's leaves out ("not yet implemented"): the
        /// focused editor's value goes into the record it is bound to.</summary>
        public new bool Validate()
        {
            Control focused = this;
            while (focused is ContainerControl container && container.ActiveControl != null) focused = container.ActiveControl;
            for (var c = focused; c != null && c != this; c = c.Parent)
                foreach (Binding binding in c.DataBindings)
                {
                    // a value its record's member does not take is left out, as a formatting binding leaves it
                    try { binding.WriteValue(); }
                    catch (Exception) { }
                }
            return true;
        }
    }

    /// <summary>The icon settings of a form, passed on to the form's own Icon and ShowIcon.</summary>
    public partial class FormIconOptions
    {
        readonly Form form;
        public FormIconOptions(Form form) { this.form = form; }
        public System.Drawing.Icon Icon { get => form.Icon; set { if (value != null) form.Icon = value; } }
        public System.Drawing.Image Image { get; set; }
        public bool ShowIcon { get => form.ShowIcon; set => form.ShowIcon = value; }
    }

    /// <summary>The skinned user control: a plain user control.</summary>
    public partial class XtraUserControl : UserControl { }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>The settings of an editor kind, shared by a standalone editor (its Properties), a grid
    /// column (ColumnEdit) and a bar item (BarEditItem.Edit).</summary>
    public partial class RepositoryItem : Component
    {
        bool readOnly;
        public string Name { get; set; }
        public bool ReadOnly { get => readOnly; set { readOnly = value; OnPropertiesChanged(); } }
        public DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();
        public event EventHandler EditValueChanged;
        public void RaiseEditValueChanged(object sender, EventArgs e) => EditValueChanged?.Invoke(sender, e);
    }

    public partial class RepositoryItemCollection : List<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items) => base.AddRange(items);
    }

    public partial class PersistentRepository : Component
    {
        public PersistentRepository() { }
        public PersistentRepository(IContainer container) { container?.Add(this); }
        public RepositoryItemCollection Items { get; } = new RepositoryItemCollection();
    }
}
