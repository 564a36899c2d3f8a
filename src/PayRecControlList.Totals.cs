/*
 * Builds per-currency totals for the invoices in oInvoiceList and binds them to four pivot grids.
 * Invoice charges are grouped by the currency field that belongs to each kind of charge and are
 * labelled with a Hizmet text. Payments are loaded through BelteTixMain.rClient in batches of
 * invoice RecIds, with radioGroup1's selected index passed as the second argument. Every data
 * source is a list of anonymous rows holding Birim (a currency code from
 * BelteTixMain.currencyList), Hizmet and Tutar.
 */
using BelteTix.Data;
using BelteTix.Framework;
using DevExpress.XtraEditors;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraRichEdit;
using System.Collections.Generic;
using System.Linq;

namespace BelteTix
{
    public partial class PayRecControlList : XtraForm
    {
        /// <summary>
        /// Reads oInvoiceList and the BelteTixMain lookup lists, makes one or more remote calls,
        /// and replaces the DataSource of each grid, so it depends on oInvoiceList already being
        /// filled.
        /// </summary>
        void toplamlar()
        {
            // Either branch binds pivotGridControl3 to the sum of Amount per CurrencyId, taken
            // over rows that have a positive Amount and an OnlyTransferId that is null or 0.
            if (TransfercheckEdit1.Checked)
            {
                // Birim falls back to an empty string when CurrencyId has no entry in
                // currencyList, so an unknown currency still forms its own row.
                var ClTransfer = oInvoiceList.Where(cl => cl.Amount > 0 && cl.OnlyTransferId.GetValueOrDefault() == 0).GroupBy(cl => new { cl.CurrencyId }).Select(g => new
                {
                    Birim = BelteTixMain.currencyList.FirstOrDefault(c => c.RecId == g.Key.CurrencyId) != null ? BelteTixMain.currencyList.FirstOrDefault(c => c.RecId == g.Key.CurrencyId).CurencyCode : "",
                    Hizmet = "Servis Toplam",
                    Tutar = g.Sum(c => c.Amount)
                }).ToList();
                pivotGridControl3.DataSource = ClTransfer;
            }
            else
            {
                var Cl = oInvoiceList.Where(cl => cl.Amount > 0 && cl.OnlyTransferId.GetValueOrDefault() == 0).GroupBy(cl => new { cl.CurrencyId }).Select(g => new
                {
                    Birim = BelteTixMain.currencyList.FirstOrDefault(c => c.RecId == g.Key.CurrencyId) != null ? BelteTixMain.currencyList.FirstOrDefault(c => c.RecId == g.Key.CurrencyId).CurencyCode : "",
                    Hizmet = "Servis Toplam",
                    Tutar = g.Sum(c => c.Amount)
                }).ToList();
                pivotGridControl3.DataSource = Cl;
            }
            // Sums OriginalAmount per CurrencyId, using the same OnlyTransferId filter, as the
            // accommodation rows; this list later receives the other kinds of charge.
            var ClGrup = oInvoiceList.Where(cl => cl.OriginalAmount > 0 && cl.OnlyTransferId.GetValueOrDefault() == 0).GroupBy(cl => new { cl.CurrencyId }).Select(g => new
            {
                Birim = BelteTixMain.currencyList.FirstOrDefault(c => c.RecId == g.Key.CurrencyId) != null ? BelteTixMain.currencyList.FirstOrDefault(c => c.RecId == g.Key.CurrencyId).CurencyCode : "",
                Hizmet = "Konaklama",
                Tutar = g.Sum(c => c.OriginalAmount)
            }).ToList();
            // The transfer, extra, handling, hotel extra and invoice difference charges each carry
            // their own amount and currency pair, so each is grouped by its own currency field and
            // none uses the OnlyTransferId filter. An invoice with TransferAmount 50 in
            // TransferCurr 2 and OriginalAmount 100 in CurrencyId 1 adds to two different rows.
            var ClTransferGrup = oInvoiceList.Where(cl =>  cl.TransferAmount > 0).GroupBy(cl => new { cl.TransferCurr }).Select(g => new
            {
                Birim = BelteTixMain.currencyList.FirstOrDefault(c => c.RecId == g.Key.TransferCurr) != null ? BelteTixMain.currencyList.FirstOrDefault(c => c.RecId == g.Key.TransferCurr).CurencyCode : "",
                Hizmet = "Transfer",
                Tutar = g.Sum(c => c.TransferAmount)
            }).ToList();
            var ClExtraGrup = oInvoiceList.Where(cl => cl.ExtraAmount > 0).GroupBy(cl => new { cl.ExtraCurr }).Select(g => new
            {
                Birim = BelteTixMain.currencyList.FirstOrDefault(c => c.RecId == g.Key.ExtraCurr) != null ? BelteTixMain.currencyList.FirstOrDefault(c => c.RecId == g.Key.ExtraCurr).CurencyCode : "",
                Hizmet = "Extra",
                Tutar = g.Sum(c => c.ExtraAmount)
            }).ToList();
            var ClHandlingGrup = oInvoiceList.Where(cl => cl.HandlingAmount > 0).GroupBy(cl => new { cl.HandlingCurr }).Select(g => new
            {
                Birim = BelteTixMain.currencyList.FirstOrDefault(c => c.RecId == g.Key.HandlingCurr) != null ? BelteTixMain.currencyList.FirstOrDefault(c => c.RecId == g.Key.HandlingCurr).CurencyCode : "",
                Hizmet = "Handling",
                Tutar = g.Sum(c => c.HandlingAmount)
            }).ToList();
            var ClHotelExtraGrup = oInvoiceList.Where(cl => cl.HotelExtraAmount > 0).GroupBy(cl => new { cl.HotelExtraCurr }).Select(g => new
            {
                Birim = BelteTixMain.currencyList.FirstOrDefault(c => c.RecId == g.Key.HotelExtraCurr) != null ? BelteTixMain.currencyList.FirstOrDefault(c => c.RecId == g.Key.HotelExtraCurr).CurencyCode : "",
                Hizmet = "HotelExtra",
                Tutar = g.Sum(c => c.HotelExtraAmount)
            }).ToList();
            var ClInvoiceDiffGrup = oInvoiceList.Where(cl => cl.InvoiceDiffAmount > 0).GroupBy(cl => new { cl.InvoiceDiffCurr }).Select(g => new
            {
                Birim = BelteTixMain.currencyList.FirstOrDefault(c => c.RecId == g.Key.InvoiceDiffCurr) != null ? BelteTixMain.currencyList.FirstOrDefault(c => c.RecId == g.Key.InvoiceDiffCurr).CurencyCode : "",
                Hizmet = "Fatura Farkı",
                Tutar = g.Sum(c => c.InvoiceDiffAmount)
            }).ToList();

            // Sends the distinct invoice RecIds to GetCollectPaymentList in batches of 200, with i
            // counting the size of the current batch. For 450 ids the loop makes two calls of 200
            // and the block after it sends the remaining 50. An empty oInvoiceList makes no call
            // and leaves clList empty.
            int i = 0;
            List<int> payrecIds = new List<int>();
            List<int> CintegrRefList = oInvoiceList.GroupBy(c => c.RecId).Select(h => h.Key).ToList();
            List<CollectPayment> clList = new List<CollectPayment>();
            for (int k = 0; k < CintegrRefList.Count; k++)
            {
                payrecIds.Add(CintegrRefList[k]);
                i++;
                if (i == 200)
                {
                    i = 0;
                    List<CollectPayment> cllistPayment = BelteTixMain.rClient.GetCollectPaymentList(payrecIds, radioGroup1.SelectedIndex);
                    clList.AddRange(cllistPayment);
                    payrecIds.Clear();
                }
            }
            // Sends the last partial batch, which the loop leaves behind whenever the id count is
            // not a multiple of 200.
            if (payrecIds.Count > 0)
            {

                i = 0;
                 List<CollectPayment> cllistPayment = BelteTixMain.rClient.GetCollectPaymentList(payrecIds, radioGroup1.SelectedIndex);
                 clList.AddRange(cllistPayment);
                 payrecIds.Clear();
            }
            // Makes one ungrouped row per payment that has a positive amount and a CurrencyId
            // above zero, with Hizmet taken from the Remark of the matching PayTypeList entry.
            // Unlike the grouped queries, an unmatched currency or pay type gives null rather than
            // an empty string.
            var ClPay = clList.Where(cl => cl.Amount > 0 && cl.CurrencyId > 0).Select(cl => new
            {
                Birim = BelteTixMain.currencyList.Where(c => c.RecId == cl.CurrencyId).Select(s => s.CurencyCode).FirstOrDefault(),
                Hizmet = BelteTixMain.PayTypeList.Where(c => c.Id == cl.PayType).Select(s => s.Remark).FirstOrDefault(),
                Tutar = cl.Amount

            }).ToList();

            pivotGridControl2.DataSource = ClPay;
            // Two payments with the same currency and process type collapse into one row whose
            // Tutar is their summed Amount, and Hizmet comes from PayProcessTypeList.
            var ClProcessPay = clList.Where(cl => cl.Amount > 0).GroupBy(cl => new { cl.CurrencyId, cl.ProcessType }).Select(g => new
            {
                Birim = BelteTixMain.currencyList.FirstOrDefault(c => c.RecId == g.Key.CurrencyId) != null ? BelteTixMain.currencyList.FirstOrDefault(c => c.RecId == g.Key.CurrencyId).CurencyCode : "",
                Hizmet = BelteTixMain.PayProcessTypeList.Where(p => p.Id == g.Key.ProcessType).Select(s => s.Remark).FirstOrDefault(),
                Tutar = g.Sum(c => c.Amount)
            }).ToList();

            pivotGridControl21.DataSource = ClProcessPay;

            // The other charge lists can be appended to ClGrup because anonymous types with the
            // same property names, types and order are one type within an assembly. The combined
            // list gives pivotGridControl1 every service kind in one source.
            if (ClTransferGrup.Count > 0)
            {
                ClGrup.AddRange(ClTransferGrup);
            }
            if (ClExtraGrup.Count > 0)
            {
                ClGrup.AddRange(ClExtraGrup);
            }
            if (ClHandlingGrup.Count > 0)
            {
                ClGrup.AddRange(ClHandlingGrup);
            }
            if (ClHotelExtraGrup.Count > 0)
            {
                ClGrup.AddRange(ClHotelExtraGrup);
            }
            if (ClInvoiceDiffGrup.Count > 0)
            {
                ClGrup.AddRange(ClInvoiceDiffGrup);
            }
            pivotGridControl1.DataSource = ClGrup;
        }
    }
}
