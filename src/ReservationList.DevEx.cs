/*
 * Copies invoice lines onto the reservation detail row focused in gridView4, then refreshes the
 * views that show it. Lines are picked out by their PrivatePrice, ServiceType and BuySale codes,
 * with BuySale 1 feeding the sale-side fields and 0 the buy-side ones, while a wait form is shown
 * during the work.
 */
using BelteTix.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraSplashScreen;

namespace BelteTix
{
    public partial class ReservationList
    {

        internal void ApplySpecialPrice(List<InvoiceCalcControl> oInvoice)
        {
            // An empty list leaves the row untouched and shows no wait form.
            if (oInvoice.Any())
            {
                var detail = (ReservationDetailInfo)gridView4.GetFocusedRow();
                // The wait form is only opened when not already visible, yet the finally block
                // closes it whenever it is visible, including one opened before this call.
                if (!BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.ShowWaitForm();
                }

                try
                {
                // Unlike the sums below, this match does not check State, and FirstOrDefault takes
                // only the first matching line, so later matches are ignored.
                if (oInvoice.Any(r => r.PrivatePrice == 1 && r.ServiceType == 1 && r.BuySale == 1))
                {
                    InvoiceCalcControl consignment = oInvoice.Where(r => r.PrivatePrice == 1 && r.ServiceType == 1 && r.BuySale == 1).FirstOrDefault();

                    // PaymentType 1 is charged per night: for example, 100 with check-in on the
                    // 1st at 14:00 and check-out on the 4th at 14:00 gives 3 days and 300.
                    // TotalDays keeps fractions, so a 12-hour gap in the times would give 2.5
                    // days.
                    if (consignment.PaymentType == 1)
                    {
                        TimeSpan ts = (TimeSpan)(detail.CheckOutDate - detail.CheckinDate);
                        detail.Amount = consignment.Amount * ts.TotalDays;
                    }
                    else
                    {
                        detail.Amount = consignment.Amount;
                    }

                }

                // The buy-side price repeats the sale-side rule, but writes to BuyAmount.
                if (oInvoice.Any(r => r.PrivatePrice == 1 && r.ServiceType == 1 && r.BuySale == 0))
                {
                    InvoiceCalcControl consignment = oInvoice.Where(r => r.PrivatePrice == 1 && r.ServiceType == 1 && r.BuySale == 0).FirstOrDefault();

                    if (consignment.PaymentType == 1)
                    {
                        TimeSpan ts = (TimeSpan)(detail.CheckOutDate - detail.CheckinDate);
                        detail.BuyAmount = consignment.Amount * ts.TotalDays;
                    }
                    else
                    {
                        detail.BuyAmount = consignment.Amount;
                    }

                }


                // Sums skip deleted lines and give 0 when nothing matches; the transfer total
                // alone ignores PrivatePrice.
                detail.ArrivalTransferPrice = oInvoice.Where(r => r.State != State.Delete && r.ServiceType == 2 && r.BuySale == 1).Sum(r => r.Amount);
                detail.SaleHotelExtraPrice = oInvoice.Where(r => r.State != State.Delete && r.PrivatePrice == 1 && r.ServiceType == 4 && r.BuySale == 1).Sum(r => r.Amount);
                detail.BuyHotelExtraPrice = oInvoice.Where(r => r.State != State.Delete && r.PrivatePrice == 1 && r.ServiceType == 4 && r.BuySale == 0).Sum(r => r.Amount);

                detail.BuyInvoiceDifference = oInvoice.Where(r => r.State != State.Delete && r.PrivatePrice == 1 && r.ServiceType == 5 && r.BuySale == 0).Sum(r => r.Amount);
                detail.SaleInvoiceDifference = oInvoice.Where(r => r.State != State.Delete && r.PrivatePrice == 1 && r.ServiceType == 5 && r.BuySale == 1).Sum(r => r.Amount);
                // Max over an empty set of nullable ids gives null, hence the 0 fallback; with
                // mixed currencies the highest id wins (2 and 3 give 3), while the amounts above
                // are summed regardless of currency.
                detail.BuyHotelExtraCurrency = oInvoice.Where(r =>  r.State != State.Delete && r.PrivatePrice == 1 && r.ServiceType == 4 && r.BuySale == 0).Max(r => r.CurrencyId) ?? 0;
                detail.SaleHotelExtraCurrency = oInvoice.Where(r => r.State != State.Delete && r.PrivatePrice == 1 && r.ServiceType == 4 && r.BuySale == 1).Max(r => r.CurrencyId) ?? 0;
                detail.BuyInvoiceCurrency = oInvoice.Where(r => r.State != State.Delete && r.PrivatePrice == 1 && r.ServiceType == 5 && r.BuySale == 0).Max(r => r.CurrencyId) ?? 0;
                detail.SaleInvoiceCurrency = oInvoice.Where(r => r.State != State.Delete && r.PrivatePrice == 1 && r.ServiceType == 5 && r.BuySale == 1).Max(r => r.CurrencyId) ?? 0;

                detail.BuyDiscount = oInvoice.Where(r => r.State != State.Delete && r.PrivatePrice == 1 && r.ServiceType == 6 && r.BuySale == 0).Sum(r => r.Amount);
                detail.SaleDiscount = oInvoice.Where(r => r.State != State.Delete && r.PrivatePrice == 1 && r.ServiceType == 6 && r.BuySale == 1).Sum(r => r.Amount);

                // Runs after every field is set, so the cleared customer details and the redrawn
                // grid reflect the new amounts.
                CustomerInfoDetail.Clear();
                HotelCustomerRefresh();
                gridControlReservationDetail.RefreshDataSource();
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
    }
}
