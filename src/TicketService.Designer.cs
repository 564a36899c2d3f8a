namespace BelteTix
{
    partial class TicketService
    {
        private void checkEdit2_CheckedChanged(object sender, System.EventArgs e)
        {
            if(checkEdit2.Checked)
            {
                checkEdit1.Enabled = false;
                TourPricecheckEdit.Checked = false;
                CommissioncheckEdit.Checked = false;
                SuppliercheckEdit.Checked = false;
                ShopcheckEdit.Checked = false;
                CollectcheckEdit.Checked = false;
                SuppliercheckEdit.Checked = false;
                TourPricecheckEdit.Enabled = false;
                CommissioncheckEdit.Enabled = false;
                SuppliercheckEdit.Enabled = false;
                ShopcheckEdit.Enabled = false;
                CollectcheckEdit.Enabled = false;
                SuppliercheckEdit.Enabled = false;
                SupplierInvoicecheckEdit.Enabled = false;
            }
            else
            {
                TourPricecheckEdit.Enabled = true;
                CommissioncheckEdit.Enabled = true;
                SuppliercheckEdit.Enabled = true;
                ShopcheckEdit.Enabled = true;
                CollectcheckEdit.Enabled = true;
                SuppliercheckEdit.Enabled = true;
                checkEdit1.Enabled = true;
                SupplierInvoicecheckEdit.Enabled = true;

            }

        }

       
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
