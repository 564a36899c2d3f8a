using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace BelteTix
{
    /// <summary>Picks a stored customer for the screen that opened it (AcanForm): the customers whose
    /// name holds the text searched; a double click or Select hands the focused one to the opener's
    /// SelectCustomer and closes.</summary>
    public class CustomerList_Select : XtraForm
    {
        protected internal readonly TextEdit searchTextEdit = new TextEdit { Name = "searchTextEdit", Location = new Point(10, 10), Width = 250 };
        protected internal readonly SimpleButton searchButton = new SimpleButton { Name = "searchButton", Text = "Ara", Location = new Point(270, 8), Width = 80 };
        protected internal readonly SimpleButton selectButton = new SimpleButton { Name = "selectButton", Text = "Seç", Location = new Point(360, 8), Width = 80 };
        protected internal readonly GridControl gridControl1;
        protected internal readonly GridView gridView1;

        /// <summary>The screen the chosen customer goes to (it has a SelectCustomer(Customer) method).</summary>
        public Form AcanForm { get; set; }

        public CustomerList_Select()
        {
            Name = "CustomerList_Select";
            Text = "Müşteri Seç";
            Size = new Size(700, 450);
            gridControl1 = ScreenParts.Grid("gridControl1", out gridView1, new[] { ("FirstName", "Adı"), ("LastName", "Soyadı"), ("BirthDate", "Doğum Tarihi"), ("PassNo", "Pasaport") });
            var top = new PanelControl { Dock = DockStyle.Top, Height = 40 };
            top.Controls.Add(searchTextEdit);
            top.Controls.Add(searchButton);
            top.Controls.Add(selectButton);
            Controls.Add(gridControl1);
            Controls.Add(top);
            searchButton.Click += (s, e) => Search();
            selectButton.Click += (s, e) => Choose();
            gridView1.DoubleClick += (s, e) => Choose();
            Load += (s, e) => { Search(); this.localize(false, Name); };
        }

        /// <summary>Lists the customers whose first or last name holds the text.</summary>
        public void Search()
        {
            string text = (searchTextEdit.Text ?? "").Trim();
            gridControl1.DataSource = BelteTixMain.rClient.GetCustomerlist()
                .Where(c => text.Length == 0 || ((c.FirstName ?? "") + " " + (c.LastName ?? "")).IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0).ToList();
            gridView1.RefreshData();
        }

        /// <summary>Hands the focused customer to the opener and closes.</summary>
        public void Choose()
        {
            if (!(gridView1.GetFocusedRow() is Customer customer)) return;
            ((dynamic)AcanForm).SelectCustomer(customer);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
