/*
 * Checks a loaded booking list before transfer. It fetches voucher data, then goes through the
 * bookings one by one. For each booking it confirms the operator and mapping definitions, looks up
 * buy and sale contracts through BelteTixMain.rClient, and asks the service whether each contract
 * can price the room for the booking's adult and child counts and child ages. Failing rows get
 * text appended to ErrorMessage and are focused in gridView1 by their index in RezervasyonList,
 * while three flags gather the kinds of failure for one closing message. Service calls sit in
 * retry loops, but definition gaps stop the check at the first offending row. The method also
 * rewrites shared fields such as Secilenler, RezervasyonList, CHD and CalcAgeSat, so callers see
 * those values after it returns.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using BelteTix.Framework;
using BelteTix.WebApiClient;
using Renlator.Library;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using HtmlAgilityPack;

namespace BelteTix
{
    public partial class TextIntegrationForm : XtraForm
    {
        /// <summary>
        /// Validates the bookings in RezervasyonList before transfer. Returns false when an
        /// operator, board, hotel or room type mapping is missing, or when any booking lacks a buy
        /// contract, a sell contract or a price. Any exception thrown outside the retry loops is
        /// swallowed by the outer catch, and the method then returns false.
        /// </summary>
        public bool price_Control()
        {
            // Stays true unless the outer catch runs; each failure found inside the try block
            // returns false directly instead of going through this variable.
            Boolean returnStatu = true;
            string[] PathParts = recr.FilePath.Split('\\');
            string FileName = PathParts[PathParts.Count() - 1];
            returnMessage sonuc = new returnMessage();
            sonuc.ErrorType = 0;
            // Per-run collections shared with the rest of the form are reset at the start of every
            // call, so results from an earlier check do not carry over into this one.
            SalesDates = new List<DateTime?>();
            HataliKayitlar.Clear();
            AktarilanKayitlar.Clear();
            string hataMesaji = "";
            List<TextRezervasyon> HatalıRezervasyon = new List<TextRezervasyon>();
            Aktarilmayanlar = new List<TextRezervasyon>();
            try
            {
                hataMesaji = "(Err1)";
                PathParts = recr.FilePath.Split('\\');
                FileName = PathParts[PathParts.Count() - 1];
                // TextAdi receives the last backslash-separated segment of recr.FilePath, e.g. a
                // path ending in folder\res.txt gives res.txt.
                TextAdi = FileName;
                // After this step every booking has a non-null ResInfo, with the former nulls
                // replaced by empty strings.
                RezervasyonList.Where(c => c.ResInfo == null).ToList().ForEach(p => p.ResInfo = "");
                int flightsAuth = GetFlightsYetkiKodu();
                // recr.Authority is overwritten on every call with the value returned by
                // GetRezYetkiKodu.
                recr.Authority = GetRezYetkiKodu();
                var allVoucherNumbers = RezervasyonList.Select(p => p.VoucherNumber).ToList();
                // A non-empty selection is widened to every row's SiraNo, and an empty one is
                // filled the same way further down. After both steps Secilenler covers all rows of
                // RezervasyonList.
                if (Secilenler.Count > 0)
                {
                    Secilenler = RezervasyonList.Select(p => p.SiraNo).ToList();
                }
                // Voucher data is fetched only when the list has rows. With an empty list none of
                // the checks below find anything, and the method returns true.
                if (allVoucherNumbers.Count > 0)
                {
                    hataMesaji = "(Err3)";
                    if (Secilenler.Count > 0)
                    {
                        // Every row's SiraNo is now in Secilenler, so this selects the same
                        // vouchers as allVoucherNumbers.
                        List<String> voucherList = RezervasyonList.Where(p => Secilenler.Contains(p.SiraNo)).ToList().Select(c => c.VoucherNumber).ToList();
                        // This loop retries until getvoucher succeeds. After each failure the
                        // user is asked whether to retry, and cancelling ends the check as
                        // failed.
                        while (true)
                        {
                            try
                            {
                                // Duplicate voucher numbers are collapsed before the call, keeping
                                // first-seen order, e.g. A, B, A is sent as A, B.
                                getvoucher(voucherList.GroupBy(c => c).Select(d => d.Key).ToList());
                                break;
                            }
                            catch
                            {
                                if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Voucher bilgileri alınamadı. Tekrar denensin mi?", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                                {
                                    // The rethrow reaches the outer catch, so cancelling makes the
                                    // method return false without any further message.
                                    throw;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Same retry pattern as the branch above, applied to the whole list's
                        // voucher numbers.
                        while (true)
                        {
                            try
                            {
                                getvoucher(allVoucherNumbers.GroupBy(c => c).Select(d => d.Key).ToList());
                                break;
                            }
                            catch
                            {
                                if (XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Voucher bilgileri alınamadı. Tekrar denensin mi?", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                                {
                                    throw;
                                }
                            }
                        }
                    }
                }
                var AktarilanVouchers = RecordedVouchers.Select(p => p.Message).ToList();
                string uyariMesaji = "";
                List<int> secilenlerTemp = new List<int>();

                // Fills an empty selection with every row, so the progress bar below is sized for
                // the whole list.
                if (Secilenler.Count == 0)
                {
                    Secilenler = RezervasyonList.Select(p => p.SiraNo).ToList();
                }
                progressBarControl1.Visible = true;
                progressBarControl1.EditValue = 0;
                // The maximum is counted before MS and MN rows are removed below. One step is then
                // performed per remaining booking.
                progressBarControl1.Properties.Maximum = RezervasyonList.Where(p => Secilenler.Contains(p.SiraNo)).ToList().Count();
                progressBarControl1.Properties.Minimum = 0;
                progressBarControl1.Properties.Step = 1;
                // Only the first booking whose OperatorId is null or 0 is reported. The grid is
                // focused on it by using its index in RezervasyonList as the row handle.
                var tamimKontrol = RezervasyonList.Where(item => item.OperatorId == null || item.OperatorId == 0).FirstOrDefault();
                if (tamimKontrol != null)
                {
                    int sira = RezervasyonList.FindIndex(p => p.SiraNo == tamimKontrol.SiraNo);
                    gridView1.FocusedRowHandle = sira;
                    gridView1.SelectRow(sira);

                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Lütfen Bütün Tanımları Yapınız \r\n Operatör Tanımı Eksik", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // The bar is reset to an empty range before returning, so it no longer shows
                    // partial progress.
                    progressBarControl1.EditValue = 0;
                    progressBarControl1.Properties.Maximum = 0;
                    progressBarControl1.Properties.Minimum = 0;
                    progressBarControl1.Update();
                    progressBarControl1.PerformStep();
                    return false;

                }
                // These flags gather failures across all bookings. Unlike the definition checks, a
                // contract or price failure does not stop the loop, so every booking is checked
                // and marked before the summary message.
                var AlinmayanKontrat = false;
                var SatilmayanKontrat = false;
                bool FiyatBulunamadi = false;
               
                // MS and MN rows are dropped from the form's list itself, so RezervasyonList no
                // longer holds them after this call. Every index found below refers to the
                // filtered list.
                RezervasyonList = RezervasyonList.Where(p => p.Turu != "MS" && p.Turu != "MN").ToList();
                foreach (var Orez1 in RezervasyonList)
                {
                    progressBarControl1.Update();
                    progressBarControl1.PerformStep();
                    // Any guest with a zero board, hotel or room type mapping stops the whole
                    // check. The body returns on its first pass, so at most one message appears.
                    foreach (var r in Orez1.RezervasyonMusteri.Where(p => (p.CrossBoardId == 0 || p.CrossHotelId == 0) || p.CrossRoomTypeId == 0).ToList())
                    {
                        // The grid is focused on the booking that owns the guest, by its position
                        // in the filtered list.
                        int sira = RezervasyonList.FindIndex(p => p.SiraNo == Orez1.SiraNo);
                        gridView1.FocusedRowHandle = sira;
                        gridView1.SelectRow(sira);

                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Lütfen Bütün Tanımları Yapınız", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        progressBarControl1.EditValue = 0;
                        progressBarControl1.Properties.Maximum = 0;
                        progressBarControl1.Properties.Minimum = 0;
                        progressBarControl1.Update();
                        progressBarControl1.PerformStep();
                        returnStatu = false;
                        return false;
                    }
                    hataMesaji = "(Err4)";
                    var ContractIdBuy = new List<int>();
                    // Retries until the service answers, but a missing date or guest ends the
                    // check at once. The contract is looked up with the first
                    // guest's board, hotel and room type mapping, so RezervasyonMusteri must not
                    // be empty, and OperatorId and all three dates must have values.
                    while (true)
                    {
                        try
                        {
                            // The two lookups differ only in their first argument: this one passes
                            // 1 and stores the result as ContractIdBuy, and the next passes 0 and
                            // stores it as ContractIdSale.
                            ContractIdBuy = BelteTixMain.rClient.GetContractId(1, Orez1.OperatorId.Value, Orez1.RezervasyonMusteri[0].CrossBoardId, Orez1.RezervasyonMusteri[0].CrossHotelId, Orez1.RezervasyonMusteri[0].CrossRoomTypeId, Orez1.CheckInDate.Value, Orez1.CheckOutDate.Value, Orez1.SatisTarihi.Value);
                            break;
                        }
                        catch (InvalidOperationException)
                        {
                            throw;
                        }
                        catch (ArgumentOutOfRangeException)
                        {
                            throw;
                        }
                        catch
                        {
                        }
                    }
                    // An empty ContractIdBuy sets SatilmayanKontrat and appends its text to the
                    // row's ErrorMessage, but the booking still goes on to the sale-side lookup.
                    if (ContractIdBuy.Count == 0)
                    {
                        int tempIndex = RezervasyonList.FindIndex(p => p.SiraNo == Orez1.SiraNo);
                        gridView1.FocusedRowHandle = tempIndex;
                        gridView1.SelectRow(tempIndex);
                        SatilmayanKontrat = true;
                        // The row is found by SiraNo. If SiraNo values repeat, the first matching
                        // row receives the text.
                        RezervasyonList[tempIndex].ErrorMessage += "Satış Kontratı Bulunamadı ";
                    }
                    hataMesaji = "(Err5)";
                    var ContractIdSale = new List<int>();
                    // No exception is rethrown here. The same nullable values and the first guest
                    // were already read by the lookup above, so a booking missing them has already
                    // ended the method before this loop.
                    while (true)
                    {
                        try
                        {
                            ContractIdSale = BelteTixMain.rClient.GetContractId(0, Orez1.OperatorId.Value, Orez1.RezervasyonMusteri[0].CrossBoardId, Orez1.RezervasyonMusteri[0].CrossHotelId, Orez1.RezervasyonMusteri[0].CrossRoomTypeId, Orez1.CheckInDate.Value, Orez1.CheckOutDate.Value, Orez1.SatisTarihi.Value);
                            break;
                        }
                        catch
                        {
                        }
                    }
                    // Without a sale-side contract the booking gets AlinmayanKontrat and its price
                    // checks are skipped. With at least one, ages and counts are worked out and
                    // each contract is priced.
                    if (ContractIdSale.Count == 0)
                    {
                        int tempIndex = RezervasyonList.FindIndex(p => p.SiraNo == Orez1.SiraNo);
                        gridView1.FocusedRowHandle = tempIndex;
                        gridView1.SelectRow(tempIndex);
                        AlinmayanKontrat = true;
                        RezervasyonList[tempIndex].ErrorMessage += "Alış Kontratı Bulunamadı ";
                    }
                    else
                    {
                        // Children and infants are gathered by title: exactly Chd, or any title
                        // containing Inf. CHD then holds YasHesapla's result, and its first six
                        // entries are read with .Value by the price calls below.
                        var chdList = Orez1.RezervasyonMusteri.Where(p => p.Titler == "Chd" || p.Titler.Contains("Inf")).ToList();
                        CHD = YasHesapla(chdList);

                        hataMesaji = "(Err6)";
                        int? CalcAgeBuy = 0;
                        
                        while (true)
                        {
                            try
                            {
                                // Only the first sale contract's calculation setting decides the
                                // age order used for every sale contract of this booking.
                                CalcAgeBuy = BelteTixMain.rClient.GetContractCalcAge(ContractIdSale[0]);
                                break;
                            }
                            catch
                            {
                            }
                        }
                        
                        // A setting of 2 passes the children oldest first, and any other value
                        // passes them youngest first. For example, ages 3, 10, 7 become 10, 7, 3
                        // or 3, 7, 10.
                        if (CalcAgeBuy == 2)
                        {
                            chdList = Orez1.RezervasyonMusteri.Where(p => p.Titler == "Chd" || p.Titler.Contains("Inf")).OrderByDescending(c => c.Age).ToList();
                            // Under Samo only Chd titles count and infants are left out. Just the
                            // first AccomChildCount of them are kept, so AccomChildCount must have
                            // a value here.
                            if (Samo)
                            {
                                var ages = Orez1.RezervasyonMusteri.Where(p => p.Titler == "Chd").OrderByDescending(c => c.Age).ToList();
                                chdList = ages.Take((int)Orez1.AccomChildCount).ToList();
                            }
                            CHD = YasHesapla(chdList);
                        }
                        else
                        {
                            // When there are no children, CHD keeps the -1 ages (no child)
                            // built above from this booking's guests.
                            if (chdList.Count > 0)
                            {
                                if (Samo)
                                {
                                    var ages = Orez1.RezervasyonMusteri.Where(p => p.Titler == "Chd").OrderBy(c => c.Age).ToList();

                                    chdList = ages.Take((int)Orez1.AccomChildCount).ToList();
                                }
                                else
                                {
                                    chdList = Orez1.RezervasyonMusteri.Where(p => p.Titler == "Chd" || p.Titler.Contains("Inf")).OrderBy(c => c.Age).ToList();
                                }
                                    
                                CHD = YasHesapla(chdList);
                            }
                        }
                        hataMesaji = "(Err7)";
                        // Adults are counted by the titles Mrs, Mr and Grp, children by Chd, and
                        // infants by exactly Inf. This is narrower than the Contains test used for
                        // the age list.
                        int adultCount = Orez1.RezervasyonMusteri.Where(p => p.Titler == "Mrs" || p.Titler == "Mr" || p.Titler == "Grp").Count();
                        int chdCount = Orez1.RezervasyonMusteri.Where(p => p.Titler == "Chd").Count();
                        int infCount = Orez1.RezervasyonMusteri.Where(p => p.Titler == "Inf").Count();

                        // For multi-room bookings the counts become per-room values by integer
                        // division, e.g. 5 adults in 2 rooms gives 2, and 1 child in 2 rooms gives
                        // 0. Samo always divides; otherwise the counts are divided only when this
                        // voucher appears on a single row, and a voucher spread over several rows
                        // keeps its full counts.
                        if (Orez1.RoomNumber > 1)
                        {
                            var vchCount = RezervasyonList.Where(p => p.VoucherNumber == Orez1.VoucherNumber && p.Turu != "MS" && p.Turu != "MN").ToList();
                            if (Samo)
                            {
                                if (adultCount > 0)
                                {
                                    adultCount = adultCount / (int)Orez1.RoomNumber;
                                }
                                if (chdCount > 0)
                                {
                                    chdCount = chdCount / (int)Orez1.RoomNumber;
                                }
                                if (infCount > 0)
                                {
                                    infCount = infCount / (int)Orez1.RoomNumber;
                                }
                            }
                            else
                            {
                                if (vchCount.Count() == 1)
                                {
                                    if (adultCount > 0)
                                    {
                                        adultCount = adultCount / (int)Orez1.RoomNumber;
                                    }
                                    if (chdCount > 0)
                                    {
                                        chdCount = chdCount / (int)Orez1.RoomNumber;
                                    }
                                    if (infCount > 0)
                                    {
                                        infCount = infCount / (int)Orez1.RoomNumber;
                                    }
                                }
                            }
                        }
                        // PriceBuy ends true only if every contract checked returns true. A
                        // cancelled booking skips the sale-side checks, which leaves PriceBuy
                        // false until the buy-side loop sets it.
                        var PriceBuy = false;
                        if (!Orez1.CancelReservation)
                        {
                            foreach (int cid in ContractIdSale)
                            {
                                hataMesaji = "(Err8)";
                                // Any failure of the call is retried with the same arguments, with
                                // no limit on attempts.
                                while (true)
                                {
                                    try
                                    {
                                        // When recr.Type converts to 4, no call is made and
                                        // PriceBuy keeps its current value.
                                        if (Convert.ToInt32(recr.Type) != 4)
                                        {
                                            // Under Samo the booking's own AccomAdultPax and
                                            // AccomChildCount are sent, each 0 when null.
                                            // Otherwise the counts worked out above are sent, with
                                            // children and infants added together as the child
                                            // count.
                                            if (Samo)
                                            {
                                                PriceBuy = BelteTixMain.rClient.CheckContractAccState(Orez1.CheckInDate.Value, Orez1.CheckOutDate.Value, Orez1.SatisTarihi.Value, Orez1.RezervasyonMusteri[0].CrossHotelId, Orez1.RezervasyonMusteri[0].CrossRoomTypeId, cid, Orez1.AccomAdultPax.GetValueOrDefault(), Orez1.AccomChildCount.GetValueOrDefault(), CHD[0].Value, CHD[1].Value, CHD[2].Value, CHD[3].Value, CHD[4].Value, CHD[5].Value);

                                            }
                                            else
                                            {
                                                PriceBuy = BelteTixMain.rClient.CheckContractAccState(Orez1.CheckInDate.Value, Orez1.CheckOutDate.Value, Orez1.SatisTarihi.Value, Orez1.RezervasyonMusteri[0].CrossHotelId, Orez1.RezervasyonMusteri[0].CrossRoomTypeId, cid, (int)adultCount, (int)(chdCount + infCount), CHD[0].Value, CHD[1].Value, CHD[2].Value, CHD[3].Value, CHD[4].Value, CHD[5].Value);

                                            }
                                            
                                        }
                                        break;
                                    }
                                    catch
                                    {
                                    }
                                }
                                // The first contract without a price ends the scan, so later
                                // contracts in the list are not checked.
                                if (!PriceBuy)
                                {
                                    break;
                                }
                            }
                            if (!PriceBuy)
                            {
                                int tempIndex = RezervasyonList.FindIndex(p => p.SiraNo == Orez1.SiraNo);
                                gridView1.FocusedRowHandle = tempIndex;
                                gridView1.SelectRow(tempIndex);
                                RezervasyonList[tempIndex].ErrorMessage += "Fiyat Bulunamadı";
                                FiyatBulunamadi = true;
                            }
                        }
                        // Buy-side contracts are checked even for cancelled bookings. If
                        // ContractIdBuy is empty this loop does not run, and the sale-side result
                        // in PriceBuy stands.
                        foreach (int cid in ContractIdBuy)
                        {
                            hataMesaji = "(Err99)";
                            // This call has no retry loop, so a failure here goes straight to the
                            // outer catch and the method returns false without a message. The
                            // setting is stored in the CalcAgeSat field and recomputes the age
                            // order for each contract.
                            CalcAgeSat = BelteTixMain.rClient.GetContractCalcAge(cid);
                            if (CalcAgeSat == 2)
                            {
                                if (Samo)
                                {
                                    var ages = Orez1.RezervasyonMusteri.Where(p => p.Titler == "Chd").OrderByDescending(c => c.Age).ToList();
                                    chdList = ages.Take((int)Orez1.AccomChildCount).ToList();

                                }
                                else
                                {
                                    chdList = Orez1.RezervasyonMusteri.Where(p => p.Titler == "Chd" || p.Titler.Contains("Inf")).OrderByDescending(c => c.Age).ToList();

                                }
                                    
                                CHD = YasHesapla(chdList);
                            }
                            else
                            {
                                // This tests the chdList left by the earlier step, which under
                                // Samo may already be cut to AccomChildCount entries. When that
                                // list is empty, CHD keeps its previous value.
                                if (chdList.Count > 0)
                                {
                                    if (Samo)
                                    {
                                        var ages = Orez1.RezervasyonMusteri.Where(p => p.Titler == "Chd").OrderBy(c => c.Age).ToList();
                                        chdList = ages.Take((int)Orez1.AccomChildCount).ToList();

                                    }
                                    else
                                    {
                                        chdList = Orez1.RezervasyonMusteri.Where(p => p.Titler == "Chd" || p.Titler.Contains("Inf")).OrderBy(c => c.Age).ToList();

                                    }
                                        
                                    CHD = YasHesapla(chdList);
                                }
                            }
                            while (true)
                            {
                                try
                                {
                                    if (Convert.ToInt32(recr.Type) != 4)
                                    {
                                        if (Samo)
                                        {
                                            PriceBuy = BelteTixMain.rClient.CheckContractAccState(Orez1.CheckInDate.Value, Orez1.CheckOutDate.Value, Orez1.SatisTarihi.Value, Orez1.RezervasyonMusteri[0].CrossHotelId, Orez1.RezervasyonMusteri[0].CrossRoomTypeId, cid, Orez1.AccomAdultPax.GetValueOrDefault(), Orez1.AccomChildCount.GetValueOrDefault(), CHD[0].Value, CHD[1].Value, CHD[2].Value, CHD[3].Value, CHD[4].Value, CHD[5].Value);
                                        }
                                        else
                                        {
                                            PriceBuy = BelteTixMain.rClient.CheckContractAccState(Orez1.CheckInDate.Value, Orez1.CheckOutDate.Value, Orez1.SatisTarihi.Value, Orez1.RezervasyonMusteri[0].CrossHotelId, Orez1.RezervasyonMusteri[0].CrossRoomTypeId, cid, adultCount, (chdCount + infCount), CHD[0].Value, CHD[1].Value, CHD[2].Value, CHD[3].Value, CHD[4].Value, CHD[5].Value);
                                        }
                                    }
                                    break;
                                }
                                catch
                                {
                                }
                            }
                            if (!PriceBuy)
                            {
                                break;
                            }
                        }
                        // Marks the row the same way as a sale-side price failure and sets the
                        // same flag.
                        if (!PriceBuy)
                        {
                            int tempIndex = RezervasyonList.FindIndex(p => p.SiraNo == Orez1.SiraNo);
                            gridView1.FocusedRowHandle = tempIndex;
                            gridView1.SelectRow(tempIndex);
                            RezervasyonList[tempIndex].ErrorMessage += "Fiyat Bulunamadı";
                            FiyatBulunamadi = true;
                        }

                    }
                }
                // The bar is cleared before the summary, whether or not any failure was found.
                progressBarControl1.EditValue = 0;
                progressBarControl1.Properties.Maximum = 0;
                progressBarControl1.Properties.Minimum = 0;
                progressBarControl1.Update();
                progressBarControl1.PerformStep();
                // The message joins the text for each flag that was set. For example,
                // AlinmayanKontrat and FiyatBulunamadi together give the first and third texts in
                // that order. The row-level ErrorMessage values stay on the bookings after the
                // method returns.
                if (AlinmayanKontrat || SatilmayanKontrat || FiyatBulunamadi)
                {
                    string tp = "";
                    if (AlinmayanKontrat)
                    {
                        tp += "Alış Kontratı Bulunamadı,";

                    }
                    if (SatilmayanKontrat)
                    {
                        tp += "Satış Kontratı Bulunamadı,";
                    }
                    if (FiyatBulunamadi)
                    {
                        tp += "Fiyat Bulunamadı";
                    }
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, tp, false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                // Reaching this point means no flag was set. The bar is left visible with an empty
                // range, and the method returns true.
                progressBarControl1.Visible = true;
                progressBarControl1.EditValue = 0;
                progressBarControl1.Properties.Maximum = 0;
                progressBarControl1.Properties.Minimum = 0;
                progressBarControl1.Properties.Step = 1;
            }
            catch
            {
                returnStatu = false;
            }
            return returnStatu;
        }
    }
}
