using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BelteTix
{
    /// <summary>Names a new saved grid layout of the shop account control (AcanForm): OK hands the code and remark to the
    /// screen and saves its grid's layout as a new layout under them; a code is required.</summary>
    public class AddLayOutForm : XtraForm
    {
        internal readonly TextEdit codeTextEdit = new TextEdit { Name = "codeTextEdit" };
        internal readonly TextEdit remarkTextEdit = new TextEdit { Name = "remarkTextEdit" };
        internal readonly SimpleButton okButton = new SimpleButton { Name = "okButton", Text = "Kaydet" };

        /// <summary>The screen whose grid layout is saved.</summary>
        public ShopCalControlEdit AcanForm { get; set; }

        public AddLayOutForm()
        {
            Name = "AddLayOutForm";
            Text = "Yeni Görünüm";
            ClientSize = new Size(330, 110);
            KeyPreview = true;
            Controls.Add(new LabelControl { Text = "Kod", Left = 12, Top = 13, Width = 80 });
            codeTextEdit.SetBounds(100, 10, 215, 22);
            Controls.Add(codeTextEdit);
            Controls.Add(new LabelControl { Text = "Açıklama", Left = 12, Top = 43, Width = 80 });
            remarkTextEdit.SetBounds(100, 40, 215, 22);
            Controls.Add(remarkTextEdit);
            okButton.SetBounds(230, 72, 85, 26);
            Controls.Add(okButton);
            okButton.Click += okButton_Click;
            KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) Close(); };
            Load += (s, e) => this.localize(false, Name);
        }

        void okButton_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(codeTextEdit.Text))
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Kod giriniz!"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            AcanForm.codeTextEdit.Text = codeTextEdit.Text;
            AcanForm.remarkTextEdit.Text = remarkTextEdit.Text;
            AcanForm.UpdateGridLoyat();
            Close();
        }
    }
}
