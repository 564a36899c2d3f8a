/*
 * Shows and saves a single B2C contact record. Load fetches the record from rClient into the three
 * edits. Save copies the edits back into that same object, sends it, and keeps the returned RecId,
 * so the record keeps its id across saves.
 */
using System.Drawing;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;

namespace BelteTix
{
    /// <summary>The contact details of the B2C site (B2C İletişim): address, phone and mail, stored as
    /// one record.</summary>
    public class B2CInformationForm : XtraForm
    {
        protected internal readonly MemoEdit addressMemoEdit = new MemoEdit { Name = "addressMemoEdit", Height = 60 };
        protected internal readonly TextEdit phoneTextEdit = new TextEdit { Name = "phoneTextEdit" };
        protected internal readonly TextEdit emailTextEdit = new TextEdit { Name = "emailTextEdit" };
        protected internal readonly SimpleButton saveButton = new SimpleButton { Name = "saveButton", Text = "Kaydet", Width = 90 };
        /// <summary>
        /// Starts as an empty record, so Save has an object to fill even before Load replaces it.
        /// </summary>
        B2CInformation information = new B2CInformation();

        public B2CInformationForm()
        {
            Name = "B2CInformationForm";
            Text = "B2C İletişim";
            ClientSize = new Size(420, 190);
            // The edits are stacked down the form, each row 10 pixels below the previous edit, so
            // the taller memo pushes the rows below it down.
            int y = 12;
            foreach (var (caption, edit) in new (string, BaseEdit)[] { ("Adres", addressMemoEdit), ("Telefon", phoneTextEdit), ("Email", emailTextEdit) })
            {
                Controls.Add(new LabelControl { Text = caption, Location = new Point(12, y + 3) });
                edit.Location = new Point(100, y);
                edit.Width = 300;
                Controls.Add(edit);
                y += edit.Height + 10;
            }
            // The button sits under the last edit, at the y value the loop left behind.
            saveButton.Location = new Point(310, y + 5);
            Controls.Add(saveButton);
            saveButton.Click += (s, e) => Save();
            Load += (s, e) =>
            {
                information = BelteTixMain.rClient.GetB2CInformation();
                // Null fields from the server show as empty text.
                addressMemoEdit.Text = information.Address ?? "";
                phoneTextEdit.Text = information.Phone ?? "";
                emailTextEdit.Text = information.Email ?? "";
                this.localize(false, Name);
            };
        }

        public void Save()
        {
            information.Address = addressMemoEdit.Text;
            information.Phone = phoneTextEdit.Text;
            information.Email = emailTextEdit.Text;
            var answer = BelteTixMain.rClient.UpdateB2CInformation(information);
            // The returned RecId is stored only on success, so the next save goes to that record;
            // after a failure the object keeps its old id.
            if (answer.ErrorType == 0) information.RecId = answer.RecId;
            // The box shows the localised success word or the server's message, with the
            // information icon in both cases.
            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, answer.ErrorType == 0 ? "Kaydedildi" : answer.Message), BelteTixMain.kelimeKontrol(Name, "Bilgi"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
