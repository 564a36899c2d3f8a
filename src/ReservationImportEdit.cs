/*
 * Edits one ResCrossMain record through a small modal form. Show fills both lookups, loads the
 * record (a fresh one for islemTipi.Yeni, otherwise the match from GetResCrossList), copies its
 * fields into the editors and blocks in ShowDialog. Save checks the editors, copies them back into
 * the same record field, sends it with UpdateResCrossMain and closes on success. Save depends on
 * record having been set by Show, so Show has to be called first.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;

namespace BelteTix
{
    /// <summary>An import definition of the reservation import list: its name, operator, kind (the type
    /// the list opens its import screen by), the file it reads and its authority. Save stores it and
    /// lists the definitions again on the list that opened it.</summary>
    public class ReservationImportEdit : XtraForm
    {
        protected internal readonly TextEdit nameTextEdit = new TextEdit { Name = "nameTextEdit", Width = 250 };
        protected internal readonly LookUpEdit operatorLookUpEdit = new LookUpEdit { Name = "operatorLookUpEdit", Width = 250 };
        protected internal readonly SpinEdit typeSpinEdit = new SpinEdit { Name = "typeSpinEdit", Width = 80 };
        protected internal readonly ButtonEdit fileButtonEdit = new ButtonEdit { Name = "fileButtonEdit", Width = 250 };
        protected internal readonly LookUpEdit authorityLookUpEdit = new LookUpEdit { Name = "authorityLookUpEdit", Width = 250 };
        protected internal readonly SimpleButton saveButton = new SimpleButton { Name = "saveButton", Text = "Kaydet", Width = 90 };

        public ReservationImportList AcanForm { get; set; }
        ResCrossMain record;

        public ReservationImportEdit()
        {
            Name = "ReservationImportEdit";
            Text = "Rezervasyon Aktarım Tanımı";
            Size = new Size(420, 270);
            // Rows start at y = 10 and step 30 pixels, with labels at x 10 and editors at x 110.
            // After the five rows y is 160, so the save button sits at 165.
            int y = 10;
            foreach (var (caption, editor) in new (string, Control)[] { ("Adı", nameTextEdit), ("Operatör", operatorLookUpEdit), ("Tür", typeSpinEdit), ("Dosya", fileButtonEdit), ("Yetki", authorityLookUpEdit) })
            {
                Controls.Add(new LabelControl { Text = caption, Location = new Point(10, y + 3) });
                editor.Location = new Point(110, y);
                Controls.Add(editor);
                y += 30;
            }
            saveButton.Location = new Point(110, y + 5);
            Controls.Add(saveButton);
            operatorLookUpEdit.Properties.ValueMember = "RecId";
            operatorLookUpEdit.Properties.DisplayMember = "OperatorCode";
            authorityLookUpEdit.Properties.ValueMember = "RecId";
            authorityLookUpEdit.Properties.DisplayMember = "Code";
            fileButtonEdit.ButtonClick += (s, e) =>
            {
                using (var dialog = new OpenFileDialog())
                    if (dialog.ShowDialog(this) == DialogResult.OK) fileButtonEdit.Text = dialog.FileName;
            };
            saveButton.Click += (s, e) => Save();
            Load += (s, e) => this.localize(false, Name);
        }

        /// <summary>Opens a new definition (islemTipi.Yeni) or the stored one, as a dialog.</summary>
        public void Show(islemTipi islem, int recId)
        {
            operatorLookUpEdit.Properties.DataSource = BelteTixMain.operatorList;
            authorityLookUpEdit.Properties.DataSource = BelteTixMain.yetki("ReservationImport");
            // A recId that is not found falls back to a new record with State.Added, so the form
            // treats it as a new definition.
            record = islem == islemTipi.Yeni ? new ResCrossMain { State = State.Added } : BelteTixMain.rClient.GetResCrossList().FirstOrDefault(r => r.RecId == recId) ?? new ResCrossMain { State = State.Added };
            nameTextEdit.Text = record.Name;
            operatorLookUpEdit.EditValue = record.OperatorRecId;
            // A null Type shows as 0 in the spin editor.
            typeSpinEdit.EditValue = (int)(record.Type ?? 0);
            fileButtonEdit.Text = record.FilePath;
            authorityLookUpEdit.EditValue = record.Authority;
            // With islem Izleme the save button is disabled, so the dialog only displays the
            // record.
            saveButton.Enabled = islem != islemTipi.Izleme;
            ShowDialog(AcanForm);
        }

        /// <summary>Stores the definition; a name and an operator are required.</summary>
        public void Save()
        {
            if (string.IsNullOrWhiteSpace(nameTextEdit.Text) || operatorLookUpEdit.EditValue == null)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Adı ve operatörü giriniz"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            record.Name = nameTextEdit.Text.Trim();
            record.OperatorRecId = Convert.ToInt32(operatorLookUpEdit.EditValue);
            // Convert.ToInt32 rounds the spin value, and in an unchecked context the byte cast
            // keeps the low 8 bits, so 300 is stored as 44.
            record.Type = (byte)Convert.ToInt32(typeSpinEdit.EditValue ?? 0);
            record.FilePath = fileButtonEdit.Text;
            // An empty authority lookup stores null rather than 0.
            record.Authority = authorityLookUpEdit.EditValue == null ? (int?)null : Convert.ToInt32(authorityLookUpEdit.EditValue);
            // Only a record that already has a RecId is marked Modified. A record with RecId 0
            // keeps State.Added from Show.
            if (record.RecId > 0) record.State = State.Modified;
            var result = BelteTixMain.rClient.UpdateResCrossMain(record);
            // Any nonzero ErrorType counts as a failure. The message is shown and the dialog stays
            // open with the edits kept.
            if (result.ErrorType != 0)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, result.Message), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // When AcanForm is null the list refresh is skipped, but the dialog still closes with
            // OK.
            AcanForm?.datayenile();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
