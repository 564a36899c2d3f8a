// Stand-in for the company's Web API service: the supplier accounts (ticket charges and their supplier
// invoices), shop account and payment work the guide, shop and payment screens need, done on the local store.
using System;
using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix.WebApiClient
{
    public partial class RestClient
    {
        /// <summary>The rows of a ticket charge as the supplier account control shows them: one per invoice of the
        /// charge that is not deleted (the first marked IlkSatir), or one without an invoice; the charge carries its
        /// ticket.</summary>
        List<ChargeInvoice> ChargeRows(TicketCharge charge)
        {
            charge.Ticket = charge.TicketId.HasValue ? ById<Ticket>(charge.TicketId.Value) : null;
            var invoices = (charge.SupplierInvoices ?? new List<SupplierInvoice>()).Where(i => i.Deleted == 0).ToList();
            if (invoices.Count == 0)
                return new List<ChargeInvoice> { new ChargeInvoice { TicketCharge = charge, IlkSatir = true } };
            return invoices.Select((invoice, k) => new ChargeInvoice { TicketCharge = charge, SupplierInvoice = invoice, IlkSatir = k == 0 }).ToList();
        }

        /// <summary>A ticket counts as cancelled when all its pax are cancelled.</summary>
        static bool TicketCancelled(Ticket t) => t != null && (t.Adult ?? 0) + (t.Child ?? 0) + t.Baby > 0
            && t.CancelAdult + t.CancelChild + t.CancelBaby >= (t.Adult ?? 0) + (t.Child ?? 0) + t.Baby;

        /// <summary>The supplier account rows of the filter: charges of the supplier, service, service dates, tour,
        /// tour dates (of their tickets) and region (the ticket's sub-region), not deleted; invoiced 0 keeps the
        /// invoiced charges, 1 the ones without an invoice; control 0 the approved invoices, 1 the rest; cancel 1
        /// the cancelled tickets, 2 the others; then the invoice rows of the invoice dates and number.</summary>
        List<ChargeInvoice> FilteredChargeRows(int supplierId, int serviceId, DateTime invoiceDate1, DateTime invoiceDate2, DateTime serviceDate1, DateTime serviceDate2,
            DateTime tourDate1, DateTime tourDate2, string invoiceNo, int tourId, int regionId, int invoiced, int control, int cancel)
        {
            var charges = Rows<TicketCharge>(Opt("SupplierId", supplierId), Opt("ServisId", serviceId), Dates("ServiceDate", serviceDate1, serviceDate2), Eq("Deleted", 0));
            var rows = charges.SelectMany(ChargeRows).Where(r =>
            {
                var t = r.TicketCharge.Ticket;
                if (t == null) return tourId <= 0 && regionId <= 0 && Empty(tourDate1) && Empty(tourDate2) && cancel == 0;
                var (tour, date, subRegion) = TicketTour(t);
                return (tourId <= 0 || tour == tourId) && (regionId <= 0 || subRegion == regionId) && In(date, Empty(tourDate1) ? (DateTime?)null : tourDate1, Empty(tourDate2) ? (DateTime?)null : tourDate2)
                    && (cancel != 1 || TicketCancelled(t)) && (cancel != 2 || !TicketCancelled(t));
            });
            if (invoiced == 0) rows = rows.Where(r => r.SupplierInvoice != null);
            if (invoiced == 1) rows = rows.Where(r => r.SupplierInvoice == null);
            if (control == 0) rows = rows.Where(r => r.SupplierInvoice?.Control == 1);
            if (control == 1) rows = rows.Where(r => (r.SupplierInvoice?.Control ?? 0) == 0);
            var onDates = Dates("InvoiceDate", invoiceDate1, invoiceDate2);
            var withNo = Like("InvoiceNo", invoiceNo);
            if (!Empty(invoiceDate1) || !Empty(invoiceDate2) || !string.IsNullOrWhiteSpace(invoiceNo))
                rows = rows.Where(r => r.SupplierInvoice != null && onDates(r.SupplierInvoice) && withNo(r.SupplierInvoice));
            return rows.ToList();
        }
    }
}
