using System.Collections;
using BelteTix.Data;
using DevExpress.XtraBars;

namespace BelteTix
{
    /// <summary>The reclamation invoices (Reklamasyon): invoices matched to reservation lines from the
    /// reclamation source, by invoice date. A reclamation that is not locked can be deleted.</summary>
    public class ReclamationList : FilterGridForm
    {
        internal readonly BarButtonItem deleteItem = new BarButtonItem { Caption = "Sil" };

        public ReclamationList() : base("ReclamationList", "Reklamasyon", "Fatura Tarihi")
        {
            AddItem(deleteItem, DeleteFocused);
        }

        protected override IList Query() => BelteTixMain.rClient.GetReclamations(BeginDate, EndDate);

        /// <summary>Reads the rows again, keeping the focused one; the invoice matcher calls it after a save.</summary>
        public void RefReshSelectedRow() => RefreshRows();

        void DeleteFocused()
        {
            var row = Focused<InvoiceMatch>();
            if (row == null || !Ask("Kayıt silinsin mi?")) return;
            var answer = BelteTixMain.rClient.DeleteInvoiceMatch(row.RecId);
            if (answer.ErrorType != 0) Tell(answer.Message);
            RefreshRows();
        }
    }
}
