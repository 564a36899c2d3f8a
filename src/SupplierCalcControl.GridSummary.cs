/*
 * Supplies custom summary values for a banded grid of ChargeInvoice rows, so that each colRecId
 * value and each colRecId2 value adds to a total only once, even if several rows share it. The
 * grid calls the handler in three phases. Start clears two shared dictionaries, Calculate stores
 * the row object under both keys, and Finalize sums one field over one dictionary. Ticket fields
 * are summed over sumObject and charge fields over sumObjectCharge, and money totals are rounded
 * to two places. When oSelTicket holds more than one key, only rows whose colRecId2 value is among
 * its keys are counted.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Framework;
using DevExpress.XtraEditors;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraGrid.Columns;

using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraBars;
using BelteTix.Data;
using DevExpress.XtraReports.UI;
using System.Data.SqlClient;
using DevExpress.XtraRichEdit;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using DevExpress.XtraLayout;
using DevExpress.XtraNavBar;
using DevExpress.XtraGrid.Views.BandedGrid;

namespace BelteTix
{
    public partial class SupplierCalcControl : DevExpress.XtraEditors.XtraForm
    {
        private void bandedGridView1_CustomSummaryCalculate(object sender, DevExpress.Data.CustomSummaryEventArgs e)
        {
            // The item's Tag chooses the Finalize branch: 1 sums the field the item is bound to,
            // and 2 always sums charge Amount. A null Tag converts to 0, and 0 or any other value
            // matches no case, so TotalValue is left unchanged.
            int type = Convert.ToInt32((((DevExpress.XtraGrid.GridSummaryItem)e.Item)).Tag);
            GridView gridView = sender as GridView;

            if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Start)
            {
                // Both dictionaries are fields shared by every summary item, so each Start must
                // empty them. Otherwise keys from an earlier pass would be skipped as duplicates,
                // or their rows would be summed again.
                sumObject.Clear();
                sumObjectCharge.Clear();
            }

            if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Calculate)
            {
                bool ilk = (bool)gridView.GetRowCellValue(e.RowHandle, colIlkSatir);
                bool kontrol = true;

                // recid keys the ticket-level dictionary sumObject, and recid2 keys the
                // charge-level dictionary sumObjectCharge.
                int recid = (int)gridView.GetRowCellValue(e.RowHandle, colRecId);
                int recid2 = (int)gridView.GetRowCellValue(e.RowHandle, colRecId2);

                // With zero or one key in oSelTicket every row counts. With two or more, only
                // listed charges count. For example, with keys {5, 7}, a row whose recid2 is 9
                // adds nothing to either dictionary.
                if (oSelTicket.Count > 1)
                {
                    if (!oSelTicket.ContainsKey(recid2))
                    {
                        kontrol = false;
                    }
                }
                if (kontrol)
                {

                    // The row object is fetched only when at least one key is new. The first row
                    // seen for a key is kept and later rows with the same key are ignored. For
                    // example, rows with (recid, recid2) of (10,3), (10,4) and (10,4) leave one
                    // entry in sumObject and two in sumObjectCharge.
                    if (!sumObject.ContainsKey(recid) || !sumObjectCharge.ContainsKey(recid2))
                    {
                        // One row object can be stored in both dictionaries. Its values are read
                        // only in Finalize, not copied here.
                        ChargeInvoice objS = (ChargeInvoice)bandedGridView1.GetRow(e.RowHandle);

                        if (!sumObject.ContainsKey(recid))
                        {
                            sumObject.Add(recid, objS);
                        }

                        if (!sumObjectCharge.ContainsKey(recid2))
                        {
                            sumObjectCharge.Add(recid2, objS);
                        }
                    }
                }
            }

            if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Finalize)
            {
                switch ((int)type)
                {
                    case 1:
                        string fieldname = "";

                        // The exact type check separates group-row summaries from column footer
                        // summaries. Both expose FieldName, which picks the field to total below.
                        if (e.Item.GetType() == typeof(GridGroupSummaryItem))
                        {
                            fieldname = ((GridGroupSummaryItem)e.Item).FieldName;
                        }
                        else
                        {
                            fieldname = ((GridColumnSummaryItem)e.Item).FieldName;
                        }


                        // The field name is tested against a chain of independent ifs. A name that
                        // matches none of them leaves TotalValue as it was. These ticket counts
                        // and prices are summed over sumObject, so each colRecId value adds once.
                        if (fieldname == "TicketCharge.Ticket.Adult")
                        {
                            e.TotalValue = sumObject.Select(cl => new { Adult = cl.Value.TicketCharge.Ticket.Adult }).Sum(p => p.Adult);

                        }
                        if (fieldname == "TicketCharge.Ticket.Child")
                        {
                            e.TotalValue = sumObject.Select(cl => new { Child = cl.Value.TicketCharge.Ticket.Child }).Sum(p => p.Child);

                        }
                        if (fieldname == "TicketCharge.Ticket.Baby")
                        {
                            e.TotalValue = sumObject.Select(cl => new { Baby = cl.Value.TicketCharge.Ticket.Baby }).Sum(p => p.Baby);

                        }
                        if (fieldname == "TicketCharge.Ticket.CancelAdult")
                        {
                            e.TotalValue = sumObject.Select(cl => new { CancelAdult = cl.Value.TicketCharge.Ticket.CancelAdult }).Sum(p => p.CancelAdult);

                        }
                        if (fieldname == "TicketCharge.Ticket.CancelBaby")
                        {
                            e.TotalValue = sumObject.Select(cl => new { CancelBaby = cl.Value.TicketCharge.Ticket.CancelBaby }).Sum(p => p.CancelBaby);

                        }
                        if (fieldname == "TicketCharge.Ticket.CancelChild")
                        {
                            e.TotalValue = sumObject.Select(cl => new { CancelChild = cl.Value.TicketCharge.Ticket.CancelChild }).Sum(p => p.CancelChild);

                        }
                        if (fieldname == "TicketCharge.Ticket.CollectAmount")
                        {
                            e.TotalValue = sumObject.Select(cl => new { CollectAmount = cl.Value.TicketCharge.Ticket.CollectAmount }).Sum(p => p.CollectAmount);

                        }
                        if (fieldname == "TicketCharge.Ticket.Discount")
                        {
                            e.TotalValue = sumObject.Select(cl => new { Discount = cl.Value.TicketCharge.Ticket.Discount }).Sum(p => p.Discount);

                        }
                        if (fieldname == "TicketCharge.Ticket.NetPrice")
                        {
                            e.TotalValue = sumObject.Select(cl => new { NetPrice = cl.Value.TicketCharge.Ticket.NetPrice }).Sum(p => p.NetPrice);

                        }
                        if (fieldname == "TicketCharge.Ticket.TourPrice")
                        {
                            e.TotalValue = sumObject.Select(cl => new { TourPrice = cl.Value.TicketCharge.Ticket.TourPrice }).Sum(p => p.TourPrice);

                        }




                        // These three columns total net counts after cancellations. For example,
                        // two entries with Adult 4 and CancelAdult 1, and with Adult 2 and
                        // CancelAdult 0, give 3 + 2 = 5.
                        if (fieldname == "Ticket.bandedGridColumn1")
                        {
                            e.TotalValue = sumObject.Select(cl => new { toplam = cl.Value.TicketCharge.Ticket.Adult - cl.Value.TicketCharge.Ticket.CancelAdult }).Sum(p => p.toplam);

                        }
                        if (fieldname == "Ticket.bandedGridColumn2")
                        {
                            e.TotalValue = sumObject.Select(cl => new { toplam = cl.Value.TicketCharge.Ticket.Child - cl.Value.TicketCharge.Ticket.CancelChild }).Sum(p => p.toplam);

                        }
                        if (fieldname == "Ticket.bandedGridColumn3")
                        {
                            e.TotalValue = sumObject.Select(cl => new { toplam = cl.Value.TicketCharge.Ticket.Baby - cl.Value.TicketCharge.Ticket.CancelBaby }).Sum(p => p.toplam);

                        }
                        // These differences are summed over sumObjectCharge, so each charge counts
                        // once even when several tickets share it. The sum is converted to double
                        // and rounded to two places with banker's rounding, so 10.125 becomes
                        // 10.12.
                        if (fieldname == "Ticket.bandedGridColumn4")
                        {
                            e.TotalValue = Math.Round(Convert.ToDouble(sumObjectCharge.Select(cl => new { toplam = cl.Value.TicketCharge.Amount - cl.Value.TicketCharge.InvoiceAmount }).Sum(p => p.toplam)), 2, MidpointRounding.ToEven);

                        }
                        if (fieldname == "Ticket.bandedGridColumn5")
                        {
                            // The local-currency difference follows the same one-entry-per-charge
                            // rule and the same rounding as the column above.
                            e.TotalValue = Math.Round(Convert.ToDouble(sumObjectCharge.Select(cl => new { toplam = cl.Value.TicketCharge.LocalAmount - cl.Value.TicketCharge.LocalInvoiceAmount }).Sum(p => p.toplam)), 2, MidpointRounding.ToEven);

                        }

                        // Charge amounts are summed per charge and rounded to two places. The
                        // charge-level Adult, Child and Baby counts further down use the same
                        // dictionary but are not rounded.
                        if (fieldname == "TicketCharge.Amount")
                        {
                            e.TotalValue = Math.Round(Convert.ToDouble(sumObjectCharge.Select(cl => new { toplam = cl.Value.TicketCharge.Amount }).Sum(p => p.toplam)), 2, MidpointRounding.ToEven);

                        }
                        if (fieldname == "TicketCharge.LocalAmount")
                        {
                            e.TotalValue = Math.Round(Convert.ToDouble(sumObjectCharge.Select(cl => new { toplam = cl.Value.TicketCharge.LocalAmount }).Sum(p => p.toplam)), 2, MidpointRounding.ToEven);

                        }
                        if (fieldname == "TicketCharge.Baby")
                        {
                            e.TotalValue = sumObjectCharge.Select(cl => new { toplam = cl.Value.TicketCharge.Baby }).Sum(p => p.toplam);

                        }
                        if (fieldname == "TicketCharge.Adult")
                        {
                            e.TotalValue = sumObjectCharge.Select(cl => new { toplam = cl.Value.TicketCharge.Adult }).Sum(p => p.toplam);

                        }
                        if (fieldname == "TicketCharge.Child")
                        {
                            e.TotalValue = sumObjectCharge.Select(cl => new { toplam = cl.Value.TicketCharge.Child }).Sum(p => p.toplam);

                        }
                        // Invoiced amounts come from the same per-charge entries and are rounded
                        // like the amounts above, so the difference columns agree with these
                        // totals before rounding.
                        if (fieldname == "TicketCharge.InvoiceAmount")
                        {
                            e.TotalValue = Math.Round(Convert.ToDouble(sumObjectCharge.Select(cl => new { toplam = cl.Value.TicketCharge.InvoiceAmount }).Sum(p => p.toplam)), 2, MidpointRounding.ToEven);

                        }
                        if (fieldname == "TicketCharge.LocalInvoiceAmount")
                        {
                            e.TotalValue = Math.Round(Convert.ToDouble(sumObjectCharge.Select(cl => new { toplam = cl.Value.TicketCharge.LocalInvoiceAmount }).Sum(p => p.toplam)), 2, MidpointRounding.ToEven);

                        }

                        // Leaving the switch after type 1 ends Finalize. Only the last matching
                        // field assignment, if any, sets the value shown.
                        break;

                    case 2:
                        // Sums Amount over sumObjectCharge, which holds one entry per charge,
                        // with no rounding.
                        e.TotalValue = sumObjectCharge.Select(cl => new { Amount = cl.Value.TicketCharge.Amount }).Sum(p => p.Amount);
                        break;
                }
            }
        }
    }
}
