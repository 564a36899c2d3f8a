/*
 * Drops imported records whose IntegrationStatus is not 1 from whichever tab is selected, removing
 * them by RecId from both the new list and the source list, then reloads and refreshes that tab's
 * grid. Any tab other than the contract tab is handled as the stop-sale tab.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BelteTix.Data;

namespace BelteTix.Import
{
    public partial class ImportContractForm : XtraForm
    {

        private void RemoveNotMappeds()
        {
            if (xtraTabControl1.SelectedTabPage == xtb_Contract)
            {
                // Ids are collected first, so a source record sharing a removed RecId goes too,
                // whatever its own status.
                var deleteItems = newContracts
                .Where(p => p.IntegrationStatus != 1)
                .Select(s => s.RecId)
                .ToList();

                // When every record has status 1, nothing is removed and the grid is not reloaded.
                if (deleteItems.Any())
                {
                    newContracts.RemoveAll(p => deleteItems.Contains(p.RecId));
                    sourceContracts.RemoveAll(p => deleteItems.Contains(p.RecId));

                    GetContracts(true);
                    gc_SourceContract.Refresh();
                }
            }
            else
            {
                var deleteItems = newStopSales
                .Where(p => p.IntegrationStatus != 1)
                .Select(s => s.RecId)
                .ToList();

                if (deleteItems.Any())
                {
                    newStopSales.RemoveAll(p => deleteItems.Contains(p.RecId));
                    sourceStopSales.RemoveAll(p => deleteItems.Contains(p.RecId));

                    GetStops(true);
                    gc_StopSale.Refresh();
                }
            }
        }
    }
}
