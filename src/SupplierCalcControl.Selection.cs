using System.Collections.Generic;
using System.Linq;
using System.Text;
using BelteTix.Data;
using DevExpress.XtraGrid.Views.Grid;

namespace BelteTix
{
    public partial class SupplierCalcControl
    {
        /// <summary>The rows the service sends for the filter: kept, narrowed by the invoice filters, shown and
        /// totalled; the wait form the search opened is closed.</summary>
        private void oClient_GetFilteredChargeInvoiceCompleted(List<ChargeInvoice> result)
        {
            oChargeInvoiceList = result ?? new List<ChargeInvoice>();
            SetFilterGrid();
            toplamAl();
            if (BelteTixMain.Splash.IsSplashFormVisible)
                BelteTixMain.Splash.CloseWaitForm();
        }

        /// <summary>The selected rows: their charges by charge id (oSelTicket) and the invoices they carry by
        /// invoice id (oSelInvoice).</summary>
        private void ElectSelCharge()
        {
            oSelTicket.Clear();
            oSelInvoice.Clear();
            foreach (int handle in bandedGridView1.GetSelectedRows())
            {
                if (!(bandedGridView1.GetRow(handle) is ChargeInvoice row) || row.TicketCharge == null)
                    continue;
                oSelTicket[row.TicketCharge.RecId] = row;
                if (row.SupplierInvoice != null && row.SupplierInvoice.RecId > 0)
                    oSelInvoice[row.SupplierInvoice.RecId] = row.SupplierInvoice;
            }
        }

        /// <summary>The selected rows' visible cells as text: a line per row, cells separated by tabs.</summary>
        private string GetSelectedValues(GridView view)
        {
            var text = new StringBuilder();
            var columns = view.VisibleColumns.ToList();
            foreach (int handle in view.GetSelectedRows())
                text.AppendLine(string.Join("\t", columns.Select(c => view.GetRowCellDisplayText(handle, c))));
            return text.ToString();
        }

        /// <summary>Exports the charge grid to a file of the kind (xls, xlsx, pdf, doc) and opens it.</summary>
        private void Export2AnyDocument(string docum) => this.Export2AnyDocument(docum, gridControl99299);
    }
}
