using System;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;

namespace BelteTix
{
    /// <summary>
    /// The guests of a package reservation: the package price screen fills one row per adult and
    /// child (title and placeholder names) and opens it; the user types the names and birth dates,
    /// and Kaydet hands the reservation back to the package price screen, which books it.
    /// </summary>
    public class PackageCustomerAdd : XtraForm
    {
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private SimpleButton saveButton;
        private SimpleButton closeButton;

        /// <summary>The package price screen that opened the dialog.</summary>
        public HotelPackagePriceForm OpenedForm { get; set; }
        /// <summary>The reservation whose guests are entered.</summary>
        public PackageReservationItem2 Reservation { get; set; }

        public PackageCustomerAdd()
        {
            gridControl1 = new DevExpress.XtraGrid.GridControl { Name = "gridControl1", Dock = DockStyle.Fill };
            gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView { Name = "gridView1" };
            gridControl1.MainView = gridView1;
            gridView1.GridControl = gridControl1;
            int i = 0;
            foreach (var (field, caption) in new[] { ("Title", "Unvan"), ("FirstName", "Ad"), ("LastName", "Soyad"), ("BirthDate", "Doğum Tarihi") })
                gridView1.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn { Name = "col" + field, FieldName = field, Caption = caption, Visible = true, VisibleIndex = i++ });
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 36 };
            saveButton = new SimpleButton { Name = "saveButton", Text = "Kaydet", Location = new System.Drawing.Point(8, 6) };
            closeButton = new SimpleButton { Name = "closeButton", Text = "Kapat", Location = new System.Drawing.Point(96, 6) };
            saveButton.Click += saveButton_Click;
            closeButton.Click += (s, e) => Close();
            buttons.Controls.Add(saveButton);
            buttons.Controls.Add(closeButton);
            Controls.Add(gridControl1);
            Controls.Add(buttons);
            ClientSize = new System.Drawing.Size(560, 300);
            Name = "PackageCustomerAdd";
            Text = "Müşteriler";
            StartPosition = FormStartPosition.CenterParent;
            Load += (s, e) => gridControl1.DataSource = Reservation?.Customers;
        }

        /// <summary>Every guest needs a first and a last name; then the reservation goes back to the package price screen.</summary>
        private void saveButton_Click(object sender, EventArgs e)
        {
            gridView1.CloseEditor();
            gridView1.UpdateCurrentRow();
            foreach (var customer in Reservation.Customers)
                if (string.IsNullOrWhiteSpace(customer.FirstName) || string.IsNullOrWhiteSpace(customer.LastName))
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Müşteri adı ve soyadı giriniz"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            OpenedForm?.SaveReservation(Reservation);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
