/*
 * Edits one supplier in a non-modal card. Show picks or creates the Supplier object and copies its
 * code, title and authority into the editors. The save handler checks them, writes them back onto
 * that same object and sends it in one UpdateSupplier call, where State decides between insert and
 * update. A successful save reloads BelteTixMain.supplierList, the cache Show searches first.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using BelteTix.Framework;
using DevExpress.XtraEditors;

namespace BelteTix
{
    /// <summary>The supplier card that the supplier price list opens for a new, changed or viewed supplier:
    /// its code, title and authority; a save stores it and refreshes the shared supplier list.</summary>
    public class SupplierEdit : XtraForm
    {
        islemTipi islem;
        Supplier supplier;
        readonly TextEdit codeTextEdit = new TextEdit { Name = "codeTextEdit" };
        readonly TextEdit titleTextEdit = new TextEdit { Name = "titleTextEdit" };
        readonly LookUpEdit authorityLookUpEdit = new LookUpEdit { Name = "authorityLookUpEdit" };
        readonly SimpleButton saveButton = new SimpleButton { Name = "saveButton", Text = "Kaydet" };
        readonly SimpleButton closeButton = new SimpleButton { Name = "closeButton", Text = "Kapat" };

        public SupplierEdit()
        {
            Name = "SupplierEdit";
            Text = "Tedarikçi";
            ClientSize = new System.Drawing.Size(420, 200);
            var top = 12;
            // Each caption and editor pair takes one 32-pixel row: Kod at 12, Ünvan at 44 and
            // Yetki at 76, which leaves top at 108 for the buttons below.
            foreach (var (caption, editor) in new (string, Control)[] { ("Kod", codeTextEdit), ("Ünvan", titleTextEdit), ("Yetki", authorityLookUpEdit) })
            {
                Controls.Add(new LabelControl { Text = caption, Left = 12, Top = top + 3, Width = 80 });
                editor.SetBounds(100, top, 300, 22);
                Controls.Add(editor);
                top += 32;
            }
            saveButton.SetBounds(220, top + 8, 85, 26);
            closeButton.SetBounds(315, top + 8, 85, 26);
            Controls.Add(saveButton);
            Controls.Add(closeButton);
            // Only authority entries for the Suppliers form are offered; the editor's value is the
            // entry's RecId, which is stored in Supplier.Authority.
            authorityLookUpEdit.Properties.DataSource = BelteTixMain.AuthorityList.Where(a => a.FormName == "Suppliers").ToList();
            authorityLookUpEdit.Properties.ValueMember = "RecId";
            authorityLookUpEdit.Properties.DisplayMember = "Code";
            saveButton.Click += saveButton_Click;
            closeButton.Click += (s, e) => Close();
        }

        /// <summary>Opens the supplier <paramref name="recId"/> (a new one for Yeni) for the action.</summary>
        public void Show(islemTipi iIslem, int recId)
        {
            islem = iIslem;
            // An existing supplier is taken from the cached list and, if it is not there, from a
            // fresh server list; First throws when neither holds recId.
            supplier = islem == islemTipi.Yeni ? new Supplier { State = State.Added } : BelteTixMain.supplierList.FirstOrDefault(s => s.RecId == recId)
                ?? BelteTixMain.rClient.GetSupplierlist().First(s => s.RecId == recId);
            codeTextEdit.EditValue = supplier.SuplierCode;
            titleTextEdit.EditValue = supplier.Title1;
            authorityLookUpEdit.EditValue = supplier.Authority;
            // View mode (Izleme) shows the values but cannot save.
            saveButton.Enabled = islem != islemTipi.Izleme;
            Show();
        }

        void saveButton_Click(object sender, EventArgs e)
        {
            var code = Convert.ToString(codeTextEdit.EditValue)?.Trim() ?? "";
            var title = Convert.ToString(titleTextEdit.EditValue)?.Trim() ?? "";
            if (code.Length == 0 || title.Length == 0)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Kod ve ünvan boş olamaz"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Codes are compared trimmed and ignoring case against a fresh server list, skipping
            // this supplier's own RecId; for example, "abc" clashes with a stored " ABC".
            if (BelteTixMain.rClient.GetSupplierlist().Any(s => s.RecId != supplier.RecId && string.Equals(s.SuplierCode?.Trim(), code, StringComparison.OrdinalIgnoreCase)))
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Bu kod kullanılıyor"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            supplier.SuplierCode = code;
            supplier.Title1 = title;
            // An empty authority editor stores 0.
            supplier.Authority = Convert.ToInt32(authorityLookUpEdit.EditValue ?? 0);
            // A new supplier keeps State.Added, so the server inserts it.
            if (islem != islemTipi.Yeni)
                supplier.State = State.Update;
            returnMessage result = BelteTixMain.rClient.UpdateSupplier(supplier);
            if (result.ErrorType != 0)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, result.Message), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The shared list is reloaded only after success, so it stays in step with the server;
            // on an error the card stays open with the edits kept.
            BelteTixMain.supplierList = BelteTixMain.rClient.GetSupplierlist();
            Close();
        }
    }
}
