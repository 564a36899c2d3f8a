/*
 * Imports the reservation rows in RezervasyonList in two passes and saves one reservation per
 * voucher. The validation pass checks every row for operator and cross ids, looks up contracts
 * through rClient.GetContractId and checks availability with CheckContractAccState. It only marks
 * rows and raises flags, and any flag stops the import before anything is saved. The build pass
 * groups rows by VoucherNumber, skips vouchers the operator already has, and builds a Reservation
 * with customers, one detail per row, buy and sale price lists from SearchHotels and daily
 * details, then saves it with UpdateReservation. Rows that are not imported collect in
 * Aktarilmayanlar and AktarilmayanKayitlar and are exported with HataliKayitlar. The file name is
 * marked with UpdateTextName(true) at the start and cleared in the finally block; the method also
 * reads and writes form fields such as CHD, Samo, SaleControl, recr, opr and the progress bars.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraPivotGrid;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

using BelteTix.Data;
using BelteTix.Framework;
using BelteTix.Integrations;
using System.Data.SqlClient;
using RestSharp;
using Newtonsoft.Json;
using Renlator.Library.Extensions;
using System.Drawing.Imaging;
using Chilkat;

using Amazon.S3;
using Amazon.S3.Model;
using Amazon.Runtime;
using Amazon;
using System.Web;
using Amazon.S3.Util;
using Amazon.S3.Transfer;
using Newtonsoft.Json.Linq;

#endregion  

namespace BelteTix
{ 
	public partial class TextIntegrationForm : XtraForm
    {
        /// <summary>
        /// Takes no arguments and returns nothing; results go to the grid selection, message boxes,
        /// the form's result lists and the exported sheet. The validation pass can end the method
        /// before anything is saved. If a remote call still fails on its third try, the exception
        /// leaves the method, and the finally block clears the file mark on the way out.
        /// </summary>
        private void BGExcel_Import()
        {
            // Per-run state is reset before anything else, so a repeated run does not carry
            // customers, cached reservations, errors or progress from an earlier import.
            ReservationCustomers = new List<Customer>();
            progressBarControl3.Properties.Maximum = 0;
            progressBarControl2.Properties.Maximum = 0;
            progressBarControl1.Properties.Maximum = 0;
            progressBarControl1.EditValue = 0;
            progressBarControl2.EditValue = 0;
            progressBarControl3.EditValue = 0;
            progressBarControl1.Refresh();
            progressBarControl2.Refresh();
            progressBarControl3.Refresh();
            KilitLiRez.Clear();
            cashReservation = new List<Reservation>();
            ErrorList = new List<Errors>();
            GC.Collect();
            // The file name is the last segment after a backslash, e.g. "a\b\res.xlsx" gives
            // "res.xlsx". A path with no backslash is used whole.
            string[] pathParts = recr.FilePath.Split('\\');
            string fileName = pathParts[pathParts.Count() - 1];

            returnMessage resultUp = new returnMessage();
            resultUp.ErrorType = 0;
            // The file is marked as in use on the server before work starts. This call and its
            // check sit before the try, so a failure here returns without running the finally
            // block that clears the mark.
            resultUp = BelteTixMain.rClient.UpdateTextName(fileName, true);

            if (resultUp.ErrorType != 0)
            {
                MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, resultUp.Message));
                return;
            }

            try
            {
            // These lists are cleared inside the try, so the finally block still clears the file
            // mark if anything from here on throws.
            HataliKayitlar.Clear();
            AktarilanKayitlar.Clear();
            RecordedVouchers = new List<returnMessage>();
            List<TextRezervasyon> rzvL = new List<TextRezervasyon>();
            List<TextRezervasyon> C_rzvL = new List<TextRezervasyon>();
            Aktarilmayanlar = new List<TextRezervasyon>();

            // A row with a null or zero OperatorId blocks the whole import. Only the first such
            // row is focused in the grid; no rows are checked further and nothing is saved.
            var tamimKontrol = RezervasyonList.Where(item => item.OperatorId == null || item.OperatorId == 0).FirstOrDefault();
            if (tamimKontrol != null)
            {
                // The list index found by SiraNo is used directly as the grid row handle, so this
                // relies on the grid rows being in the same order as RezervasyonList.
                var SiraNo = RezervasyonList.FindIndex(p => p.SiraNo == tamimKontrol.SiraNo);
                gridView1.FocusedRowHandle = SiraNo;
                gridView1.SelectRow(SiraNo);
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Lütfen Bütün Tanımları Yapınız \r\n Operatör Tanımı Eksik"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                progressBarControl1.EditValue = 0;
                progressBarControl1.Properties.Maximum = 0;
                progressBarControl1.Properties.Minimum = 0;
                progressBarControl1.Update();
                // This branch does not return. Control passes over the else block and reaches the
                // finally block, so the file mark is still cleared.
                progressBarControl1.PerformStep();
            }
            else
            {

                // The three flags gather results over all rows, so every failing row gets its
                // ErrorMessage marked. One combined message is shown after the loop.
                bool SatKontratOku = false, AlKontratOku = false, FiyatOkuma = false;
                string Hata = "";
                foreach (var Orez in RezervasyonList)
                {
                    // A guest whose cross board, hotel or room type id is zero stops the
                    // validation at the first such guest. Only that row is focused, and the method
                    // returns through the finally block without saving.
                    foreach (TextRezervasyonMusteri guest in Orez.RezervasyonMusteri.Where(p => p.CrossBoardId == 0 || p.CrossHotelId == 0 || p.CrossRoomTypeId == 0).ToList())
                    {
                        var SiraNo = RezervasyonList.FindIndex(p => p.SiraNo == Orez.SiraNo);
                        gridView1.FocusedRowHandle = SiraNo;
                        gridView1.SelectRow(SiraNo);
                        XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Lütfen Bütün Tanımları Yapınız"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        progressBarControl1.EditValue = 0;
                        progressBarControl1.Properties.Maximum = 0;
                        progressBarControl1.Properties.Minimum = 0;
                        progressBarControl1.Update();
                        progressBarControl1.PerformStep();

                        return;
                    }
                    // Contract ids looked up with type 1 are used later, in the build pass, as
                    // sale contracts. All lookups use the first guest's cross ids together with
                    // the row's check-in, check-out and sale dates.
                    List<int> ALI = new List<int>();
                    // Tries the remote call up to three times: a failure is logged through
                    // AddError and retried, and the third one ends the import with its error. The
                    // same pattern is repeated for every remote call below.
                    for (int deneme = 1; ; deneme++)
                    {
                        try
                        {
                            ALI = BelteTixMain.rClient.GetContractId(1, Orez.OperatorId.Value, Orez.RezervasyonMusteri[0].CrossBoardId, 
                                Orez.RezervasyonMusteri[0].CrossHotelId, Orez.RezervasyonMusteri[0].CrossRoomTypeId, Orez.CheckInDate.Value, 
                                Orez.CheckOutDate.Value, Orez.SatisTarihi.Value);
                        }
                        catch (Exception exc) when (deneme < 3)
                        {
                            try
                            {
                                StackTrace stackTrace = new StackTrace(exc, true);
                                AddError("GetContractId()", stackTrace.ToString());
                            }
                            catch { }

                            continue;
                        }
                        break;
                    }
                    // An empty type 1 result marks the row and sets AlKontratOku, but validation
                    // of the row goes on to the type 0 lookup.
                    if (ALI.Count == 0)
                    {
                        var SiraNo = RezervasyonList.FindIndex(p => p.SiraNo == Orez.SiraNo);
                        gridView1.FocusedRowHandle = SiraNo;
                        gridView1.SelectRow(SiraNo);
                        AlKontratOku = true;
                        RezervasyonList[SiraNo].ErrorMessage += "Satış Kontratı Bulunamadı ";
                    }
                    Hata = "(Err5)";
                    List<int> SAT = new List<int>();
                    // When SaleControl is set, the type 0 lookup is skipped and SAT stays empty.
                    // The row still enters the block below through the "|| SaleControl" test.
                    if (!SaleControl)
                    {
                        for (int deneme = 1; ; deneme++)
                        {
                            try
                            {
                                SAT = BelteTixMain.rClient.GetContractId(0, Orez.OperatorId.Value, Orez.RezervasyonMusteri[0].CrossBoardId, Orez.RezervasyonMusteri[0].CrossHotelId, Orez.RezervasyonMusteri[0].CrossRoomTypeId, Orez.CheckInDate.Value, Orez.CheckOutDate.Value, Orez.SatisTarihi.Value);
                            }
                            catch (Exception exc) when (deneme < 3)
                            {
                                try
                                {
                                    StackTrace stackTrace = new StackTrace(exc, true);
                                    AddError("GetContractId()", stackTrace.ToString());
                                }
                                catch { }
                                continue;
                            }
                            break;
                        }
                        if (SAT.Count == 0)
                        {
                            var SiraNo = RezervasyonList.FindIndex(p => p.SiraNo == Orez.SiraNo);
                            gridView1.FocusedRowHandle = SiraNo;
                            gridView1.SelectRow(SiraNo);
                            SatKontratOku = true;
                            RezervasyonList[SiraNo].ErrorMessage += "Alış Kontratı Bulunamadı ";
                            // A row with no type 0 contract is marked and skips its price checks
                            // entirely; SatKontratOku makes the import stop after the loop.
                            continue;
                        }
                    }
                    if (SAT.Count > 0 || SaleControl)
                    {
                        // Guests are counted by their Titler text. For example, "Mr", "Mrs",
                        // "Chd", "Inf" gives Adults 2, Chds 1, BabyS 1, and Cocuklar holds the
                        // "Chd" and "Inf" guests. Guests with any other title are counted in none
                        // of these.
                        var Cocuklar = Orez.RezervasyonMusteri.Where(p => p.Titler == "Chd" || p.Titler.Contains("Inf")).ToList();
                        int? Adults = Orez.RezervasyonMusteri.Where(p => p.Titler == "Mrs" || p.Titler == "Mr" || p.Titler == "Grp").Count();
                        int? Chds = Orez.RezervasyonMusteri.Where(p => p.Titler == "Chd").Count();
                        int? BabyS = Orez.RezervasyonMusteri.Where(p => p.Titler == "Inf").Count();
                        // CHD is a form field holding the child ages that YasHesapla derives from
                        // the ordered child list. It is overwritten again below once the
                        // contract's CalcAge is known, because that value decides the order of the
                        // children.
                        CHD = YasHesapla(Cocuklar);
                        Hata = "(Err6)";
                        int? CalcAge = 0;
                        bool Sonuc = false;
                        // The CalcAge lookup and the availability check that follows both need a
                        // type 0 contract, so they run only when SaleControl is off.
                        if (!SaleControl)
                        {
                            for (int deneme = 1; ; deneme++)
                            {
                                try
                                {
                                    CalcAge = BelteTixMain.rClient.GetContractCalcAge(SAT[0]);
                                }
                                catch (Exception exc) when (deneme < 3)
                                {
                                    try
                                    {
                                        StackTrace stackTrace = new StackTrace(exc, true);
                                        AddError("GetContractCalcAge()", stackTrace.ToString());
                                    }
                                    catch { }
                                    continue;
                                }
                                break;
                            }

                            // When the contract's CalcAge is 2, children are ordered oldest first;
                            // otherwise youngest first. With Samo set, only "Chd" guests are used,
                            // cut to AccomChildCount after ordering, e.g. ages 12, 8, 3 with
                            // AccomChildCount 2 keep 12 and 8 here, or 3 and 8 in the other order.
                            if (CalcAge == 2)
                            {
                                Cocuklar = Orez.RezervasyonMusteri.Where(p => p.Titler == "Chd" || p.Titler.Contains("Inf")).ToList().OrderByDescending(c => c.Age).ToList();
                                if (Samo)
                                {
                                    var childGuests = Orez.RezervasyonMusteri.Where(p => p.Titler == "Chd").ToList().OrderByDescending(c => c.Age).ToList();
                                    Cocuklar = childGuests.Take((int)Orez.AccomChildCount).ToList();
                                }
                                CHD = YasHesapla(Cocuklar);
                            }
                            else
                            {
                                if (Cocuklar.Count > 0)
                                {
                                    if (Samo)
                                    {
                                        var childGuests = Orez.RezervasyonMusteri.Where(p => p.Titler == "Chd").ToList().OrderBy(c => c.Age).ToList();
                                        Cocuklar = childGuests.Take((int)Orez.AccomChildCount).ToList();
                                    }
                                    else
                                        Cocuklar = Orez.RezervasyonMusteri.Where(p => p.Titler == "Chd" || p.Titler.Contains("Inf")).ToList().OrderBy(c => c.Age).ToList();

                                    CHD = YasHesapla(Cocuklar);
                                }
                            }

                            Hata = "(Err7)";
                            // For multi-room rows the pax counts become per-room counts by integer
                            // division, e.g. 5 adults over RoomNumber 2 gives 2. Without Samo the
                            // division happens only when this voucher has a single row whose Turu
                            // is neither "MS" nor "MN".
                            if (Orez.RoomNumber > 1)
                            {
                                var voucherRows = RezervasyonList.Where(p => p.VoucherNumber == Orez.VoucherNumber && p.Turu != "MS" && p.Turu != "MN").ToList();
                                if (Samo)
                                {
                                    if (Adults > 0)
                                        Adults = Adults / Orez.RoomNumber;

                                    if (Chds > 0)
                                        Chds = Chds / Orez.RoomNumber;

                                    if (BabyS > 0)
                                        BabyS = BabyS / Orez.RoomNumber;
                                }
                                else
                                {
                                    if (voucherRows.Count() == 1)
                                    {
                                        if (Adults > 0)
                                            Adults = Adults / Orez.RoomNumber;

                                        if (Chds > 0)
                                            Chds = Chds / Orez.RoomNumber;

                                        if (BabyS > 0)
                                            BabyS = BabyS / Orez.RoomNumber;
                                    }
                                }
                            }
                            // Sonuc is reset before the type 0 availability checks. For cancelled
                            // rows these checks are skipped, so Sonuc keeps false and the row is
                            // then judged only by the type 1 loop below.
                            Sonuc = false;
                            if (!Orez.CancelReservation)
                            {
                                foreach (int kt in SAT)
                                {
                                    Hata = "(Err8)";
                                    for (int deneme = 1; ; deneme++)
                                    {
                                        try
                                        {
                                            // When recr.Type is 4 the availability call is
                                            // skipped, and Sonuc keeps whatever value it had
                                            // before. With Samo the accommodation pax fields are
                                            // sent; otherwise the counted adults plus the children
                                            // and infants added together. CHD must hold at least
                                            // six entries, all with values, since each is read
                                            // with .Value.
                                            if (recr.Type != 4)
                                            {
                                                if (Samo)
                                                    Sonuc = BelteTixMain.rClient.CheckContractAccState(Orez.CheckInDate.Value, Orez.CheckOutDate.Value, Orez.SatisTarihi.Value, Orez.RezervasyonMusteri[0].CrossHotelId, Orez.RezervasyonMusteri[0].CrossRoomTypeId, kt, Orez.AccomAdultPax.GetValueOrDefault(), Orez.AccomChildCount.GetValueOrDefault(), CHD[0].Value, CHD[1].Value, CHD[2].Value, CHD[3].Value, CHD[4].Value, CHD[5].Value);
                                                else
                                                    Sonuc = BelteTixMain.rClient.CheckContractAccState(Orez.CheckInDate.Value, Orez.CheckOutDate.Value, Orez.SatisTarihi.Value, Orez.RezervasyonMusteri[0].CrossHotelId, Orez.RezervasyonMusteri[0].CrossRoomTypeId, kt, Adults.GetValueOrDefault(), Chds.GetValueOrDefault() + BabyS.GetValueOrDefault(), CHD[0].Value, CHD[1].Value, CHD[2].Value, CHD[3].Value, CHD[4].Value, CHD[5].Value);
                                            }
                                        }
                                        catch (Exception exc) when (deneme < 3)
                                        {
                                            try
                                            {
                                                StackTrace stackTrace = new StackTrace(exc, true);
                                                AddError("CheckContractAccState()", stackTrace.ToString());
                                            }
                                            catch { }

                                            continue;
                                        }
                                        break;
                                    }
                                    // The first contract that reports no availability ends the
                                    // loop, so Sonuc is true afterwards only if every contract in
                                    // SAT passed.
                                    if (Sonuc == false)
                                        break;
                                }
                                // A failed check marks the row and sets FiyatOkuma. Unlike a
                                // missing contract, this does not skip the type 1 checks that
                                // follow.
                                if (Sonuc == false)
                                {
                                    var SiraNo = RezervasyonList.FindIndex(p => p.SiraNo == Orez.SiraNo);
                                    gridView1.FocusedRowHandle = SiraNo;
                                    gridView1.SelectRow(SiraNo);
                                    RezervasyonList[SiraNo].ErrorMessage += "Fiyat Bulunamadı";
                                    FiyatOkuma = true;
                                }
                            }
                        }
                        // The type 1 contracts are checked the same way, but each contract's own
                        // CalcAge decides the child order before its availability call. This runs
                        // whether or not SaleControl is set and also for cancelled rows.
                        foreach (int kt in ALI)
                        {
                            Hata = "(Err99)";
                            // This lookup writes the form field CalcAgeSat and has no retry loop,
                            // so an exception here ends the import through the finally block.
                            CalcAgeSat = BelteTixMain.rClient.GetContractCalcAge(kt);
                            if (CalcAgeSat == 2)
                            {
                                if (Samo)
                                {
                                    var childGuests = Orez.RezervasyonMusteri.Where(p => p.Titler == "Chd").ToList().OrderByDescending(c => c.Age).ToList();
                                    Cocuklar = childGuests.Take((int)Orez.AccomChildCount).ToList();
                                }
                                else
                                    Cocuklar = Orez.RezervasyonMusteri.Where(p => p.Titler == "Chd" || p.Titler.Contains("Inf")).ToList().OrderByDescending(c => c.Age).ToList();
                                CHD = YasHesapla(Cocuklar);
                            }
                            else
                            {
                                if (Cocuklar.Count > 0)
                                {
                                    if (Samo)
                                    {
                                        var childGuests = (Orez.RezervasyonMusteri.Where(p => p.Titler == "Chd").ToList().OrderBy(c => c.Age)).ToList();
                                        Cocuklar = childGuests.Take((int)Orez.AccomChildCount).ToList();
                                    }
                                    else
                                        Cocuklar = Orez.RezervasyonMusteri.Where(p => p.Titler == "Chd" || p.Titler.Contains("Inf")).ToList().OrderBy(c => c.Age).ToList();
                                    CHD = YasHesapla(Cocuklar);
                                }
                            }
                            for (int deneme = 1; ; deneme++)
                            {
                                try
                                {
                                    if (recr.Type != 4)
                                    {
                                        if (Samo)
                                            Sonuc = BelteTixMain.rClient.CheckContractAccState(Orez.CheckInDate.Value, Orez.CheckOutDate.Value, Orez.SatisTarihi.Value, Orez.RezervasyonMusteri[0].CrossHotelId, Orez.RezervasyonMusteri[0].CrossRoomTypeId, kt, Orez.AccomAdultPax.GetValueOrDefault(), Orez.AccomChildCount.GetValueOrDefault(), CHD[0].Value, CHD[1].Value, CHD[2].Value, CHD[3].Value, CHD[4].Value, CHD[5].Value);
                                        else
                                            Sonuc = BelteTixMain.rClient.CheckContractAccState(Orez.CheckInDate.Value, Orez.CheckOutDate.Value, Orez.SatisTarihi.Value, Orez.RezervasyonMusteri[0].CrossHotelId, Orez.RezervasyonMusteri[0].CrossRoomTypeId, kt, Adults.GetValueOrDefault(), Chds.GetValueOrDefault() + BabyS.GetValueOrDefault(), CHD[0].Value, CHD[1].Value, CHD[2].Value, CHD[3].Value, CHD[4].Value, CHD[5].Value);
                                    }
                                }
                                catch (Exception exc) when (deneme < 3)
                                {
                                    try
                                    {
                                        StackTrace stackTrace = new StackTrace(exc, true);
                                        AddError("CheckContractAccState()", stackTrace.ToString());
                                    }
                                    catch { }
                                    continue;
                                }
                                break;
                            }
                            if (Sonuc == false)
                                break;
                        }
                        // If ALI is empty, this loop never runs and Sonuc keeps its value from the
                        // type 0 checks. With SaleControl set, that value is the initial false.
                        if (Sonuc == false)
                        {
                            var SiraNo = RezervasyonList.FindIndex(p => p.SiraNo == Orez.SiraNo);
                            gridView1.FocusedRowHandle = SiraNo;
                            gridView1.SelectRow(SiraNo);
                            RezervasyonList[SiraNo].ErrorMessage += "Fiyat Bulunamadı";
                            FiyatOkuma = true;
                        }
                    }
                }
                progressBarControl1.EditValue = 0;
                progressBarControl1.Properties.Maximum = 0;
                progressBarControl1.Properties.Minimum = 0;
                progressBarControl1.Update();
                progressBarControl1.PerformStep();
                // Temporary ids count upward from int.MinValue, so they are negative and distinct
                // within one run. Reservations, customers, reservation customers, details and
                // detail customers all draw from this one counter.
                int nextTempId = int.MinValue;

                // Each raised flag adds its text to a single message. Any flag returns here, so no
                // voucher is saved when any row failed validation.
                if (SatKontratOku || AlKontratOku || FiyatOkuma)
                {
                    string message = "";
                    if (SatKontratOku)
                    {
                        message += "Alış Kontratı Bulunamadı,";
                    }
                    if (AlKontratOku)
                    {
                        message += "Satış Kontratı Bulunamadı,";
                    }
                    if (FiyatOkuma)
                    {
                        message += "Fiyat Bulunamadı";
                    }
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, message), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // GroupBy keeps the order in which each voucher first appears, so reservations are
                // built in file order, e.g. rows with vouchers A, B, A give A then B.
                List<string> Vchr = RezervasyonList.GroupBy(g => g.VoucherNumber).Select(s => s.Key).ToList();
                if (Vchr.Count == 0)
                    return;

                GetFlightsYetkiKodu();

                // Each voucher becomes one Reservation. The rows of that voucher become its
                // details, and all of their guests become its customers.
                foreach (string voucher in Vchr)
                {
                    rzvL = RezervasyonList.Where(p => p.VoucherNumber == voucher).ToList();

                    Reservation Yeni = new Reservation();
                    Yeni.State = State.New;
                    // The reservation takes the first temporary id drawn for this voucher; the
                    // details below point back to it through ReservationId.
                    Yeni.RecId = nextTempId;
                    nextTempId++;

                    Yeni.OperatorId = rzvL[0].OperatorId;
                    Yeni.Authority = recr.Authority;
                    // The reservation spans the earliest check-in and latest check-out of its
                    // rows, e.g. rows 1–5 and 3–9 give 1 to 9. The sale date and operator come
                    // from the first row only.
                    Yeni.BeginDate = rzvL.OrderBy(p => p.CheckInDate).ToList()[0].CheckInDate;
                    Yeni.EndDate = rzvL.OrderByDescending(p => p.CheckOutDate).ToList()[0].CheckOutDate;
                    Yeni.BuySaleDate = rzvL[0].SatisTarihi;
                    Yeni.RecordDate = DateTime.Now;
                    Yeni.RecordUser = BelteTixMain.bizimUser.UserCode;

                    Yeni.Voucher = voucher;
                    Yeni.ReservationCustomers = new List<ReservationCustomer>();
                    Yeni.ReservationDetails = new List<ReservationDetail>();

                    // If the operator already has this voucher, every row of the voucher is marked
                    // with ResInfo "Mevcut Kayıt", set aside in Aktarilmayanlar, and nothing is
                    // built for it.
                    var existingVouchers = BelteTixMain.rClient.GetVoucherForOperator(new List<string>() { voucher }, rzvL[0].OperatorId.GetValueOrDefault(), false);
                    if (existingVouchers.Count > 0)
                    {
                        rzvL.ForEach(p => p.ResInfo = "Mevcut Kayıt");
                        Aktarilmayanlar.AddRange(rzvL);
                        continue;
                    }

                    // Reservation customers are added in row order, then guest order. The detail
                    // loop below relies on this order to find each guest's customer by position.
                    foreach (var item in rzvL)
                    {
                        foreach (var guest in item.RezervasyonMusteri)
                        {
                            // Each guest uses two ids: one for the new Customer and one for the
                            // ReservationCustomer, which then points at the Customer through
                            // CustomerId.
                            ReservationCustomer ResCustomer = new ReservationCustomer() { Customer = new Customer() };
                            ResCustomer.Customer.RecId = nextTempId;
                            nextTempId++;
                            // FirstOrDefault on operatorList is dereferenced directly, so the
                            // operator must be present in BelteTixMain.operatorList.
                            ResCustomer.Customer.Country = BelteTixMain.operatorList.Where(p => p.RecId == Yeni.OperatorId).FirstOrDefault().CountryId;

                            ResCustomer.Customer.FirstName = guest.FirstName;
                            ResCustomer.Customer.Titler = guest.Titler;
                            ResCustomer.Customer.LastName = guest.LastName;
                            ResCustomer.Customer.BirthDate = guest.BirthDate;

                            // CalcAge is 1 only when the birth date converts to exactly today's
                            // date; any other date gives 0.
                            if (Convert.ToDateTime(guest.BirthDate) == DateTime.Today)
                            {
                                ResCustomer.Customer.CalcAge = 1;
                            }
                            else
                            {
                                ResCustomer.Customer.CalcAge = 0;
                            }
                            ResCustomer.Customer.Age = (byte?)guest.Age;
                            ResCustomer.Customer.State = State.New;
                            ResCustomer.Reservation = Yeni;
                            ResCustomer.State = State.New;
                            ResCustomer.RecId = nextTempId;
                            nextTempId++;
                            ResCustomer.CustomerId = ResCustomer.Customer.RecId;
                            // The transfer type comes from the operator's TransferType, or from
                            // TransferTipi when that is null. Either value is then narrowed to
                            // byte.
                            ResCustomer.SrcTransferType = (byte)(BelteTixMain.operatorList.Where(p => p.RecId == Yeni.OperatorId.GetValueOrDefault()).FirstOrDefault().TransferType ?? TransferTipi);
                            ResCustomer.TrgTransferType = (byte)(BelteTixMain.operatorList.Where(p => p.RecId == Yeni.OperatorId.GetValueOrDefault()).FirstOrDefault().TransferType ?? TransferTipi);

                            // The first guest's Transfer text decides the transfer type for every
                            // guest of the row. It is matched against the Remark of
                            // ServiceTypeList after trimming; a non-empty text with no match
                            // clears both types to null.
                            if (!string.IsNullOrEmpty(item.RezervasyonMusteri[0].Transfer))
                            {
                                var serviceType = this.ServiceTypeList.Where(g => g.Remark == item.RezervasyonMusteri[0].Transfer.Trim()).FirstOrDefault();
                                if (serviceType != null)
                                {
                                    ResCustomer.SrcTransferType = serviceType.RecId;
                                    ResCustomer.TrgTransferType = serviceType.RecId;
                                }
                                else
                                {
                                    ResCustomer.SrcTransferType = null;
                                    ResCustomer.TrgTransferType = null;
                                }
                            }
                            Yeni.ReservationCustomers.Add(ResCustomer);
                        }
                    }

                    #region ReservationDetail

                    // One ReservationDetail is built per row of the voucher. The contract lookup
                    // repeats here, because the validation pass kept only its flags and not the
                    // ids.
                    foreach (var Orez in rzvL)
                    {
                        // Child ages are recomputed per row, youngest first, and the pax counts
                        // here are not divided by RoomNumber as they were during validation.
                        var Cocuklar = Orez.RezervasyonMusteri.Where(p => p.Titler == "Chd" || p.Titler.Contains("Inf")).ToList().OrderBy(p => p.Age).ToList();
                        CHD = YasHesapla(Cocuklar);
                        int? Adults = Orez.RezervasyonMusteri.Where(p => p.Titler == "Mrs" || p.Titler == "Mr" || p.Titler == "Grp").Count();
                        int? Chds = Orez.RezervasyonMusteri.Where(p => p.Titler == "Chd").Count();
                        int? BabyS = Orez.RezervasyonMusteri.Where(p => p.Titler == "Inf").Count();
                        bool alsat = false;
                        bool fiyatbul = false;
                        List<int> SAT = new List<int>();
                        if (!SaleControl)
                        {
                            for (int deneme = 1; ; deneme++)
                            {
                                try
                                {
                                    // Type 0 ids fill ContractId and BuyInvContractId; a second
                                    // id, if present, fills ContractId2 and BuyInvContractId2. Ids
                                    // after the second are not used.
                                    SAT = BelteTixMain.rClient.GetContractId(0, Yeni.OperatorId.Value, Orez.RezervasyonMusteri[0].CrossBoardId, 
                                        Orez.RezervasyonMusteri[0].CrossHotelId, Orez.RezervasyonMusteri[0].CrossRoomTypeId, Orez.CheckInDate.Value, 
                                        Orez.CheckOutDate.Value, Orez.SatisTarihi.Value);
                                }
                                catch (Exception exc) when (deneme < 3)
                                {
                                    try
                                    {
                                        StackTrace stackTrace = new StackTrace(exc, true);
                                        AddError("GetContractId()", stackTrace.ToString());
                                    }
                                    catch { }
                                    continue;
                                }
                                break;
                            }
                        }
                            ReservationDetail Odet = new ReservationDetail();
                        if (SAT.Count > 0 || SaleControl)
                        {
                            alsat = true;
                            if (SAT.Count > 0)
                            {
                                Odet.ContractId = SAT[0];
                                Odet.BuyInvContractId = SAT[0];
                            }

                            if (SAT.Count > 1)
                            {
                                Odet.BuyInvContractId2 = SAT[1];
                                Odet.ContractId2 = SAT[1];
                            }

                            int? CalcAge = 0;
                            // The CalcAge of the first type 0 contract decides the child order for
                            // this detail: 2 gives oldest first, any other value youngest first.
                            // With SaleControl set it stays 0, so the order is youngest first.
                            if (!SaleControl)
                            {
                                for (int deneme = 1; ; deneme++)
                                {
                                    try
                                    {
                                        CalcAge = BelteTixMain.rClient.GetContractCalcAge(Odet.ContractId.Value);
                                    }
                                    catch when (deneme < 3)
                                    {
                                        continue;
                                    }
                                    break;
                                }
                            }
                            if (CalcAge == 2)
                            {
                                Cocuklar = Orez.RezervasyonMusteri.Where(p => p.Titler == "Chd" || p.Titler.Contains("Inf")).ToList().OrderByDescending(c => c.Age).ToList();
                                CHD = YasHesapla(Cocuklar);
                            }
                            else
                            {
                                Cocuklar = Orez.RezervasyonMusteri.Where(p => p.Titler == "Chd" || p.Titler.Contains("Inf")).ToList().OrderBy(c => c.Age).ToList();
                                CHD = YasHesapla(Cocuklar);
                            }
                        }
                        // A row with no type 0 contract gets no detail when SaleControl is off.
                        // Its guests were already added to Yeni.ReservationCustomers above and
                        // stay there, and the reservation's Remark becomes "H".
                        if (SaleControl == false && SAT.Count == 0)
                        {
                            Yeni.Remark = "H";
                            Orez.ResInfo += "Alış Kontratı Bulunamadı";
                            Aktarilmayanlar.Add(Orez);
                            continue;
                        }
                        // AccommodationType starts from the row's Adult count and is replaced by
                        // AccomAdultPax when that is positive; only in that case is
                        // CalcAcommodationType set to the same value.
                        Odet.AccommodationType = (byte?)Orez.Adult;
                        Odet.CalcAcommodationType = 0;
                        if (Orez.AccomAdultPax > 0)
                        {
                            Odet.AccommodationType = (byte?)Orez.AccomAdultPax;
                            Odet.CalcAcommodationType = (byte?)Orez.AccomAdultPax;
                        }

                        if (Orez.AccomChildCount > 0)
                        {
                            Odet.CalcChild = (byte?)Orez.AccomChildCount;
                        }

                        Odet.State = State.New;
                        Odet.RecId = nextTempId;
                        nextTempId++;
                        Odet.Reservation = Yeni;
                        Odet.Adult = (byte?)Adults;
                        Odet.Child = (byte?)Chds;
                        Odet.Baby = (byte?)BabyS;

                        Odet.ReservationId = Yeni.RecId;
                        Odet.HotelId = Orez.RezervasyonMusteri[0].CrossHotelId;
                        Odet.BuyOperatorId = Yeni.OperatorId;
                        Odet.SaleOperatorId = Yeni.OperatorId;
                        Odet.CheckinDate = Orez.CheckInDate;
                        Odet.CheckOutDate = Orez.CheckOutDate;
                        Odet.RoomTypeId = Orez.RezervasyonMusteri[0].CrossRoomTypeId;
                        Odet.BoardId = Orez.RezervasyonMusteri[0].CrossBoardId;
                        Odet.BuyBoardId = Orez.RezervasyonMusteri[0].CrossBoardId;
                        Odet.SaleBoardId = Orez.RezervasyonMusteri[0].CrossBoardId;
                        Odet.BuyBabyFree = false;
                        Odet.SaleBabyFree = false;
                        Odet.RoomNumber = 1;
                        Odet.Authority = recr.Authority;
                        Odet.RecordDate = DateTime.Now;
                        Odet.RecordSource = 1;
                        Odet.RecordUser = BelteTixMain.bizimUser.UserCode;
                        Odet.HtConfirme = 4;
                        Odet.OpConfirme = 4;
                        Odet.Quata = quata;
                        Odet.PrintState = 1;
                        Odet.InvoiceSale = 1;
                        Odet.InvoicePurchase = 1;
                        Odet.ReservationType = 1;

                        // For new rows on the voucher held in AlSat, its SaleDate replaces the
                        // row's sale date. This must stay before BuySaleDate and SaleDate are
                        // copied below, which then use the new date. The contract lookup above
                        // already used the old one.
                        if (Orez.Turu == "Yeni")
                        {
                            Odet.ReservationType = 1;
                            if(Orez.VoucherNumber == AlSat.Voucher)
                                Orez.SatisTarihi = AlSat.SaleDate ?? Orez.SatisTarihi;
                        }

                         // Odet.TransferType follows the same rule as the customers above: the
                         // operator's TransferType, or TransferTipi when that is null.
                         Odet.TransferType = (byte)(BelteTixMain.operatorList.Where(p => p.RecId == Orez.OperatorId.GetValueOrDefault()).FirstOrDefault().TransferType ?? TransferTipi);
                        Odet.BuySaleDate = Orez.SatisTarihi;
                        Odet.SaleDate = Orez.SatisTarihi;
                        Odet.BuyHotelId = Orez.RezervasyonMusteri[0].CrossHotelId;
                        Odet.SaleHotelId = Orez.RezervasyonMusteri[0].CrossHotelId;


                        Odet.BuyCheckinDate = Orez.CheckInDate;
                        Odet.SaleCheckOutDate = Orez.CheckOutDate;
                        Odet.BuyCheckOutDate = Orez.CheckOutDate;
                        Odet.SaleCheckinDate = Orez.CheckInDate;
                        Odet.BuyInvoice = 1;
                        Odet.SaleInvoice = 1;
                        Odet.BuyChild = Odet.Child;
                        Odet.SaleChild = Odet.Child;

                        Odet.BuyAccommodationType = (byte?)Adults;
                        Odet.SaleAccommodationType = (byte?)Adults;
                        Odet.BuyRoomTypeId = Orez.RezervasyonMusteri[0].CrossRoomTypeId;
                        Odet.SaleRoomTypeId = Orez.RezervasyonMusteri[0].CrossRoomTypeId;
                        Odet.ReservationStatus = 1;
                        Odet.BuyBoardId = Orez.RezervasyonMusteri[0].CrossBoardId;
                        Odet.Balloon = 0;
                        Odet.ReservationDetailCustomers = new List<ReservationDetailCustomer>();
                        // These replace the 4s set above with the operator's and hotel's Confirme,
                        // falling back to 5. The hotel must be present in BelteTixMain.hotelList,
                        // because FirstOrDefault is dereferenced directly.
                        Odet.OpConfirme = BelteTixMain.operatorList.Where(p => p.RecId == Orez.OperatorId.GetValueOrDefault()).FirstOrDefault().Confirme ?? 5;
                        Odet.HtConfirme = BelteTixMain.hotelList.Where(p => p.RecId == Odet.HotelId.GetValueOrDefault()).FirstOrDefault().Confirme ?? 5;
                        // A quota marker already in the row's ErrorMessage gives Quata 3 before
                        // any price is read.
                        if (Orez.ErrorMessage.Contains("QUOTA AŞIMI,"))
                        {
                            Odet.Quata = 3;
                        }

                        // Type 1 ids fill the Sale contract fields, the first into SaleContractId
                        // and SaleInvContractId and a second into the "2" fields. fiyatbul records
                        // that a sale price search should run.
                        List<int> Contractors = new List<int>();
                        for (int deneme = 1; ; deneme++)
                        {
                            try
                            {
                                Contractors = BelteTixMain.rClient.GetContractId(1, Orez.OperatorId.Value, Odet.BoardId.Value, Odet.HotelId.Value, Odet.RoomTypeId.Value, Odet.CheckinDate.Value, Odet.CheckOutDate.Value, Odet.BuySaleDate.Value);
                            }
                            catch when (deneme < 3)
                            {
                                continue;
                            }
                            break;
                        }
                        if (Contractors.Count > 0)
                        {
                            fiyatbul = true;
                            Odet.SaleContractId = Contractors[0];
                            Odet.SaleInvContractId = Contractors[0];
                            if (Contractors.Count > 1)
                            {
                                Odet.SaleContractId2 = Contractors[1];
                                Odet.SaleInvContractId2 = Contractors[1];
                            }
                        }
                        else
                        {
                            // A row with no sale contract goes to Aktarilmayanlar but keeps being
                            // built, so its detail can still be saved with only buy prices.
                            Orez.ResInfo += "Satış Kontratı Bulunamadı";
                            Aktarilmayanlar.Add(Orez);
                        }

                        List<short> del = new List<short>();
                        List<int> dep = new List<int>();
                        List<PriceList> AlisPrice = new List<PriceList>();
                        // This guest's position in Yeni.ReservationCustomers is the number of
                        // guests in the earlier rows of this voucher, e.g. rows with 2 and 3
                        // guests put the third row's first guest at index 5. Rows skipped by
                        // continue are still counted, as they were all added above.
                        int musteriSira = rzvL.Take(rzvL.IndexOf(Orez)).Sum(r => r.RezervasyonMusteri.Count());
                        foreach (var item in Orez.RezervasyonMusteri)
                        {
                            var ResMusteri = Yeni.ReservationCustomers[musteriSira];
                            musteriSira++;
                            var Rmusteri = new ReservationDetailCustomer() { Customer = new Customer() };
                            Rmusteri.Customer.FirstName = item.FirstName;
                            Rmusteri.Customer.LastName = item.LastName;
                            Rmusteri.Customer.BirthDate = item.BirthDate;
                            Rmusteri.Customer.Titler = item.Titler;
                            Rmusteri.Customer.Country = BelteTixMain.operatorList.Where(p => p.RecId == Yeni.OperatorId).FirstOrDefault().CountryId;

                            if (Convert.ToDateTime(Rmusteri.Customer.BirthDate) == DateTime.Today)
                            {
                                Rmusteri.Customer.CalcAge = 1;
                            }
                            else
                            {
                                Rmusteri.Customer.CalcAge = 0;
                            }
                            Rmusteri.Customer.Age = (byte?)item.Age;
                            Rmusteri.CustomerId = Rmusteri.Customer.RecId;
                            Rmusteri.SrcTransferType = (byte)(BelteTixMain.operatorList.Where(p => p.RecId == Orez.OperatorId.GetValueOrDefault()).FirstOrDefault().TransferType ?? TransferTipi);
                            Rmusteri.TrgTransferType = (byte)(BelteTixMain.operatorList.Where(p => p.RecId == Orez.OperatorId.GetValueOrDefault()).FirstOrDefault().TransferType ?? TransferTipi);
                            Rmusteri.State = State.New;
                            Rmusteri.RecId = nextTempId;
                            nextTempId++;
                            // The reservation-level loop updates only the reservation customer
                            // built for this guest, so each customer keeps its own transfer and
                            // flight fields.
                            foreach (var ilk in new List<ReservationCustomer>() { ResMusteri })
                            {
                                ilk.ReservationId = Yeni.RecId;
                                ilk.SrcTransferType = (byte)(BelteTixMain.operatorList.Where(p => p.RecId == Orez.OperatorId.GetValueOrDefault()).FirstOrDefault().TransferType ?? TransferTipi);
                                ilk.TrgTransferType = (byte)(BelteTixMain.operatorList.Where(p => p.RecId == Orez.OperatorId.GetValueOrDefault()).FirstOrDefault().TransferType ?? TransferTipi);
                                if (!string.IsNullOrEmpty(Orez.ArrTransferType))
                                {
                                    var transfer = this.ServiceTypeList.Where(c => c.Remark == Orez.ArrTransferType.Trim()).FirstOrDefault();
                                    if (transfer != null)
                                    {
                                        ilk.SrcTransferType = transfer.RecId;
                                    }
                                }
                                if (!string.IsNullOrEmpty(Orez.DepTransferType))
                                {
                                    var transfer = this.ServiceTypeList.Where(c => c.Remark == Orez.DepTransferType.Trim()).FirstOrDefault();
                                    if (transfer != null)
                                    {
                                        ilk.TrgTransferType = transfer.RecId;
                                    }
                                }

                                // The outbound flight is the one with a matching FlightCode and
                                // the latest BeginDate, because Ucuslar is sorted descending
                                // first. With no match, opr.ArrivalFlight is used.
                                if (!string.IsNullOrEmpty(item.GidisUcakKodu))
                                {
                                    var flight = Ucuslar.OrderByDescending(p => p.BeginDate).ToList().Where(r => r.FlightCode == item.GidisUcakKodu.Trim()).FirstOrDefault();
                                    if (flight != null)
                                    {
                                        ilk.SrcFlightId = flight.RecId;
                                    }
                                    else
                                    {
                                        ilk.SrcFlightId = opr.ArrivalFlight;
                                    }
                                    ilk.SrcTransfer = 1;
                                    Rmusteri.SrcTransfer = 1;
                                    Rmusteri.SrcFlightId = ilk.SrcFlightId;
                                    string[] timeParts;
                                    if (string.IsNullOrEmpty(item.VarisUcusSaati))
                                    {
                                        item.VarisUcusSaati = "00:00";
                                    }
                                    timeParts = item.VarisUcusSaati.Split(':');
                                    // Only the date part of GidisUcusTarihi is kept; the transfer
                                    // date is set to midnight.
                                    ilk.SrcTransferDate = new DateTime(Convert.ToDateTime(item.GidisUcusTarihi).Year, Convert.ToDateTime(item.GidisUcusTarihi).Month, Convert.ToDateTime(item.GidisUcusTarihi).Day, 0, 0, 0);
                                    Rmusteri.SrcTransferDate = new DateTime(Convert.ToDateTime(item.GidisUcusTarihi).Year, Convert.ToDateTime(item.GidisUcusTarihi).Month, Convert.ToDateTime(item.GidisUcusTarihi).Day, 0, 0, 0);
                                    Rmusteri.SrcTransferType = (byte)(BelteTixMain.operatorList.Where(p => p.RecId == Orez.OperatorId.GetValueOrDefault()).FirstOrDefault().TransferType ?? TransferTipi);
                                    Rmusteri.TrgTransferType = (byte)(BelteTixMain.operatorList.Where(p => p.RecId == Orez.OperatorId.GetValueOrDefault()).FirstOrDefault().TransferType ?? TransferTipi);

                                    // With an outbound flight, the transfer types are set again
                                    // from CrossTransferTypes by exact OperatorTransferType text.
                                    // Because this runs after the ServiceTypeList match, a match
                                    // here wins, and it also reaches the detail customer.
                                    if (!string.IsNullOrEmpty(Orez.ArrTransferType))
                                    {
                                        var transfer = CrossTransferTypes.Where(p => p.OperatorTransferType == Orez.ArrTransferType).FirstOrDefault();
                                        if (transfer != null)
                                        {
                                            ilk.SrcTransferType = transfer.TransferTypeId;
                                            Rmusteri.SrcTransferType = transfer.TransferTypeId;
                                        }
                                    }
                                    if (!string.IsNullOrEmpty(Orez.DepTransferType))
                                    {
                                        var transfer = CrossTransferTypes.Where(p => p.OperatorTransferType == Orez.DepTransferType).FirstOrDefault();
                                        if (transfer != null)
                                        {
                                            ilk.TrgTransferType = transfer.TransferTypeId;
                                            Rmusteri.TrgTransferType = transfer.TransferTypeId;
                                        }
                                    }
                                }
                                // An empty Transfer text turns the arrival transfer off even after
                                // a flight set it to 1; the flight id is kept.
                                if (string.IsNullOrEmpty(item.Transfer))
                                {
                                    ilk.SrcTransfer = 0;
                                    Rmusteri.SrcTransfer = 0;
                                }
                                // The return flight is chosen the same way, by the latest
                                // BeginDate with a matching code. Its date is copied whole,
                                // without being cut to midnight.
                                if (!string.IsNullOrEmpty(item.DonusUcagiKodu))
                                {
                                    var flight = Ucuslar.OrderByDescending(p => p.BeginDate).ToList().Where(r => r.FlightCode == item.DonusUcagiKodu.Trim()).FirstOrDefault();
                                    if (flight != null)
                                    {
                                        ilk.TrgFlightId = flight.RecId;
                                    }
                                    else
                                    {
                                        ilk.TrgFlightId = opr.ArrivalFlight;
                                    }
                                    ilk.TrgTransfer = 1;
                                    Rmusteri.TrgTransfer = 1;
                                    Rmusteri.TrgFlightId = ilk.TrgFlightId;
                                    ilk.TrgTransferDate = item.DonusUcusTarihi;
                                    Rmusteri.TrgTransferDate = item.DonusUcusTarihi;
                                }
                                if (string.IsNullOrEmpty(item.Transfer))
                                {
                                    ilk.TrgTransfer = 0;
                                    Rmusteri.TrgTransfer = 0;
                                }
                            }
                            Rmusteri.ReservationDetailId = Odet.RecId;
                            Rmusteri.ReservationDetail = Odet;
                            Odet.OrderNumber = 1;
                            Odet.ReservationDetailCustomers.Add(Rmusteri);
                        }
                        // The packet code comes only from the first detail customer's arrival
                        // flight: the flight's ToId region and its Code3. It stays empty when any
                        // step finds nothing, and it is passed to both price searches.
                        string packetCode = "";
                        if (Odet.ReservationDetailCustomers[0].SrcFlightId > 0)
                        {
                            var flt = Ucuslar.FirstOrDefault(c => c.RecId == Odet.ReservationDetailCustomers[0].SrcFlightId);
                            if (flt != null)
                            {
                                var region = BelteTixMain.regionList.FirstOrDefault(c => c.RecId == flt.ToId);
                                if (region != null)
                                {
                                    if (!string.IsNullOrEmpty(region.Code3))
                                    {
                                        packetCode = region.Code3;
                                        Odet.PacketCode = region.Code3;
                                    }
                                }
                            }
                        }
                        #region PriceList Çekme

                        if (alsat)
                        {
                            if (!SaleControl)
                            {
                                for (int deneme = 1; ; deneme++)
                                {
                                    try
                                    {
                                        // The buy search sends ContractId and ContractId2 and 0 in
                                        // the position after RoomTypeId, where the sale search
                                        // sends 1. Missing child ages go as -1, so the ages list
                                        // always has six entries.
                                        AlisPrice = BelteTixMain.rClient.SearchHotels(Orez.OperatorId.Value, 0, Orez.CheckInDate.Value, Orez.CheckOutDate.Value, Odet.HotelId.Value, new List<int>(), Odet.Adult.Value, Odet.Child.GetValueOrDefault() + Odet.Baby.GetValueOrDefault(), new List<int>() { CHD[0] ?? -1, CHD[1] ?? -1, CHD[2] ?? -1, CHD[3] ?? -1, CHD[4] ?? -1, CHD[5] ?? -1 }, true, Odet.RoomTypeId.Value, 0, 0, Odet.BuySaleDate.Value, Odet.ContractId.GetValueOrDefault(), 0, 0, del, dep, Odet.ContractId2.GetValueOrDefault(0), Orez.SatisTarihi.Value, 0, Odet.BoardId.Value, stopbarEditItem2.EditValue.ToBoolean(), RelebarEditItem3.EditValue.ToBoolean(), qbarEditItem1.EditValue.ToBoolean(), false, 0, false, false, false, 0, 0, 0, new List<int>(), true, new List<int>(), null, false, 0, 0, packetCode, string.Empty, false, 0, 0, new List<int>(), 0, false, false, false, false,false);
                                    }
                                    catch when (deneme < 3)
                                    {
                                        continue;
                                    }
                                    break;
                                }
                            }
                            // The buy total is the sum of the non-extra detail amounts of the
                            // first price list entry only, e.g. 100 + 0 extra-free items gives
                            // 100. A total of zero drops the row: it is logged with WriteText,
                            // added to Aktarilmayanlar, and no detail is added.
                            if (AlisPrice.Count > 0)
                            {
                                AlisFiyat = AlisPrice;
                                var tutar = AlisPrice[0].Detail.Where(r => r.Extra == 0).Sum(r => r.Amount.GetValueOrDefault());
                                if (tutar == 0)
                                {
                                    Yeni.Remark = "H";
                                    Orez.ResInfo += String.Format(" Alış Fiyatı Bulunamadı Kontratı:{0} Oda Tipi:{1} Otel:{2}", Odet.ContractId, Odet.RoomTypeId, Odet.HotelId);
                                    WriteText(String.Format("{0},{1}", Orez.VoucherNumber, Orez.ResInfo));
                                    Aktarilmayanlar.Add(Orez);
                                    continue;
                                }
                            }
                            // With SaleControl off, an empty buy search also drops the row. With
                            // SaleControl on, AlisPrice stays empty and the row goes on with sale
                            // prices only.
                            if (AlisPrice.Count == 0 && !SaleControl)
                            {
                                Yeni.Remark = "H";
                                Orez.ResInfo += String.Format(" Alış Fiyatı Bulunamadı Kontratı:{0} Oda Tipi:{1} Otel:{2}", Odet.ContractId, Odet.RoomTypeId, Odet.HotelId);
                                WriteText(String.Format("{0},{1}", Orez.VoucherNumber, Orez.ResInfo));
                                Aktarilmayanlar.Add(Orez);
                                continue;
                            }
                        }
                        // ErrorMessage is set to "" here so the Contains checks and appends below
                        // work on a string.
                        if (Orez.ErrorMessage == null)
                        {
                            Orez.ErrorMessage = "";
                        }
                        // The quota, release and stop-sale texts of the first price entry each
                        // append their marker once and add the row to Aktarilmayanlar. A row can
                        // therefore be in that list several times, and it is still built and
                        // saved.
                        if (AlisPrice.Count > 0)
                        {
                            string remark = AlisPrice.Select(p => p.QuotaRemark).FirstOrDefault();
                            if (!string.IsNullOrEmpty(remark))
                            {
                                if (!Orez.ErrorMessage.Contains("QUOTA AŞIMI,"))
                                {
                                    Orez.ErrorMessage += "QUOTA AŞIMI,";
                                    Aktarilmayanlar.Add(Orez);
                                }
                                if (Orez.ErrorMessage.Contains("QUOTA AŞIMI,"))
                                {
                                    Odet.Quata = 3;
                                }
                            }
                            remark = AlisPrice.Select(p => p.ReleaseRemark).FirstOrDefault();
                            if (!string.IsNullOrEmpty(remark))
                            {
                                if (!Orez.ErrorMessage.Contains("RELEASE AŞIMI,"))
                                {
                                    Orez.ErrorMessage += "RELEASE AŞIMI,";
                                    Aktarilmayanlar.Add(Orez);
                                }
                            }

                            remark = AlisPrice.Select(p => p.StopSaleRemark).FirstOrDefault();
                            if (!string.IsNullOrEmpty(remark))
                            {
                                if (!Orez.ErrorMessage.Contains("STOP SALE AŞIMI,"))
                                {
                                    Orez.ErrorMessage += "STOP SALE AŞIMI,";
                                    Aktarilmayanlar.Add(Orez);
                                }
                            }
                        }
                        List<PriceList> SearchPrice = new List<PriceList>();
                        if (fiyatbul)
                        {
                            if (Contractors.Count > 0)
                            {

                                Odet.SaleContractId = Contractors[0];
                                Odet.SaleInvContractId = Contractors[0];
                                if (Contractors.Count > 1)
                                {
                                    Odet.SaleContractId2 = Contractors[1];
                                    Odet.SaleInvContractId2 = Contractors[1];
                                }
                                // This local hides the CalcAgeSat field used in the validation
                                // pass. The sale contract's CalcAge reorders the Cocuklar of this
                                // row before CHD is rebuilt for the sale search.
                                int? CalcAgeSat = 0;
                                for (int deneme = 1; ; deneme++)
                                {
                                    try
                                    {
                                        CalcAgeSat = BelteTixMain.rClient.GetContractCalcAge(Odet.SaleContractId.Value);
                                    }
                                    catch when (deneme < 3)
                                    {
                                        continue;
                                    }
                                    break;
                                }
                                if (CalcAgeSat == 2)
                                {
                                    Cocuklar = Cocuklar.OrderByDescending(c => c.Age).ToList();
                                    CHD = YasHesapla(Cocuklar);
                                }
                                else
                                {
                                    Cocuklar = Cocuklar.OrderBy(c => c.Age).ToList();
                                    CHD = YasHesapla(Cocuklar);
                                }
                            }
                            else
                            {
                                Orez.ResInfo += "Satış Kontratı Bulunamadı";
                                Aktarilmayanlar.Add(Orez);
                            }
                            // The sale search sends SaleInvContractId and SaleInvContractId2, and
                            // 1 where the buy search sends 0. It runs only when a sale contract
                            // was found.
                            for (int deneme = 1; ; deneme++)
                            {
                                try
                                {
                                    SearchPrice = BelteTixMain.rClient.SearchHotels(Orez.OperatorId.Value, 0, Orez.CheckInDate.Value, Orez.CheckOutDate.Value, Odet.HotelId.Value, new List<int>(), Odet.Adult.Value, Odet.Child.GetValueOrDefault() + Odet.Baby.GetValueOrDefault(), new List<int>() { CHD[0] ?? -1, CHD[1] ?? -1, CHD[2] ?? -1, CHD[3] ?? -1, CHD[4] ?? -1, CHD[5] ?? -1 }, true, Odet.RoomTypeId.Value, 1, 0, Odet.BuySaleDate.Value, Odet.SaleInvContractId.GetValueOrDefault(), 0, 0, del, dep, Odet.SaleInvContractId2.GetValueOrDefault(0), Orez.SatisTarihi.Value, 0, Odet.BoardId.Value, stopbarEditItem2.EditValue.ToBoolean(), RelebarEditItem3.EditValue.ToBoolean(), qbarEditItem1.EditValue.ToBoolean(), false, 0, false, false, false, 0, 0, 0, new List<int>(), true, new List<int>(), null, false, 0, 0, packetCode, string.Empty, false, 0, 0, new List<int>(), 0, false, false, false, false,false);
                                }
                                catch when (deneme < 3)
                                {
                                    continue;
                                }
                                break;
                            }
                        }

                        // The sale result is checked for the same three markers, which are
                        // appended only if the buy result did not already add them.
                        if (SearchPrice.Count > 0)
                        {
                            SatisFiyat = SearchPrice;
                            string remark = SearchPrice.Select(p => p.QuotaRemark).FirstOrDefault();
                            if (!string.IsNullOrEmpty(remark))
                            {
                                if (!Orez.ErrorMessage.Contains("QUOTA AŞIMI,"))
                                {
                                    Orez.ErrorMessage += "QUOTA AŞIMI,";
                                    Aktarilmayanlar.Add(Orez);
                                }
                                if (Orez.ErrorMessage.Contains("QUOTA AŞIMI,"))
                                {
                                    Odet.Quata = 3;
                                }
                            }
                            remark = SearchPrice.Select(p => p.ReleaseRemark).FirstOrDefault();
                            if (!string.IsNullOrEmpty(remark))
                            {
                                if (!Orez.ErrorMessage.Contains("RELEASE AŞIMI,"))
                                {
                                    Orez.ErrorMessage += "RELEASE AŞIMI,";
                                    Aktarilmayanlar.Add(Orez);
                                }
                            }

                            remark = SearchPrice.Select(p => p.StopSaleRemark).FirstOrDefault();
                            if (!string.IsNullOrEmpty(remark))
                            {
                                if (!Orez.ErrorMessage.Contains("STOP SALE AŞIMI,"))
                                {
                                    Orez.ErrorMessage += "STOP SALE AŞIMI,";
                                    Aktarilmayanlar.Add(Orez);
                                }
                            }
                        }

                        // The detail's buy board comes from the first buy price entry. Its daily
                        // details are rebuilt from AlisPrice with an empty sale list, and only
                        // five of the CHD values are passed.
                        if (AlisPrice.Count > 0)
                        {
                            Odet.BuyBoardId = AlisPrice[0].BoardId;
                            List<PriceList> PriceL = new List<PriceList>();

                            Odet.ResDailyDetails = ResDailyDetailAktar(CHD[0].Value, CHD[1].Value, CHD[2].Value, CHD[3].Value, CHD[4].Value, Orez, AlisPrice, PriceL);
                            Odet.ResDailyDetails.ForEach(p => p.ReservationDetail = Odet);
                            Odet.ResDailyDetails.ForEach(p => p.ResDetailId = Odet.RecId);

                            // Unlike the drop check above, BuyAmount sums the non-extra amounts
                            // over every price list entry, e.g. entries of 100 and 150 give 250.
                            Odet.BuyAmount = 0;
                            foreach (var item in AlisPrice)
                            {
                                ///Alıfiyatı
                                Odet.BuyAmount += item.Detail.Where(r => r.Extra == 0).Sum(r => r.Amount.GetValueOrDefault());
                            }
                            Odet.PacketRemark = AlisPrice[0].PacketRemark ?? "";

                            // For multi-room rows, the buy total and the buy daily details are
                            // multiplied by RoomNumber, e.g. 250 over 2 rooms gives 500. This has
                            // to happen before the sale daily details are appended below.
                            if (Orez.RoomNumber > 1)
                            {
                                Odet.BuyAmount = Odet.BuyAmount * Orez.RoomNumber;
                                Odet.ResDailyDetails.ForEach(p => p.Amount = p.Amount * Orez.RoomNumber);
                            }
                        }

                        if (SearchPrice.Count > 0)
                        {

                            List<PriceList> SalPrice = new List<PriceList>();
                            List<ResDailyDetail> ResDailySalL = new List<ResDailyDetail>();

                            /*Gunluk Detaylar`u satış kontratina göre getiriyor*/
                            ResDailySalL = ResDailyDetailAktar(CHD[0].Value, CHD[1].Value, CHD[2].Value, CHD[3].Value, CHD[4].Value, Orez, SalPrice, SearchPrice);
                            // Sale daily details are built from SearchPrice with an empty buy
                            // list, marked with BuySale 1, and appended to the same
                            // ResDailyDetails list as the buy ones.
                            foreach (var item in ResDailySalL)
                            {
                                item.BuySale = 1;
                                Odet.ResDailyDetails.Add(item);
                            }
                            Odet.ResDailyDetails.ForEach(p => p.ReservationDetail = Odet);
                            Odet.ResDailyDetails.ForEach(p => p.ResDetailId = Odet.RecId);
                            // Amount, the sale total, sums non-extra amounts over all sale
                            // entries, and the sale board and packet remark come from the first
                            // entry.
                            Odet.Amount = 0;
                            foreach (var item in SearchPrice)
                            {
                                Odet.Amount += item.Detail.Where(r => r.Extra == 0).Sum(r => r.Amount.GetValueOrDefault());
                            }

                            Odet.SaleBoardId = SearchPrice[0].BoardId;
                            Odet.SalePacketRemark = SearchPrice[0].PacketRemark ?? "";
                            if (Orez.RoomNumber > 1)
                            {
                                Odet.Amount = Odet.Amount * Orez.RoomNumber;
                                // This multiplies only the sale daily details; the buy ones were
                                // already multiplied above.
                                ResDailySalL.ForEach(p => p.Amount = p.Amount * Orez.RoomNumber);
                            }
                        }
                        // The detail is added only if no continue above skipped this row, so a
                        // reservation can end up with fewer details than rows.
                        Yeni.ReservationDetails.Add(Odet);

                        #endregion

                        // The row is unselected in the grid once its detail is built. Rows skipped
                        // by continue stay selected.
                        gridView1.UnselectRow(RezervasyonList.FindIndex(p => p.SiraNo == Orez.SiraNo));
                    }
                    #endregion ReservationDetail

                    #region RezDetails Order
                    // Order numbers run 1, 2, 3 in ReservationStatus order. Every detail here has
                    // ReservationStatus 1, and OrderBy keeps equal keys in their original order,
                    // so the numbers follow row order.
                    int ordr = 1;
                    foreach (var item in Yeni.ReservationDetails.OrderBy(c => c.ReservationStatus).ToList())
                    {
                        item.OrderNumber = ordr;
                        ordr++;
                    }
                    #endregion

                    GetOrder(Yeni);
                    NullAge(Yeni);

                    Hata = Yeni.Voucher;
                    returnMessage result = new returnMessage();
                    bool kaydedildi = false;
                    try
                    {
                        // Both outcomes below break out of this loop, so UpdateReservation is
                        // called once per voucher.
                        for (int t = 0; t < 3; t++)
                        {
                                if (Yeni.State == State.New)
                                {
                                Yeni.ReservationDetails.ForEach(p => p.BuyBabyFree = false);
                                Yeni.ReservationDetails.ForEach(p => p.SaleBabyFree = false);
                            }

                            // The run's authority wins; without one, the first authority whose
                            // FormName is "Reservations" is used, or the default value if none
                            // matches. Every detail gets the same value.
                            if (recr.Authority.HasValue)
                            {
                                Yeni.Authority = recr.Authority;
                            }
                            else
                            {
                                Yeni.Authority = BelteTixMain.AuthorityList.Where(p => p.FormName == "Reservations").Select(s => s.RecId).FirstOrDefault();
                            }
                            Yeni.ReservationDetails.ForEach(p => p.Authority = Yeni.Authority);
                            // Before saving, detail customers lose their Customer objects, and
                            // reservation customers keep theirs with ReservationCustomers cleared.
                            // Customers are sent only through Yeni.ReservationCustomers, without a
                            // link back from a customer to its reservation customers.
                            foreach (ReservationDetail rdtl in Yeni.ReservationDetails)
                            {
                                foreach (ReservationDetailCustomer rdcm in rdtl.ReservationDetailCustomers)
                                {
                                    rdcm.Customer = null;
                                }
                            }
                            foreach (ReservationCustomer rcm in Yeni.ReservationCustomers)
                            {
                                if (rcm.Customer != null)
                                {
                                    rcm.Customer.ReservationCustomers = null;
                                }
                            }
                            // The reservation is saved under its negative temporary id. A non-zero
                            // ErrorType is treated as failure.
                            result = UpdateReservation(Yeni, Yeni.RecId);
                                if (result.ErrorType == 0)
                                {
                                    kaydedildi = true;
                                    break;
                                }
                            else
                            {
                                // On a failed save, the server message overwrites the ErrorMessage
                                // of every row of this voucher, and the rows join
                                // AktarilmayanKayitlar.
                                rzvL.ForEach(p => p.ErrorMessage = result.Message);
                                AktarilmayanKayitlar.AddRange(rzvL);
                                break;
                            }
                            
                        }
                    }
                    catch (Exception exc)
                    {
                        // An exception during the save fails only this voucher; its message is put
                        // on the rows and the loop moves on to the next voucher.
                        rzvL.ForEach(p => p.ErrorMessage = exc.Message);
                        AktarilmayanKayitlar.AddRange(rzvL);
                    }
                    // The reservation is added to the transferred list only when the save succeeded.
                    if (kaydedildi)
                        AktarilanKayitlar.Add(Yeni);
                }
                // The progress bar is reset and the completion message is shown, even when some
                // vouchers or rows were not imported.
                progressBarControl1.EditValue = 0;
                progressBarControl1.Properties.Maximum = 0;
                progressBarControl1.Properties.Minimum = 0;
                progressBarControl1.Update();
                progressBarControl1.PerformStep();
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "İşlem Tamamlandı"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Rows set aside during the build get their first guest's HotelName in
                // ErrorMessage and are merged into AktarilmayanKayitlar, which also holds rows
                // whose save failed.
                if (Aktarilmayanlar.Count > 0)
                {
                    Aktarilmayanlar.ForEach(p => p.ErrorMessage = p.RezervasyonMusteri[0].HotelName);
                    AktarilmayanKayitlar.AddRange(Aktarilmayanlar);
                }

                // The export runs only when something was not imported or was recorded as faulty;
                // both lists go to exporExcelAll.
                if (AktarilmayanKayitlar.Count > 0 || HataliKayitlar.Count > 0)
                {
                    exporExcelAll(AktarilmayanKayitlar, HataliKayitlar);
                }

            }
            }
            finally
            {
                // Clears the file's processing mark. This runs after a full run and also after
                // the early returns and exceptions above.
                resultUp = BelteTixMain.rClient.UpdateTextName(fileName, false);
                
                // A failure to clear the mark is only shown in a message box and does not stop the
                // method from ending.
                if (resultUp.ErrorType != 0)
                {
                    MessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, resultUp.Message + "hata 6"));
                }
            }
        }
    }
}
