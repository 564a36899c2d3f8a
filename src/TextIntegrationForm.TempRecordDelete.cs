/*
 * Deletes the reservations selected in the grid through the remote reservation client, after a
 * Yes/No prompt and behind a shared wait form. recr.Type picks one of two paths. Both paths set
 * status 2 record by record and then prune the in-memory RezervasyonList. The binding source is
 * then repointed and the grid refreshed, so the list, binding source and grid stay in step.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using DevExpress.XtraEditors;
using BelteTix.Data;

#endregion

namespace BelteTix
{
    public partial class TextIntegrationForm : XtraForm 
    {
        #region Rons

        /// <summary>
        /// Deletes the selected reservations after confirmation. When recr.Type is 41, each
        /// customer record is marked with status 2 by its TempId; otherwise the reservation itself
        /// is marked by RenlatorRecId. The marked rows are then dropped from RezervasyonList and the
        /// grid is refreshed.
        /// </summary>
        private void barButtonItem17_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // GetSelectedRows yields row handles; with no selection the handler does nothing, not
            // even prompting.
            if (gridView1.GetSelectedRows().Count() > 0)
            {
                var answer = DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Seçilen kayıtlar silinecektir." + "Onaylıyor musunuz?"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), MessageBoxButtons.YesNo);
                // Returning here comes before the wait form or any service call, so declining
                // leaves everything unchanged.
                if (answer == DialogResult.No) return;
                // The visibility check avoids showing a wait form that is already open.
                if (!BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.ShowWaitForm();
                }
                // The finally closes the wait form even when a service call throws; the exception
                // still reaches the caller, and rows processed before it stay marked on the
                // service but remain in the list.
                try
                {
                if (recr.Type == 41)
                {
                    // Holds each distinct TempId sent to the service; it drives the pruning below.
                    var silinenint = new List<int>();
                    foreach (var row in gridView1.GetSelectedRows())
                    {
                        var drow = (TextRezervasyon)gridView1.GetRow(row);
                        if (drow != null && drow.RezervasyonMusteri != null)
                        {
                            foreach (var rez in drow.RezervasyonMusteri)
                            {

                                var req = new BelteTix.Data.TempReservationRequest();
                                req.RecId = rez.TempId;
                                req.Status = 2;
                                var result = BelteTixMain.rClient.ChangeTempResStatus(req);
                                if (!silinenint.Contains(rez.TempId))
                                {
                                    silinenint.Add(rez.TempId);
                                }
                            }
                        }
                    }
                    if (silinenint.Any())
                    {
                        // A reservation goes if any of its customers was marked. For example,
                        // selecting a row whose customers have TempIds 5 and 7 also drops an
                        // unselected row that shares TempId 5.
                        RezervasyonList.RemoveAll(p => p.RezervasyonMusteri != null && p.RezervasyonMusteri.Any(s => silinenint.Contains(s.TempId)));
                        rezervasyonBindingSource.DataSource = RezervasyonList;
                        gridControl1.RefreshDataSource();
                    }
                }
                else
                {
                    var silinen = new List<string>();
                    foreach (var row in gridView1.GetSelectedRows())
                    {
                        var drow = (TextRezervasyon)gridView1.GetRow(row);
                        if (drow != null )
                        {
                            var req = new BelteTix.Data.TempReservationRequest();
                            // The service call is keyed by RenlatorRecId, while the grid is pruned
                            // by VoucherNumber. Unselected rows sharing a selected voucher number
                            // therefore vanish from the grid too.
                            req.RecId = drow.RenlatorRecId ;
                            req.Status = 2;
                            var result = BelteTixMain.rClient.ChangeTempResStatus(req);
                            if (!silinen.Contains(drow.VoucherNumber))
                            {
                                silinen.Add(drow.VoucherNumber);
                            }
                        }
                    }
                    if (silinen.Any())
                    {
                        // Where builds a new list instead of mutating, so the binding source must
                        // be pointed at the new instance on the next line.
                        RezervasyonList = RezervasyonList.Where(p => !silinen.Contains(p.VoucherNumber)).ToList();
                        rezervasyonBindingSource.DataSource = RezervasyonList;
                        gridControl1.RefreshDataSource();
                    }
                }
                }
                finally
                {
                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }
                }
            }
        }
        #endregion Rons

    }
}
