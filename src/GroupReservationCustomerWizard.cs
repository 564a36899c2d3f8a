/*
 * Collects one group of travellers in a dialog: the opener fills Customer and IsOnlyTransfer
 * before showing it, and Load copies only the title, traveller count and one pair of transfer
 * dates into the editors. Accept runs on OK. It checks the names and the count, writes every entry
 * back into that same Customer object, and closes with OK. IsOnlyTransfer chooses which set of
 * transfer fields both Load and Accept use, so the same check boxes and date editors serve either
 * set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BelteTix
{
    /// <summary>Enters a group of travellers at once: the name, title and age every traveller takes, how
    /// many adults, children (of which age) and infants, and whether they take the arrival and departure
    /// transfer on which dates. OK leaves them in Customer for the opener to add.</summary>
    public class GroupReservationCustomerWizard : XtraForm
    {
        protected internal readonly TextEdit firstNameTextEdit = new TextEdit { Name = "firstNameTextEdit", Width = 200 };
        protected internal readonly TextEdit lastNameTextEdit = new TextEdit { Name = "lastNameTextEdit", Width = 200 };
        /// <summary>
        /// The four titles are fixed here. Load picks Customer.Title, or "Mr" when it is null.
        /// </summary>
        protected internal readonly ComboBoxEdit titleComboBoxEdit = new ComboBoxEdit { Name = "titleComboBoxEdit", Width = 100 };
        protected internal readonly SpinEdit paxSpinEdit = new SpinEdit { Name = "paxSpinEdit", Width = 80 };
        protected internal readonly SpinEdit ageSpinEdit = new SpinEdit { Name = "ageSpinEdit", Width = 80 };
        protected internal readonly SpinEdit childSpinEdit = new SpinEdit { Name = "childSpinEdit", Width = 80 };
        protected internal readonly SpinEdit childAgeSpinEdit = new SpinEdit { Name = "childAgeSpinEdit", Width = 80 };
        protected internal readonly SpinEdit infantSpinEdit = new SpinEdit { Name = "infantSpinEdit", Width = 80 };
        protected internal readonly CheckEdit arrivalCheckEdit = new CheckEdit { Name = "arrivalCheckEdit", Text = "Geliş transferi" };
        protected internal readonly DateEdit arrivalDateEdit = new DateEdit { Name = "arrivalDateEdit", Width = 120 };
        protected internal readonly CheckEdit departureCheckEdit = new CheckEdit { Name = "departureCheckEdit", Text = "Dönüş transferi" };
        protected internal readonly DateEdit departureDateEdit = new DateEdit { Name = "departureDateEdit", Width = 120 };
        protected internal readonly SimpleButton okButton = new SimpleButton { Name = "okButton", Text = "Tamam", Width = 90 };
        /// <summary>
        /// When the form is shown with ShowDialog, this button closes it with Cancel without
        /// running Accept, so Customer keeps what the opener put in.
        /// </summary>
        protected internal readonly SimpleButton cancelButton = new SimpleButton { Name = "cancelButton", Text = "Vazgeç", Width = 90, DialogResult = DialogResult.Cancel };

        /// <summary>The opener's defaults in, the entered group out.</summary>
        public GroupReservationCustomer Customer { get; set; } = new GroupReservationCustomer();

        /// <summary>The group books transfers only (no stay): the transfer choices are the only-transfer ones.</summary>
        public bool IsOnlyTransfer { get; set; }

        public GroupReservationCustomerWizard()
        {
            Name = "GroupReservationCustomerWizard";
            Text = "Grup Müşteri";
            Size = new Size(380, 520);
            titleComboBoxEdit.Properties.Items.AddRange(new object[] { "Mr", "Mrs", "Chd", "Inf" });
            int y = 10;
            // Each row puts its label at x 10 and its editor at x 110, 30 pixels below the row
            // before. After twelve rows y is 10 + 12 × 30 = 370, so the buttons land at 380.
            foreach (var (caption, editor) in new (string, Control)[] { ("Adı", firstNameTextEdit), ("Soyadı", lastNameTextEdit), ("Ünvan", titleComboBoxEdit), ("Kişi", paxSpinEdit), ("Yaş", ageSpinEdit), ("Çocuk", childSpinEdit), ("Çocuk yaşı", childAgeSpinEdit), ("Bebek", infantSpinEdit),
                                                                         ("", arrivalCheckEdit), ("Geliş", arrivalDateEdit), ("", departureCheckEdit), ("Dönüş", departureDateEdit) })
            {
                Controls.Add(new LabelControl { Text = caption, Location = new Point(10, y + 3) });
                editor.Location = new Point(110, y);
                Controls.Add(editor);
                y += 30;
            }
            okButton.Location = new Point(110, y + 10);
            cancelButton.Location = new Point(210, y + 10);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            okButton.Click += (s, e) => Accept();
            // Defaults are read in Load rather than in the constructor, so values the opener
            // assigns after construction but before showing are used.
            Load += (s, e) =>
            {
                titleComboBoxEdit.EditValue = Customer.Title ?? "Mr";
                // A PaxCount of 0 or less shows 1, the smallest count Accept takes.
                paxSpinEdit.EditValue = Customer.PaxCount > 0 ? Customer.PaxCount : 1;
                // The transfer check boxes are not preloaded, so they start unchecked even when a
                // date is filled.
                arrivalDateEdit.EditValue = IsOnlyTransfer ? Customer.ArrivalOnlyTransferDate : Customer.ArrivalTransferDate;
                departureDateEdit.EditValue = IsOnlyTransfer ? Customer.DepartureOnlyTransferDate : Customer.DepartureTransferDate;
                this.localize(false, Name);
            };
        }

        /// <summary>Takes the entries into Customer; a group needs a name and at least one traveller.</summary>
        public void Accept()
        {
            // An empty spin editor counts as 0, so it fails the check below.
            int pax = Convert.ToInt32(paxSpinEdit.EditValue ?? 0);
            // Blank names or fewer than one traveller show a warning and return, leaving the form
            // open and Customer unchanged.
            if (string.IsNullOrWhiteSpace(firstNameTextEdit.Text) || string.IsNullOrWhiteSpace(lastNameTextEdit.Text) || pax < 1)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Adı, soyadı ve kişi sayısını giriniz"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Customer.Firstname = firstNameTextEdit.Text.Trim();
            Customer.Lastname = lastNameTextEdit.Text.Trim();
            Customer.Title = Convert.ToString(titleComboBoxEdit.EditValue);
            Customer.PaxCount = pax;
            int age = Convert.ToInt32(ageSpinEdit.EditValue ?? 0);
            // An age of 0 is stored as null, so an untouched age editor leaves Age null. ChildAge
            // follows the same rule below.
            Customer.Age = age > 0 ? (byte?)age : null;
            Customer.ChildCount = Convert.ToInt32(childSpinEdit.EditValue ?? 0);
            Customer.InfCount = Convert.ToInt32(infantSpinEdit.EditValue ?? 0);
            int childAge = Convert.ToInt32(childAgeSpinEdit.EditValue ?? 0);
            Customer.ChildAge = childAge > 0 ? (byte?)childAge : null;
            // Only one set of transfer fields is written. The other set keeps the values Customer
            // came in with.
            if (IsOnlyTransfer)
            {
                Customer.IsOnlyArrivalTransfer = arrivalCheckEdit.Checked;
                Customer.IsOnlyDepartureTransfer = departureCheckEdit.Checked;
                // An empty date editor yields null here, because the as cast gives null when
                // EditValue is not a DateTime.
                Customer.ArrivalOnlyTransferDate = arrivalDateEdit.EditValue as DateTime?;
                Customer.DepartureOnlyTransferDate = departureDateEdit.EditValue as DateTime?;
            }
            else
            {
                Customer.IsArrivalTransfer = arrivalCheckEdit.Checked;
                Customer.IsDepartureTransfer = departureCheckEdit.Checked;
                Customer.ArrivalTransferDate = arrivalDateEdit.EditValue as DateTime?;
                Customer.DepartureTransferDate = departureDateEdit.EditValue as DateTime?;
            }
            // Setting OK before Close tells the opener that Customer now holds the entered group.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
