using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace BelteTix
{
    /// <summary>Customer choice (Müşteri Seçimi): the stored customers whose first or last name holds the
    /// typed text; the chosen one (Seç or a double click) goes to the opener's SelectCustomer and the
    /// dialog closes.</summary>
    public class CustomerList_Select : XtraForm
    {
        internal readonly TextEdit nameEdit = new TextEdit { Name = "nameEdit", Location = new Point(60, 10), Width = 200 };
        internal readonly SimpleButton listButton = new SimpleButton { Name = "listButton", Text = "Listele", Location = new Point(270, 9), Width = 80 };
        internal readonly SimpleButton selectButton = new SimpleButton { Name = "selectButton", Text = "Seç", Location = new Point(360, 9), Width = 80 };
        internal readonly GridControl gridControl1 = new GridControl { Name = "gridControl1", Location = new Point(10, 42), Size = new Size(560, 320) };
        internal readonly GridView gridView1 = new GridView();

        /// <summary>The form that gets the chosen customer through its SelectCustomer(Customer).</summary>
        public Form AcanForm { get; set; }

        public CustomerList_Select()
        {
            Name = "CustomerList_Select";
            Text = "Müşteri Seçimi";
            ClientSize = new Size(580, 372);
            StartPosition = FormStartPosition.CenterParent;
            gridControl1.MainView = gridView1;
            gridView1.GridControl = gridControl1;
            gridView1.OptionsBehavior.Editable = false;
            Controls.Add(new LabelControl { Text = "Adı", Location = new Point(10, 13) });
            Controls.AddRange(new Control[] { nameEdit, listButton, selectButton, gridControl1 });
            listButton.Click += (s, e) => List();
            selectButton.Click += (s, e) => Choose();
            gridView1.DoubleClick += (s, e) => Choose();
            Load += (s, e) => this.localize(false, Name);
        }

        public void List()
        {
            string text = (nameEdit.Text ?? "").Trim();
            gridControl1.DataSource = BelteTixMain.rClient.GetCustomerlist()
                .Where(c => text.Length == 0 || Has(c.FirstName, text) || Has(c.LastName, text) || Has(c.Name, text))
                .OrderBy(c => c.LastName).ThenBy(c => c.FirstName).ToList();
        }

        static bool Has(string value, string text) => (value ?? "").IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0;

        void Choose()
        {
            if (!(gridView1.GetFocusedRow() is Customer customer))
                return;
            ((dynamic)AcanForm).SelectCustomer(customer);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
