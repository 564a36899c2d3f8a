/*
 * Validates a tour price row edited in bandedGridView1 and prepares new rows for it. HataKontrol
 * appends one message per failed rule to a single string and marks the matching grid columns. It
 * returns an empty string when every rule passes. Its overlap rule compares the row against the
 * form's tourPricelist. InitNewRow fills a new row with defaults from the hotel's tour and the
 * working period and stores it in newRow. Escape on an existing row with column errors puts the
 * form's orjinalPrice back into tourPricelist.
 */
namespace BelteTix
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views;
    using DevExpress.XtraGrid.Views.BandedGrid;
    using DevExpress.XtraGrid.Views.Grid;
    using BelteTix.Data;
    using BelteTix.Framework;
    using BelteTix.WebApiClient;
    using Application = System.Windows.Forms.Application;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraMap;
    using System.Web.Services.Description;

    public partial class HotelEdit : XtraForm
    {
        /// <summary>
        /// Returns every failed rule's message, each ending in CRLF, so a caller can test for an
        /// empty result and show the whole text at once.
        /// </summary>
        string HataKontrol(TourPrice oTP)
        {
            string Hatalar = "";
            // Column errors from the previous check are cleared first; otherwise a column fixed
            // since then would keep its old error mark.
            bandedGridView1.ClearColumnErrors();
            // A null id converts to 0 here, which matches the `?? 0` applied to list rows in the
            // overlap query, so "not set" on both sides counts as equal.
            int liCurrency = Convert.ToInt32(oTP.Currency);
            int liRecId = Convert.ToInt32(oTP.RecId);
            int liGroupId = Convert.ToInt32(oTP.GroupId);
            int LiOperaTor = Convert.ToInt32(oTP.OperatorId);
            int LiService = Convert.ToInt32(oTP.ServiceId);
            int LiOtelId = Convert.ToInt32(oTP.OtelId);
            int LiSupplier = Convert.ToInt32(oTP.SupplierId);
            int LiPacket = Convert.ToInt32(oTP.PacketId);
            int LiGuideGroup = Convert.ToInt32(oTP.GuideGroupId);
            int LiHotelGroup = Convert.ToInt32(oTP.HotelGroupId);
            int LiTransGroup = Convert.ToInt32(oTP.TransferRegionGroupId);
            // A DBNull price counts as 0, so it adds nothing to the price-sum rule below.
            decimal liBabyPrice = (Convert.IsDBNull(oTP.BabyPrice) ? 0 : Convert.ToDecimal(oTP.BabyPrice));
            decimal liChildPrice = Convert.IsDBNull(oTP.ChildPrice) ? 0 : Convert.ToDecimal(oTP.ChildPrice);
            decimal liAdultPrice = Convert.IsDBNull(oTP.AdultPrice) ? 0 : Convert.ToDecimal(oTP.AdultPrice);
            int liBoardId = oTP.BoardId ?? 0;
            int liProductId = oTP.ProductId ?? 0;
            int LiSubRegionId = Convert.ToInt32(oTP.SubRegionId);


            // Only the sum of the three prices is tested: adult 100 with child and baby 0 passes,
            // while all three at 0 fails.
            if (liBabyPrice + liChildPrice + liAdultPrice <= 0)
            {
                Hatalar += "Lütfen Fiyat Giriniz...\r\n";
                // The whole accumulated string is passed, so a column marked later shows the
                // earlier messages too; with price and currency both missing, the currency column
                // shows both lines.
                bandedGridView1.SetColumnError(colAdultPrice1, Hatalar);
            }
            // Currency 0 is the value InitNewRow sets when no tour is found, so it stands for "not
            // chosen".
            if (string.IsNullOrEmpty(liCurrency.ToString()) || liCurrency == 0)
            {
                Hatalar += "Döviz cinsi Seçiniz...\r\n";
                bandedGridView1.SetColumnError(colCurrency2, Hatalar);
            }
            // Sales dates are read before the stay-date checks because the overlap query needs
            // them; a null converts to DateTime.MinValue, the value the missing-date checks test
            // for.
            DateTime ldBeginDateSale = Convert.ToDateTime(oTP.SalesDateBegin);
            DateTime ldEndDateSale = Convert.ToDateTime(oTP.SalesDateEnd);
            // This flag gates the order and overlap checks so they never run against a missing
            // stay date.
            bool liErrorExist = false;

            var ldBeginDate = Convert.ToDateTime(oTP.BeginDate);
            if (ldBeginDate == DateTime.MinValue)
            {
                Hatalar += "Başlangıç tarihi giriniz...\r\n";
                bandedGridView1.SetColumnError(colBeginDate1, Hatalar);
                liErrorExist = true;
            }
            var ldEndDate = Convert.ToDateTime(oTP.EndDate);
            if (ldEndDate == DateTime.MinValue)
            {
                Hatalar += "Bitiş tarihi giriniz...\r\n";
                bandedGridView1.SetColumnError(colEndDate1, Hatalar);
                liErrorExist = true;
            }

            if (!liErrorExist)
            {
                // If end precedes begin, the overlap search is skipped, since that range is not
                // meaningful.
                if (ldEndDate < ldBeginDate)
                {
                    Hatalar += "Bitiş Tarihi Başlangıç Tarihinden Küçük Olamaz...\r\n";
                    bandedGridView1.SetColumnError(colEndDate1, Hatalar);
                }
                else
                {
                    // For an unsaved row (RecId 0), `cl.RecId != liRecId` leaves out every list
                    // row whose RecId is 0, including this row if it is already in the list.
                    if (liRecId == 0)
                    {
                        // A row collides when all key ids match and both the stay range and the
                        // sales range overlap, with endpoints inclusive. For example, an existing
                        // stay of 1–10 June and a new stay of 10–15 June collide because the new
                        // begin (10) equals the old end. The third clause catches a new range that
                        // encloses an existing one; an existing range that encloses the new one is
                        // caught by the first clause.
                        var kontrol = tourPricelist.Where(cl => cl.Currency == liCurrency
                                                                && (cl.BoardId ?? 0) == liBoardId
                                                                && (cl.ProductId ?? 0) == liProductId
                                                                && (cl.GroupId ?? 0) == liGroupId
                                                                && cl.RecId != liRecId
                                                                && (cl.SubRegionId ?? 0) == LiSubRegionId
                                                                && (cl.OperatorId ?? 0) == LiOperaTor
                                                                && (cl.ServiceId ?? 0) == LiService
                                                                && (cl.OtelId ?? 0) == LiOtelId
                                                                && (cl.ServiceId ?? 0) == LiService
                                                                && (cl.SupplierId ?? 0) == LiSupplier
                                                                && (cl.PacketId ?? 0) == LiPacket
                                                                && (cl.GuideGroupId ?? 0) == LiGuideGroup
                                                                && (cl.HotelGroupId ?? 0) == LiHotelGroup
                                                                && (cl.TransferRegionGroupId ?? 0) == LiTransGroup
                                            && ((ldBeginDate >= cl.BeginDate && ldBeginDate <= cl.EndDate) || (ldEndDate >= cl.BeginDate && ldEndDate <= cl.EndDate) ||
                                            (ldBeginDate <= cl.BeginDate && ldEndDate >= cl.EndDate)) && ((ldBeginDateSale >= cl.SalesDateBegin && ldBeginDateSale <= cl.SalesDateEnd) ||
                                                                                                            (ldEndDateSale >= cl.SalesDateBegin && ldEndDateSale <= cl.SalesDateEnd) ||
                                                            (ldBeginDateSale <= cl.SalesDateBegin && ldEndDateSale >= cl.SalesDateEnd))).Select(cl => new { cl.GroupId }).Count();
                        // Any match at all is reported; the count is used only as a yes or no.
                        if (kontrol > 0)
                        {
                            Hatalar += "Girilen Tarih Aralığında Tur Kaydı Mevcuttur...\r\n";
                            bandedGridView1.SetColumnError(colBeginDate1, Hatalar);
                        }
                    }

                    // For a saved row, `cl.RecId != liRecId` keeps the row from matching itself.
                    if (liRecId != 0)
                    {
                        var kontrol = tourPricelist.Where(cl => cl.Currency == liCurrency
                                                                && (cl.BoardId ?? 0) == liBoardId
                                                                && (cl.ProductId ?? 0) == liProductId
                                                                && (cl.GroupId ?? 0) == liGroupId
                                                                && cl.RecId != liRecId
                                                                && (cl.SubRegionId ?? 0) == LiSubRegionId
                                                                && (cl.OperatorId ?? 0) == LiOperaTor
                                                                && (cl.ServiceId ?? 0) == LiService
                                                                && (cl.OtelId ?? 0) == LiOtelId
                                                                && (cl.ServiceId ?? 0) == LiService
                                                                && (cl.SupplierId ?? 0) == LiSupplier
                                                                && (cl.PacketId ?? 0) == LiPacket
                                                                && (cl.GuideGroupId ?? 0) == LiGuideGroup
                                                                && (cl.HotelGroupId ?? 0) == LiHotelGroup
                                                                && (cl.TransferRegionGroupId ?? 0) == LiTransGroup
                                                                && ((ldBeginDate >= cl.BeginDate && ldBeginDate <= cl.EndDate) || (ldEndDate >= cl.BeginDate && ldEndDate <= cl.EndDate) ||
                                                                    (ldBeginDate <= cl.BeginDate && ldEndDate >= cl.EndDate)) 
                                            &&((ldBeginDateSale >= cl.SalesDateBegin && ldBeginDateSale <= cl.SalesDateEnd) ||
                                             (ldEndDateSale >= cl.SalesDateBegin && ldEndDateSale <= cl.SalesDateEnd) ||
                                             (ldBeginDateSale <= cl.SalesDateBegin && ldEndDateSale >= cl.SalesDateEnd))).Select(cl => new { cl.GroupId }).Count();
                        if (kontrol > 0)
                        {
                            Hatalar += "Girilen Tarih Aralığında Tur Kaydı Mevcuttur...\r\n";
                            bandedGridView1.SetColumnError(colBeginDate1, Hatalar);
                        }
                    }
                }
            }
            // The flag is reset so that the sales-date order check depends only on the sales dates
            // being present.
            liErrorExist = false;
            // These presence checks run after the overlap query, which has already used the sales
            // dates, possibly as MinValue.
            if (ldBeginDateSale == DateTime.MinValue)
            {
                Hatalar += "Başlangıç satış tarihi giriniz...\r\n";
                bandedGridView1.SetColumnError(colSalesDateBegin, Hatalar);
                liErrorExist = true;
            }
            if (ldEndDateSale == DateTime.MinValue)
            {
                Hatalar += "Bitiş satış tarihi giriniz...\r\n";
                bandedGridView1.SetColumnError(colSalesDateEnd, Hatalar);
                liErrorExist = true;
            }

            if (!liErrorExist)
            {
                // This runs only when both sales dates are present, so a MinValue date cannot
                // cause a false order error.
                if (ldEndDateSale < ldBeginDateSale)
                {
                    Hatalar += "Satış Bitiş Tarihi Başlangıç Tarihinden Küçük Olamaz...\r\n";
                    bandedGridView1.SetColumnError(colSalesDateEnd, Hatalar);
                }
            }
            // An empty string means the row passed every rule.
            return Hatalar;
        }
        /// <summary>
        /// Gives a new grid row zeroed prices, ages and rates. It links the row to the current
        /// hotel and records the user and time. It then keeps the row in newRow.
        /// </summary>
        private void bandedGridView1_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            var oPlan = (ProductDailyPlan)gridView22.GetFocusedRow();

            // The new row is taken from the focused row, so this relies on the new item row
            // holding focus while InitNewRow runs.
            var liRecord = (TourPrice)bandedGridView1.GetFocusedRow();
            liRecord.State = State.Added;
            liRecord.AdultPrice = Convert.ToDouble(0);
            liRecord.BabyAge1 = 0;
            liRecord.BabyAge2 = 0;
            liRecord.BabyPrice = 0;
            liRecord.BabyRate = 0;
            liRecord.ChildAge1 = 0;
            liRecord.ChildAge2 = 0;
            liRecord.ChildPrice = 0;
            liRecord.ChildRate = 0;
            liRecord.Currency = 0;
            liRecord.PriceType = 0;
            liRecord.ProductId = otel.RecId;
            liRecord.RecordUser = BelteTixMain.bizimUser.UserCode;
            liRecord.RecordDate = DateTime.Now;
            // A missing otel.TourId becomes 0, so only a tour with RecId 0 could match; if no tour
            // is found, Currency stays 0 and HataKontrol asks for a currency.
            var tour = BelteTixMain.tourList.FirstOrDefault(r => r.RecId == (otel.TourId ?? 0));
            if (tour != null)
            {
                liRecord.Tour = tour.RecId;
                liRecord.Currency = tour.Currency;
            }
            // Stay and sales ranges both default to the working period. A new row whose key fields
            // match an existing row covering that period is therefore reported by the overlap
            // check until its dates are changed.
            liRecord.SalesDateBegin = BelteTixMain.RenlatorParamater.WorkingPeriodBegin;
            liRecord.SalesDateEnd = BelteTixMain.RenlatorParamater.WorkingPeriodEnd;
            liRecord.BeginDate = BelteTixMain.RenlatorParamater.WorkingPeriodBegin;
            liRecord.EndDate = BelteTixMain.RenlatorParamater.WorkingPeriodEnd;
            newRow = liRecord;
        }


        /// <summary>
        /// NoAction suppresses the grid's own error handling, so the only feedback is this message
        /// box, with both texts passed through kelimeKontrol.
        /// </summary>
        private void bandedGridView1_InvalidRowException(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
        {
            e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
            XtraMessageBox.Show(BelteTixMain.kelimeKontrol("HotelEdit", e.ErrorText, false), BelteTixMain.kelimeKontrol("HotelEdit", "Kayıt Hata", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Escape is handled only for existing rows; the new item row is not touched here.
        /// </summary>
        private void bandedGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (!bandedGridView1.IsNewItemRow(bandedGridView1.FocusedRowHandle))
                {
                    var view = sender as BandedGridView;
                    // Rows without column errors are left alone, so Escape does not replace a row
                    // that passed validation.
                    if (view.HasColumnErrors)
                    {
                        view.ClearColumnErrors();
                        TourPrice hataliPrice = view.GetFocusedRow() as TourPrice;
                        // The row is found by RecId; if none matches, FindIndex returns -1 and the
                        // list is left unchanged.
                        int index = tourPricelist.FindIndex(p => p.RecId == hataliPrice.RecId);
                        if (index >= 0)
                        {
                            // orjinalPrice replaces the edited object in the list at the same
                            // index.
                            tourPricelist[index] = orjinalPrice;
                        }
                        // UpdateCurrentRow is called after the list entry is replaced.
                        view.UpdateCurrentRow();
                    }

                }
            }
        }

        private void bandedGridView1_ShowingEditor(object sender, CancelEventArgs e)
        {
        }

    }
}
