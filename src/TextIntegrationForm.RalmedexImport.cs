/*
 * Validates the parsed text rows in RezervasyonList against operator and cross mappings and
 * contract lookups, then saves one reservation per voucher through the rClient service. The first
 * pass builds nothing: it records problems in each row's ErrorMessage and in three flags, and any
 * flag ends the run with one message. Otherwise the second pass groups rows by VoucherNumber,
 * loads the stored reservation or starts a new one, and adds customers and details carrying
 * contract ids and price-search results. Each voucher is saved with UpdateReservation, and unsaved
 * rows are exported to Excel. The file name is flagged through UpdateTextName before validation
 * and cleared at the end of the import branch.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using BelteTix.WebApiClient;
using BelteTix.Data;
using BelteTix;
using DevExpress.XtraEditors;
using BelteTix.Framework;
using DevExpress.XtraGrid.Views.Base;
using HtmlAgilityPack;
using System.Threading;

namespace BelteTix
{
    public partial class TextIntegrationForm : XtraForm
    {

        /// <summary>
        /// Runs start to finish on the calling thread and reads form state set elsewhere
        /// (RezervasyonList, recr, SaleControl, Samo, the bar edit items). It returns at the first
        /// row that lacks an operator or a cross id. After validation it either shows the problems
        /// it collected or imports, never both.
        /// </summary>
        private void RALMEDEX_Import()
        {
            TextRezervasyon tamimKontrol;
            ReservationCustomers = new List<Customer>();
            // All three progress bars get a maximum of zero here and are reset the same way after
            // each phase; nothing advances them per row.
            progressBarControl3.Properties.Maximum = 0;
            progressBarControl2.Properties.Maximum = 0;
            progressBarControl1.Properties.Maximum = 0;
            progressBarControl1.EditValue = 0;
            progressBarControl2.EditValue = 0;
            progressBarControl2.EditValue = 0;
            progressBarControl1.Refresh();
            progressBarControl2.Refresh();
            progressBarControl3.Refresh();
            // These collections start empty for each run, along with the result lists cleared
            // further down.
            KilitLiRez.Clear();
            cashReservation = new List<Reservation>();
            ErrorList = new List<TextIntegrationForm.Errors>();
            GC.Collect();
            // The last backslash-separated segment of recr.FilePath is the key passed to
            // UpdateTextName: a path such as C:\in\list.txt gives list.txt, and a path with no
            // backslash is used whole.
            string[] arrFile = recr.FilePath.Split('\\');
            string vPath = arrFile[arrFile.Count() - 1];
            BelteTix.Framework.returnMessage vMeaasge = new BelteTix.Framework.returnMessage();
            vMeaasge.ErrorType = 0;
            // UpdateTextName(vPath, true) is called before any row is checked. A nonzero ErrorType
            // shows the translated server message and ends the method before the result lists
            // below are cleared.
            vMeaasge = BelteTixMain.rClient.UpdateTextName(vPath, true);
            if (vMeaasge.ErrorType != 0)
            {
                System.Windows.Forms.MessageBox.Show(BelteTixMain.kelimeKontrol(Name, vMeaasge.Message));
                return;
            }
            // HataliKayitlar and AktarilanKayitlar are cleared and RecordedVouchers and
            // Aktarilmayanlar replaced, so these hold only this run's results;
            // AktarilmayanKayitlar is not reset in this method.
            HataliKayitlar.Clear();
            AktarilanKayitlar.Clear();
            RecordedVouchers = new List<BelteTix.Framework.returnMessage>();
            List<TextRezervasyon> tRezervasyon;

            Aktarilmayanlar = new List<TextRezervasyon>();
            // Operator mapping is checked over all rows before anything else. The first row whose
            // OperatorId is null or 0 is focused and selected in gridView1, a message is shown,
            // and the import stops. The grid row handle used is the row's index in
            // RezervasyonList, found by SiraNo.
            tamimKontrol = RezervasyonList.Where(item => item.OperatorId == null || item.OperatorId == 0).FirstOrDefault();
            if (tamimKontrol != null)
            {
                int index = RezervasyonList.FindIndex(p => p.SiraNo == tamimKontrol.SiraNo);
                gridView1.FocusedRowHandle = index;
                gridView1.SelectRow(index);
                DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Lütfen Bütün Tanımları Yapınız \r\n Operatör Tanımı Eksik"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                // Progress bar 1 is put back to zero before returning, the same reset used after
                // each phase.
                progressBarControl1.EditValue = 0;
                progressBarControl1.Properties.Maximum = 0;
                progressBarControl1.Properties.Minimum = 0;
                progressBarControl1.Update();
                progressBarControl1.PerformStep();
                return;
            }
            // The three flags gather problems across all rows instead of stopping at the first
            // one. A single message after the loop can then list every kind found, and the
            // matching text is also appended to each affected row's ErrorMessage.
            Boolean SaKontrol = false, AlKontrol = false, FyKontrol = false;
            string error = "";
            // First pass, validation only: no reservation is built or saved here, and rows are
            // only checked and marked.
            foreach (var Orez1 in RezervasyonList)
            {
                // The loop body returns, so the first customer with a CrossBoardId, CrossHotelId
                // or CrossRoomTypeId of 0 stops the whole import. ToList takes a snapshot of the
                // matches before the loop runs.
                foreach (var item in Orez1.RezervasyonMusteri.Where(p => p.CrossBoardId == 0 || p.CrossHotelId == 0 || p.CrossRoomTypeId == 0).ToList())
                {
                    int index = RezervasyonList.FindIndex(p => p.SiraNo == Orez1.SiraNo);
                    gridView1.FocusedRowHandle = index;
                    gridView1.SelectRow(index);
                    DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Lütfen Bütün Tanımları Yapınız"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    progressBarControl1.EditValue = 0;
                    progressBarControl1.Properties.Maximum = 0;
                    progressBarControl1.Properties.Minimum = 0;
                    progressBarControl1.Update();
                    progressBarControl1.PerformStep();
                    return;
                }
                // The lookups below send only RezervasyonMusteri[0]'s cross ids for board, hotel
                // and room type, whatever the row's other customers hold.
                List<int> ContractBuyNo = new List<int>();
                try
                {
                    // GetContractId with 1 as its first argument fills ContractBuyNo. OperatorId,
                    // CheckInDate, CheckOutDate and SatisTarihi are read with Value. Any
                    // exception, including one from a null value there, is logged through AddError
                    // and leaves the list empty.
                    ContractBuyNo = BelteTixMain.rClient.GetContractId(1, Orez1.OperatorId.Value, Orez1.RezervasyonMusteri[0].CrossBoardId, Orez1.RezervasyonMusteri[0].CrossHotelId, Orez1.RezervasyonMusteri[0].CrossRoomTypeId, Orez1.CheckInDate.Value, Orez1.CheckOutDate.Value, Orez1.SatisTarihi.Value);
                }
                catch (Exception ex) {
                    try
                    {
                        // StackTrace(ex, true) captures the exception's frames with file and line
                        // data where available. The empty inner catch keeps a failure while
                        // logging from escaping the row loop.
                        var trace = new System.Diagnostics.StackTrace(ex, true);
                        AddError("GetContractId()", trace.ToString());
                    }
                    catch
                    {
                    }
                }
                // An empty result sets AlKontrol and appends "Satış Kontratı Bulunamadı " to the
                // row, whether no contract matched or the call failed. The row is not skipped, so
                // the remaining checks still run for it.
                if (ContractBuyNo.Count == 0)
                {
                    int index = RezervasyonList.FindIndex(p => p.SiraNo == Orez1.SiraNo);
                    gridView1.FocusedRowHandle = index;
                    gridView1.SelectRow(index);
                    AlKontrol = true;
                    RezervasyonList[index].ErrorMessage += "Satış Kontratı Bulunamadı ";
                }
                error = "(Err5)";
                List<int> SaIndex = new List<int>();
                // With SaleControl set, this second lookup and the check of its contracts are
                // skipped, and the block below is entered anyway.
                if (!SaleControl)
                {
                    try
                    {
                        // Same lookup with 0 as the first argument, filling SaIndex. Failures are
                        // logged and leave it empty.
                        SaIndex = BelteTixMain.rClient.GetContractId(0, Orez1.OperatorId.Value, Orez1.RezervasyonMusteri[0].CrossBoardId, Orez1.RezervasyonMusteri[0].CrossHotelId, Orez1.RezervasyonMusteri[0].CrossRoomTypeId, Orez1.CheckInDate.Value, Orez1.CheckOutDate.Value, Orez1.SatisTarihi.Value);
                    }
                    catch (Exception ex)
                    {
                        try
                        {
                            var trace = new System.Diagnostics.StackTrace(ex, true);
                            AddError("GetContractId()", trace.ToString());
                        }
                        catch
                        {
                        }
                    }
                    // An empty SaIndex sets SaKontrol. With SaleControl off it also keeps the
                    // block below from running, so ContractBuyNo gets no availability check for
                    // this row either.
                    if (SaIndex.Count == 0)
                    {
                        int index = RezervasyonList.FindIndex(p => p.SiraNo == Orez1.SiraNo);
                        gridView1.FocusedRowHandle = index;
                        gridView1.SelectRow(index);
                        SaKontrol = true;
                        RezervasyonList[index].ErrorMessage += "Alış Kontratı Bulunamadı ";
                    }
                }
                if (SaIndex.Count > 0 || SaleControl)
                {
                    // Children are titles equal to "Chd" or containing "Inf". Adults are "Mrs",
                    // "Mr" or "Grp", and babies only exactly "Inf". Other titles are counted
                    // nowhere: Mr, Mrs, Chd, Inf, Xyz give 2 adults, 1 child and 1 baby, with 2
                    // entries in chdList.
                    var chdList = Orez1.RezervasyonMusteri.Where(p => p.Titler == "Chd" || p.Titler.Contains("Inf")).ToList();
                    int? byetiskinSayisi = Orez1.RezervasyonMusteri.Where(p => (p.Titler == "Mrs" || p.Titler == "Mr" || p.Titler == "Grp")).Count();
                    int? bcocukSayisi = Orez1.RezervasyonMusteri.Where(p => p.Titler == "Chd").Count();
                    int? bbebekSayisi = Orez1.RezervasyonMusteri.Where(p => p.Titler == "Inf").Count();
                    // YasHesapla turns the child list into CHD, whose entries are read later as
                    // CHD[0] to CHD[5]. The order of chdList therefore decides which child fills
                    // which slot.
                    CHD = YasHesapla(chdList);
                    error = "(Err6)";
                    // Starting at 0 means a failed GetContractCalcAge call falls into the
                    // youngest-first branch below.
                    int? siparisCalcAge = 0;
                    bool value = false;

                    if (!SaleControl)
                    {
                        try
                        {
                            siparisCalcAge = BelteTixMain.rClient.GetContractCalcAge(SaIndex[0]);
                        }
                        catch (Exception ex)
                        {
                            try
                            {
                                var trace = new System.Diagnostics.StackTrace(ex, true);
                                AddError("GetContractCalcAge()", trace.ToString());
                            }
                            catch
                            {
                            }
                        }
                        // A calc-age result of 2 orders children oldest first; anything else
                        // orders them youngest first. With Samo set, only "Chd" titles are kept
                        // and trimmed to AccomChildCount. Ages 3, 8, 12 with AccomChildCount 2
                        // give 12, 8 here and 3, 8 in the other branch.
                        if (siparisCalcAge == 2)
                        {

                            chdList = chdList.Where(p => p.Titler == "Chd" || p.Titler.Contains("Inf")).OrderByDescending(c => c.Age).ToList();
                            if (Samo)
                            {
                                var chd = chdList.Where(p => p.Titler == "Chd").OrderByDescending(c => c.Age).ToList();
                                chdList = chd.Take(Orez1.AccomChildCount.Value).ToList();
                            }
                            CHD = YasHesapla(chdList);
                        }
                        else
                        {
                            // An empty child list leaves CHD as computed above.
                            if (chdList.Count > 0)
                            {
                                if (Samo)
                                {
                                    var chd = chdList.Where(p => p.Titler == "Chd").OrderBy(c => c.Age).ToList();
                                    chdList = chd.Take(Orez1.AccomChildCount.Value).ToList();
                                }
                                else
                                {
                                    chdList = chdList.Where(p => p.Titler == "Chd" || p.Titler.Contains("Inf")).OrderBy(c => c.Age).ToList();
                                }
                                CHD = YasHesapla(chdList);
                            }
                        }
                        error = "(Err7)";
                        // For rows covering more than one room, the head counts are divided by
                        // RoomNumber using integer division, so 5 adults in 2 rooms give 2. With
                        // Samo this always happens. Otherwise it happens only when the voucher has
                        // exactly one row whose Turu is neither "MS" nor "MN".
                        if (Orez1.RoomNumber > 1)
                        {
                            // tRezervasyon is reused later for the rows of each voucher and is
                            // reassigned there before use.
                            tRezervasyon = RezervasyonList.Where(p => p.VoucherNumber == Orez1.VoucherNumber && p.Turu != "MS" && p.Turu != "MN").ToList();
                            if (Samo)
                            {

                                if (byetiskinSayisi > 0) byetiskinSayisi = byetiskinSayisi / Orez1.RoomNumber;

                                if (bcocukSayisi > 0) bcocukSayisi = bcocukSayisi / Orez1.RoomNumber;

                                if (bbebekSayisi > 0) bbebekSayisi = bbebekSayisi / Orez1.RoomNumber;
                            }
                            else
                            {


                                if (tRezervasyon.Count() == 1)
                                {
                                    if (byetiskinSayisi > 0) byetiskinSayisi = byetiskinSayisi / Orez1.RoomNumber;

                                    if (bcocukSayisi > 0) bcocukSayisi = bcocukSayisi / Orez1.RoomNumber;

                                    if (bbebekSayisi > 0) bbebekSayisi = bbebekSayisi / Orez1.RoomNumber;

                                }
                            }

                        }
                        // Only CheckContractAccState sets value. If recr.Type is 4, or if the
                        // first call throws, value stays false and the row gets "Fiyat
                        // Bulunamadı".
                        value = false;
                        // Only rows whose CancelReservation equals false are checked against
                        // SaIndex.
                        if (Orez1.CancelReservation == false)
                        {
                            // Contracts are checked in order, and the loop stops at the first
                            // false. The row passes only when every contract in SaIndex returns
                            // true.
                            foreach (var item in SaIndex)
                            {
                                error = "(Err8)";
                                try
                                {

                                    if (recr.Type != 4)
                                    {
                                        // With Samo, the stated AccomAdultPax and AccomChildCount
                                        // are sent. Otherwise the counted adults and the children
                                        // plus babies are sent, after any division by RoomNumber.
                                        // The six CHD ages are read with Value, which throws on a
                                        // null slot; the catch logs it and value keeps its
                                        // previous result.
                                        if (Samo == true)
                                        {
                                            value = BelteTixMain.rClient.CheckContractAccState(Orez1.CheckInDate.Value, Orez1.CheckOutDate.Value, Orez1.SatisTarihi.Value, Orez1.RezervasyonMusteri[0].CrossHotelId, (int)Orez1.RezervasyonMusteri[0].CrossRoomTypeId, item, Orez1.AccomAdultPax.GetValueOrDefault(), Orez1.AccomChildCount.GetValueOrDefault(), CHD[0].Value, CHD[1].Value, CHD[2].Value, CHD[3].Value, CHD[4].Value, CHD[5].Value);
                                        }
                                        else
                                        {
                                            value = BelteTixMain.rClient.CheckContractAccState(Orez1.CheckInDate.Value, Orez1.CheckOutDate.Value, Orez1.SatisTarihi.Value, Orez1.RezervasyonMusteri[0].CrossHotelId, (int)Orez1.RezervasyonMusteri[0].CrossRoomTypeId, item, byetiskinSayisi.GetValueOrDefault(), bcocukSayisi.GetValueOrDefault() + bbebekSayisi.GetValueOrDefault(), CHD[0].Value, CHD[1].Value, CHD[2].Value, CHD[3].Value, CHD[4].Value, CHD[5].Value);
                                        }
                                    }

                                }
                                catch (Exception ex) {
                                    try
                                    {
                                        var trace = new System.Diagnostics.StackTrace(ex, true);
                                        AddError("CheckContractAccState()", trace.ToString());
                                    }
                                    catch
                                    {
                                    }
                                }
                                if (value == false)
                                {
                                    break;
                                }
                            }
                            // A false result focuses and selects the row, appends "Fiyat
                            // Bulunamadı" and sets FyKontrol.
                            if (value == false)
                            {

                                int index = RezervasyonList.FindIndex(p => p.SiraNo == Orez1.SiraNo);
                                gridView1.FocusedRowHandle = index;
                                gridView1.SelectRow(index);
                                RezervasyonList[index].ErrorMessage += "Fiyat Bulunamadı";
                                FyKontrol = true;
                            }
                        }
                    }

                    // ContractBuyNo is checked whether SaleControl is on or off, and for cancelled
                    // rows too. When it is empty, the loop does not run and the row's outcome
                    // depends on value as left above, which is false when SaleControl is set.
                    // GetContractCalcAge here has no catch, so a service failure ends the whole
                    // method.
                    foreach (var item in ContractBuyNo)
                    {
                        error = "(Err99)";
                        // CalcAgeSat is a form field, and after the loop it holds the calc-age of
                        // the last contract checked.
                        CalcAgeSat = BelteTixMain.rClient.GetContractCalcAge(item);
                        if (CalcAgeSat == 2)
                        {

                            // The child list is rebuilt from the row's customers, not from the
                            // list trimmed earlier, so each contract's calc-age setting starts
                            // from the full set.
                            if (Samo)
                            {
                                var chd = Orez1.RezervasyonMusteri.Where(p => p.Titler == "Chd").OrderByDescending(c => c.Age).ToList();
                                chdList = chd.Take(Orez1.AccomChildCount.Value).ToList();
                            }
                            else
                            {
                                chdList = Orez1.RezervasyonMusteri.Where(p => p.Titler == "Chd" || p.Titler.Contains("Inf")).OrderByDescending(c => c.Age).ToList();
                            }
                            CHD = YasHesapla(chdList);
                        }
                        else
                        {
                            // This guard reads the list left by the previous step, so an empty
                            // list leaves CHD unchanged.
                            if (chdList.Count > 0)
                            {
                                if (Samo)
                                {
                                    var chd = Orez1.RezervasyonMusteri.Where(p => p.Titler == "Chd").OrderBy(c => c.Age).ToList();
                                    chdList = chd.Take(Orez1.AccomChildCount.Value).ToList();
                                }
                                else
                                {
                                    chdList = Orez1.RezervasyonMusteri.Where(p => p.Titler == "Chd" || p.Titler.Contains("Inf")).OrderBy(c => c.Age).ToList();
                                }
                                CHD = YasHesapla(chdList);
                            }
                        }
                        try
                        {
                            if (recr.Type != 4)
                            {
                                if (Samo == true)
                                {
                                    value = BelteTixMain.rClient.CheckContractAccState(Orez1.CheckInDate.Value, Orez1.CheckOutDate.Value, Orez1.SatisTarihi.Value, Orez1.RezervasyonMusteri[0].CrossHotelId, (int)Orez1.RezervasyonMusteri[0].CrossRoomTypeId, item, Orez1.AccomAdultPax.GetValueOrDefault(), Orez1.AccomChildCount.GetValueOrDefault(), CHD[0].Value, CHD[1].Value, CHD[2].Value, CHD[3].Value, CHD[4].Value, CHD[5].Value);
                                }
                                else
                                {
                                    value = BelteTixMain.rClient.CheckContractAccState(Orez1.CheckInDate.Value, Orez1.CheckOutDate.Value, Orez1.SatisTarihi.Value, Orez1.RezervasyonMusteri[0].CrossHotelId, (int)Orez1.RezervasyonMusteri[0].CrossRoomTypeId, item, byetiskinSayisi.GetValueOrDefault(), bcocukSayisi.GetValueOrDefault() + bbebekSayisi.GetValueOrDefault(), CHD[0].Value, CHD[1].Value, CHD[2].Value, CHD[3].Value, CHD[4].Value, CHD[5].Value);
                                }
                            }

                        }
                        catch (Exception ex)
                        {
                            try
                            {
                                var trace = new System.Diagnostics.StackTrace(ex, true);
                                AddError("CheckContractAccState()", trace.ToString());
                            }
                            catch
                            {
                            }
                        }
                        if (value == false)
                        {
                            break;
                        }
                    }
                    // The same row can receive "Fiyat Bulunamadı" twice, once from each contract
                    // list.
                    if (value == false)
                    {
                        int index = RezervasyonList.FindIndex(p => p.SiraNo == Orez1.SiraNo);
                        gridView1.FocusedRowHandle = index;
                        gridView1.SelectRow(index);
                        RezervasyonList[index].ErrorMessage += "Fiyat Bulunamadı";
                        FyKontrol = true;
                    }

                }

            }
            // End of validation: progress bar 1 is reset before the result is shown.
            progressBarControl1.EditValue = 0;
            progressBarControl1.Properties.Maximum = 0;
            progressBarControl1.Properties.Minimum = 0;
            progressBarControl1.Update();
            progressBarControl1.PerformStep();
            // voucher is a running counter for temporary record ids. It starts at int.MinValue,
            // and each new reservation, customer, reservation customer, detail, detail customer
            // and invoice control takes the next value. Every object therefore gets a distinct
            // negative id within the run: the first new reservation gets -2147483648 and the next
            // object -2147483647.
            int voucher = int.MinValue;
            // Any flag from the first pass stops the import. One message lists the kinds found,
            // nothing is saved, and the texts stay in each row's ErrorMessage. UpdateTextName is
            // not called again on this path.
            if (SaKontrol == true || AlKontrol == true || FyKontrol == true)
            {
                // With SaKontrol and FyKontrol set, the text becomes "Alış Kontratı
                // Bulunamadı,Fiyat Bulunamadı".
                string metin = "";
                if (SaKontrol == true)
                {
                    metin += "Alış Kontratı Bulunamadı,";
                }
                if (AlKontrol == true)
                {
                    metin += "Satış Kontratı Bulunamadı,";
                }
                if (FyKontrol == true)
                {
                    metin += "Fiyat Bulunamadı";
                }
                DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, metin), BelteTixMain.kelimeKontrol(Name, "Dikkat"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            else
            {
                // Second pass builds one reservation per distinct VoucherNumber, in order of first
                // appearance in RezervasyonList. An empty list returns before the completion
                // message and before UpdateTextName(vPath, false).
                List<string> vouchers = RezervasyonList.GroupBy(g => g.VoucherNumber).Select(s => s.Key).ToList();
                if (vouchers.Count == 0) return;
                 // The value is read once and passed to every flightRecord call below.
                 int Flights = GetFlightsYetkiKodu();
                foreach (var voucher1 in vouchers)
                {
                    // tRezervasyon holds every row of this voucher, whatever its Turu, and is the
                    // set marked when the voucher fails.
                    tRezervasyon = RezervasyonList.Where(p => p.VoucherNumber == voucher1).ToList();
                    Reservation Yeni = new Reservation();
                    Yeni.State = State.Added;
                    // These defaults apply only to a voucher not found on the server; a found one
                    // replaces this object entirely.
                    Yeni.RecId = voucher;
                    voucher++;
                    Yeni.OperatorId = tRezervasyon[0].OperatorId;
                    Yeni.Authority = recr.Authority;
                    // BeginDate is the earliest CheckInDate and EndDate the latest CheckOutDate
                    // across the voucher's rows, so rows spanning day 1 to 5 and day 3 to 9 give
                    // day 1 to 9. A null sorts first in ascending order, so a row with no
                    // CheckInDate makes BeginDate null.
                    Yeni.BeginDate = tRezervasyon.OrderBy(p => p.CheckInDate).ToList()[0].CheckInDate;
                    Yeni.EndDate = tRezervasyon.OrderByDescending(p => p.CheckOutDate).ToList()[0].CheckOutDate;
                    // Operator and sale date come from the voucher's first row only.
                    Yeni.BuySaleDate = tRezervasyon[0].SatisTarihi;
                    Yeni.RecordDate = DateTime.Now;
                    Yeni.RecordUser = BelteTixMain.bizimUser.UserCode;
                    Yeni.Voucher = voucher1;
                    Yeni.ReservationCustomers = new List<ReservationCustomer>();
                    Yeni.ReservationDetails = new List<ReservationDetail>();
                    // GetVoucherForOperator looks up an existing reservation for this voucher and
                    // operator. When one is found, the reservation built above is discarded and
                    // the stored one is edited instead, loaded through GetReservationService1 with
                    // GetReservationForText as the fallback.
                    var result = BelteTixMain.rClient.GetVoucherForOperator(new List<string> { voucher1 }, tRezervasyon[0].OperatorId.Value, false);
                    if (result.Count > 0)
                    {
                        try
                        {
                            var getReservation = GetReservationService1(result[0].RecId);
                            // If both lookups return nothing, Yeni becomes null and the next line
                            // throws. The catch logs it under the found RecId and skips the
                            // voucher without adding its rows to AktarilmayanKayitlar.
                            if (getReservation == null)
                            {
                                List<Reservation> RezListele = BelteTixMain.rClient.GetReservationForText(new List<int> { result[0].RecId });
                                if (RezListele != null)
                                {
                                    if (RezListele.Count > 0)
                                    {
                                        getReservation = RezListele[0];
                                    }
                                }
                            }
                            Yeni = getReservation;
                            // Details of ReservationType 3 are dropped from the loaded reservation
                            // before the lock check and before its remaining details are turned
                            // into type 3.
                            Yeni.ReservationDetails.RemoveAll(p => p.ReservationType == 3);
                        }
                        catch (Exception ex)
                        {
                            var trace = new System.Diagnostics.StackTrace(ex, true);
                            AddError(result[0].RecId.ToString(), trace.ToString());
                            continue;
                        }
                        // If any remaining detail has a locked InvoiceCalcControl, every row of
                        // the voucher gets "Kilitli" and goes to AktarilmayanKayitlar, and nothing
                        // in this voucher is changed or saved.
                        if (Yeni.ReservationDetails.Any(p => p.InvoiceCalcControls.Any(s => s.Lock == true)))
                        {
                            tRezervasyon.ForEach(p => p.ErrorMessage = "Kilitli");
                            AktarilmayanKayitlar.AddRange(tRezervasyon);
                            continue;
                        }
                        // The loaded reservation is saved as modified. Its details of type 1 or 2
                        // become type 3 and modified, while the details added below carry type 1.
                        // A stored reservation with one type-1 and one type-3 detail keeps only
                        // the first, now type 3, next to the new ones.
                        Yeni.State = State.Modified;
                        if (Yeni.ReservationDetails != null && Yeni.ReservationDetails.Where(p => p.ReservationType < 3).ToList().Count > 0)
                        {
                            Yeni.ReservationDetails.Where(p => p.ReservationType < 3).ToList().ForEach(s => s.State = State.Modified);
                            Yeni.ReservationDetails.Where(p => p.ReservationType < 3).ToList().ForEach(s => s.ReservationType = 3);
                        }
                    }
                    // Existing reservation customers with a positive CustomerId but no Customer
                    // object get it through one GetCustomer call each.
                    foreach (var item in Yeni.ReservationCustomers)
                    {
                        if (item.CustomerId > 0 && item.Customer == null)
                        {
                            item.Customer = BelteTixMain.rClient.GetCustomer(item.CustomerId.Value);
                        }
                    }
                    // Each person of each row becomes a new ReservationCustomer with a new
                    // Customer, even on a loaded reservation, where they join its existing
                    // customers. Customer and link each take a counter value, and CustomerId
                    // points at the Customer's temporary id.
                    foreach (var rez in tRezervasyon)
                    {
                        foreach (var kisi in rez.RezervasyonMusteri)
                        {
                            ReservationCustomer rc = new ReservationCustomer();
                            rc.Customer = new Customer();
                            rc.Customer.RecId = voucher;
                            voucher++;
                            // The country is the CountryId of the first operatorList entry
                            // matching the reservation's OperatorId.
                            rc.Customer.Country = BelteTixMain.operatorList.Where(p => p.RecId == Yeni.OperatorId).FirstOrDefault().CountryId;
                            rc.Customer.FirstName = kisi.FirstName;
                            rc.Customer.Titler = kisi.Titler;
                            rc.Customer.LastName = kisi.LastName;
                            rc.Customer.BirthDate = kisi.BirthDate;
                            // CalcAge is 1 only when the birth date equals today's date, and 0
                            // otherwise.
                            if (Convert.ToDateTime(kisi.BirthDate) == DateTime.Today)
                            {
                                rc.Customer.CalcAge = 1;
                            }
                            else
                            {
                                rc.Customer.CalcAge = 0;
                            }
                            rc.Customer.Age = (byte?)kisi.Age;
                            rc.Customer.State = State.Added;
                            rc.Reservation = Yeni;
                            rc.State = State.Added;
                            rc.RecId = voucher;
                            voucher++;
                            rc.CustomerId = rc.Customer.RecId;
                            // Transfer type comes from the operator's TransferType, or from
                            // TransferTipi when that is null. A non-empty Transfer text on the
                            // row's first customer overrides it for every person of the row. The
                            // text is trimmed and matched against ServiceTypeList by Remark, and
                            // no match leaves both types null.
                            rc.SrcTransferType = BelteTixMain.operatorList.Where(p => p.RecId == Yeni.OperatorId).FirstOrDefault().TransferType ?? TransferTipi;
                            rc.TrgTransferType = BelteTixMain.operatorList.Where(p => p.RecId == Yeni.OperatorId).FirstOrDefault().TransferType ?? TransferTipi;
                            if (!string.IsNullOrEmpty(rez.RezervasyonMusteri[0].Transfer))
                            {
                                var transfer = ServiceTypeList.FirstOrDefault(g => g.Remark == rez.RezervasyonMusteri[0].Transfer.Trim());
                                if (transfer != null)
                                {
                                    rc.SrcTransferType = transfer.RecId;
                                    rc.TrgTransferType = transfer.RecId;
                                }
                                else
                                {
                                    rc.SrcTransferType = null;
                                    rc.TrgTransferType = null;
                                }
                            }
                            Yeni.ReservationCustomers.Add(rc);
                        }
                    }
                    // Each row of the voucher becomes one ReservationDetail. A row that fails the
                    // contract or purchase-price check goes to Aktarilmayanlar and is skipped with
                    // continue, while the rest of the voucher is still saved.
                    foreach (var Orez in tRezervasyon)
                    {
                        #region Detay Kayıt İşlemleri
                        {
                            // Children and head counts are recomputed per row here. Unlike the
                            // first pass, they are not divided by RoomNumber.
                            var chdList = Orez.RezervasyonMusteri.Where(p => p.Titler == "Chd" || p.Titler.Contains("Inf")).OrderBy(p => p.Age).ToList();
                            CHD = YasHesapla(chdList);
                            int? byetiskinSayisi = Orez.RezervasyonMusteri.Where(p => p.Titler == "Mrs" || p.Titler == "Mr" || p.Titler == "Grp").Count();
                            int? bcocukSayisi = Orez.RezervasyonMusteri.Where(p => p.Titler == "Chd").Count();
                            int? bbebekSayisi = Orez.RezervasyonMusteri.Where(p => p.Titler == "Inf").Count();
                            Boolean esc = false, exl = false;
                            List<int> AlIndex = new List<int>();
                            // The lookup with 0 as the first argument is repeated using the
                            // reservation's OperatorId. Here exceptions are swallowed without a
                            // log and leave AlIndex empty.
                            if (!SaleControl)
                            {
                                try
                                {
                                    AlIndex = BelteTixMain.rClient.GetContractId(0, Yeni.OperatorId.Value, Orez.RezervasyonMusteri[0].CrossBoardId, Orez.RezervasyonMusteri[0].CrossHotelId, Orez.RezervasyonMusteri[0].CrossRoomTypeId, Orez.CheckInDate.Value, Orez.CheckOutDate.Value, Orez.SatisTarihi.Value);
                                }
                                catch
                                {
                                }
                            }
                            ReservationDetail odet = new ReservationDetail();
                            // esc enables the purchase price search and is set whenever a contract
                            // was found or SaleControl is on. The first two ids fill the primary
                            // and second purchase contract fields; any further ids are ignored.
                            if (AlIndex.Count > 0 || SaleControl)
                            {
                                esc = true;
                                if (AlIndex.Count > 0)
                                {
                                    odet.ContractId = AlIndex[0];
                                    odet.BuyInvContractId = AlIndex[0];
                                }
                                if (AlIndex.Count > 1)
                                {
                                    odet.BuyInvContractId2 = AlIndex[1];
                                    odet.ContractId2 = AlIndex[1];
                                }
                                // With SaleControl set, no contract id is known, so calc-age stays
                                // 0 and children are ordered youngest first.
                                int? siparisCalcAge = 0;
                                if (!SaleControl)
                                {
                                    try
                                    {
                                        siparisCalcAge = BelteTixMain.rClient.GetContractCalcAge(odet.ContractId.Value);
                                    }
                                    catch
                                    {
                                    }
                                }
                                if (siparisCalcAge == 2)
                                {

                                    chdList = Orez.RezervasyonMusteri.Where(p => p.Titler == "Chd" || p.Titler.Contains("Inf")).OrderByDescending(c => c.Age).ToList();
                                    CHD = YasHesapla(chdList);
                                }
                                else
                                {
                                    chdList = Orez.RezervasyonMusteri.Where(p => p.Titler == "Chd" || p.Titler.Contains("Inf")).OrderBy(c => c.Age).ToList();
                                    CHD = YasHesapla(chdList);
                                }
                            }
                            // With SaleControl off and no contract found, the row is skipped.
                            // Remark "H" is set on the whole reservation and stays even if other
                            // rows are saved. The reason is appended to ResInfo and written by
                            // WriteText as voucher,ResInfo.
                            if (!SaleControl && AlIndex.Count == 0)
                            {
                                Yeni.Remark = "H";
                                Orez.ResInfo += "Alış Kontratı Bulunamadı";
                                WriteText(String.Format("{0},{1}", Orez.VoucherNumber, Orez.ResInfo));
                                Aktarilmayanlar.Add(Orez);
                                continue;
                            }
                            // AccommodationType starts from Adult and CalcAcommodationType from 0.
                            // A positive AccomAdultPax replaces both, and a positive
                            // AccomChildCount sets CalcChild. Adult 2 with AccomAdultPax 3 gives 3
                            // and 3; with AccomAdultPax 0 it gives 2 and 0.
                            odet.AccommodationType = Orez.Adult != null ? (byte)Orez.Adult.Value : (byte?)null;
                            odet.CalcAcommodationType = 0;
                            if ((Orez.AccomAdultPax ?? 0) > 0)
                            {
                                odet.AccommodationType = Orez.AccomAdultPax != null ? (byte)Orez.AccomAdultPax.Value : (byte?)null;
                                odet.CalcAcommodationType = Orez.AccomAdultPax != null ? (byte)Orez.AccomAdultPax.Value : (byte?)null;
                            }
                            if ((Orez.AccomChildCount ?? 0) > 0)
                            {
                                odet.CalcChild = Orez.AccomChildCount != null ? (byte)Orez.AccomChildCount.Value : (byte?)null;
                            }
                            odet.State = State.Added;
                            // The detail takes the next counter value. ReservationId is
                            // Yeni.RecId, which is the stored id for a loaded reservation and the
                            // negative temporary id otherwise.
                            odet.RecId = voucher;
                            voucher++;
                            odet.Reservation = Yeni;
                            // These counts feed SearchHotels below as adults and as children plus
                            // babies.
                            odet.Adult = byetiskinSayisi != null ? (short)(byte)byetiskinSayisi.Value : (short?)null;
                            odet.Child = bcocukSayisi != null ? (short)(byte)bcocukSayisi.Value : (short?)null;
                            odet.Baby = bbebekSayisi != null ? (short)(byte)bbebekSayisi.Value : (short?)null;
                            odet.ReservationId = Yeni.RecId;
                            odet.HotelId = Orez.RezervasyonMusteri[0].CrossHotelId;
                            {
                                odet.BuyOperatorId = Yeni.OperatorId;
                                odet.SaleOperatorId = Yeni.OperatorId;
                                odet.CheckinDate = Orez.CheckInDate;
                                odet.CheckOutDate = Orez.CheckOutDate;
                                odet.RoomTypeId = Orez.RezervasyonMusteri[0].CrossRoomTypeId
                                ;
                                odet.BoardId = Orez.RezervasyonMusteri[0].CrossBoardId;
                                odet.BuyBoardId = Orez.RezervasyonMusteri[0].CrossBoardId;
                                odet.SaleBoardId = Orez.RezervasyonMusteri[0].CrossBoardId;
                                odet.BuyBabyFree = false;
                                odet.SaleBabyFree = false;
                                // Every detail is one room, whatever RoomNumber the text row
                                // carried.
                                odet.RoomNumber = 1;
                                odet.Authority = recr.Authority;
                                odet.RecordDate = DateTime.Now;
                                odet.RecordSource = 1;
                                odet.RecordUser = BelteTixMain.bizimUser.UserCode;
                                odet.HtConfirme = 4;
                                odet.OpConfirme = 4;
                                odet.Quata = quata;
                                odet.PrintState = 1;
                                odet.InvoiceSale = 1;
                                odet.InvoicePurchase = 1;
                                odet.ReservationType = 1;
                                // For a "Yeni" row whose voucher equals AlSat.Voucher, SatisTarihi
                                // is replaced by AlSat.SaleDate when that is set. This runs before
                                // BuySaleDate, SaleDate and both price searches read SatisTarihi,
                                // so all of them see the replacement.
                                if ((Orez.Turu) == "Yeni")
                                {
                                    odet.ReservationType = 1;
                                    if (Orez.VoucherNumber == AlSat.Voucher)
                                    {
                                        Orez.SatisTarihi = AlSat.SaleDate ?? Orez.SatisTarihi;
                                    }
                                }

                                odet.TransferType = (byte)(BelteTixMain.operatorList.Where(p => p.RecId == Orez.OperatorId).FirstOrDefault().TransferType ?? TransferTipi);
                                odet.BuySaleDate = Orez.SatisTarihi;
                                odet.SaleDate = Orez.SatisTarihi;
                                odet.BuyHotelId = Orez.RezervasyonMusteri[0].CrossHotelId;
                                odet.SaleHotelId = Orez.RezervasyonMusteri[0].CrossHotelId;
                                odet.BuyCheckinDate = Orez.CheckInDate;
                                odet.SaleCheckOutDate = Orez.CheckOutDate;
                                odet.BuyCheckOutDate = Orez.CheckOutDate;
                                odet.SaleCheckinDate = Orez.CheckInDate;
                                odet.BuyInvoice = 1;
                                odet.SaleInvoice = 1;
                                odet.BuyChild = odet.Child;
                                odet.SaleChild = odet.Child;
                                odet.BuyAccommodationType = byetiskinSayisi != null ? (byte)byetiskinSayisi.Value : (byte?)null;
                                odet.SaleAccommodationType = byetiskinSayisi != null ? (byte)byetiskinSayisi.Value : (byte?)null;
                                odet.BuyRoomTypeId = Orez.RezervasyonMusteri[0].CrossRoomTypeId
                                ;
                                odet.SaleRoomTypeId = Orez.RezervasyonMusteri[0].CrossRoomTypeId
                                ;
                                odet.ReservationStatus = 1;
                                odet.BuyBoardId = Orez.RezervasyonMusteri[0].CrossBoardId;
                                odet.Balloon = 0;
                                odet.ReservationDetailCustomers = new List<ReservationDetailCustomer>();
                                // These replace the 4 set above with the operator's and the
                                // hotel's Confirme, or with 5 when that is null. The hotel is
                                // found by odet.HotelId.
                                odet.OpConfirme = BelteTixMain.operatorList.Where(p => p.RecId == Orez.OperatorId).FirstOrDefault().Confirme ?? 5;
                                odet.HtConfirme = BelteTixMain.hotelList.Where(p => p.RecId == odet.HotelId).FirstOrDefault().Confirme ?? 5;
                                // A "QUOTA AŞIMI," already in the row's ErrorMessage forces Quata
                                // to 3 before any price search.
                                if (Orez.ErrorMessage.Contains("QUOTA AŞIMI,"))
                                {
                                    odet.Quata = 3;
                                }
                                List<int> flySatIndex = new List<int>();
                                try
                                {
                                    // The lookup with 1 as the first argument uses the detail's
                                    // own board, hotel, room type and dates, and failures are
                                    // swallowed. A hit sets exl for the sale price search. A miss
                                    // marks the row and adds it to Aktarilmayanlar, but the detail
                                    // is still built and saved.
                                    flySatIndex = BelteTixMain.rClient.GetContractId(1, Orez.OperatorId.Value, odet.BoardId.Value, odet.HotelId.Value, odet.RoomTypeId.Value, odet.CheckinDate.Value, odet.CheckOutDate.Value, odet.BuySaleDate.Value);
                                }
                                catch
                                {
                                }
                                if (flySatIndex.Count > 0)
                                {
                                    exl = true;
                                    odet.SaleContractId = flySatIndex[0];
                                    odet.SaleInvContractId = flySatIndex[0];
                                    if (flySatIndex.Count > 1)
                                    {
                                        odet.SaleContractId2 = flySatIndex[1];
                                        odet.SaleInvContractId2 = flySatIndex[1];
                                    }
                                }
                                else
                                {
                                    Orez.ResInfo += "Satış Kontratı Bulunamadı";
                                    Aktarilmayanlar.Add(Orez);
                                }
                                List<short> flg = new List<short>();
                                List<int> ac = new List<int>();
                                List<PriceList> tList = new List<PriceList>();
                                // One ReservationDetailCustomer is built per person of the row,
                                // with a new Customer copied from the text row and the next
                                // counter value as its RecId.
                                foreach (var kur in Orez.RezervasyonMusteri)
                                {
                                    ReservationDetailCustomer dCustomer = new ReservationDetailCustomer();
                                    dCustomer.Customer = new Customer();
                                    dCustomer.Customer.FirstName = kur.FirstName;
                                    dCustomer.Customer.LastName = kur.LastName;
                                    dCustomer.Customer.BirthDate = kur.BirthDate;
                                    dCustomer.Customer.Titler = kur.Titler;
                                    dCustomer.Customer.Country = BelteTixMain.operatorList.Where(p => p.RecId == Yeni.OperatorId).FirstOrDefault().CountryId;
                                    if (Convert.ToDateTime(dCustomer.Customer.BirthDate) == DateTime.Today)
                                    {
                                        dCustomer.Customer.CalcAge = 1;
                                    }
                                    else
                                    {
                                        dCustomer.Customer.CalcAge = 0;
                                    }
                                    dCustomer.Customer.Age = (byte?)kur.Age;
                                    dCustomer.CustomerId = dCustomer.Customer.RecId;
                                    dCustomer.SrcTransferType = BelteTixMain.operatorList.Where(p => p.RecId == Orez.OperatorId).FirstOrDefault().TransferType ?? TransferTipi;
                                    dCustomer.TrgTransferType = BelteTixMain.operatorList.Where(p => p.RecId == Orez.OperatorId).FirstOrDefault().TransferType ?? TransferTipi;
                                    dCustomer.State = State.Added;
                                    dCustomer.RecId = voucher;
                                    voucher++;
                                    // For each person, every ReservationCustomer of the
                                    // reservation is rewritten with this person's transfer and
                                    // flight data, including those from other rows and loaded
                                    // ones. After the loops they hold the values of the last
                                    // person processed.
                                    foreach (var item in Yeni.ReservationCustomers)
                                    {
                                        item.ReservationId = Yeni.RecId;
                                        item.SrcTransferType = BelteTixMain.operatorList.Where(p => p.RecId == Orez.OperatorId).FirstOrDefault().TransferType ?? TransferTipi;
                                        item.TrgTransferType = BelteTixMain.operatorList.Where(p => p.RecId == Orez.OperatorId).FirstOrDefault().TransferType ?? TransferTipi;
                                        if (!string.IsNullOrEmpty(Orez.RezervasyonMusteri[0].Transfer))
                                        {
                                            var transfer = ServiceTypeList.FirstOrDefault(c => c.Remark == Orez.RezervasyonMusteri[0].Transfer.Trim());
                                            if (transfer != null)
                                            {
                                                item.SrcTransferType = transfer.RecId;
                                                item.TrgTransferType = transfer.RecId;
                                            }
                                            else
                                            {
                                                item.SrcTransferType = null;
                                                item.TrgTransferType = null;
                                            }
                                        }
                                        if (!string.IsNullOrEmpty(kur.GidisUcakKodu))
                                        {
                                            // A non-empty outbound flight code is resolved by
                                            // flightRecord with the departure and arrival airport
                                            // codes and 0 as the last argument. The id goes to
                                            // both the reservation customer and the detail
                                            // customer. The transfer date is the outbound flight
                                            // date at 00:00.
                                            item.SrcFlightId = flightRecord(kur.GidisUcakKodu, Flights, kur.CrossHotelId, kur.GidisHavaalaniKodu, kur.varisHavaalaniKodu, 0);
                                            item.SrcTransfer = 1;
                                            dCustomer.SrcTransfer = 1;
                                            dCustomer.SrcFlightId = item.SrcFlightId;
                                            // An empty arrival time is written back to the text
                                            // row as "00:00". The dates below use only the date
                                            // part of GidisUcusTarihi.
                                            if (string.IsNullOrEmpty(kur.VarisUcusSaati))
                                            {
                                                kur.VarisUcusSaati = "00:00";
                                            }
                                            item.SrcTransferDate = new DateTime(Convert.ToDateTime(kur.GidisUcusTarihi).Year, Convert.ToDateTime(kur.GidisUcusTarihi).Month, Convert.ToDateTime(kur.GidisUcusTarihi).Day, 0, 0, 0);
                                            dCustomer.SrcTransferDate = new DateTime(Convert.ToDateTime(kur.GidisUcusTarihi).Year, Convert.ToDateTime(kur.GidisUcusTarihi).Month, Convert.ToDateTime(kur.GidisUcusTarihi).Day, 0, 0, 0);
                                            dCustomer.SrcTransferType = BelteTixMain.operatorList.Where(p => p.RecId == Orez.OperatorId).FirstOrDefault().TransferType ?? TransferTipi;
                                            dCustomer.TrgTransferType = BelteTixMain.operatorList.Where(p => p.RecId == Orez.OperatorId).FirstOrDefault().TransferType ?? TransferTipi;
                                            if (!string.IsNullOrEmpty(Orez.RezervasyonMusteri[0].Transfer))
                                            {
                                                var transfer = ServiceTypeList.FirstOrDefault(c => c.Remark == Orez.RezervasyonMusteri[0].Transfer.Trim());
                                                if (transfer != null)
                                                {
                                                    item.SrcTransferType = transfer.RecId;
                                                    item.TrgTransferType = transfer.RecId;
                                                }
                                                else
                                                {
                                                    item.SrcTransferType = null;
                                                    item.TrgTransferType = null;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            item.SrcTransfer = 0;
                                            dCustomer.SrcTransfer = 0;
                                        }
                                        if (!string.IsNullOrEmpty(kur.DonusUcagiKodu))
                                        {
                                            // The return flight uses the arrival and return
                                            // airport codes with 1 as the last argument.
                                            // DonusUcusTarihi is copied as it is, time included.
                                            item.TrgFlightId = flightRecord(kur.DonusUcagiKodu, Flights, kur.CrossHotelId, kur.varisHavaalaniKodu, kur.DonusHavaalaniKodu, 1);
                                            item.TrgTransfer = 1;
                                            dCustomer.TrgTransfer = 1;
                                            dCustomer.TrgFlightId = item.TrgFlightId;
                                            item.TrgTransferDate = kur.DonusUcusTarihi;
                                            dCustomer.TrgTransferDate = kur.DonusUcusTarihi;
                                        }
                                        else
                                        {
                                            item.TrgTransfer = 0;
                                            dCustomer.TrgTransfer = 0;
                                        }
                                        item.SrcTransfer = 0;
                                        dCustomer.SrcTransfer = 0;
                                        item.TrgTransfer = 0;
                                        dCustomer.TrgTransfer = 0;
                                    }
                                    // The detail customer is tied to its detail both by the
                                    // temporary id and by reference. OrderNumber is set again for
                                    // all details before saving.
                                    dCustomer.ReservationDetailId = odet.RecId;
                                    dCustomer.ReservationDetail = odet;
                                    odet.OrderNumber = 1;
                                    odet.ReservationDetailCustomers.Add(dCustomer);
                                }
                                // With the FiyatbarEditItem1 toggle off, the purchase price search
                                // is skipped, so no purchase-price check can skip the row.
                                if (Convert.ToBoolean(FiyatbarEditItem1.EditValue) == false)
                                {
                                    esc = false;
                                }
                                string frm = "";

                                // The first detail customer's outbound flight decides the packet
                                // code: the region matching the flight's ToId gives its Code3,
                                // which also goes to SearchHotels as tPanel. Without an outbound
                                // flight, frm stays empty.
                                var flight = odet.ReservationDetailCustomers[0].SrcFlightId;
                                if (flight > 0)
                                {
                                    var flt = Ucuslar.FirstOrDefault(c => c.RecId == flight);
                                    if (flt != null)
                                    {
                                        var ops = BelteTixMain.regionList.FirstOrDefault(c => c.RecId == flt.ToId);
                                        if (ops != null)
                                        {
                                            if (!string.IsNullOrEmpty(ops.Code3))
                                            {
                                                frm = ops.Code3;
                                                odet.PacketCode = ops.Code3;
                                            }
                                        }
                                    }
                                }
                                if (esc)
                                {
                                    if (!SaleControl)
                                    {
                                        try
                                        {
                                            flg = new List<short>();
                                            // Purchase price search, run only with SaleControl
                                            // off. Empty CHD slots are sent as -1, along with the
                                            // stop-sale, release and quota toggles from the bar
                                            // items. A failure is swallowed and leaves tList
                                            // empty, which skips the row below.
                                            tList = BelteTixMain.rClient.SearchHotels(Orez.OperatorId.Value, 0, Orez.CheckInDate.Value, Orez.CheckOutDate.Value, odet.HotelId.Value, new List<int>(), odet.Adult.Value, odet.Child.Value + odet.Baby.Value, new List<int> { CHD[0] ?? -1, CHD[1] ?? -1, CHD[2] ?? -1, CHD[3] ?? -1, CHD[4] ?? -1, CHD[5] ?? -1 }, true, odet.RoomTypeId.Value, 0, 0, odet.BuySaleDate.Value, odet.ContractId.Value, 0, 0, flg, ac, odet.ContractId2 ?? 0, Orez.SatisTarihi.Value, 0, odet.BoardId.Value, (bool)stopbarEditItem2.EditValue, (bool)RelebarEditItem3.EditValue, (bool)qbarEditItem1.EditValue, false, 0, false, false, false, 0, 0, 0, new List<int>(), true, new List<int>(), tPanel: frm);
                                        }
                                        catch
                                        {
                                        }
                                    }
                                    if (tList.Count > 0)
                                    {
                                        AlisFiyat = tList;
                                        // The row is skipped when the first result's Detail
                                        // entries with Extra equal to 0 sum to 0. Amounts 0 and 0
                                        // plus an extra of 50 still sum to 0, because extras are
                                        // left out.
                                        var parr = tList[0].Detail.Where(r => r.Extra == 0).Sum(r => (double)r.Amount.GetValueOrDefault());
                                        if (parr == 0)
                                        {
                                            Yeni.Remark = "H";
                                            Orez.ResInfo += string.Format(" Alış Fiyatı Bulunamadı Kontratı:{0} Oda Tipi:{1} Otel:{2}", odet.ContractId.Value, odet.RoomTypeId.Value, odet.HotelId.Value);
                                            WriteText(String.Format("{0},{1}", Orez.VoucherNumber, Orez.ResInfo));
                                            Aktarilmayanlar.Add(Orez);
                                            continue;
                                        }
                                    }
                                    // With SaleControl on, the search never runs and tList stays
                                    // empty. This check excludes that case, so the row continues
                                    // without purchase prices.
                                    if ((tList == null || tList.Count == 0) && !SaleControl)
                                    {
                                        Yeni.Remark = "H";
                                        Orez.ResInfo += string.Format(" Alış Fiyatı Bulunamadı Kontratı:{0} Oda Tipi:{1} Otel:{2}", odet.ContractId.Value, odet.RoomTypeId.Value, odet.HotelId.Value);
                                        WriteText(String.Format("{0},{1}", Orez.VoucherNumber, Orez.ResInfo));
                                        Aktarilmayanlar.Add(Orez);
                                        continue;
                                    }
                                }

                                // A null ErrorMessage becomes empty so the markers below can be
                                // appended and searched.
                                if (Orez.ErrorMessage == null)
                                {
                                    Orez.ErrorMessage = "";
                                }
                                if (tList.Count > 0)
                                {
                                    // Only the first purchase result's remarks are checked. Each
                                    // breach is appended to ErrorMessage. The row is still saved but
                                    // also exported.
                                    string sel = tList.Select(p => p.QuotaRemark).FirstOrDefault();
                                    if (!string.IsNullOrEmpty(sel))
                                    {
                                        if (!Orez.ErrorMessage.Contains("QUOTA AŞIMI,"))
                                        {
                                            Orez.ErrorMessage += "QUOTA AŞIMI,";
                                            Aktarilmayanlar.Add(Orez);
                                        }
                                        if (Orez.ErrorMessage.Contains("QUOTA AŞIMI,"))
                                        {
                                            odet.Quata = 3;
                                        }
                                    }
                                    // Release and stop-sale remarks are handled like quota without
                                    // changing Quata. Because each new marker adds the row again,
                                    // a row can appear in Aktarilmayanlar several times.
                                    sel = tList.Select(p => p.ReleaseRemark).FirstOrDefault();
                                    if (!string.IsNullOrEmpty(sel))
                                    {
                                        if (!Orez.ErrorMessage.Contains("RELEASE AŞIMI,"))
                                        {
                                            Orez.ErrorMessage += "RELEASE AŞIMI,";
                                            Aktarilmayanlar.Add(Orez);
                                        }
                                    }
                                    sel = tList.Select(p => p.StopSaleRemark).FirstOrDefault();
                                    if (!string.IsNullOrEmpty(sel))
                                    {
                                        if (!Orez.ErrorMessage.Contains("STOP SALE AŞIMI,"))
                                        {
                                            Orez.ErrorMessage += "STOP SALE AŞIMI,";
                                            Aktarilmayanlar.Add(Orez);
                                        }
                                    }
                                }
                                // The same toggle also disables the sale price search.
                                if (Convert.ToBoolean(FiyatbarEditItem1.EditValue) == false)
                                {
                                    exl = false;
                                }
                                List<PriceList> lList = new List<PriceList>();
                                if (Convert.ToBoolean(FiyatbarEditItem1.EditValue) == false)
                                {
                                    exl = false;
                                }
                                // The sale contract ids are written again. The sale contract's
                                // calc-age then reorders the current child list before the
                                // sale-side search; only the order changes, since the list is
                                // filtered by the same titles.
                                if (exl)
                                {
                                    if (flySatIndex.Count > 0)
                                    {
                                        exl = true;
                                        odet.SaleContractId = flySatIndex[0];
                                        odet.SaleInvContractId = flySatIndex[0];
                                        if (flySatIndex.Count > 1)
                                        {
                                            odet.SaleContractId2 = flySatIndex[1];
                                            odet.SaleInvContractId2 = flySatIndex[1];
                                        }

                                        int? siparisCalcAge = 0;
                                        try
                                        {
                                            siparisCalcAge = BelteTixMain.rClient.GetContractCalcAge(odet.SaleContractId.Value);
                                        }
                                        catch
                                        {
                                        }
                                        if (siparisCalcAge == 2)
                                        {

                                            chdList = chdList.Where(p => p.Titler == "Chd" || p.Titler.Contains("Inf")).OrderByDescending(c => c.Age).ToList();
                                            CHD = YasHesapla(chdList);
                                        }
                                        else
                                        {
                                            chdList = chdList.Where(p => p.Titler == "Chd" || p.Titler.Contains("Inf")).OrderBy(c => c.Age).ToList();
                                            CHD = YasHesapla(chdList);
                                        }
                                    }
                                    else
                                    {
                                        Orez.ResInfo += "Satış Kontratı Bulunamadı";
                                        Aktarilmayanlar.Add(Orez);
                                    }
                                        try
                                    {
                                        flg = new List<short>();
                                        // Sale price search: the same call with 1 as the second
                                        // argument and SaleInvContractId and SaleInvContractId2 in
                                        // place of the purchase contract ids. A failure leaves
                                        // lList empty, so the sale board is left as set above.
                                        lList = BelteTixMain.rClient.SearchHotels(Orez.OperatorId.Value, 0, Orez.CheckInDate.Value, Orez.CheckOutDate.Value, odet.HotelId.Value, new List<int>(), odet.Adult.Value, odet.Child.Value + odet.Baby.Value, new List<int> { CHD[0] ?? -1, CHD[1] ?? -1, CHD[2] ?? -1, CHD[3] ?? -1, CHD[4] ?? -1, CHD[5] ?? -1 }, true, odet.RoomTypeId.Value, 1, 0, odet.BuySaleDate.Value, odet.SaleInvContractId.Value, 0, 0, flg, ac, odet.SaleInvContractId2 ?? 0, Orez.SatisTarihi.Value, 0, odet.BoardId.Value, (bool)stopbarEditItem2.EditValue, (bool)RelebarEditItem3.EditValue, (bool)qbarEditItem1.EditValue, false, 0, false, false, false, 0, 0, 0, new List<int>(), true, new List<int>(), tPanel: frm);
                                    }
                                    catch
                                    {
                                    }
                                }
                                // SatisFiyat keeps the latest sale result. The markers are guarded
                                // by Contains, so one already added on the purchase side is not
                                // added or listed again.
                                if (lList.Count > 0)
                                {
                                    SatisFiyat = lList;
                                    string sel = lList.Select(p => p.QuotaRemark).FirstOrDefault();
                                    if (!string.IsNullOrEmpty(sel))
                                    {
                                        if (!Orez.ErrorMessage.Contains("QUOTA AŞIMI,"))
                                        {
                                            Orez.ErrorMessage += "QUOTA AŞIMI,";
                                            Aktarilmayanlar.Add(Orez);
                                        }
                                        if (Orez.ErrorMessage.Contains("QUOTA AŞIMI,"))
                                        {
                                            odet.Quata = 3;
                                        }
                                    }
                                    sel = lList.Select(p => p.ReleaseRemark).FirstOrDefault();
                                    if (!string.IsNullOrEmpty(sel))
                                    {
                                        if (!Orez.ErrorMessage.Contains("RELEASE AŞIMI,"))
                                        {
                                            Orez.ErrorMessage += "RELEASE AŞIMI,";
                                            Aktarilmayanlar.Add(Orez);
                                        }
                                    }
                                    sel = lList.Select(p => p.StopSaleRemark).FirstOrDefault();
                                    if (!string.IsNullOrEmpty(sel))
                                    {
                                        if (!Orez.ErrorMessage.Contains("STOP SALE AŞIMI,"))
                                        {
                                            Orez.ErrorMessage += "STOP SALE AŞIMI,";
                                            Aktarilmayanlar.Add(Orez);
                                        }
                                    }
                                }
                                // Both amounts are set to 0 and only the boards come from the
                                // first search results. A board keeps its earlier value when its
                                // search returned nothing.
                                if (tList.Count > 0)
                                {
                                    odet.BuyBoardId = tList[0].BoardId;
                                    odet.BuyAmount = 0;
                                }
                                if (lList.Count > 0)
                                {
                                    odet.Amount = 0;
                                    odet.SaleBoardId = lList[0].BoardId;
                                }
                                // For recr.Type 29, codes and amounts come from the row's first
                                // person, and two InvoiceCalcControls are added. One has BuySale 0
                                // with BuyAmount and the other BuySale 1 with SaleAmount. Both use
                                // the currency whose CurencyCode is "EUR", the BuyRemark and the
                                // purchase ContractId.
                                if (recr.Type == 29)
                                {
                                    if (odet.InvoiceCalcControls == null)
                                    {
                                        odet.InvoiceCalcControls = new List<InvoiceCalcControl>();
                                    }
                                    Yeni.Code2 = Orez.RezervasyonMusteri[0].Code2;
                                    odet.Code2 = Orez.RezervasyonMusteri[0].Code2;
                                    odet.Code3 = Orez.RezervasyonMusteri[0].Code3;
                                    odet.Code1 = Orez.RezervasyonMusteri[0].Code1;
                                    odet.BuyAmount = Convert.ToDouble(Orez.RezervasyonMusteri[0].BuyAmount);
                                    odet.Amount = Convert.ToDouble(Orez.RezervasyonMusteri[0].SaleAmount);
                                    InvoiceCalcControl donusIn = new InvoiceCalcControl()
                                    {
                                        AccReceiptNo = "",
                                        RecId = voucher,
                                        Remark = Orez.RezervasyonMusteri[0].BuyRemark,
                                        ResDetailId = odet.RecId,
                                        RoundTrip = 0,
                                        ServiceType = 1,
                                        State = State.Added
                                    };
                                    donusIn.Amount = Convert.ToDouble(Orez.RezervasyonMusteri[0].BuyAmount);
                                    donusIn.BuySale = 0;
                                    donusIn.ContractId = odet.ContractId;
                                    donusIn.Control = false;
                                    donusIn.ControlDate = null;
                                    donusIn.ControlUser = "";
                                    donusIn.CurrencyAmount = 0;
                                    donusIn.CurrencyId = BelteTixMain.currencyList.FirstOrDefault(c => c.CurencyCode == "EUR").RecId;
                                    donusIn.DailyPrice = 0;
                                    donusIn.ExtraPriceId = 0;
                                    donusIn.HandingFeeId = 0;
                                    donusIn.LocalAmount = 0;
                                    donusIn.Lock = false;
                                    donusIn.LockDate = null;
                                    donusIn.LockUser = "";
                                    donusIn.PacketSelected = false;
                                    donusIn.PaymentType = 2;
                                    donusIn.PrivatePrice = 1;
                                    // Each control takes its own counter value, so the pair gets
                                    // two consecutive ids.
                                    voucher++;
                                    odet.InvoiceCalcControls.Add(donusIn);
                                    InvoiceCalcControl donusOut = new InvoiceCalcControl()
                                    {
                                        AccReceiptNo = "",
                                        RecId = voucher,
                                        Remark = Orez.RezervasyonMusteri[0].BuyRemark,
                                        ResDetailId = odet.RecId,
                                        RoundTrip = 0,
                                        ServiceType = 1,
                                        State = State.Added
                                    };
                                    donusOut.Amount = Convert.ToDouble(Orez.RezervasyonMusteri[0].SaleAmount);
                                    donusOut.BuySale = 1;
                                    donusOut.ContractId = odet.ContractId;
                                    donusOut.Control = false;
                                    donusOut.ControlDate = null;
                                    donusOut.ControlUser = "";
                                    donusOut.CurrencyAmount = 0;
                                    donusOut.CurrencyId = BelteTixMain.currencyList.FirstOrDefault(c => c.CurencyCode == "EUR").RecId;
                                    donusOut.DailyPrice = 0;
                                    donusOut.ExtraPriceId = 0;
                                    donusOut.HandingFeeId = 0;
                                    donusOut.LocalAmount = 0;
                                    donusOut.Lock = false;
                                    donusOut.LockDate = null;
                                    donusOut.LockUser = "";
                                    donusOut.PacketSelected = false;
                                    donusOut.PaymentType = 2;
                                    donusOut.PrivatePrice = 1;
                                    voucher++;
                                    odet.InvoiceCalcControls.Add(donusOut);
                                }
                                // Only rows that got this far add a detail, and their grid row is
                                // unselected by its RezervasyonList index.
                                Yeni.ReservationDetails.Add(odet);
                                gridView1.UnselectRow(RezervasyonList.FindIndex(p => p.SiraNo == Orez.SiraNo));
                                #endregion
                            }
                        }
                    }
                    // OrderNumber is renumbered from 1 over all details, existing and new, sorted
                    // by ReservationStatus. OrderBy keeps list order for equal keys, so three
                    // details of status 1 become 1, 2, 3 in list order.
                    short aaa = 1;
                    foreach (var item in Yeni.ReservationDetails.OrderBy(c => c.ReservationStatus).ToList())
                    {
                        item.OrderNumber = aaa;
                        aaa++;
                    }
                    GetOrder(Yeni);
                    NullAge(Yeni);
                    error = Yeni.Voucher;
                    // mess starts as a fresh returnMessage, and that is what the catch copies onto
                    // the rows when UpdateReservation throws.
                    BelteTix.Framework.returnMessage mess = new BelteTix.Framework.returnMessage();
                    bool kaydedildi = false;
                    try
                    {
                        // Both branches break, so UpdateReservation runs once per voucher.
                        // ErrorType 0 counts as saved. Any other value copies the message to every
                        // row of the voucher and lists the rows in AktarilmayanKayitlar.
                        for (int i = 0; i < 3; i++)
                        {
                            // For a new reservation, the baby-free flags of every detail are set
                            // to false.
                            if (Yeni.State == State.Added)
                            {
                                Yeni.ReservationDetails.ForEach(p => p.BuyBabyFree = false);
                                Yeni.ReservationDetails.ForEach(p => p.SaleBabyFree = false);
                            }
                            // Authority comes from recr.Authority or else from the first
                            // AuthorityList entry whose FormName is "Reservations", and is the
                            // default value when there is none. It is then copied to every detail.
                            if (recr.Authority != null)
                            {
                                Yeni.Authority = recr.Authority;
                            }
                            else
                            {
                                Yeni.Authority = BelteTixMain.AuthorityList.Where(p => p.FormName == "Reservations").Select(s => s.RecId).FirstOrDefault();
                            }
                            Yeni.ReservationDetails.ForEach(p => p.Authority = Yeni.Authority);
                            // Detail customers are sent without their Customer object, and
                            // reservation customers' Customer objects without their
                            // ReservationCustomers list.
                            foreach (var item in Yeni.ReservationDetails)
                            {
                                foreach (var dItem in item.ReservationDetailCustomers)
                                {
                                    dItem.Customer = null;
                                }
                            }
                            foreach (var item in Yeni.ReservationCustomers)
                            {
                                if (item.Customer != null)
                                {
                                    item.Customer.ReservationCustomers = null;
                                }
                            }
                            mess = UpdateReservation(Yeni, Yeni.RecId);
                            if (mess.ErrorType == 0)
                            {
                                kaydedildi = true;
                                break;
                            }
                            else
                            {
                                tRezervasyon.ForEach(p => p.ErrorMessage = mess.Message);
                                AktarilmayanKayitlar.AddRange(tRezervasyon);
                                break;
                            }
                        }
                    }
                    catch
                    {
                        // When the save throws, kaydedildi stays false, so the voucher is listed
                        // as not imported and not added to AktarilanKayitlar.
                        tRezervasyon.ForEach(p => p.ErrorMessage = mess.Message);
                        AktarilmayanKayitlar.AddRange(tRezervasyon);
                    }
                    // The reservation is added to the imported list only when the save succeeded.
                    if (kaydedildi)
                        AktarilanKayitlar.Add(Yeni);
                }
                // Import finished: progress bar 1 is reset before the completion message.
                progressBarControl1.EditValue = 0;
                progressBarControl1.Properties.Maximum = 0;
                progressBarControl1.Properties.Minimum = 0;
                progressBarControl1.Update();
                progressBarControl1.PerformStep();
                // The completion message appears after all vouchers are processed and before the
                // export.
                DevExpress.XtraEditors.XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "İşlem Tamamlandı"), BelteTixMain.kelimeKontrol(Name, "Dikkat"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                if (Aktarilmayanlar.Count > 0)
                {
                    // Rows skipped while building details get their ErrorMessage replaced by the
                    // HotelName of their first customer before joining AktarilmayanKayitlar.
                    // Contract and price reasons stay in ResInfo.
                    Aktarilmayanlar.ForEach(p => p.ErrorMessage = p.RezervasyonMusteri[0].HotelName);
                    AktarilmayanKayitlar.AddRange(Aktarilmayanlar);
                }
                if (AktarilmayanKayitlar.Count > 0 || HataliKayitlar.Count > 0)
                {
                    // The export runs when either list has entries and receives both lists.
                    exporExcelAll(AktarilmayanKayitlar, HataliKayitlar);
                }
                // This is the only call that clears the file-name flag set at the start, and on
                // failure its message is shown with "hata 6" appended.
                BelteTix.Framework.returnMessage vMeaasge2 = BelteTixMain.rClient.UpdateTextName(vPath, false);
                if (vMeaasge2.ErrorType != 0)
                {
                    System.Windows.Forms.MessageBox.Show(BelteTixMain.kelimeKontrol(Name, vMeaasge2.Message + "hata 6"));
                    return;
                }
            }
        }
    }
}
