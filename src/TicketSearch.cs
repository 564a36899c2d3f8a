/*
 * Gathers the search mode, text and serial in a small dialog and passes them to the FindTicket
 * method of whichever account screen opened it. Pressing Enter or the button runs one search and
 * closes the dialog.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BelteTix
{
    /// <summary>Finds a ticket in the opening account screen's list (supplier or shop account control): by ticket
    /// number and serial, or by the ticket's record number; the screen focuses and selects its row.</summary>
    public class TicketSearch : XtraForm
    {
        internal readonly RadioGroup findTypeRadioGroup = new RadioGroup { Name = "findTypeRadioGroup" };
        internal readonly TextEdit searchTextEdit = new TextEdit { Name = "searchTextEdit" };
        internal readonly TextEdit serialTextEdit = new TextEdit { Name = "serialTextEdit" };
        internal readonly SimpleButton findButton = new SimpleButton { Name = "findButton", Text = "Bul" };

        /// <summary>The screen whose list is searched.</summary>
        public Form AcanForm { get; set; }

        public TicketSearch()
        {
            Name = "TicketSearch";
            Text = "Bilet Ara";
            ClientSize = new System.Drawing.Size(360, 150);
            // KeyPreview lets the form's KeyDown see Escape and Enter even while a text editor has
            // focus.
            KeyPreview = true;
            // The order of these two items matters, because SelectedIndex is passed on as
            // findType: 0 means ticket number and 1 means record number.
            findTypeRadioGroup.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Bilet No"));
            findTypeRadioGroup.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Kayıt No"));
            findTypeRadioGroup.SelectedIndex = 0;
            findTypeRadioGroup.SetBounds(12, 8, 330, 26);
            Controls.Add(findTypeRadioGroup);
            Controls.Add(new LabelControl { Text = "Aranan", Left = 12, Top = 47, Width = 90 });
            searchTextEdit.SetBounds(110, 44, 230, 22);
            Controls.Add(searchTextEdit);
            Controls.Add(new LabelControl { Text = "Seri", Left = 12, Top = 79, Width = 90 });
            serialTextEdit.SetBounds(110, 76, 230, 22);
            Controls.Add(serialTextEdit);
            findButton.SetBounds(255, 112, 85, 26);
            Controls.Add(findButton);
            findButton.Click += findButton_Click;
            // Enter goes through PerformClick, so it takes the same path as a mouse click on the
            // button.
            KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) Close(); if (e.KeyCode == Keys.Enter) findButton.PerformClick(); };
            Load += (s, e) => this.localize(false, Name);
        }

        void findButton_Click(object sender, EventArgs e)
        {
            int findType = findTypeRadioGroup.SelectedIndex;
            // Convert.ToString turns a null EditValue into an empty string, so Trim is safe on an
            // empty editor.
            string text = Convert.ToString(searchTextEdit.EditValue).Trim();
            string serial = Convert.ToString(serialTextEdit.EditValue).Trim();
            // Only these two screen types are searched. Any other AcanForm, or null, does nothing,
            // and the dialog still closes.
            if (AcanForm is SupplierCalcControl supplierControl)
                supplierControl.FindTicket(findType, text, serial);
            else if (AcanForm is ShopCalControlEdit shopControl)
                shopControl.FindTicket(findType, text, serial);
            // The dialog closes after every search, whether or not a row was found.
            Close();
        }
    }
}
