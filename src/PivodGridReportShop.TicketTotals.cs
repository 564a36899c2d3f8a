/*
 * Prepares the shop report rows for the pivot grid so that ticket and customer figures are counted
 * once. The shared ShopCalcControlList is first narrowed by the form's check boxes and chief-guide
 * lookup. A snapshot of every distinct value combination is then taken, all value fields on the
 * rows are cleared, and the values are written back only to the first row of each ticket, shop and
 * sub-region run. Shop passenger counts are likewise zeroed on all but the first row of each
 * customer, and the resulting list becomes the data source of shopReportBindingSource.
 */
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPivotGrid;
using BelteTix.Data;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class PivodGridReportShop : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Mutates the rows in place and replaces the ShopCalcControlList field with the filtered
        /// list, so rows dropped by the filters are no longer in that field after the call.
        /// </summary>
        private void toplamal()
        {
            // The filters run before the filling, so only kept rows decide which row of a run
            // receives the values.
            if (checkEdit2.Checked)
            {
                // Each filter reassigns the field, so the filters stack: with both boxes ticked a
                // row must have Control 1 and InShop 1.
                ShopCalcControlList = (from p in ShopCalcControlList where p.Control == 1 select p).ToList();
            }
            if (checkEdit1.Checked)
            {
                ShopCalcControlList = (from p in ShopCalcControlList where p.InShop == 1 select p).ToList();
            }
            // An empty lookup gives a null EditValue, which becomes 0 and skips the chief-guide
            // filter; any positive id keeps only that chief guide's rows.
            int ChiefId = Convert.ToInt32(SefRehbersearchLookUpEdit3.EditValue ?? 0);
            if (ChiefId > 0) ShopCalcControlList = ShopCalcControlList.Where(c => c.ChiefGuide == ChiefId).ToList();

            // Grouping on the three keys plus all fourteen value fields yields one entry per
            // distinct combination, a snapshot of the values. For example, three rows for ticket
            // 10, shop 2, sub-region 1 with identical values give a single entry. ToList matters:
            // it materializes the snapshot before the next loop clears those same fields, whereas
            // a deferred query would be re-evaluated later and see only nulls.
            var groups4 = (from g in ShopCalcControlList.OrderBy(p => p.TicketId).GroupBy(cl => new
                           {
                               ShopId = cl.ShopId,
                               TicketId = cl.TicketId,
                               Adult = cl.Adult,
                               Child = cl.Child,
                               Baby = cl.Baby,
                               CancelAdult = cl.CancelAdult,
                               CancelBaby = cl.CancelBaby,
                               CancelChild = cl.CancelChild,
                               SellChild = cl.SellChild,
                               SellBaby = cl.SellBaby,
                               SellAdult = cl.SellAdult,
                               TourPrice = cl.TourPrice,
                               NetPrice = cl.NetPrice,
                               CollectAmount = cl.CollectAmount,
                               Discount = cl.Discount,
                               DiscountPlus = cl.DiscountPlus,
                               TsSubRegion = cl.TsSubRegion
                           })
                           select new { g.Key.ShopId, g.Key.Adult, g.Key.Baby, g.Key.CancelAdult, g.Key.CancelBaby, g.Key.CancelChild, g.Key.Child, g.Key.CollectAmount, g.Key.Discount, g.Key.DiscountPlus, g.Key.NetPrice, g.Key.SellAdult, g.Key.SellBaby, g.Key.SellChild, g.Key.TicketId, g.Key.TourPrice, g.Key.TsSubRegion }).ToList().OrderBy(p => p.TicketId);


            // Clears every value field on each kept row, so only the rows refilled below carry
            // figures and the pivot grid does not sum a ticket's totals once per row.
            foreach (var cl in ShopCalcControlList.OrderBy(p => p.TicketId))
            {
                cl.Adult = null;
                cl.Child = null;
                cl.Baby = null;
                cl.CancelAdult = null;
                cl.CancelChild = null;
                cl.CancelBaby = null;
                cl.SellAdult = null;
                cl.SellChild = null;
                cl.SellBaby = null;
                cl.TourPrice = null;
                cl.NetPrice = null;
                cl.DiscountPlus = null;
                cl.Discount = null;
                cl.CollectAmount = null;
            }
            // These hold the key of the previous row. The sort below puts rows with the same
            // ticket, shop and sub-region next to each other, so comparing each row with the
            // previous one finds the start of each run.
            int? oldTicketId = 0;
            int? oldShopId = 0;
            int? oldTsSubRegion = 0;
            int? i = 0;
            foreach (var cl in ShopCalcControlList.OrderBy(p => p.TicketId).ThenBy(g => g.ShopId).ThenBy(h => h.TsSubRegion).AsEnumerable())
            {
                // Rows after the first in a run keep the nulls set above. Example: sorted keys
                // (10,2,1), (10,2,1), (10,3,1) give values to the first and third rows only.
                if (oldTicketId == cl.TicketId && oldShopId == cl.ShopId && oldTsSubRegion == cl.TsSubRegion)
                {
                    oldTicketId = cl.TicketId;
                    oldShopId = cl.ShopId;
                    oldTsSubRegion = cl.TsSubRegion;
                    continue;
                }
                oldTicketId = cl.TicketId;
                oldShopId = cl.ShopId;
                oldTsSubRegion = cl.TsSubRegion;

                // Every field was just cleared, so each of these checks passes on the first row of
                // a run.
                if (cl.Adult == null)
                {
                    // The lookup matches on ticket, shop and sub-region and takes the first
                    // snapshot entry for that key.
                    cl.Adult = (from p in groups4.Where(p => p.TicketId == cl.TicketId && p.ShopId == cl.ShopId && p.TsSubRegion == cl.TsSubRegion) select p.Adult).FirstOrDefault();
                }
                if (cl.Child == null)
                {
                    cl.Child = (from p in groups4.Where(p => p.TicketId == cl.TicketId && p.ShopId == cl.ShopId && p.TsSubRegion == cl.TsSubRegion) select p.Child).FirstOrDefault();
                }
                if (cl.Baby == null)
                {
                    cl.Baby = (from p in groups4.Where(p => p.TicketId == cl.TicketId && p.ShopId == cl.ShopId && p.TsSubRegion == cl.TsSubRegion) select p.Baby).FirstOrDefault();
                }
                if (cl.CancelAdult == null)
                {
                    cl.CancelAdult = (from p in groups4.Where(p => p.TicketId == cl.TicketId && p.ShopId == cl.ShopId && p.TsSubRegion == cl.TsSubRegion) select p.CancelAdult).FirstOrDefault();
                }
                if (cl.CancelChild == null)
                {
                    cl.CancelChild = (from p in groups4.Where(p => p.TicketId == cl.TicketId && p.ShopId == cl.ShopId && p.TsSubRegion == cl.TsSubRegion) select p.CancelChild).FirstOrDefault();
                }
                if (cl.CancelBaby == null)
                {
                    cl.CancelBaby = (from p in groups4.Where(p => p.TicketId == cl.TicketId && p.ShopId == cl.ShopId && p.TsSubRegion == cl.TsSubRegion) select p.CancelBaby).FirstOrDefault();
                }
                if (cl.SellAdult == null)
                {
                    cl.SellAdult = (from p in groups4.Where(p => p.TicketId == cl.TicketId && p.ShopId == cl.ShopId && p.TsSubRegion == cl.TsSubRegion) select p.SellAdult).FirstOrDefault();
                }
                if (cl.SellChild == null)
                {
                    cl.SellChild = (from p in groups4.Where(p => p.TicketId == cl.TicketId && p.ShopId == cl.ShopId && p.TsSubRegion == cl.TsSubRegion) select p.SellChild).FirstOrDefault();
                }
                if (cl.SellBaby == null)
                {
                    cl.SellBaby = (from p in groups4.Where(p => p.TicketId == cl.TicketId && p.ShopId == cl.ShopId && p.TsSubRegion == cl.TsSubRegion) select p.SellBaby).FirstOrDefault();
                }
                if (cl.TourPrice == null)
                {
                    cl.TourPrice = (from p in groups4.Where(p => p.TicketId == cl.TicketId && p.ShopId == cl.ShopId && p.TsSubRegion == cl.TsSubRegion) select p.TourPrice).FirstOrDefault();
                }
                if (cl.NetPrice == null)
                {
                    cl.NetPrice = (from p in groups4.Where(p => p.TicketId == cl.TicketId && p.ShopId == cl.ShopId && p.TsSubRegion == cl.TsSubRegion) select p.NetPrice).FirstOrDefault();
                }
                if (cl.Discount == null)
                {
                    cl.Discount = (from p in groups4.Where(p => p.TicketId == cl.TicketId && p.ShopId == cl.ShopId && p.TsSubRegion == cl.TsSubRegion) select p.Discount).FirstOrDefault();
                }
                if (cl.DiscountPlus == null)
                {
                    cl.DiscountPlus = (from p in groups4.Where(p => p.TicketId == cl.TicketId && p.ShopId == cl.ShopId && p.TsSubRegion == cl.TsSubRegion) select p.DiscountPlus).FirstOrDefault();
                }
                if (cl.CollectAmount == null)
                {
                    cl.CollectAmount = (from p in groups4.Where(p => p.TicketId == cl.TicketId && p.ShopId == cl.ShopId && p.TsSubRegion == cl.TsSubRegion) select p.CollectAmount).FirstOrDefault();
                }
            }

            // Only rows with a positive ProductId take part. Sorted by TicketShopCustomerId, the
            // first row of each customer keeps ShopAdult, ShopChild and ShopInfant, and later rows
            // get 0; for ids 5, 5, 7 only the second 5 is zeroed. Since i starts at 0, a first row
            // with id 0 is zeroed too.
            foreach (var cl in ShopCalcControlList.Where(c => c.ProductId > 0).OrderBy(g => g.TicketShopCustomerId).AsEnumerable())
            {
                if (i == cl.TicketShopCustomerId)
                {
                    i = cl.TicketShopCustomerId;
                    cl.ShopAdult = 0;
                    cl.ShopChild = 0;
                    cl.ShopInfant = 0;
                }
                else
                {
                    i = cl.TicketShopCustomerId;
                }
            }


            // The report binds to the filtered, mutated list, so each run's figures appear on its
            // first row only.
            shopReportBindingSource.DataSource = ShopCalcControlList;


        }        
    }
}
