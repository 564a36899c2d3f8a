/*
 * Reshapes the rows of ShopCalcControlList in place and binds them to the form's grid. toplamal
 * snapshots each row's values, clears the count, price and discount fields on every row, and
 * writes the snapshot values back only on the first row of each ticket, shop and sub-region run.
 * It then zeroes the shop head counts on repeated TicketShopCustomerId rows that have a ProductId.
 * The list must be filled before the call, and the rows themselves are changed.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BelteTix.Data;
using BelteTix.Framework;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraNavBar;
using DevExpress.XtraRichEdit;
using DevExpress.XtraReports.UI;
using DevExpress.XtraBars;
using DevExpress.XtraReports.UserDesigner;
using System.Net.Http;
using DevExpress.XtraMap;
using Microsoft.Win32;
using System.Data.SqlClient;

namespace BelteTix
{
    public partial class ShopCalControlEdit : DevExpress.XtraEditors.XtraForm
    {

        /// <summary>
        /// ShopId, TicketId, TsSubRegion, ProductId and TicketShopCustomerId are never changed;
        /// only the value fields and shop head counts are.
        /// </summary>
        void toplamal()
        {
            // ToList builds new anonymous objects that hold copies of each row's values, so the
            // nulling loop below does not reach them and the values can be restored from here.
            // There is one entry per distinct combination, so a ticket whose rows disagree has
            // several entries, kept in the rows' list order within the ticket.
            var groupedList = ShopCalcControlList.OrderBy(p => p.TicketId)
                .GroupBy(cl => new
                {
                    cl.ShopId,
                    cl.TicketId,
                    cl.Adult,
                    cl.Child,
                    cl.Baby,
                    cl.CancelAdult,
                    cl.CancelBaby,
                    cl.CancelChild,
                    cl.SellChild,
                    cl.SellBaby,
                    cl.SellAdult,
                    cl.TourPrice,
                    cl.NetPrice,
                    cl.CollectAmount,
                    cl.Discount,
                    cl.DiscountPlus,
                    cl.TsSubRegion,
                    cl.Teen
                })
                .Select(g => new
                {
                    g.Key.ShopId,
                    g.Key.Adult,
                    g.Key.Baby,
                    g.Key.CancelAdult,
                    g.Key.CancelBaby,
                    g.Key.CancelChild,
                    g.Key.Child,
                    g.Key.CollectAmount,
                    g.Key.Discount,
                    g.Key.DiscountPlus,
                    g.Key.NetPrice,
                    g.Key.SellAdult,
                    g.Key.SellBaby,
                    g.Key.SellChild,
                    g.Key.TicketId,
                    g.Key.TourPrice,
                    g.Key.TsSubRegion,
                    g.Key.Teen
                })
                .ToList()
                .OrderBy(p => p.TicketId);

            foreach (var g in ShopCalcControlList.OrderBy(p => p.TicketId))

            {
                // Every row is cleared, so only the one row per run that the next loop refills
                // shows these values.
                g.Adult = null;
                g.Child = null;
                g.Baby = null;
                g.Teen = null;
                g.CancelAdult = null;
                g.CancelChild = null;
                g.CancelBaby = null;
                g.SellAdult = null;
                g.SellChild = null;
                g.SellBaby = null;
                g.TourPrice = null;
                g.NetPrice = null;
                g.DiscountPlus = null;
                g.Discount = null;
                g.CollectAmount = null;
            }




            // These hold the previous row's keys in the sorted walk. Because they start at 0, a
            // first row whose TicketId, ShopId and TsSubRegion are all 0 counts as a repeat and
            // keeps its nulls.
            int? visforid = 0;
            int? visforshopid = 0;
            int? visforTsSubRegion = 0;
            int? visforcanceladult = 0;
            int? visforcancelchild = 0;

            // Sorting by the three keys puts each run's rows next to each other, which the
            // compare-with-previous test needs.
            foreach (var l in ShopCalcControlList.OrderBy(p => p.TicketId).ThenBy(g => g.ShopId).ThenBy(h => h.TsSubRegion).AsEnumerable())
            {

                // Later rows of a run fall into the empty branch and stay null. For example, of
                // three rows for ticket 7, shop 2, sub-region 1, only the first gets its values
                // back.
                if (visforid.Equals(l.TicketId) && visforshopid.Equals(l.ShopId) && visforTsSubRegion.Equals(l.TsSubRegion))
                {

                }
                else
                {
                    visforid = l.TicketId;
                    visforshopid = l.ShopId;
                    visforTsSubRegion = l.TsSubRegion;

                    // With this parameter set, head counts are looked up by ticket and shop;
                    // otherwise by ticket alone. For example, if ticket 7 lists shop 1 with Adult
                    // 2 before shop 2 with Adult 3, shop 2's first row gets 3 when set and 2 when
                    // unset. Two sub-regions of one shop get the same counts either way.
                    if (BelteTixMain.RenlatorParamater.ShopCalControlChildAge == true)
                    {
                        if (l.Adult == null) l.Adult = groupedList.Where(p => p.TicketId == l.TicketId && p.ShopId == l.ShopId).Select(x => x.Adult).FirstOrDefault();

                        if (l.Teen == null) l.Teen = groupedList.Where(p => p.TicketId == l.TicketId && p.ShopId == l.ShopId).Select(x => x.Teen).FirstOrDefault();

                        if (l.Child == null) l.Child = groupedList.Where(p => p.TicketId == l.TicketId && p.ShopId == l.ShopId).Select(x => x.Child).FirstOrDefault();

                        if (l.Baby == null) l.Baby = groupedList.Where(p => p.TicketId == l.TicketId && p.ShopId == l.ShopId).Select(x => x.Baby).FirstOrDefault();

                    }
                    else
                    {
                        if (l.Adult == null) l.Adult = groupedList.Where(p => p.TicketId == l.TicketId).Select(x => x.Adult).FirstOrDefault();

                        if (l.Teen == null) l.Teen = groupedList.Where(p => p.TicketId == l.TicketId).Select(x => x.Teen).FirstOrDefault();

                        if (l.Child == null) l.Child = groupedList.Where(p => p.TicketId == l.TicketId).Select(x => x.Child).FirstOrDefault();

                        if (l.Baby == null) l.Baby = groupedList.Where(p => p.TicketId == l.TicketId).Select(x => x.Baby).FirstOrDefault();
                    }

                    // These values are matched by ticket alone, so each run of a ticket gets the
                    // first snapshot entry's values whatever its shop.
                    if (l.CancelAdult == null)
                        l.CancelAdult = groupedList.Where(p => p.TicketId == l.TicketId).Select(x => x.CancelAdult).FirstOrDefault();

                    if (l.CancelChild == null)
                        l.CancelChild = groupedList.Where(p => p.TicketId == l.TicketId).Select(x => x.CancelChild).FirstOrDefault();

                    if (l.CancelBaby == null)
                        l.CancelBaby = groupedList.Where(p => p.TicketId == l.TicketId).Select(x => x.CancelBaby).FirstOrDefault();

                    if (l.SellAdult == null)
                        l.SellAdult = groupedList.Where(p => p.TicketId == l.TicketId).Select(x => x.SellAdult).FirstOrDefault();

                    if (l.SellChild == null)
                        l.SellChild = groupedList.Where(p => p.TicketId == l.TicketId).Select(x => x.SellChild).FirstOrDefault();

                    if (l.SellBaby == null)
                        l.SellBaby = groupedList.Where(p => p.TicketId == l.TicketId).Select(x => x.SellBaby).FirstOrDefault();


                    if (l.TourPrice == null)
                        l.TourPrice = groupedList.Where(p => p.TicketId == l.TicketId).Select(x => x.TourPrice).FirstOrDefault();

                    if (l.NetPrice == null)
                        l.NetPrice = groupedList.Where(p => p.TicketId == l.TicketId).Select(x => x.NetPrice).FirstOrDefault();

                    if (l.Discount == null)
                        l.Discount = groupedList.Where(p => p.TicketId == l.TicketId).Select(x => x.Discount).FirstOrDefault();

                    if (l.DiscountPlus == null)
                        l.DiscountPlus = groupedList.Where(p => p.TicketId == l.TicketId).Select(x => x.DiscountPlus).FirstOrDefault();

                    if (l.CollectAmount == null)
                        l.CollectAmount = groupedList.Where(p => p.TicketId == l.TicketId).Select(x => x.CollectAmount).FirstOrDefault();
                }


            }

            // Rows whose ProductId is not above 0 are skipped. Within each TicketShopCustomerId,
            // the first row keeps its shop counts and every later row gets 0. Because the tracker
            // starts at 0, a first id of 0 is zeroed too.
            foreach (var t in ShopCalcControlList.Where(c => c.ProductId > 0).OrderBy(g => g.TicketShopCustomerId).AsEnumerable())
            {

                if (visforcancelchild.Equals(t.TicketShopCustomerId))
                {
                    visforcancelchild = t.TicketShopCustomerId;
                    t.ShopAdult = 00;
                    t.ShopChild = 00;
                    t.ShopInfant = 00;
                    t.ShopTeen = 00;

                }
                else
                {
                    visforcancelchild = t.TicketShopCustomerId;
                }


            }


            // The binding source gets the reshaped list so the grid shows the changed values.
            shopCalcControlBindingSource.DataSource = ShopCalcControlList;
        }




    }
}
