/*
 * Computes the passenger, cash and commission totals shown on the guide commission control form
 * from oFilteredTicketList. Each query first groups rows by ticket RecId and averages inside the
 * group, so a ticket that appears on several rows is counted once, then sums across tickets.
 * Passenger counts go into nine spin editors and a three-row grid table, and cash and commission
 * totals are bound to their grids by currency.
 */
using System;
using System.Data;
using DevExpress.XtraEditors;
using System.Linq;
using BelteTix.Data;

namespace BelteTix
{
    public partial class GuideCommControlList : XtraForm
    {
        /// <summary>
        /// Fills the totals from the current filtered list, so it must run after
        /// oFilteredTicketList is set; gridControl1 is bound last, once the table holds its final
        /// values.
        /// </summary>
        private void toplamAl()
        {
            // Columns 1 to 3 (Yet, Çoc, Beb) and rows 0 to 2 are later written by index, so their
            // order here must not change.
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("*", typeof(string));
            dataTable.Columns.Add("Yet", typeof(string));
            dataTable.Columns.Add("Çoc", typeof(string));
            dataTable.Columns.Add("Beb", typeof(string));
            DataRow row;

            // Rows are seeded with "0" so the grid shows zeros when the filtered list is empty and
            // the totals branch below is skipped.
            row = dataTable.NewRow(); row["*"] = "Satılan"; row["Yet"] = "0"; row["Çoc"] = "0"; row["Beb"] = "0"; dataTable.Rows.Add(row);
            row = dataTable.NewRow(); row["*"] = "İptal"; row["Yet"] = "0"; row["Çoc"] = "0"; row["Beb"] = "0"; dataTable.Rows.Add(row);
            row = dataTable.NewRow(); row["*"] = "Top.Katılan"; row["Yet"] = "0"; row["Çoc"] = "0"; row["Beb"] = "0"; dataTable.Rows.Add(row);

            // Averaging within a RecId collapses repeated rows of one ticket: two rows for RecId 5
            // with Adult 2 give 2, not 4. groupByTicketId is a deferred query, so Count and each
            // Sum below run the grouping again.
            var groupByTicketId = from cl in oFilteredTicketList
                                  group cl by new { cl.RecId }
                                  into gr
                                  select new
                                  {
                                      gr.Key.RecId,
                                      katilanYet = gr.Average(p => p.Adult),
                                      katilanCoc = gr.Average(p => p.Child),
                                      katilanBeb = gr.Average(p => p.Baby),
                                      cancelYet = gr.Average(p => p.CancelAdult),
                                      cancelCoc = gr.Average(p => p.CancelChild),
                                      cancelBeb = gr.Average(p => p.CancelBaby)
                                  };
            // An empty list only resets the spin editors; the table keeps its seeded zeros.
            if (groupByTicketId.Count() != 0)
            {
                //Toplamlar
                katilanYetspinEdit.EditValue = groupByTicketId.Sum(p => p.katilanYet);
                katilanCocSpinEdit.EditValue = groupByTicketId.Sum(p => p.katilanCoc);
                katilanBebSpinEdit.EditValue = groupByTicketId.Sum(p => p.katilanBeb);

                iptalYetSpinEdit.EditValue = groupByTicketId.Sum(p => p.cancelYet);
                iptalCocSpinEdit.EditValue = groupByTicketId.Sum(p => p.cancelCoc);
                iptalBebSpinEdit.EditValue = groupByTicketId.Sum(p => p.cancelBeb);

                // The net figure is sold minus cancelled: 10 adults sold and 2 cancelled give 8.
                topYetSpinEdit.EditValue = groupByTicketId.Sum(p => p.katilanYet) - groupByTicketId.Sum(p => p.cancelYet);
                topCocSpinEdit.EditValue = groupByTicketId.Sum(p => p.katilanCoc) - groupByTicketId.Sum(p => p.cancelCoc);
                topBebSpinEdit.EditValue = groupByTicketId.Sum(p => p.katilanBeb) - groupByTicketId.Sum(p => p.cancelBeb);

                //Toplam gridi
                dataTable.Rows[0][1] = katilanYetspinEdit.EditValue;
                dataTable.Rows[0][2] = katilanCocSpinEdit.EditValue;
                dataTable.Rows[0][3] = katilanBebSpinEdit.EditValue;

                dataTable.Rows[1][1] = iptalYetSpinEdit.EditValue;
                dataTable.Rows[1][2] = iptalCocSpinEdit.EditValue;
                dataTable.Rows[1][3] = iptalBebSpinEdit.EditValue;

                dataTable.Rows[2][1] = topYetSpinEdit.EditValue;
                dataTable.Rows[2][2] = topCocSpinEdit.EditValue;
                dataTable.Rows[2][3] = topBebSpinEdit.EditValue;
            }
            else
            {
                katilanBebSpinEdit.EditValue = 0;
                katilanCocSpinEdit.EditValue = 0;
                katilanYetspinEdit.EditValue = 0;

                iptalBebSpinEdit.EditValue = 0;
                iptalCocSpinEdit.EditValue = 0;
                iptalYetSpinEdit.EditValue = 0;

                topBebSpinEdit.EditValue = 0;
                topCocSpinEdit.EditValue = 0;
                topYetSpinEdit.EditValue = 0;
            }

            // Grouping by RecId and Currency takes each ticket's NetPrice once per currency before
            // the second query sums by currency. Ticket 5 in EUR on three rows at 100 plus ticket
            // 6 in EUR at 50 gives EUR 150.
            var cashGroupByCurr = from cl in oFilteredTicketList
                                  group cl by new { cl.RecId, cl.Currency } into gr
                                  select new            //Dönen Liste
                                  {
                                      dvzCinsi = gr.Key.Currency,
                                      toplamTutar = gr.Average(p => p.NetPrice)
                                  };
            var cashGroupByCurrency = from cx in cashGroupByCurr
                                      group cx by new { cx.dvzCinsi } into gx
                                      select new
                                      {
                                          gx.Key.dvzCinsi,
                                          toplamTutar = gx.Sum(p => p.toplamTutar)
                                      };

            gridControl5.DataSource = cashGroupByCurrency.ToList();

            // The key adds CommisionId, so one ticket can add one amount for each commission it
            // carries. tipi is that commission's FilterType from BelteTixMain.commissionList, or
            // null when no entry matches.
            var KomGroupByCurr = from cl in oFilteredTicketList
                                 group cl by new { cl.RecId, cl.CommisionId, cl.Currency } into gr
                                 select new            //Dönen Liste
                                 {
                                     dvzCinsi = gr.Key.Currency,
                                     komtutar = gr.Average(p => p.Amount),
                                     tipi = (from Commission cl in BelteTixMain.commissionList
                                             where cl.RecId == gr.Key.CommisionId
                                             select new { FilterType = cl.FilterType }).FirstOrDefault()?.FilterType
                                 };
            // Totals are split by currency and filter type, so rows whose commission was not found
            // make their own null-type group.
            var KomGroupByCurrency = from cx in KomGroupByCurr
                                     group cx by new { cx.dvzCinsi, cx.tipi } into gx
                                     select new            //Dönen Liste
                                     {
                                         gx.Key.dvzCinsi,
                                         gx.Key.tipi,
                                         komtutar = gx.Sum(p => p.komtutar)
                                     };
            gridControl7.DataSource = KomGroupByCurrency.ToList();

            // Only redraws this grid from its current data source; nothing in this method assigns
            // that source.
            TourCommissiongridControl99299.RefreshDataSource();
            gridControl1.DataSource = dataTable;
        }
    }
}
