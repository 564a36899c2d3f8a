namespace BelteTix
{
    partial class SearchHotelPrice
    {
        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        void chArrTransfer_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chArrTransfer.Checked)
            {
                searchLookUpEdit4.Enabled = true;
            }
            else
            {
                searchLookUpEdit4.Enabled = false;
                searchLookUpEdit4.EditValue = 0;
            }
        }
        void chDepTransfer_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chDepTransfer.Checked)
            {
                searchLookUpEdit5.Enabled = true;
            }
            else
            {
                searchLookUpEdit5.Enabled = false;
                searchLookUpEdit5.EditValue = 0;
            }
        }
        private void SearchHotelPrice_Shown(object sender, System.EventArgs e)
        {
            this.localize(false, this.Name);
        }
    }
}
