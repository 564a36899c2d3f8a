/*
 * Computes ticket passenger counts and money totals for the form from the in-memory list
 * oChargeInvoiceList. It uses only the tickets of the rows selected in bandedGridView1, or every
 * row when none is selected. toplamAl fills the passenger spin edits and a three-row table for
 * gridControl1. It then binds per-currency net price, supplier invoice and ticket charge totals to
 * gridControl5, gridControl6 and gridControl11, and writes the charge-minus-invoice balance into
 * spinEdit10 and spinEdit11. Closing the form saves grid and layout state, and the key handler
 * maps Escape and F5.
 */
#region Using Directives
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using BelteTix.Framework;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using BelteTix.Data;
using DbChargeInvoice = BelteTix.Data.ChargeInvoice;
using DevExpress.XtraLayout;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.BandedGrid;

#endregion

namespace BelteTix
{
    public partial class SupplierCalcControl : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Rebuilds every total from scratch on each call, so it can be rerun after the selection
        /// or the list changes.
        /// </summary>
        private void toplamAl()
        {
           
            DataTable dtRapor = new DataTable();
          
                // All four columns are typed as string, so the "0" placeholders and the numbers
                // copied in later share one column type.
                dtRapor.Columns.Add("*", typeof(string));
                dtRapor.Columns.Add("Yet", typeof(string));
                dtRapor.Columns.Add("Çoc", typeof(string));
                dtRapor.Columns.Add("Beb", typeof(string));


                // The three rows must stay in this order, because the code below writes to them by
                // index: 0 for Satılan, 1 for İptal and 2 for Top.Katılan.
                DataRow drRow = dtRapor.NewRow();
                drRow["*"] = "Satılan";
                drRow["Yet"] = "0";
                drRow["Çoc"] = "0";
                drRow["Beb"] = "0";

                dtRapor.Rows.Add(drRow);

                drRow = dtRapor.NewRow();
                drRow["*"] = "İptal";
                drRow["Yet"] = "0";
                drRow["Çoc"] = "0";
                drRow["Beb"] = "0";
                dtRapor.Rows.Add(drRow);

                drRow = dtRapor.NewRow();
                drRow["*"] = "Top.Katılan";
                drRow["Yet"] = "0";
                drRow["Çoc"] = "0";
                drRow["Beb"] = "0";
                dtRapor.Rows.Add(drRow);


                // Collects the ticket ids of the selected rows. The same ticket may be added more
                // than once, which is harmless because Id is only used with Contains.
                int[] selectedIndices = bandedGridView1.GetSelectedRows();
                List<int> Id = new List<int>();
                if (selectedIndices.Count() > 0)
                {

                    for (int i = 0; i < selectedIndices.Count(); i++)
                    {

                        DbChargeInvoice oChargeInvoice = (DbChargeInvoice)bandedGridView1.GetRow(selectedIndices[i]);
                        if (oChargeInvoice != null)
                            Id.Add(oChargeInvoice.TicketCharge.TicketId.Value);

                    }


                }
                // With an empty Id the comparison of TicketId with itself lets every row through.
                // Grouping by ticket RecId and averaging collapses repeated rows of one ticket
                // into one value, so a ticket with 3 adults on two IlkSatir rows counts 3, not 6.
                var dataEN = oChargeInvoiceList
              
                   .Where(cl =>(Id.Count > 0 ? Id.Contains(cl.TicketCharge.TicketId.Value) : cl.TicketCharge.TicketId == cl.TicketCharge.TicketId))
                   .Where(cl => cl.IlkSatir)
                   .GroupBy(p => new { p.TicketCharge.Ticket.RecId })
                   .Select(gr => new { TicketId = gr.Key.RecId, katilanYet = gr.Average(p => p.TicketCharge.Ticket.Adult), katilanCoc = gr.Average(p => p.TicketCharge.Ticket.Child), katilanBeb = gr.Average(p => p.TicketCharge.Ticket.Baby), cancelYet = gr.Average(p => p.TicketCharge.Ticket.CancelAdult), cancelCoc = gr.Average(p => p.TicketCharge.Ticket.CancelChild), cancelBeb = gr.Average(p => p.TicketCharge.Ticket.CancelBaby) });
                // With no matching tickets the spin edits are set to 0 and the
                // report stays at "0".
                if (dataEN.Count() != 0)
                {



                    // Sums the per-ticket values over all matching tickets into the spin edits,
                    // which the report table then reads back.
                    this.katilanYetspinEdit.EditValue = ((dataEN.Sum(p => p.katilanYet)));
                    this.katilanCocSpinEdit.EditValue = ((dataEN.Sum(p => p.katilanCoc)));
                    this.katilanBebSpinEdit.EditValue = ((dataEN.Sum(p => p.katilanBeb)));
                    this.iptalYetSpinEdit.EditValue = ((dataEN.Sum(p => p.cancelYet)));
                    this.iptalCocSpinEdit.EditValue = ((dataEN.Sum(p => p.cancelCoc)));
                    this.iptalBebSpinEdit.EditValue = ((dataEN.Sum(p => p.cancelBeb)));



                    // Each net figure is participants minus cancellations. For example, 10 Adult
                    // and 2 CancelAdult give 8.
                    this.topYetSpinEdit.EditValue = dataEN.Sum(p => p.katilanYet) - dataEN.Sum(p => p.cancelYet);
                    this.topCocSpinEdit.EditValue = dataEN.Sum(p => p.katilanCoc) - dataEN.Sum(p => p.cancelCoc);
                    this.topBebSpinEdit.EditValue = dataEN.Sum(p => p.katilanBeb) - dataEN.Sum(p => p.cancelBeb);
                    // Row 0 takes the participant sums, row 1 the cancellations and row 2 the net
                    // figures, copied from the spin edits set just above.
                    dtRapor.Rows[0][1] = this.katilanYetspinEdit.EditValue;
                    dtRapor.Rows[0][2] = this.katilanCocSpinEdit.EditValue;
                    dtRapor.Rows[0][3] = this.katilanBebSpinEdit.EditValue;

                    dtRapor.Rows[1][1] = this.iptalYetSpinEdit.EditValue;
                    dtRapor.Rows[1][2] = this.iptalCocSpinEdit.EditValue;
                    dtRapor.Rows[1][3] = this.iptalBebSpinEdit.EditValue;

                    dtRapor.Rows[2][1] = this.topYetSpinEdit.EditValue;
                    dtRapor.Rows[2][2] = this.topCocSpinEdit.EditValue;
                    dtRapor.Rows[2][3] = this.topBebSpinEdit.EditValue;
                }
                else
                {
                    this.katilanYetspinEdit.EditValue = 0;
                    this.katilanCocSpinEdit.EditValue = 0;
                    this.katilanBebSpinEdit.EditValue = 0;
                    this.iptalYetSpinEdit.EditValue = 0;
                    this.iptalCocSpinEdit.EditValue = 0;
                    this.iptalBebSpinEdit.EditValue = 0;
                    this.topYetSpinEdit.EditValue = 0;
                    this.topCocSpinEdit.EditValue = 0;
                    this.topBebSpinEdit.EditValue = 0;
                }

                // Groups by ticket and currency and averages NetPrice, so each ticket's price is
                // taken once per currency however many rows repeat it.
                var dataDC = oChargeInvoiceList
                 .Where(cl => (Id.Count > 0 ? Id.Contains(cl.TicketCharge.TicketId.Value) : cl.TicketCharge.TicketId == cl.TicketCharge.TicketId)&& cl.IlkSatir)
                   .GroupBy(p => new { p.TicketCharge.Ticket.RecId,p.TicketCharge.Ticket.Currency })
                   .Select(gr => new { dvzCinsi = gr.Key.Currency, toplamTutar = gr.Average(p => p.TicketCharge.Ticket.NetPrice) });

                // Sums the per-ticket prices per currency. For example, a EUR ticket at 100 on two
                // rows plus a EUR ticket at 50 gives EUR 150.
                var dataSED = dataDC
                    .GroupBy(cl => new { cl.dvzCinsi })
                    .Select(g => new { g.Key.dvzCinsi, toplamTutar = g.Sum(c => c.toplamTutar) }).ToList();

                gridControl5.DataSource = dataSED.ToList();

                // Keeps only rows with a supplier invoice whose amount is non-zero and whose
                // CurrencyId is positive. It sums amount and local amount per currency across all
                // matching rows, with missing values taken as 0.
                var dataSED2 = oChargeInvoiceList
                   .Where(cl => cl.SupplierInvoice != null && cl.SupplierInvoice.Amount != 0 && (Id.Count > 0 ? Id.Contains(cl.TicketCharge.TicketId.Value) : cl.TicketCharge.TicketId == cl.TicketCharge.TicketId) && cl.SupplierInvoice.CurrencyId > 0)
                   .GroupBy(p => new { p.SupplierInvoice.CurrencyId })
                   .Select(gr => new { dvzCinsi = gr.Key.CurrencyId, toplamTutar = gr.Sum(p2 => p2.SupplierInvoice.Amount.GetValueOrDefault()), toplamTutarYerel = gr.Sum(p2 => p2.SupplierInvoice.LocalAmount.GetValueOrDefault()) });
                gridControl6.DataSource = dataSED2.ToList(); ;

                // Averages each ticket charge's amount within its RecId and currency group, so a
                // charge seen on several rows counts once. Charges with zero or missing amount are
                // skipped.
                var data = oChargeInvoiceList
                   .Where(cl => cl.TicketCharge.Amount.GetValueOrDefault() != 0 && (Id.Count > 0 ? Id.Contains(cl.TicketCharge.TicketId.Value) : cl.TicketCharge.TicketId == cl.TicketCharge.TicketId))
                   .GroupBy(p => new { p.TicketCharge.RecId, p.TicketCharge.CurrencyId })
                   .Select(gr => new { dvzCinsi = gr.Key.CurrencyId, toplamTutar = gr.Average(p => p.TicketCharge.Amount.GetValueOrDefault()), toplamTutarYerel = gr.Average(p => p.TicketCharge.LocalAmount.GetValueOrDefault()) }).ToList();


                // Adds the per-charge values into one total per currency for gridControl11.
                var data2 = data
                  .GroupBy(cl => new { cl.dvzCinsi })
                  .Select(cl => new
                  {
                      dvzCinsi = cl.Key.dvzCinsi,
                      toplamTutar = cl.Sum(c => c.toplamTutar),
                      toplamTutarYerel = cl.Sum(c => c.toplamTutarYerel)
                  }).ToList();

                // The balance adds all currencies together. For example, charges of 500 against
                // supplier invoices of 300 give 200, and the local-amount balance is worked out
                // the same way.
                this.spinEdit10.EditValue = data2.Sum(c => c.toplamTutar) - dataSED2.Sum(c => c.toplamTutar);
                this.spinEdit11.EditValue = data2.Sum(c => c.toplamTutarYerel) - dataSED2.Sum(c => c.toplamTutarYerel);
                gridControl11.DataSource = data2.ToList(); ;



                // Binds the report last, after every cell has its final value.
                gridControl1.DataSource = dtRapor;
            
        }

        #region Initialization
     

        #endregion
        
        #region Functions

        
        #endregion

        #region Event Handlers
        /// <summary>
        /// Stores the state of three grids and both layout controls under the form's Name.
        /// </summary>
        private void TourCalcControl_FormClosing(object sender, FormClosingEventArgs e)
        {
            BelteTixMain.saveGrid(Name, this.gridControl99299);
            BelteTixMain.saveGrid(Name, this.gridControl5);
            BelteTixMain.saveGrid(Name, this.gridControl6);
            BelteTixMain.savelayout(Name, layoutControl1);
            BelteTixMain.savelayout(Name, layoutControl2);
        }

        /// <summary>
        /// Escape closes the form. F5 runs simpleButton1's click handler as if the button were
        /// pressed.
        /// </summary>
        private void TourCalcControl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();

            if (e.KeyCode == Keys.F5)
                simpleButton1.PerformClick();
        }


        #endregion
    }
}
