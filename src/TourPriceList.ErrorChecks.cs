/*
 * Validates tour price, quotation, charge and shop rows entered in the form's grids before they
 * are accepted. Each HataKontrol method clears its own view's column errors, then runs its checks
 * in order. Every failed check appends a Turkish message line to one string and sets that whole
 * string as the error on the column involved. The method returns the string, which stays empty
 * when no check fails. The price and charge checks also scan the in-memory tourPricelist and
 * TourChargelist for clashing rows, and the shop check asks BelteTixMain.rClient for ticket dates.
 * Two handlers let Escape restore a price row and mark edited charges as modified.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class TourPriceList : XtraForm
    {
        /// <summary>
        /// Checks one TourPrice row in three stages: at least one price and a currency, tour dates
        /// with an overlap search in tourPricelist, then sales dates. Because Mesaj only grows, a
        /// later column's error text also carries every message added before it.
        /// </summary>
        string HataKontrol(BelteTix.Data.TourPrice oTP)
        {
            string Mesaj = "";
            // Clears column errors left by an earlier pass, so only this row's current failures
            // stay marked.
            bandedGridView1.ClearColumnErrors();

            // Convert.ToInt32 turns a null nullable into 0. Missing IDs therefore become 0, the
            // same value the overlap queries give null list fields through "?? 0", so a blank
            // field matches only another blank field.
            int liCurrency = Convert.ToInt32(oTP.Currency);
            int liRecId = Convert.ToInt32(oTP.RecId);
            int liGroupId = Convert.ToInt32(oTP.GroupId);
            int LiOperaTor = Convert.ToInt32(oTP.OperatorId);
            int LiService = Convert.ToInt32(oTP.ServiceId);
            int LiOtelId = Convert.ToInt32(oTP.OtelId);
            int LiSupplier = Convert.ToInt32(oTP.SupplierId);
            int LiPacket = Convert.ToInt32(oTP.PacketId);
            int OperatorGroupId = Convert.ToInt32(oTP.OperatorGroupId);
            int LiGuideGroup = Convert.ToInt32(oTP.GuideGroupId);
            int LiHotelGroup = Convert.ToInt32(oTP.HotelGroupId);
            int LiTransGroup = Convert.ToInt32(oTP.TransferRegionGroupId);
            int LiTrRegion = Convert.ToInt32(oTP.TransferRegion);
            decimal BabyPrice = 0;
                // Null prices become 0 here, so the sum test below sees them as zero.
                BabyPrice = Convert.IsDBNull(oTP.BabyPrice) ? 0 : Convert.ToDecimal(oTP.BabyPrice);
            decimal ChildPrice = 0;
                ChildPrice = Convert.IsDBNull(oTP.ChildPrice) ? 0 : Convert.ToDecimal(oTP.ChildPrice);
           
            decimal AdultPrice = 0;
                AdultPrice = Convert.IsDBNull(oTP.AdultPrice) ? 0 : Convert.ToDecimal(oTP.AdultPrice); 
            int boardId = oTP.BoardId.GetValueOrDefault(0);
            int productId = oTP.ProductId.GetValueOrDefault(0);
            int LiSubRegionId = Convert.ToInt32(oTP.SubRegionId);
            // Only the sum is tested, so a single positive price passes. For example, baby 0,
            // child 0 and adult 50 gives 50 and no error, while all three empty gives 0 and the
            // message.
            if (BabyPrice + ChildPrice + AdultPrice <= 0)
            {
                Mesaj += "Lütfen Fiyat Giriniz...\r\n";
                bandedGridView1.SetColumnError(colAdultPrice1, Mesaj);
            }
            // A null currency was already converted to 0, so the zero test catches it.
            if (string.IsNullOrEmpty(liCurrency.ToString()) || liCurrency == 0)
            {
                Mesaj += "Döviz cinsi Seçiniz...\r\n";
                bandedGridView1.SetColumnError(colCurrency2, Mesaj);
            }
            // Convert.ToDateTime on null yields DateTime.MinValue, which the checks treat as "not
            // entered". The sales dates are read this early because the overlap queries below
            // compare them too.
            DateTime ldBeginDateSale = Convert.ToDateTime(oTP.SalesDateBegin);
            DateTime ldEndDateSale = Convert.ToDateTime(oTP.SalesDateEnd);
            // Set when either tour date is missing, so the order and overlap checks are skipped
            // rather than run on MinValue.
            bool FlagDate = false;
            DateTime ldBeginDate = Convert.ToDateTime(oTP.BeginDate);
            if (ldBeginDate == DateTime.MinValue)
            {
                Mesaj += "Başlangıç tarihi giriniz...\r\n";
                bandedGridView1.SetColumnError(colBeginDate1, Mesaj);
                FlagDate = true;
            }

            DateTime ldEndDate = Convert.ToDateTime(oTP.EndDate);
            if (ldEndDate == DateTime.MinValue)
            {
                Mesaj += "Bitiş tarihi giriniz...\r\n";
                bandedGridView1.SetColumnError(colEndDate1, Mesaj);
                FlagDate = true;
            }

            if (!FlagDate)
            {
                if (ldEndDate < ldBeginDate)
                {
                    Mesaj += "Bitiş Tarihi Başlangıç Tarihinden Küçük Olamaz...\r\n";
                    bandedGridView1.SetColumnError(colEndDate1, Mesaj);
                }
                else
                {
                    // The candidate row may already be in tourPricelist. Excluding the row itself
                    // (by reference while unsaved, by RecId once saved) keeps it from counting as
                    // its own duplicate.
                    if (liRecId == 0)
                    {
                        // Counts other rows with the same key fields whose tour period and sales
                        // period both overlap the candidate's. Each overlap has three cases: begin
                        // falls inside, end falls inside, or the candidate encloses the row. For
                        // example, an existing row 1–10 June against a candidate 5–15 June matches
                        // by the first case, and a candidate 1 May–30 June matches by the third.
                        var count =
                        tourPricelist.Where(cl =>
                        (cl.OperatorGroupId ?? 0) == OperatorGroupId
                        && cl.Currency == liCurrency
                        && cl.BoardId.GetValueOrDefault() == boardId
                        && cl.ProductId.GetValueOrDefault() == productId
                        && (cl.GroupId ?? 0) == liGroupId
                        && !ReferenceEquals(cl, oTP)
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
                        && (cl.TransferRegion ?? 0) == LiTrRegion
                        && ((ldBeginDate >= cl.BeginDate && ldBeginDate <= cl.EndDate)
                        ||
                        (ldEndDate >= cl.BeginDate && ldEndDate <= cl.EndDate)
                        ||
                        (ldBeginDate <= cl.BeginDate && ldEndDate >= cl.EndDate))
                        && ((ldBeginDateSale >= cl.SalesDateBegin && ldBeginDateSale <= cl.SalesDateEnd)
                        ||
                        (ldEndDateSale >= cl.SalesDateBegin && ldEndDateSale <= cl.SalesDateEnd)
                        ||
                        (ldBeginDateSale <= cl.SalesDateBegin && ldEndDateSale >= cl.SalesDateEnd)))
                        .Select(cl => new { cl.GroupId }).Count();
                        // The overlap error is attached to the begin-date column, not to the
                        // column of a key field.
                        if (count > 0)
                        {
                            Mesaj += "Girilen Tarih Aralığında Tur Kaydı Mevcuttur...\r\n";
                            bandedGridView1.SetColumnError(colBeginDate1, Mesaj);
                        }
                    }
                    if (liRecId != 0)
                    {
                        // Repeats the unsaved-row query field for field, with the RecId exclusion
                        // in place of the reference test. Any change to the key set or the overlap
                        // rule has to be made in both queries.
                        var count1 =
                      tourPricelist.Where(cl =>
                      (cl.OperatorGroupId ?? 0) == OperatorGroupId
                       && cl.Currency == liCurrency
                       && cl.BoardId.GetValueOrDefault() == boardId
                       && cl.ProductId.GetValueOrDefault() == productId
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
                        && (cl.TransferRegion ?? 0) == LiTrRegion
                      && ((ldBeginDate >= cl.BeginDate && ldBeginDate <= cl.EndDate)
                      ||
                      (ldEndDate >= cl.BeginDate && ldEndDate <= cl.EndDate)
                      ||
                      (ldBeginDate <= cl.BeginDate && ldEndDate >= cl.EndDate))
                      && ((ldBeginDateSale >= cl.SalesDateBegin && ldBeginDateSale <= cl.SalesDateEnd)
                        ||
                        (ldEndDateSale >= cl.SalesDateBegin && ldEndDateSale <= cl.SalesDateEnd)
                        ||
                        (ldBeginDateSale <= cl.SalesDateBegin && ldEndDateSale >= cl.SalesDateEnd)))
                          .Select(cl => new { cl.GroupId }).Count();


                        if (count1 > 0)
                        {
                            Mesaj += "Girilen Tarih Aralığında Tur Kaydı Mevcuttur...\r\n";
                            bandedGridView1.SetColumnError(colBeginDate1, Mesaj);
                        }

                    }
                }
            }

            // Reset so the sales-date checks depend only on the sales dates, not on whether the
            // tour dates were missing.
            FlagDate = false;
            if (ldBeginDateSale == DateTime.MinValue)
            {
                Mesaj += "Başlangıç satış tarihi giriniz...\r\n";
                bandedGridView1.SetColumnError(colSalesDateBegin, Mesaj);
                FlagDate = true;
            }

            if (ldEndDateSale == DateTime.MinValue)
            {
                Mesaj += "Bitiş satış tarihi giriniz...\r\n";
                bandedGridView1.SetColumnError(colSalesDateEnd, Mesaj);
                FlagDate = true;
            }

            if (!FlagDate)
            {
                // Runs only when both sales dates are present. An end before the begin marks the
                // sales end column.
                if (ldEndDateSale < ldBeginDateSale)
                {
                    Mesaj += "Satış Bitiş Tarihi Başlangıç Tarihinden Küçük Olamaz...\r\n";
                    bandedGridView1.SetColumnError(colSalesDateEnd, Mesaj);
                }
            }
            return Mesaj;
        }


        /// <summary>
        /// Quotation rows get date checks only, with no duplicate search.
        /// </summary>
        string HataKontrolTQ(BelteTix.Data.TourQuotation oTCP)
        {
            string Mesaj = "";
            gridView6.ClearColumnErrors();
            DateTime ldBeginDate = Convert.ToDateTime(oTCP.BeginDate);
            DateTime ldEndDate = Convert.ToDateTime(oTCP.EndDate);

            // new DateTime(1, 1, 1) equals DateTime.MinValue, which is what a null date converts
            // to.
            if (ldBeginDate == new DateTime(1, 1, 1))
            {
                Mesaj += "Başlangıç Tarihi Giriniz...\r\n";
                gridView6.SetColumnError(colBeginDate4, Mesaj);
            }
            if (ldEndDate == new DateTime(1, 1, 1))
            {
                Mesaj += "Bitiş Tarihi Giriniz...\r\n";
                gridView6.SetColumnError(colEndDate4, Mesaj);
            }
            // This also fires when only the end date is missing. For example, begin 1 June with no
            // end date turns the end into MinValue, which is earlier than the begin, so both
            // "Bitiş Tarihi Giriniz" and "Tarihler Hatalı" are added.
            if (ldBeginDate > ldEndDate)
            {
                Mesaj += "Tarihler Hatalı...\r\n";
                gridView6.SetColumnError(colEndDate4, Mesaj);
            }


            return Mesaj;
        }

        /// <summary>
        /// Checks that a TourCharge row has its required selections, then searches TourChargelist
        /// for a matching charge in an overlapping period.
        /// </summary>
        string HataKontrolTC(BelteTix.Data.TourCharge oTCP)
        {
            string Mesaj = "";
            gridView2.ClearColumnErrors();
            int Liservice = Convert.ToInt32(oTCP.ServisId);
            int liRecId = Convert.ToInt32(oTCP.RecId);
            int LiSubRegionId = Convert.ToInt32(oTCP.SubRegion);
            int LiSupplier = Convert.ToInt32(oTCP.SupplierId);
            int LiChargeTipi = Convert.ToInt32(oTCP.ChargeType);
            int LiChargeTipib = Convert.ToInt32(oTCP.ChargeType);
            int Liday = Convert.ToInt32(oTCP.Day);
            DateTime obegindate = Convert.ToDateTime(oTCP.BeginDate);
            DateTime oenddate = Convert.ToDateTime(oTCP.EndDate); 
            
            if (string.IsNullOrEmpty(Convert.ToString(Liservice)) || Liservice == 0)
            {
                Mesaj += "Lütfen Hizmet Seiniz...\r\n";
                gridView2.SetColumnError(colServisId, Mesaj);
            }
            // Charge types 2 and 3 do not require a sub-region. Every other type, including 0,
            // does.
            if (LiChargeTipi != 2 && LiChargeTipi != 3)
            {
                if (string.IsNullOrEmpty(Convert.ToString(LiSubRegionId)) || LiSubRegionId == 0)
                {
                    Mesaj += "Lütfen Ara Bölge Seçiniz...\r\n";
                    gridView2.SetColumnError(colSubRegion, Mesaj);
                }
            }
           
            if (string.IsNullOrEmpty(Convert.ToString(LiSupplier)) || LiSupplier == 0)
            {
                Mesaj += "Lütfen Esnaf Seçiniz...\r\n";
                gridView2.SetColumnError(colSupplierId, Mesaj);
            }
            if (string.IsNullOrEmpty(Convert.ToString(LiChargeTipib)) || LiChargeTipib == 0)
            {
                Mesaj += "Lütfen Operasyon Tipi Seçiniz...\r\n";
                gridView2.SetColumnError(colChargeType, Mesaj);
            }

            // A charge is a duplicate when service, board, product, sub-region, supplier and day
            // all match and the date ranges overlap, by the same three-case test as the price
            // rows. The row itself is excluded (by RecId once saved, by reference while unsaved),
            // so unsaved rows can still clash with each other.
            var count =
 TourChargelist.Where(cl =>
 (liRecId != 0 ? cl.RecId != liRecId : !ReferenceEquals(cl, oTCP))
 && cl.ServisId == Liservice
 && cl.BoardId.GetValueOrDefault() == oTCP.BoardId.GetValueOrDefault()
 && cl.ProductId.GetValueOrDefault() == oTCP.ProductId.GetValueOrDefault()
 && Convert.ToInt32(cl.SubRegion) == LiSubRegionId
 && cl.SupplierId == LiSupplier
 && cl.Day.GetValueOrDefault() == Liday
 && ((obegindate >= cl.BeginDate && obegindate <= cl.EndDate)
 ||
 (oenddate >= cl.BeginDate && oenddate <= cl.EndDate)
 ||
 (obegindate <= cl.BeginDate && oenddate >= cl.EndDate)))
 .Select(cl => new { cl.RecId}).Count();

            // The duplicate message marks the charge-type column.
            if (count > 0)
            {
                Mesaj += "Aynı Masraf Mevcut...\r\n";
                gridView2.SetColumnError(colChargeType, Mesaj);
            }

            return Mesaj;
        }

        /// <summary>
        /// Checks a TourShop row. For rows already in the grid, it first compares the entered dates
        /// against ticket dates fetched from the server, then requires a shop and a shop type.
        /// </summary>
        string HataKontrolTS(BelteTix.Data.TourShop oTCP)
        {
            string Mesaj = "";
            gridView3.ClearColumnErrors();

            int LiShop = Convert.ToInt32(oTCP.ShopId); 
                int liRecId = Convert.ToInt32(oTCP.RecId);
            int LiShopType = Convert.ToInt32(oTCP.ShopType);
            int LiNecestary = Convert.ToInt32(oTCP.Neccesary);
               
            DateTime obegindate = Convert.ToDateTime(oTCP.BeginDate);
            DateTime oenddate = Convert.ToDateTime(oTCP.EndDate);
            // The new-item test reads the focused row, so this assumes oTCP is the focused row of
            // gridView3. A new row skips the server calls because it has no ticket dates yet.
            if (!gridView3.IsNewItemRow(gridView3.FocusedRowHandle))
            {
                if (oenddate != DateTime.MinValue)
                {
                    // Mode 0 returns a ticket date for this shop row. If that date is later than
                    // the entered end date, the end date is rejected. For example, an end date of
                    // 10 June with a returned 12 June gives the error.
                    DateTime oendminticket = BelteTixMain.rClient.GetMaxTicketForTshop(0, liRecId);
                    // The server's 1900-01-01 result is mapped to MinValue, so it counts as "no
                    // date" and skips the comparison.
                    if (oendminticket == new DateTime(1900, 1, 1)) oendminticket = new DateTime(1, 1, 1);
                    if (oendminticket != DateTime.MinValue)
                    {
                        if (oendminticket > oenddate)
                        {
                            Mesaj += "Mağaza Bitiş Tarihi Hatalı...\r\n";
                            gridView3.SetColumnError(colShopId, Mesaj);
                        }

                    }
                }
                if (obegindate != DateTime.MinValue)
                {
                    // Mode 1 works the same way for the begin date, which is rejected when the
                    // returned date is earlier than it.
                    DateTime obegimnticket = BelteTixMain.rClient.GetMaxTicketForTshop(1, liRecId);
                    if (obegimnticket == new DateTime(1900, 1, 1)) obegimnticket = new DateTime(1, 1, 1);
                    if (obegimnticket != DateTime.MinValue)
                    {
                        if (obegimnticket < obegindate)
                        {
                            Mesaj += "Mağaza Başlangıç Tarihi Hatalı...\r\n";
                            gridView3.SetColumnError(colShopId, Mesaj);
                        }

                    }
                }
            }
            // Both messages land on colShopId, next to any date errors already set there.
            if (string.IsNullOrEmpty(Convert.ToString(LiShop)) ||
                LiShop == 0)
            {
                Mesaj += "Lütfen Mağaza Seçiniz...\r\n";
                gridView3.SetColumnError(colShopId, Mesaj);
            }
            if (string.IsNullOrEmpty(Convert.ToString(LiShopType)) ||
                LiShopType== 0)
            {
                Mesaj += "Operasyon Tipi Seçiniz...\r\n";
                gridView3.SetColumnError(colShopType, Mesaj);
            } 


            return Mesaj;
        }


        /// <summary>
        /// On Escape over an existing price row that has column errors, clears the errors and puts
        /// the stored orjinalPrice back in place of the list entry with the same RecId. Then it
        /// refreshes the current row.
        /// </summary>
        private void bandedGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // The new-item row is excluded, since it has no saved entry in tourPricelist to
                // restore.
                if (!bandedGridView1.IsNewItemRow(bandedGridView1.FocusedRowHandle))
                {
                    DevExpress.XtraGrid.Views.BandedGrid.BandedGridView cv = sender as DevExpress.XtraGrid.Views.BandedGrid.BandedGridView;
                    if (cv.HasColumnErrors)
                    {
                        cv.ClearColumnErrors();
                        var hataliPrice = cv.GetFocusedRow() as BelteTix.Data.TourPrice;
                        int index = tourPricelist.FindIndex(p => p.RecId == hataliPrice.RecId);
                        // When no entry has that RecId, nothing is replaced, but the errors are
                        // still cleared and the row is still updated.
                        if(index >= 0)
                        {
                            tourPricelist[index] = orjinalPrice;
                        }
                        cv.UpdateCurrentRow();
                    }
                }
            }
        }

        private void repositoryItemDateEdit2_Spin(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
        {
            // Marking the spin event handled stops the date editor from stepping its value by
            // spinning, so dates change only by typing or picking.
            e.Handled = true;
        }

        private void simpleButton3_Click(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Any cell edit on a charge that is not New marks it Modified, so a New row keeps its New
        /// state. The focused row is used, not the event's row handle, so the edited row must be
        /// the focused one.
        /// </summary>
        private void gridView2_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            BelteTix.Data.TourCharge oTM = (BelteTix.Data.TourCharge)gridView2.GetFocusedRow();
            if (oTM.State != BelteTix.Data.State.New) { oTM.State = BelteTix.Data.State.Modified; }
        }

    }

}
