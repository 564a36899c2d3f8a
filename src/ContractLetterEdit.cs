/*
 * Shows the single contract letter as an editable text and stores it back. On Load the letter is
 * fetched from the server and its text shown, with a null text shown as empty. Save copies the
 * text into the same letter object and sends it, so any other fields fetched with it go back
 * unchanged.
 */
using System.Drawing;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;

namespace BelteTix
{
    /// <summary>The contract letter (Kontrat Sözleşme Mektubu): the text sent to hotels with their
    /// contracts, edited and stored as one record.</summary>
    public class ContractLetterEdit : XtraForm
    {
        protected internal readonly MemoEdit letterMemoEdit = new MemoEdit { Name = "letterMemoEdit", Dock = DockStyle.Fill };
        protected internal readonly SimpleButton saveButton = new SimpleButton { Name = "saveButton", Text = "Kaydet", Dock = DockStyle.Bottom };
        ContractLetter letter = new ContractLetter();

        public ContractLetterEdit()
        {
            Name = "ContractLetterEdit";
            Text = "Kontrat Sözleşme Mektubu";
            Size = new Size(700, 500);
            Controls.Add(letterMemoEdit);
            // The button, added last, is docked first, so the filled memo takes the space above it
            // rather than lying under it.
            Controls.Add(saveButton);
            saveButton.Click += (s, e) => Save();
            Load += (s, e) =>
            {
                letter = BelteTixMain.rClient.GetContractLetter();
                letterMemoEdit.Text = letter.LetterText ?? "";
                this.localize(false, Name);
            };
        }

        public void Save()
        {
            letter.LetterText = letterMemoEdit.Text;
            var answer = BelteTixMain.rClient.UpdateContractLetter(letter);
            // The letter keeps the id the server returned, so a later save in this window sends
            // that id. On an error the server's message is shown in place of the saved notice.
            if (answer.ErrorType == 0) letter.RecId = answer.RecId;
            XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, answer.ErrorType == 0 ? "Kaydedildi" : answer.Message), BelteTixMain.kelimeKontrol(Name, "Bilgi"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
