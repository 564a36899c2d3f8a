/*
 * Handles the save button of the special-price form and builds contract price rows from the daily
 * details. The click handler commits the grid edit and validates first. It rejects the save if
 * price rows have column errors or if hotel-statement rows lack an extra price or currency. It
 * then adjusts each invoice row and collects two flags, then hands oInvoice and DailyDetail to the
 * owning form. When the owner is not a ReservationDetailEdit, it saves them directly.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using BelteTix.Data;
using Renlator.Library;
using DevExpress.XtraBars;
using DevExpress.XtraLayout;

namespace BelteTix
{
    public partial class ResSpecialPrice :DevExpress.XtraEditors.XtraForm
    {
        private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Closing the editor pushes any value still being typed into its row, so the error
            // checks below see it.
            gridView3.CloseEditor();
            Validate();

            if (gridView3.HasColumnErrors)
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Fiyat Satırlarında hata var"), BelteTixMain.kelimeKontrol(Name, "Kayıt Hata"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // GetValueOrDefault turns a null id into 0, so a missing id and a zero id are both
            // rejected.
            if (oInvoice.Any(r => r.ServiceType == (int)SalesSource.OtelEkstresi &&
                                  (r.ExtraPriceId.GetValueOrDefault() == 0 || r.CurrencyId.GetValueOrDefault() == 0)))
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Otel Ekstresi Fiyat Satırlarında  hata var"), BelteTixMain.kelimeKontrol(Name, "Kayıt Hata"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }


            bool PriceBuyOk = false;
            bool PriceSaleOk = false;
            foreach (var r in oInvoice)
            {
                // For service types 4 through 7, RoundTrip takes the same number as ServiceType;
                // other rows keep their value.
                if (r.ServiceType == 4) r.RoundTrip = 4;
                if (r.ServiceType == 5) r.RoundTrip = 5;
                if (r.ServiceType == 6) r.RoundTrip = 6;
                if (r.ServiceType == 7) r.RoundTrip = 7;//Charter
                // Each flag becomes true if any row with PrivatePrice 1 has the matching BuySale
                // value; BuySale 0 sets PriceSaleOk and BuySale 1 sets PriceBuyOk.
                if (r.PrivatePrice == 1 && r.BuySale == 0)
                {//Transferdeki buy temsil ediyor
                    PriceSaleOk = true;
                }
                if (r.PrivatePrice == 1 && r.BuySale == 1)
                {//Transferdeki sale temsil ediyor
                    PriceBuyOk = true;
                }
            }
            // The test compares exact runtime types, so a subclass of one of these owner forms
            // matches none of the branches.
            if (Owner.GetType() == typeof(ReservationDetailEdit))
            {
                // Only the RecIds of checked packets are passed on.
                List<int> buy = buyPacket.Where(r => r.Check).Select(r => r.RecId).ToList();
                List<int> sale = salePacket.Where(r => r.Check).Select(r => r.RecId).ToList();
                ((ReservationDetailEdit)Owner).ApplySpecialPrice(oInvoice, DailyDetail, buy, sale, Convert.ToDateTime(BuyDueDate.EditValue), Convert.ToDateTime(SaleDueDate.EditValue),
                     PriceSaleOk, PriceBuyOk);
            }
            else
            {
                // The data is saved before a ReservationList owner is told to apply the prices.
                SaveChanges(oInvoice, DailyDetail);// Kaydediyorum acentenin paketleri kullanabilmesi için
                if (Owner.GetType() == typeof(ReservationList))
                {
                    ((ReservationList)Owner).ApplySpecialPrice(oInvoice);
                }
                if (Owner.GetType() == typeof(ResInvoiceControl))
                {
                }
            }
            // Every path that passes validation reaches this line, so the form closes whether or
            // not an owner handled the prices.
            Close();

        }

        public List<PriceListDetail> CreateContractPriceForCalculate(int buySale)
        {
            // Only rows outside any packet (PacketId 0) on the requested side are used. For
            // example, buySale 1 yields those rows with BuySale set to the text "1", and no
            // matching rows give an empty list.
            List<ResDailyDetail> special = DailyDetail.Where(r => r.BuySale == buySale && r.PacketId == 0).ToList();

            List<PriceListDetail> d = new List<PriceListDetail>();
            foreach (var price in special)
            {
                // Amount and AmountOrg both start from the daily amount, and a null contract,
                // currency or stay day becomes 0.
                d.Add(new PriceListDetail()
                {
                    Amount = price.Amount,
                    AmountOrg = price.Amount,
                    BuySale = buySale.ToString(),
                    ContractId = price.ContractId.GetValueOrDefault(),
                    CurrencyId = price.CurrencyId.GetValueOrDefault(),
                    PacketId = 0,
                    StayDate = price.StayDate.Value,
                    StayDay = price.StayDay.GetValueOrDefault(0)
                });
            }
            return d;
        }

    }
}
