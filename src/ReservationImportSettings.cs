/*
 * Edits four text settings of one stored record, looked up by id. Show loads the record into the
 * editors and opens the form as a modal dialog. Save copies the editors back, sends the record to
 * the server, refreshes the opening list and closes. Save relies on a record that Show has already
 * found.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;

namespace BelteTix
{
    /// <summary>The settings of an import definition: the flight codes that stand for a guest who does not
    /// come or does not return, and the operator's key and sign for its service. Save stores them.</summary>
    public class ReservationImportSettings : XtraForm
    {
        protected internal readonly TextEdit noComeFlightTextEdit = new TextEdit { Name = "noComeFlightTextEdit", Width = 220 };
        protected internal readonly TextEdit noReturnFlightTextEdit = new TextEdit { Name = "noReturnFlightTextEdit", Width = 220 };
        protected internal readonly TextEdit guidTextEdit = new TextEdit { Name = "guidTextEdit", Width = 220 };
        protected internal readonly TextEdit signTextEdit = new TextEdit { Name = "signTextEdit", Width = 220 };
        protected internal readonly SimpleButton saveButton = new SimpleButton { Name = "saveButton", Text = "Kaydet", Width = 90 };

        public ReservationImportList AcanForm { get; set; }
        ResCrossMain record;

        public ReservationImportSettings()
        {
            Name = "ReservationImportSettings";
            Text = "Aktarım Ayarları";
            Size = new Size(420, 240);
            int y = 10;
            // Each label and editor pair sits 30 pixels below the last, so the four rows start at
            // y 10, 40, 70 and 100 and the button lands at 135. The label is 3 pixels lower so its
            // text lines up with the editor.
            foreach (var (caption, editor) in new (string, Control)[] { ("Gelmeyen uçuş", noComeFlightTextEdit), ("Dönmeyen uçuş", noReturnFlightTextEdit), ("Operatör anahtarı", guidTextEdit), ("İmza", signTextEdit) })
            {
                Controls.Add(new LabelControl { Text = caption, Location = new Point(10, y + 3) });
                editor.Location = new Point(140, y);
                Controls.Add(editor);
                y += 30;
            }
            saveButton.Location = new Point(140, y + 5);
            Controls.Add(saveButton);
            saveButton.Click += (s, e) => Save();
            Load += (s, e) => this.localize(false, Name);
        }

        /// <summary>Opens the settings of the stored definition as a dialog.</summary>
        public void Show(int recId)
        {
            // If no record has this RecId, the method returns without opening the dialog.
            record = BelteTixMain.rClient.GetResCrossList().FirstOrDefault(r => r.RecId == recId);
            if (record == null) return;
            noComeFlightTextEdit.Text = record.ForNoComeFlight;
            noReturnFlightTextEdit.Text = record.ForNoReturnFlight;
            guidTextEdit.Text = record.OperatorGuid;
            signTextEdit.Text = record.OperatorSign;
            ShowDialog(Owner);
        }

        /// <summary>Stores the settings on the definition.</summary>
        public void Save()
        {
            record.ForNoComeFlight = noComeFlightTextEdit.Text;
            record.ForNoReturnFlight = noReturnFlightTextEdit.Text;
            record.OperatorGuid = guidTextEdit.Text;
            record.OperatorSign = signTextEdit.Text;
            // The record is marked Modified before it is sent with the update call.
            record.State = State.Modified;
            var result = BelteTixMain.rClient.UpdateResCrossMain(record);
            // A nonzero error type shows the message and keeps the dialog open. The record object
            // already holds the edited values in memory.
            if (result.ErrorType != 0)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, result.Message), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The opening list is optional. Without one, Save still closes with OK.
            AcanForm?.datayenile();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
