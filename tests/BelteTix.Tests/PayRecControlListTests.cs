using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.BandedGrid;
using Xunit;
using static BelteTix.Tests.ContractsData;

namespace BelteTix.Tests
{
    /// <summary>Payments and collections (PayRecControlList), opened as MainForm's item opens it: the open
    /// invoice lines of a side listed and a collection on one line (CollectPaymentEdit) with its rules.</summary>
    public class PayRecControlListTests
    {
        static Currency eur, usd;

        static Currency Money(string code)
        {
            var c = new Currency { CurencyCode = code, CurrencyName = code };
            c.RecId = (int)BelteTixMain.rClient.UpdateCurrency(c).RecId;
            return c;
        }

        /// <summary>Two stays of one operator, each with a sale (collection) line in EUR at rate 30.</summary>
        static Operator Store()
        {
            TestSession.Start();
            eur = Money("EUR");
            usd = Money("USD");
            BelteTixMain.currencyList = BelteTixMain.rClient.GetCurrencylist();
            // The payment kinds MainForm_Load fills.
            foreach (var (id, remark) in new[] { (0, "Banka"), (1, "Çek"), (2, "Kredi Kartı"), (3, "Nakit") })
                BelteTixMain.PayTypeList.Add(new PayType { Id = (short)id, Remark = remark });
            var op = ReportData.Operator("Sun Tours");
            var hotel = ReportData.Hotel("Lara Palace");
            foreach (var (voucher, amount) in new[] { ("V100", 700d), ("V200", 500d) })
                ReportData.Reservation(op, hotel, voucher, new DateTime(2025, 7, 1), 7, 2, more: d => d.InvoiceCalcControls = new List<InvoiceCalcControl>
                {
                    new InvoiceCalcControl { BuySale = 1, ServiceType = 1, Amount = amount, CurrencyId = eur.RecId, CurrencyAmount = 30, LocalAmount = amount * 30 },
                });
            return op;
        }

        static void WithScreen(Operator op, Action<PayRecControlList, BandedGridView> work)
        {
            using (var screen = new PayRecControlList())
            {
                screen.Show();
                Field<RadioGroup>(screen, "radioGroup1").EditValue = 1;
                Field<SearchLookUpEdit>(screen, "OperatorsearchLookUpEdit2").EditValue = op.RecId;
                Field<SimpleButton>(screen, "simpleButton3").PerformClick();
                work(screen, Field<BandedGridView>(screen, "gridView4"));
                screen.Close();
            }
        }

        /// <summary>Selects the rows of the vouchers, the first one focused, as a user's clicks do.</summary>
        static void Select(BandedGridView view, params string[] vouchers)
        {
            var rows = vouchers.Select(v => Enumerable.Range(0, view.RowCount).Single(i => ((PayRecControl)view.GetRow(i)).Voucher == v)).ToList();
            view.FocusedRowHandle = rows[0];
            view.ClearSelection();
            foreach (var r in rows) view.SelectRow(r);
        }

        static PayRecControl Row(BandedGridView view, string voucher) => Enumerable.Range(0, view.RowCount).Select(i => (PayRecControl)view.GetRow(i)).Single(r => r.Voucher == voucher);

        static List<CollectPayment> Paid(int line) => BelteTixMain.rClient.GetCollectPaymentList(line, 1, "");

        static void Fill(Form dialog, string documentNo, double? amount = null)
        {
            Field<TextEdit>(dialog, "FatNotextEdit1").Text = documentNo;
            if (amount != null) Field<SpinEdit>(dialog, "DovizspinEdit1").EditValue = amount.Value;
        }

        [Fact]
        public void A_collection_on_one_open_invoice_line_is_saved_and_its_row_shows_it_paid()
        {
            var op = Store();
            WithScreen(op, (screen, view) =>
            {
                Assert.Equal(2, view.RowCount);
                var line = Row(view, "V100");
                Assert.Equal(700, line.Amount);
                Select(view, line.Voucher);
                var shown = Click(screen, "barButtonItem10", DialogResult.Yes, d =>
                {
                    Assert.IsType<CollectPaymentEdit>(d);
                    Fill(d, "MK-1", 300);
                    Field<BarItem>(d, "KaydetButtonItem1").PerformClick();
                });
                Assert.Contains("Kaydı Onaylıyor Musunuz?", shown);
                var paid = Assert.Single(Paid(line.RecId));
                Assert.Equal(300, paid.Amount);
                Assert.Equal(9000, paid.LocalAmount);
                Assert.Equal(eur.RecId, paid.CurrencyId);
                Assert.Equal(1, paid.CollPayType);
                Assert.Equal(300, Row(view, "V100").MAmount);
            });
        }

        [Fact]
        public void A_collection_in_another_currency_or_above_the_open_balance_is_refused()
        {
            var op = Store();
            WithScreen(op, (screen, view) =>
            {
                var line = Row(view, "V200");
                Select(view, line.Voucher);
                var shown = Click(screen, "barButtonItem10", DialogResult.OK, d =>
                {
                    Fill(d, "MK-2", 100);
                    Field<LookUpEdit>(d, "CurrlookUpEdit1").EditValue = usd.RecId;
                    Field<BarItem>(d, "KaydetButtonItem1").PerformClick();
                    Field<LookUpEdit>(d, "CurrlookUpEdit1").EditValue = eur.RecId;
                    Fill(d, "MK-2", 501);
                    Field<BarItem>(d, "KaydetButtonItem1").PerformClick();
                    d.Close();
                });
                Assert.Equal(new[] { "Döviz Cinsi Fatura Dövizinden Farklı Olamaz", "Tutar Açık Bakiyeden Büyük Olamaz" }, shown);
                Assert.Empty(Paid(line.RecId));
            });
        }
    }
}
