/*
 * Imports the rows of RezervasyonList as reservations through BelteTixMain.rClient, in two passes.
 * The first pass checks every row. It requires the guest mappings to be set, then looks up sales
 * contracts, buy contracts (unless SaleControl is set) and room prices. Anything missing is
 * written into the row's ErrorMessage, and the run then stops before anything is saved. The second
 * pass groups the rows by voucher and sales representative, then cancels, reuses or newly builds a
 * reservation with customers, details, daily prices and invoice lines, and sends it with
 * UpdateReservation. Saved reservations collect in AktarilanKayitlar, and rows that were not
 * imported collect in AktarilmayanKayitlar and Aktarilmayanlar, which exporExcelAll receives at
 * the end.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout.Utils;
using Newtonsoft.Json;
using BelteTix.Data;
using BelteTix.Framework;
using Renlator.Library;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Web.Services;
using System.Windows.Forms;
using System.Xml.Serialization;


namespace BelteTix
{
    public partial class TextIntegrationForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Reads RezervasyonList, recr, SaleControl, Samo, AlSat and several bar edit items as
        /// inputs. It writes form fields such as CHD, CalcAgeSat and AlisFiyat, which later steps
        /// of the method read. It stops early, with nothing saved, when a row lacks an operator
        /// definition, when any guest mapping is unset, or when the checking pass finds a missing
        /// contract or price.
        /// </summary>
        private void Juniper_Import()
        {
            #region render

            // Resets per-run state. progressBarControl1's maximum becomes the number of rows in
            // RezervasyonList, and the other two bars are set to a maximum of zero.
            ReservationCustomers = new List<BelteTix.Data.Customer>();
            progressBarControl3.Properties.Maximum = 0;
            progressBarControl2.Properties.Maximum = 0;
            progressBarControl1.Properties.Maximum = RezervasyonList.Count;
            progressBarControl1.EditValue = 0;
            progressBarControl2.EditValue = 0;
            progressBarControl2.EditValue = 0;
            progressBarControl1.Refresh();
            progressBarControl2.Refresh();
            progressBarControl3.Refresh();
            KilitLiRez.Clear();

            cashReservation = new List<BelteTix.Data.Reservation>();
            ErrorList = new List<Errors>();
            GC.Collect();

            #endregion
            // HataliKayitlar and AktarilanKayitlar are cleared and Aktarilmayanlar is made new,
            // while AktarilmayanKayitlar is only appended to in this method.
            HataliKayitlar.Clear();
            AktarilanKayitlar.Clear();
            RecordedVouchers = new List<BelteTix.Framework.returnMessage>();
            List<TextRezervasyon> rezervasyonlar = new List<TextRezervasyon>();
            Aktarilmayanlar = new List<TextRezervasyon>();

            // The first row whose ErrorMessage contains "Operatör Tanımı Eksik" stops the import
            // before any remote call. Its index becomes the focused and selected grid row, a
            // message is shown, and progressBarControl1 is zeroed. The wait form is not shown yet,
            // so this exit has nothing to close.
            var tamimKontrol = RezervasyonList.Where(x => x.ErrorMessage.Contains("Operatör Tanımı Eksik")).FirstOrDefault();
            if (tamimKontrol != null)
            {
                int index = RezervasyonList.FindIndex(x => x.ErrorMessage.Contains("Operatör Tanımı Eksik"));
                gridView1.FocusedRowHandle = index;
                gridView1.SelectRow(index);
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Lütfen Bütün Tanımları Yapınız \r\n Operatör Tanımı Eksik"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                progressBarControl1.EditValue = 0;
                progressBarControl1.Properties.Maximum = 0;
                progressBarControl1.Properties.Minimum = 0;
                progressBarControl1.Update();
                progressBarControl1.PerformStep();
                return;
            }

            // The wait form stays up for both passes, and each later exit checks
            // IsSplashFormVisible and closes it before a message is shown or the method returns.
            if (!BelteTixMain.Splash.IsSplashFormVisible)
                BelteTixMain.Splash.ShowWaitForm();

            // These three flags collect the results of the checking pass across all rows. If any
            // of them is set at the end, the whole second pass is skipped, so no voucher is saved
            // when even one row lacks a contract or a price.
            bool AlisKontrataYok = false;
            bool SatisKontrataYok = false;
            bool FiyatYok = false;
            // First pass: every row is checked without saving anything, and what is missing is
            // appended to that row's ErrorMessage so the grid can show it.
            foreach (var reservationRow in RezervasyonList)
            {
                // Any guest with CrossBoardId, CrossHotelId, CrossRoomTypeId or CountryId at zero
                // or below ends the import. The body returns on its first pass, so this works as
                // an "if any" check, and it focuses the first grid row that has the same voucher.
                foreach (var c in reservationRow.RezervasyonMusteri.Where(x => x.CrossBoardId <= 0 || x.CrossHotelId <= 0 || x.CrossRoomTypeId <= 0 || x.CountryId <= 0).ToList())
                {
                    int index = RezervasyonList.FindIndex(x => x.VoucherNumber == reservationRow.VoucherNumber);
                    gridView1.FocusedRowHandle = index;
                    gridView1.SelectRow(index);
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Lütfen Bütün Tanımları Yapınız"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    progressBarControl1.EditValue = 0;
                    progressBarControl1.Properties.Maximum = 0;
                    progressBarControl1.Properties.Minimum = 0;
                    progressBarControl1.Update();
                    progressBarControl1.PerformStep();
                    if (BelteTixMain.Splash.IsSplashFormVisible)
                        BelteTixMain.Splash.CloseWaitForm();
                    return;
                }

                #region Sözleşme  Fiyat Aramaları

                // Sales contracts are requested with 1 as the first argument, and buy contracts
                // below with 0. Board, hotel and room type come from the row's first guest only,
                // so the other guests' mappings do not affect the lookup.
                var satisKontratlari = new List<int>();
                // Tries the call up to three times: a failure is logged through AddError and the
                // same request is sent again, and the third one ends the import with its error
                // (in the voucher loop further down, it marks that voucher's rows instead). The
                // same pattern is repeated for every remote call below.
                for (int deneme = 1; ; deneme++)
                {
                    try
                    {
                        satisKontratlari = BelteTixMain.rClient.GetContractId(1, reservationRow.OperatorId.Value, reservationRow.RezervasyonMusteri[0].CrossBoardId, reservationRow.RezervasyonMusteri[0].CrossHotelId, reservationRow.RezervasyonMusteri[0].CrossRoomTypeId, reservationRow.CheckInDate.Value, reservationRow.CheckOutDate.Value, reservationRow.SatisTarihi.Value);
                    }
                    catch (Exception ex) when (deneme < 3)
                    {
                        try
                        {
                            // A failure while logging is swallowed, so it cannot stop the retries.
                            AddError("GetContractId()", new StackTrace(ex, true).ToString());
                        }
                        catch
                        {
                        }
                        continue;
                    }
                    break;
                }
                // An empty result does not stop the loop. SatisKontrataYok stops the run only
                // after every row has been checked. FindIndex returns the first row with this
                // VoucherNumber, so with several rows on one voucher the text lands on the first
                // of them.
                if (satisKontratlari.Count == 0)
                {
                    int index = RezervasyonList.FindIndex(x => x.VoucherNumber == reservationRow.VoucherNumber);
                    gridView1.FocusedRowHandle = index;
                    gridView1.SelectRow(index);
                    SatisKontrataYok = true;
                    RezervasyonList[index].ErrorMessage += "Satış Kontratı Bulunamadı ";
                }

                var alisKontratlari = new List<int>();
                // With SaleControl set, buy contracts are neither looked up nor required, and
                // alisKontratlari stays empty.
                if (!SaleControl)
                {
                    for (int deneme = 1; ; deneme++)
                    {
                        try
                        {
                            alisKontratlari = BelteTixMain.rClient.GetContractId(0, reservationRow.OperatorId.Value, reservationRow.RezervasyonMusteri[0].CrossBoardId, reservationRow.RezervasyonMusteri[0].CrossHotelId, reservationRow.RezervasyonMusteri[0].CrossRoomTypeId, reservationRow.CheckInDate.Value, reservationRow.CheckOutDate.Value, reservationRow.SatisTarihi.Value);
                        }
                        catch (Exception ex) when (deneme < 3)
                        {
                            try
                            {
                                AddError("GetContractId()", new StackTrace(ex, true).ToString());
                            }
                            catch
                            {
                            }
                            continue;
                        }
                        break;
                    }
                    // Same handling as the sales side: the text goes to the first row of the
                    // voucher, and AlisKontrataYok blocks the save pass at the end.
                    if (alisKontratlari.Count == 0)
                    {
                        int index = RezervasyonList.FindIndex(x => x.VoucherNumber == reservationRow.VoucherNumber);
                        gridView1.FocusedRowHandle = index;
                        gridView1.SelectRow(index);
                        AlisKontrataYok = true;
                        RezervasyonList[index].ErrorMessage += "Alış Kontratı Bulunamadı ";
                    }
                }

                // Price checks run when at least one buy contract was found, or when SaleControl
                // is set. A row without buy contracts is already flagged above and gets no price
                // check.
                if (alisKontratlari.Count > 0 || SaleControl)
                {
                    // cocuklar takes every guest whose CountryId is not 14, so it holds the guests
                    // counted in cocukSayisi (15) and bebekSayisi (16) and any other CountryId as
                    // well. CHD is filled from this list by YasHesapla and read by slot below.
                    var cocuklar = reservationRow.RezervasyonMusteri.Where(x => x.CountryId != 14).ToList();
                    int? yetiskinSayisi = reservationRow.RezervasyonMusteri.Count(x => x.CountryId == 14);
                    int? cocukSayisi = reservationRow.RezervasyonMusteri.Count(x => x.CountryId == 15);
                    int? bebekSayisi = reservationRow.RezervasyonMusteri.Count(x => x.CountryId == 16);
                    CHD = YasHesapla(cocuklar);
                    bool fiyatVar = false;
                    // alisKontratlari[0] exists here: this block runs only with SaleControl off,
                    // and by the condition above that means at least one buy contract was found.
                    if (!SaleControl)
                    {
                        int? alisCalcAge = 0;
                        for (int deneme = 1; ; deneme++)
                        {
                            try
                            {
                                alisCalcAge = BelteTixMain.rClient.GetContractCalcAge(alisKontratlari[0]);
                            }
                            catch (Exception ex) when (deneme < 3)
                            {
                                try
                                {
                                    AddError("GetContractCalcAge()", new StackTrace(ex, true).ToString());
                                }
                                catch
                                {
                                }
                                continue;
                            }
                            break;
                        }
                        // A calc age of 2 sorts the children oldest first, and any other value
                        // sorts them youngest first. With Samo, the list is then cut to
                        // AccomChildCount. Example: guests aged 2, 8 and 12 with AccomChildCount 2
                        // give 12 and 8 when the calc age is 2, and 2 and 8 otherwise.
                        if (alisCalcAge == 2)
                        {
                            cocuklar = reservationRow.RezervasyonMusteri.Where(x => x.CountryId != 14).OrderByDescending(x => x.Age).ToList();
                            if (Samo)
                                cocuklar = cocuklar.Take(reservationRow.AccomChildCount.Value).ToList();
                            CHD = YasHesapla(cocuklar);
                        }
                        else if (cocuklar.Count > 0)
                        {
                            cocuklar = reservationRow.RezervasyonMusteri.Where(x => x.CountryId != 14).OrderBy(x => x.Age).ToList();
                            if (Samo)
                                cocuklar = cocuklar.Take(reservationRow.AccomChildCount.Value).ToList();
                            CHD = YasHesapla(cocuklar);
                        }

                        // For multi-room rows each count becomes a per-room value by integer
                        // division, and the remainder is dropped. Example: 5 guests with CountryId
                        // 14 in 2 rooms give yetiskinSayisi 2. Counts of zero are left as they
                        // are.
                        if (reservationRow.RoomNumber > 1)
                        {
                            if (yetiskinSayisi > 0)
                                yetiskinSayisi = yetiskinSayisi / reservationRow.RoomNumber;
                            if (cocukSayisi > 0)
                                cocukSayisi = cocukSayisi / reservationRow.RoomNumber;
                            if (bebekSayisi > 0)
                                bebekSayisi = bebekSayisi / reservationRow.RoomNumber;
                        }

                        // Cancelled rows skip the buy price check but still go through the sales
                        // check below.
                        if (!reservationRow.CancelReservation)
                        {
                            // The loop stops at the first buy contract that reports no price, so
                            // fiyatVar ends true only when every contract reported one.
                            foreach (int contractId in alisKontratlari)
                            {
                                for (int deneme = 1; ; deneme++)
                                {
                                    try
                                    {
                                        // When recr.Type is 4 the check is not sent, and fiyatVar
                                        // keeps the value it held before.
                                        if (recr.Type != 4)
                                        {
                                            // With Samo, the row's own AccomAdultPax and
                                            // AccomChildCount are sent. Otherwise the per-room
                                            // counts from above are sent, with children and babies
                                            // added together. CHD slots 0 to 5 are read through
                                            // .Value, so each one must hold a value here.
                                            int adult = Samo ? reservationRow.AccomAdultPax.GetValueOrDefault() : yetiskinSayisi.GetValueOrDefault();
                                            int child = Samo ? reservationRow.AccomChildCount.GetValueOrDefault() : cocukSayisi.GetValueOrDefault() + bebekSayisi.GetValueOrDefault();
                                            fiyatVar = BelteTixMain.rClient.CheckContractAccState(reservationRow.CheckInDate.Value, reservationRow.CheckOutDate.Value, reservationRow.SatisTarihi.Value, reservationRow.RezervasyonMusteri[0].CrossHotelId, reservationRow.RezervasyonMusteri[0].CrossRoomTypeId, contractId, adult, child, CHD[0].Value, CHD[1].Value, CHD[2].Value, CHD[3].Value, CHD[4].Value, CHD[5].Value);
                                        }
                                    }
                                    catch (Exception ex) when (deneme < 3)
                                    {
                                        try
                                        {
                                            AddError("CheckContractAccState()", new StackTrace(ex, true).ToString());
                                        }
                                        catch
                                        {
                                        }
                                        continue;
                                    }
                                    break;
                                }
                                if (!fiyatVar)
                                    break;
                            }
                            // A missing buy price flags the row only when FiyatbarEditItem1's
                            // value converts to 1. A missing sales price below is flagged without
                            // any such switch.
                            if (!fiyatVar && Convert.ToInt32(FiyatbarEditItem1.EditValue) == 1)
                            {
                                int index = RezervasyonList.FindIndex(x => x.VoucherNumber == reservationRow.VoucherNumber);
                                gridView1.FocusedRowHandle = index;
                                gridView1.SelectRow(index);
                                RezervasyonList[index].ErrorMessage += "Fiyat Bulunamadı";
                                FiyatYok = true;
                            }
                        }
                    }

                    // The calc age is read per sales contract, and the child order is rebuilt
                    // before each rate check. Like the other lookups, this call is tried up to
                    // three times.
                    foreach (int contractId in satisKontratlari)
                    {
                        for (int deneme = 1; ; deneme++)
                        {
                            try
                            {
                                CalcAgeSat = BelteTixMain.rClient.GetContractCalcAge(contractId);
                            }
                            catch (Exception ex) when (deneme < 3)
                            {
                                try
                                {
                                    AddError("GetContractCalcAge()", new StackTrace(ex, true).ToString());
                                }
                                catch
                                {
                                }
                                continue;
                            }
                            break;
                        }
                        // The else branch tests cocuklar as earlier steps left it. With Samo it
                        // may already be trimmed, and then the order from the previous step is
                        // kept.
                        if (CalcAgeSat == 2)
                        {
                            cocuklar = reservationRow.RezervasyonMusteri.Where(x => x.CountryId != 14).OrderByDescending(x => x.Age).ToList();
                            if (Samo)
                                cocuklar = cocuklar.Take(reservationRow.AccomChildCount.Value).ToList();
                            CHD = YasHesapla(cocuklar);
                        }
                        else if (cocuklar.Count > 0)
                        {
                            cocuklar = reservationRow.RezervasyonMusteri.Where(x => x.CountryId != 14).OrderBy(x => x.Age).ToList();
                            if (Samo)
                                cocuklar = cocuklar.Take(reservationRow.AccomChildCount.Value).ToList();
                            CHD = YasHesapla(cocuklar);
                        }
                        // This check also runs for cancelled rows and with SaleControl set. The
                        // per-room division above happens only with SaleControl off, so with it on
                        // the totals for all rooms are sent.
                        for (int deneme = 1; ; deneme++)
                        {
                            try
                            {
                                if (recr.Type != 4)
                                {
                                    int adult = Samo ? reservationRow.AccomAdultPax.GetValueOrDefault() : yetiskinSayisi.GetValueOrDefault();
                                    int child = Samo ? reservationRow.AccomChildCount.GetValueOrDefault() : cocukSayisi.GetValueOrDefault() + bebekSayisi.GetValueOrDefault();
                                    fiyatVar = BelteTixMain.rClient.CheckContractAccState(reservationRow.CheckInDate.Value, reservationRow.CheckOutDate.Value, reservationRow.SatisTarihi.Value, reservationRow.RezervasyonMusteri[0].CrossHotelId, reservationRow.RezervasyonMusteri[0].CrossRoomTypeId, contractId, adult, child, CHD[0].Value, CHD[1].Value, CHD[2].Value, CHD[3].Value, CHD[4].Value, CHD[5].Value);
                                }
                            }
                            catch (Exception ex) when (deneme < 3)
                            {
                                try
                                {
                                    AddError("CheckContractAccState()", new StackTrace(ex, true).ToString());
                                }
                                catch
                                {
                                }
                                continue;
                            }
                            break;
                        }
                        if (!fiyatVar)
                            break;
                    }
                    // When satisKontratlari is empty the loop does not run, and fiyatVar keeps
                    // what the buy check left, or false if that check did not run. The row then
                    // carries both the sales contract text and this one.
                    if (!fiyatVar)
                    {
                        int index = RezervasyonList.FindIndex(x => x.VoucherNumber == reservationRow.VoucherNumber);
                        gridView1.FocusedRowHandle = index;
                        gridView1.SelectRow(index);
                        RezervasyonList[index].ErrorMessage += "Fiyat Bulunamadı";
                        FiyatYok = true;
                    }
                }
                #endregion
            }

            progressBarControl1.EditValue = 0;
            progressBarControl1.Update();
            progressBarControl1.PerformStep();
            // Temporary record ids start at int.MinValue and go up by one for the reservation and
            // for each customer, detail, detail customer and invoice line created below. So every
            // id handed out in this run is negative and distinct from the others.
            int nextTempId = int.MinValue;
            // Each missing kind is listed once, however many rows lacked it. Example: missing buy
            // contracts and missing prices give "Alış Kontratı Bulunamadı,Fiyat Bulunamadı". The
            // save pass is skipped, so nothing from this run is stored.
            if (AlisKontrataYok || SatisKontrataYok || FiyatYok)
            {
                string message = "";
                if (AlisKontrataYok)
                    message += "Alış Kontratı Bulunamadı,";
                if (SatisKontrataYok)
                    message += "Satış Kontratı Bulunamadı,";
                if (FiyatYok)
                    message += "Fiyat Bulunamadı";
                if (BelteTixMain.Splash.IsSplashFormVisible)
                    BelteTixMain.Splash.CloseWaitForm();
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, message), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // Second pass: rows are grouped by a key built from VoucherNumber and
                // SatisTemsilcisi, and each group is processed as one reservation. The group's
                // rows are fetched again below by the same two values.
                List<PrimeVoucher> list = RezervasyonList.GroupBy(x => new kt<string, int?> { VoucherNumber = x.VoucherNumber, SatisTemsilcisi = x.SatisTemsilcisi }).Select(x => new PrimeVoucher
                {
                    Voucher = x.Key.VoucherNumber,
                    kt = new kt<string, int?> { VoucherNumber = x.Key.VoucherNumber, SatisTemsilcisi = x.Key.SatisTemsilcisi }
                }).ToList();
                // An empty RezervasyonList ends here: the wait form is closed and no message is
                // shown.
                if (list.Count == 0)
                {
                    if (BelteTixMain.Splash.IsSplashFormVisible)
                        BelteTixMain.Splash.CloseWaitForm();
                    return;
                }
                // GetFlightsYetkiKodu runs once, before any voucher is processed.
                GetFlightsYetkiKodu();
                foreach (PrimeVoucher voucher in list)
                {
                    // Any exception while building or saving one voucher is caught at the end of
                    // this body. Its message is then added to that voucher's rows and the loop
                    // moves to the next voucher. The third failure of an inner retry loop ends up
                    // in that handler.
                    try
                    {
                        rezervasyonlar = RezervasyonList.Where(x => x.VoucherNumber == voucher.Voucher && x.SatisTemsilcisi == voucher.kt.SatisTemsilcisi).ToList();
                        // A new reservation is prepared first. When the voucher already exists,
                        // this object is replaced by the stored one below, and only the values
                        // that are set again afterwards survive.
                        var Orez = new BelteTix.Data.Reservation();
                        Orez.State = State.New;
                        Orez.RecId = nextTempId;
                        nextTempId++;
                        Orez.OperatorId = rezervasyonlar[0].OperatorId;
                        Orez.Authority = recr.Authority;
                        // BeginDate is the earliest CheckInDate and EndDate the latest
                        // CheckOutDate among the group's rows. Example: one room from day 3 to day
                        // 7 and another from day 5 to day 10 give day 3 to day 10. BuySaleDate,
                        // Code2, Code3 and the contact data come from the first row only.
                        Orez.BeginDate = rezervasyonlar.OrderBy(x => x.CheckInDate).ToList()[0].CheckInDate;
                        Orez.EndDate = rezervasyonlar.OrderByDescending(x => x.CheckOutDate).ToList()[0].CheckOutDate;
                        Orez.BuySaleDate = rezervasyonlar[0].SatisTarihi;
                        Orez.RecordDate = DateTime.Now;
                        Orez.RecordUser = BelteTixMain.bizimUser.UserCode;
                        Orez.Voucher = voucher.Voucher;
                        Orez.Code2 = rezervasyonlar[0].orginaltype;
                        Orez.Code3 = rezervasyonlar[0].Supplier;
                        Orez.ReservationContactDetail = new ReservationContactDetail();
                        Orez.ReservationContactDetail.State = State.New;
                        Orez.ReservationContactDetail.FirstName = rezervasyonlar[0].ContactName;
                        Orez.ReservationContactDetail.LastName = rezervasyonlar[0].ContactSurname;
                        Orez.ReservationContactDetail.EmailAddress = rezervasyonlar[0].ContactEmail;
                        Orez.ReservationContactDetail.Phone = rezervasyonlar[0].ContactPhone;
                        Orez.ReservationContactDetail.TaxNumber = rezervasyonlar[0].ContactVDNo;
                        Orez.ReservationContactDetail.FullAddress = rezervasyonlar[0].ContactAddress;
                        // Code3 starts as the row's Supplier and is rewritten: values with the
                        // checked prefix get a fixed name, and one specific value is split by the
                        // row's Country. The same rewrite is repeated for an existing reservation
                        // below and for each detail's Code3.
                        if (Orez.Code3.StartsWith("PTS")) Orez.Code3 = "Bluewave Tours";
                        if (Orez.Code3 == "H2H- Hotelbeds")
                        {
                            if (rezervasyonlar[0].Country == "Turkey")
                            { Orez.Code3 = "Hotelbeds"; }
                            else
                            { Orez.Code3 = "H2H- Hotelbeds"; }
                        }

                        Orez.ReservationCustomers = new List<BelteTix.Data.ReservationCustomer>();
                        Orez.ReservationDetails = new List<BelteTix.Data.ReservationDetail>();
                        // Looks up vouchers already stored for this operator under the same
                        // voucher number. This call is not retried, so a failure goes to the
                        // voucher's catch handler. A match switches to the existing-reservation
                        // path, and no match builds a new reservation.
                        var vcVouchers = BelteTixMain.rClient.GetVoucherForOperator(new List<string> { voucher.Voucher }, rezervasyonlar[0].OperatorId.GetValueOrDefault(), false);
                        if (vcVouchers.Count > 0)
                        {
                            bool rsvYok = false;
                            for (int deneme = 1; ; deneme++)
                            {
                                try
                                {
                                    // The local service is tried first, and the text lookup is
                                    // used as a fallback. If both come back empty, the voucher
                                    // is set aside and marked "H".
                                    var rsv = GetReservationService1(vcVouchers[0].RecId);
                                    if (rsv == null)
                                    {
                                        var textReservations = BelteTixMain.rClient.GetReservationForText(new List<int> { vcVouchers[0].RecId });
                                        if (textReservations != null)
                                        {
                                            if (textReservations.Count > 0)
                                            {
                                                rsv = textReservations[0];
                                            }
                                        }
                                    }

                                    if (rsv == null)
                                    {
                                        rsvYok = true;
                                        break;
                                    }
                                    // From here Orez is the stored reservation. Details already in
                                    // state Deleted are dropped, so the remaining ones are live.
                                    // If any row of the group has ClientCancelExecuted "Evet",
                                    // every remaining detail is marked Deleted, Cancel and
                                    // ReservationType 3 for the cancellation below.
                                    Orez = rsv;
                                    Orez.ReservationDetails.RemoveAll(x => x.State == State.Deleted);
                                    if (rezervasyonlar.Any(x => x.ClientCancelExecuted == "Evet"))
                                    {
                                        Orez.ReservationDetails.ForEach(x => { x.State = State.Deleted; x.Cancel = true; });
                                        Orez.ReservationDetails.ForEach(x => { x.ReservationType = 3; });
                                    }
                                }
                                catch (Exception ex) when (deneme < 3)
                                {
                                    // This retry loop logs under the reservation's RecId. A third
                                    // failure leaves the loop and reaches the voucher's catch
                                    // handler.
                                    AddError(vcVouchers[0].RecId.ToString(), new StackTrace(ex, true).ToString());
                                    continue;
                                }
                                break;
                            }
                            // The group gets remark "H", is listed as not imported, and the loop
                            // moves to the next voucher.
                            if (rsvYok)
                            {
                                rezervasyonlar.ForEach(x => x.Remark = "H");
                                AktarilmayanKayitlar.AddRange(rezervasyonlar);
                                continue;
                            }

                            // After the RemoveAll above, a detail can be in state Deleted here
                            // only if the cancel branch marked it. So the voucher goes on only
                            // when it is being cancelled, or when the stored reservation has no
                            // details left. A stored reservation with live details and no cancel
                            // is set aside with remark "H".
                            if (Orez.ReservationDetails.Any(x => x.State != State.Deleted))
                            {
                                rezervasyonlar.ForEach(x => x.Remark = "H");
                                AktarilmayanKayitlar.AddRange(rezervasyonlar);
                                continue;
                            }

                            // The stored reservation will be saved as modified. Code2 and Code3
                            // are taken again from the first import row, with the same supplier
                            // rewrite.
                            Orez.State = State.Modified;
                            Orez.Code2 = rezervasyonlar[0].orginaltype;
                            Orez.Code3 = rezervasyonlar[0].Supplier;
                            if (Orez.Code3.StartsWith("PTS")) Orez.Code3 = "Bluewave Tours";
                            if (Orez.Code3 == "H2H- Hotelbeds")
                            {
                                if (rezervasyonlar[0].Country == "Turkey")
                                { Orez.Code3 = "Hotelbeds"; }
                                else
                                { Orez.Code3 = "H2H-Hotelbeds"; }
                            }

                            // eslesme records whether a stored detail matches a row by hotel, room
                            // type, check-in and check-out. Each row is compared through the
                            // mapping of its first guest.
                            bool eslesme = false;
                            if (!rezervasyonlar.Any(x => x.ClientCancelExecuted == "Evet"))
                            {
                                // Without a cancel, a group that has any row with Turu "Yeni" and
                                // whose stay already exists in the stored reservation is set aside
                                // with remark "H", instead of being added again.
                                if (rezervasyonlar.Any(x => x.Turu == "Yeni"))
                                {
                                    foreach (var detail in Orez.ReservationDetails)
                                    {
                                        if (rezervasyonlar.Any(x => x.RezervasyonMusteri[0].CrossHotelId == detail.HotelId && x.RezervasyonMusteri[0].CrossRoomTypeId == detail.RoomTypeId && x.CheckInDate == detail.CheckinDate && x.CheckOutDate == detail.CheckOutDate))
                                            eslesme = true;
                                    }
                                    if (eslesme)
                                    {
                                        rezervasyonlar.ForEach(x => x.Remark = "H");
                                        AktarilmayanKayitlar.AddRange(rezervasyonlar);
                                        continue;
                                    }
                                }
                            }
                            else
                            {
                                // For a cancel, each matching detail sets eslesme to true, then
                                // turns it false if any of its customers has no guest with the
                                // same FirstName and LastName in the group. Customers not yet
                                // loaded are first fetched by CustomerId. A later matching detail
                                // sets it true again, so the result follows the last matching
                                // detail.
                                foreach (var detail in Orez.ReservationDetails)
                                {
                                    if (rezervasyonlar.Any(x => x.RezervasyonMusteri[0].CrossHotelId == detail.HotelId && x.RezervasyonMusteri[0].CrossRoomTypeId == detail.RoomTypeId && x.CheckInDate == detail.CheckinDate && x.CheckOutDate == detail.CheckOutDate))
                                    {
                                        eslesme = true;
                                        foreach (var cust in detail.ReservationDetailCustomers)
                                        {
                                            if (cust.Customer == null)
                                                cust.Customer = BelteTixMain.rClient.GetCustomer(cust.CustomerId.GetValueOrDefault());
                                            if (!rezervasyonlar.Any(x => x.RezervasyonMusteri.Any(m => m.FirstName == cust.Customer.FirstName && m.LastName == cust.Customer.LastName)))
                                                eslesme = false;
                                        }
                                    }
                                }
                                if (!eslesme)
                                {
                                    rezervasyonlar.ForEach(x => x.Remark = "H");
                                    AktarilmayanKayitlar.AddRange(rezervasyonlar);
                                    continue;
                                }

                                // Only a detail that matches and has every customer found among
                                // the guests becomes Modified with ReservationType 4. The other
                                // details keep the Deleted state the cancel branch gave them.
                                // Names are compared exactly, including letter case.
                                foreach (var detail in Orez.ReservationDetails)
                                {
                                    if (rezervasyonlar.Any(x => x.RezervasyonMusteri[0].CrossHotelId == detail.HotelId && x.RezervasyonMusteri[0].CrossRoomTypeId == detail.RoomTypeId && x.CheckInDate == detail.CheckinDate && x.CheckOutDate == detail.CheckOutDate))
                                    {
                                        bool eksikMusteri = false;
                                        foreach (var cust in detail.ReservationDetailCustomers)
                                        {
                                            if (cust.Customer == null)
                                                cust.Customer = BelteTixMain.rClient.GetCustomer(cust.CustomerId.GetValueOrDefault());
                                            if (!rezervasyonlar.Any(x => x.RezervasyonMusteri.Any(m => m.FirstName == cust.Customer.FirstName && m.LastName == cust.Customer.LastName)))
                                                eksikMusteri = true;
                                        }
                                        if (eksikMusteri)
                                            continue;
                                        detail.State = State.Modified;
                                        detail.ReservationType = 4;
                                    }
                                }

                                // The cancel is saved right away and the voucher ends here, with
                                // no new details built. On failure the service's OtherMessage is
                                // appended and the rows are listed as not imported, without remark
                                // "H". On success, the temp record of the first row is set to
                                // status 1.
                                var iptalMess = UpdateReservation(Orez, Orez.RecId);
                                if (iptalMess.ErrorType != 0)
                                {
                                    rezervasyonlar.ForEach(x => x.ErrorMessage += iptalMess.OtherMessage);
                                    AktarilmayanKayitlar.AddRange(rezervasyonlar);
                                }
                                else
                                {
                                    var iptalReq = new TempReservationRequest();
                                    iptalReq.RecId = rezervasyonlar[0].RenlatorRecId;
                                    iptalReq.Status = 1;
                                    BelteTixMain.rClient.ChangeTempResStatus(iptalReq);
                                }
                                continue;
                            }

                            // This is reached only for a stored reservation with no live details
                            // and no cancel. Its customers that have a CustomerId but no loaded
                            // Customer are fetched before the new customers and details below are
                            // added.
                            foreach (var rc in Orez.ReservationCustomers)
                            {
                                if (rc.CustomerId > 0 && rc.Customer == null)
                                    rc.Customer = BelteTixMain.rClient.GetCustomer(rc.CustomerId.GetValueOrDefault());
                            }
                        }
                        else
                        {
                            // With no stored voucher, a cancel request is booked as new: the rows
                            // are marked "Yeni" and GroupCode5 becomes "İptal". When the
                            // reservation is saved, the first detail in list order gets
                            // ReservationType 3 and GroupCode5 is cleared.
                            if (rezervasyonlar.Any(x => x.ClientCancelExecuted == "Evet"))
                            {
                                foreach (var item in rezervasyonlar)
                                {
                                    item.Turu = "Yeni";
                                    item.RezervasyonMusteri.ForEach(x => x.Turu = "Yeni");
                                    Orez.GroupCode5 = "İptal";
                                }
                            }
                            else if (rezervasyonlar.Any(x => x.Turu != "Yeni" && x.ClientCancelExecuted != "Evet"))
                            {
                                rezervasyonlar.ForEach(x => x.Remark = "H");
                                AktarilmayanKayitlar.AddRange(rezervasyonlar);
                                continue;
                            }
                        }

                        #region Yeni rezervasyon

                        // Builds one ReservationCustomer, each with its own new Customer, for
                        // every guest of every row in the group. Each one uses two temp ids, one
                        // for the Customer and one for the ReservationCustomer, and CustomerId
                        // points at the Customer's temp id.
                        Orez.Remark = rezervasyonlar[0].VoucherRemark;
                        foreach (var item in rezervasyonlar)
                        {
                            foreach (var mus in item.RezervasyonMusteri)
                            {
                                var reservationCustomer = new ReservationCustomer { Customer = new BelteTix.Data.Customer { RecId = nextTempId } };
                                nextTempId++;

                                // A guest without a positive CountryId takes the CountryId of the
                                // reservation's operator from BelteTixMain.operatorList.
                                if (mus.CountryId > 0)
                                {
                                    reservationCustomer.Customer.Country = mus.CountryId;
                                }
                                else
                                {
                                    reservationCustomer.Customer.Country = BelteTixMain.operatorList.Where(x => x.RecId == Orez.OperatorId).FirstOrDefault().CountryId;
                                }
                                reservationCustomer.Customer.FirstName = mus.FirstName;
                                reservationCustomer.Customer.Titler = mus.Titler;
                                reservationCustomer.Customer.LastName = mus.LastName;
                                reservationCustomer.Customer.BirthDate = mus.BirthDate;
                                // CalcAge is 1 only when BirthDate converts to today's date, and 0
                                // otherwise. Age is copied from the import guest as a byte.
                                if (Convert.ToDateTime(mus.BirthDate) == DateTime.Today)
                                { reservationCustomer.Customer.CalcAge = 1; }
                                else
                                { reservationCustomer.Customer.CalcAge = 0; }
                                reservationCustomer.Customer.Age = (byte?)mus.Age;
                                reservationCustomer.Customer.State = State.New;
                                reservationCustomer.Reservation = Orez;
                                reservationCustomer.State = State.New;
                                reservationCustomer.RecId = nextTempId;
                                nextTempId++;
                                reservationCustomer.CustomerId = reservationCustomer.Customer.RecId;
                                // Every guest's transfer type comes from the Transfer code of the
                                // row's first guest. A matching ServiceTypeList entry gives its
                                // RecId for both directions. Otherwise the operator's TransferType
                                // is used, or TransferTipi when that is null. All these values are
                                // set again later, while the detail customers are built.
                                if (!string.IsNullOrEmpty(item.RezervasyonMusteri[0].Transfer))
                                {
                                    var TransferCode = ServiceTypeList.FirstOrDefault(x => x.Code == item.RezervasyonMusteri[0].Transfer);
                                    if (TransferCode != null)
                                    {
                                        reservationCustomer.SrcTransferType = TransferCode.RecId;
                                        reservationCustomer.TrgTransferType = TransferCode.RecId;
                                    }
                                    else
                                    {
                                        reservationCustomer.SrcTransferType = (byte)(BelteTixMain.operatorList.Where(x => x.RecId == Orez.OperatorId).FirstOrDefault().TransferType ?? TransferTipi);
                                        reservationCustomer.TrgTransferType = (byte)(BelteTixMain.operatorList.Where(x => x.RecId == Orez.OperatorId).FirstOrDefault().TransferType ?? TransferTipi);
                                    }
                                }
                                else
                                {
                                    reservationCustomer.SrcTransferType = (byte)(BelteTixMain.operatorList.Where(x => x.RecId == Orez.OperatorId).FirstOrDefault().TransferType ?? TransferTipi);
                                    reservationCustomer.TrgTransferType = (byte)(BelteTixMain.operatorList.Where(x => x.RecId == Orez.OperatorId).FirstOrDefault().TransferType ?? TransferTipi);
                                }
                                Orez.ReservationCustomers.Add(reservationCustomer);
                            }
                        }

                        #endregion
                        // Builds one ReservationDetail per row. A row that fails a contract or
                        // price check here is added to Aktarilmayanlar and skipped, and
                        // Orez.Remark becomes "H". The voucher's other rows are still saved.
                        foreach (var item in rezervasyonlar)
                        {
                            #region yeni odalar ekleniyor
                            // The detail's guest counts are worked out again per row from
                            // CountryId 14, 15 and 16, apart from the first pass. Children stay
                            // ordered youngest first unless a buy contract's calc age says
                            // otherwise.
                            var childGuests = item.RezervasyonMusteri.Where(x => x.CountryId != 14).OrderBy(order => order.Age).ToList();
                            CHD = YasHesapla(childGuests);
                            int adultCount = item.RezervasyonMusteri.Where(x => x.CountryId == 14).Count();
                            int childCount = item.RezervasyonMusteri.Where(x => x.CountryId == 15).Count();
                            int babyCount = item.RezervasyonMusteri.Where(x => x.CountryId == 16).Count();
                            // Per-room counts overwrite Adult, Child and AccomAdultPax on the
                            // import row. Example: adultCount 4 with RoomNumber 2 stores 2 in
                            // both fields.
                            if (item.RoomNumber > 1)
                            {
                                if (adultCount > 0)
                                {
                                    adultCount = adultCount / (int)item.RoomNumber;
                                    item.Adult = (short?)adultCount; item.AccomAdultPax = (short?)adultCount;
                                }
                                if (childCount > 0)
                                {
                                    childCount = childCount / (int)item.RoomNumber;
                                    item.Child = (short?)childCount; item.AccomChildCount = (short?)childCount;
                                }
                                if (babyCount > 0)
                                {
                                    babyCount = babyCount / (int)item.RoomNumber;
                                    item.Baby = (short?)babyCount;
                                }
                            }
                            // Buy contracts are fetched again for this row. These retries do not
                            // log failures, and a third failure reaches the voucher's catch
                            // handler. CurrencyControl1 marks that a buy contract was found, and
                            // it later decides whether a price search runs.
                            var buyContractIds = new List<int>();

                            bool CurrencyControl1 = false;
                            if (!SaleControl)
                            {
                                for (int deneme = 1; ; deneme++)
                                {
                                    try
                                    {
                                        buyContractIds = BelteTixMain.rClient.GetContractId(0, (int)Orez.OperatorId, (int)item.RezervasyonMusteri[0].CrossBoardId, (int)item.RezervasyonMusteri[0].CrossHotelId, (int)item.RezervasyonMusteri[0].CrossRoomTypeId, (DateTime)item.CheckInDate, (DateTime)item.CheckOutDate, (DateTime)item.SatisTarihi);
                                    }
                                    catch when (deneme < 3)
                                    {
                                        continue;
                                    }

                                    break;
                                }
                                CurrencyControl1 = buyContractIds.Count > 0;
                            }

                            var Detay = new BelteTix.Data.ReservationDetail();
                            // The first two buy contracts fill ContractId/BuyInvContractId and
                            // ContractId2/BuyInvContractId2, and any others are ignored. With
                            // SaleControl set, no buy contract is fetched and CalcAge stays 0, so
                            // children are ordered youngest first.
                            if (CurrencyControl1 || SaleControl)
                            {
                                if (buyContractIds.Count > 0)
                                {
                                    Detay.ContractId = buyContractIds[0];
                                    Detay.BuyInvContractId = buyContractIds[0];
                                }
                                if (buyContractIds.Count > 1)
                                {
                                    Detay.BuyInvContractId2 = buyContractIds[1];
                                    Detay.ContractId2 = buyContractIds[1];
                                }
                                int? CalcAge = 0;
                                if (!SaleControl)
                                {
                                    for (int deneme = 1; ; deneme++)
                                    {
                                        try
                                        {
                                            // The cast of Detay.ContractId is reached only with
                                            // SaleControl off, which here means CurrencyControl1
                                            // is true and at least one buy contract exists.
                                            CalcAge = BelteTixMain.rClient.GetContractCalcAge((int)Detay.ContractId);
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
                                    childGuests = item.RezervasyonMusteri.Where(x => x.CountryId != 14).OrderByDescending(x => x.Age).ToList();
                                    CHD = YasHesapla(childGuests);
                                }
                                else
                                {
                                    childGuests = item.RezervasyonMusteri.Where(x => x.CountryId != 14).OrderBy(x => x.Age).ToList();
                                    CHD = YasHesapla(childGuests);
                                }
                            }

                            // No detail is added for this row. The voucher's other rows are still
                            // processed and the reservation is still sent.
                            if (!SaleControl && buyContractIds.Count == 0)
                            {
                                Orez.Remark = "H";
                                item.ResInfo += "Alış Kontratı Bulunamadı";
                                Aktarilmayanlar.Add(item);
                            }
                            else
                            {
                                // AccommodationType starts as the row's Adult and
                                // CalcAcommodationType as 0. A positive AccomAdultPax replaces
                                // both, and a positive AccomChildCount sets CalcChild. For
                                // multi-room rows the per-room step above has already overwritten
                                // these row fields.
                                Detay.AccommodationType = (byte?)item.Adult;
                                Detay.CalcAcommodationType = 0;

                                if ((item.AccomAdultPax ?? 0) > 0) { Detay.AccommodationType = (byte?)item.AccomAdultPax; Detay.CalcAcommodationType = (byte?)item.AccomAdultPax; }
                                if ((item.AccomChildCount ?? 0) > 0) { Detay.CalcChild = (byte?)item.AccomChildCount; }

                                Detay.State = State.New;
                                Detay.RecId = nextTempId;
                                nextTempId++;
                                Detay.Reservation = Orez;
                                // Adult, Child and Baby take the per-row counts, and the buy and
                                // sale accommodation types both take adultCount.
                                Detay.Adult = (short?)adultCount;
                                Detay.Child = (short?)childCount;
                                Detay.Baby = (short?)babyCount;
                                Detay.ReservationId = Orez.RecId;
                                Detay.HotelId = item.RezervasyonMusteri[0].CrossHotelId;
                                Detay.BuyOperatorId = Orez.OperatorId;
                                Detay.SaleOperatorId = Orez.OperatorId;
                                Detay.CheckinDate = item.CheckInDate;
                                Detay.CheckOutDate = item.CheckOutDate;
                                Detay.RoomTypeId = item.RezervasyonMusteri[0].CrossRoomTypeId;
                                Detay.BoardId = item.RezervasyonMusteri[0].CrossBoardId;
                                Detay.BuyBoardId = item.RezervasyonMusteri[0].CrossBoardId;
                                Detay.SaleBoardId = item.RezervasyonMusteri[0].CrossBoardId;
                                Detay.BuyBabyFree = false;
                                Detay.SaleBabyFree = false;
                                Detay.RoomNumber = item.RoomNumber;
                                Detay.Authority = recr.Authority;
                                Detay.RecordDate = DateTime.Now;
                                Detay.RecordSource = 1;
                                Detay.RecordUser = BelteTixMain.bizimUser.UserCode;
                                var hotel = BelteTixMain.hotelList.Where(x => x.RecId == item.RezervasyonMusteri[0].CrossHotelId).FirstOrDefault();
                                // The hotel is found in BelteTixMain.hotelList by the first
                                // guest's CrossHotelId. HtConfirme takes the hotel's Confirme, or
                                // 5 when that is null.
                                Detay.HtConfirme = hotel.Confirme ?? 5;
                                Detay.OpConfirme = 5;
                                Detay.Quata = 1;
                                Detay.PrintState = 1;
                                Detay.InvoiceSale = 1;
                                Detay.InvoicePurchase = 1;
                                Detay.ReservationType = 1;
                                // ReservationType is 1 for rows with Turu "Yeni" and 2 for any
                                // other value. For a "Yeni" row whose voucher equals
                                // AlSat.Voucher, SatisTarihi is replaced by AlSat.SaleDate when
                                // that is set. This happens before it is copied into BuySaleDate
                                // and SaleDate.
                                if (item.Turu == "Yeni")
                                {
                                    Detay.ReservationType = 1;
                                    if (item.VoucherNumber == AlSat.Voucher)
                                    {
                                        item.SatisTarihi = AlSat.SaleDate ?? item.SatisTarihi;
                                    }
                                }
                                else
                                {
                                    Detay.ReservationType = 2;
                                }
                                Detay.TransferType = (byte?)(BelteTixMain.operatorList.Where(x => x.RecId == item.OperatorId).FirstOrDefault().TransferType ?? TransferTipi);
                                Detay.BuySaleDate = item.SatisTarihi;
                                Detay.SaleDate = item.SatisTarihi;
                                Detay.BuyHotelId = item.RezervasyonMusteri[0].CrossHotelId;
                                Detay.SaleHotelId = item.RezervasyonMusteri[0].CrossHotelId;
                                Detay.BuyCheckinDate = item.CheckInDate;
                                Detay.SaleCheckOutDate = item.CheckOutDate;
                                Detay.BuyCheckOutDate = item.CheckOutDate;
                                Detay.SaleCheckinDate = item.CheckInDate;
                                Detay.BuyInvoice = 1;
                                Detay.PacketCode = item.RezervasyonMusteri[0].ImportType;
                                Detay.SaleInvoice = 1;
                                Detay.BuyChild = Detay.Child;
                                Detay.SaleChild = Detay.Child;
                                Detay.BuyAccommodationType = (byte?)adultCount;
                                Detay.SaleAccommodationType = (byte?)adultCount;
                                Detay.BuyRoomTypeId = item.RezervasyonMusteri[0].CrossRoomTypeId;
                                Detay.SaleRoomTypeId = item.RezervasyonMusteri[0].CrossRoomTypeId;
                                Detay.BuyBoardId = item.RezervasyonMusteri[0].CrossBoardId;
                                // Balon and Honeymoon give 1 only for the value "Evet", and 0 for
                                // any other value, null included.
                                Detay.Balloon = (byte?)(item.Balon == "Evet" ? 1 : 0);
                                Detay.HoneyMoon = (byte?)(item.Honeymoon == "Evet" ? 1 : 0);
                                Detay.OperatorRemark = item.OperatorRemark;
                                Detay.HotelRemark = item.HotelRemark;
                                Detay.Remark = item.Remark3;
                                Detay.FirstPrice = Convert.ToDouble(item.FirstPrice);
                                Detay.TransferRemark = item.TransferRemark;
                                Detay.HtConfirmeDate = item.HtConfirmDate;
                                Detay.OpConfirmeDate = item.OpConfirmDate;
                                Detay.Quata = 1;
                                Detay.ReservationStatus = 1;
                                Detay.DontShowOnWebForBuy = false;
                                Detay.DontShowOnWebForSale = false;
                                Detay.ReservationDetailCustomers = new List<ReservationDetailCustomer>();
                                // A row already marked with "QUOTA AŞIMI," gets Quata 3 here. The
                                // price errors below can set the same value.
                                if (item.ErrorMessage.Contains("QUOTA AŞIMI,"))
                                {
                                    Detay.Quata = 3;
                                }
                                // The sales contracts are looked up again, this time with the
                                // detail's BuySaleDate, which may have come from AlSat above. The
                                // first two fill SaleContractId/SaleInvContractId and the matching
                                // second fields. If none is found, only a note is added to ResInfo
                                // and the detail is still built.
                                var saleContractIds = new List<int>();
                                for (int deneme = 1; ; deneme++)
                                {
                                    try
                                    {
                                        saleContractIds = BelteTixMain.rClient.GetContractId(1, (int)item.OperatorId, (int)Detay.BoardId, Detay.HotelId.Value, Detay.RoomTypeId.Value, (DateTime)Detay.CheckinDate, (DateTime)Detay.CheckOutDate, (DateTime)Detay.BuySaleDate);
                                    }
                                    catch (Exception ex) when (deneme < 3)
                                    {
                                        try
                                        {
                                            AddError("GetContractId()", new StackTrace(ex, true).ToString());
                                        }
                                        catch
                                        {
                                        }
                                        continue;
                                    }

                                    break;
                                }
                                if (saleContractIds.Count > 0)
                                {
                                    Detay.SaleContractId = saleContractIds[0];
                                    Detay.SaleInvContractId = saleContractIds[0];
                                    if (saleContractIds.Count > 1)
                                    {
                                        Detay.SaleContractId2 = saleContractIds[1];
                                        Detay.SaleInvContractId2 = saleContractIds[1];
                                    }
                                }
                                else
                                {
                                    item.ResInfo += "Satış Kontratı Bulunamadı";
                                }
                                List<short> CHDa = new List<short>();
                                List<int> ekListe = new List<int>();
                                List<PriceList> prices = new List<PriceList>();
                                // The price search runs only when a buy contract was found, the
                                // row has no PrivatePrice, and SaleControl is off. Otherwise
                                // prices stays empty and no daily details are set below.
                                if (item.PrivatePrice)
                                {
                                    CurrencyControl1 = false;
                                }
                                if (SaleControl) CurrencyControl1 = false;
                                if (CurrencyControl1)
                                {
                                    for (int deneme = 1; ; deneme++)
                                    {
                                        try
                                        {
                                            // For multi-room rows, the age slots from childCount
                                            // onward are set to -1, so the search sees only the
                                            // per-room child count. This indexing assumes
                                            // childCount is at most 6.
                                            if (item.RoomNumber > 1)
                                            {
                                                for (int rep = childCount; rep < 6; rep++)
                                                    CHD[rep] = -1;
                                            }
                                            // The child count sent is the detail's Child plus
                                            // Baby, and any null age slot is sent as -1. The three
                                            // booleans are the edit values of stopbarEditItem2,
                                            // RelebarEditItem3 and qbarEditItem1, cast directly to
                                            // bool. CHDa and ekListe go in as empty lists.
                                            prices = BelteTixMain.rClient.SearchHotels((int)item.OperatorId, 0, (DateTime)item.CheckInDate, (DateTime)item.CheckOutDate, (int)Detay.HotelId, new List<int>(), (int)Detay.Adult, Detay.Child.GetValueOrDefault() + Detay.Baby.GetValueOrDefault(), new List<int> { CHD[0] ?? -1, CHD[1] ?? -1, CHD[2] ?? -1, CHD[3] ?? -1, CHD[4] ?? -1, CHD[5] ?? -1 }, true, (int)Detay.RoomTypeId, 0, 0, (DateTime)Detay.BuySaleDate, Detay.ContractId.GetValueOrDefault(), 0, 0, CHDa, ekListe, Detay.ContractId2 ?? 0, (DateTime)item.SatisTarihi, 0, (int)Detay.BoardId, (bool)stopbarEditItem2.EditValue, (bool)RelebarEditItem3.EditValue, (bool)qbarEditItem1.EditValue, false, 0, false, false, false, 0, 0, 0, new List<int>(), true, new List<int>(), null, false, 0, 0, string.Empty, string.Empty, false, 0, 0, new List<int>(), 0, false, false, false, false, false);
                                        }
                                        catch when (deneme < 3)
                                        {
                                            continue;
                                        }

                                        break;
                                    }
                                    // AlisFiyat keeps the latest non-empty price list. If the
                                    // first price's entries with AdultTotal of at least 1 sum to a
                                    // SaleAmount of zero, or no price came back, the row is
                                    // skipped with a note naming the contract, room type and
                                    // hotel. That continue moves to the next row, so no detail is
                                    // added for it.
                                    if (prices.Count > 0)
                                    {
                                        AlisFiyat = prices;
                                        var saleTotal = prices[0].Detail.Where(x => x.AdultTotal >= 1).Sum(x => x.SaleAmount);
                                        if (saleTotal == 0)
                                        {
                                            Orez.Remark = "H";
                                            item.ResInfo += string.Format(" Alış Fiyatı Bulunamadı, Kontratı:{0} Oda Tipi:{1} Otel:{2}", Detay.ContractId, Detay.RoomTypeId, Detay.HotelId);
                                            Aktarilmayanlar.Add(item);
                                            continue;
                                        }
                                    }
                                    if (prices.Count == 0)
                                    {
                                        Orez.Remark = "H";
                                        item.ResInfo += string.Format(" Alış Fiyatı Bulunamadı, Kontratı:{0} Oda Tipi:{1} Otel:{2}", Detay.ContractId, Detay.RoomTypeId, Detay.HotelId);
                                        Aktarilmayanlar.Add(item);
                                        continue;
                                    }
                                }

                                // Makes sure ErrorMessage is a string before the markers below are
                                // appended to it.
                                if (item.ErrorMessage == null) item.ErrorMessage = "";
                                // Only the first price's ErrorCode, EarlyReleaseErrorCode and
                                // StopSaleErrorCode are read. Each one adds its marker text to the
                                // row once, however often this runs, and the quota marker also
                                // sets Quata 3. The row is still imported with these markers.
                                if (prices.Count > 0)
                                {
                                    var err = prices.Select(x => x.ErrorCode).FirstOrDefault();
                                    if (!String.IsNullOrEmpty(err))
                                    {
                                        if (!item.ErrorMessage.Contains("QUOTA AŞIMI,"))
                                            item.ErrorMessage += "QUOTA AŞIMI,";
                                        if (item.ErrorMessage.Contains("QUOTA AŞIMI,"))
                                        {
                                            Detay.Quata = 3;
                                        }
                                    }
                                    err = prices.Select(x => x.EarlyReleaseErrorCode).FirstOrDefault();
                                    if (!String.IsNullOrEmpty(err))
                                    {
                                        if (!item.ErrorMessage.Contains("RELEASE AŞIMI,"))
                                            item.ErrorMessage += "RELEASE AŞIMI,";
                                    }
                                    err = prices.Select(x => x.StopSaleErrorCode).FirstOrDefault();
                                    if (!String.IsNullOrEmpty(err))
                                    {
                                        if (!item.ErrorMessage.Contains("STOP SALE AŞIMI,"))
                                            item.ErrorMessage += "STOP SALE AŞIMI,";
                                    }
                                }

                                // BuyBoardId is replaced by the first price's BoardId.
                                // ResDailyDetailAktar receives CHD slots 0 to 4, the row and the
                                // prices, and each daily detail it returns is linked back to this
                                // detail by id and reference.
                                if (prices.Count > 0)
                                {
                                    Detay.BuyBoardId = prices[0].BoardId;
                                    var salePrices = new List<PriceList>();
                                    Detay.ResDailyDetails = new List<ResDailyDetail>();
                                    Detay.ResDailyDetails = ResDailyDetailAktar(CHD[0].Value, CHD[1].Value, CHD[2].Value, CHD[3].Value, CHD[4].Value, item, prices, salePrices);
                                    Detay.ResDailyDetails.ForEach(x => x.ReservationDetailId = Detay.RecId);
                                    Detay.ResDailyDetails.ForEach(x => x.ReservationDetail = Detay);

                                    // BuyAmount is the sum, over every price, of SaleAmount on
                                    // entries with AdultTotal of at least 1. For several rooms the
                                    // total is multiplied by RoomNumber and each daily amount is
                                    // divided by it. Example: prices summing to 120 and 80 with
                                    // RoomNumber 2 give BuyAmount 400, and a daily amount of 60
                                    // becomes 30.
                                    Detay.BuyAmount = 0;
                                    foreach (var price in prices)
                                    {
                                        Detay.BuyAmount += price.Detail.Where(x => x.AdultTotal >= 1).Sum(x => x.SaleAmount);
                                    }
                                    Detay.PacketRemark = prices[0].PacketRemark != null ? prices[0].PacketRemark : "";
                                    if ((item.RoomNumber ?? 1) > 1)
                                    {
                                        Detay.BuyAmount = Detay.BuyAmount * (item.RoomNumber ?? 1);
                                        Detay.ResDailyDetails.ForEach(x => x.BuyAmount = x.BuyAmount / (item.RoomNumber ?? 1));
                                    }
                                }

                                // One ReservationDetailCustomer is made for each guest of the row,
                                // with a new Customer whose RecId is not set here. CustomerId
                                // copies that RecId, and the customer's country and CalcAge follow
                                // the same rules as above.
                                foreach (var guest in item.RezervasyonMusteri)
                                {
                                    var detailCustomer = new ReservationDetailCustomer { Customer = new BelteTix.Data.Customer() };
                                    detailCustomer.Customer.FirstName = guest.FirstName;
                                    detailCustomer.Customer.LastName = guest.LastName;
                                    detailCustomer.Customer.BirthDate = guest.BirthDate;
                                    detailCustomer.Customer.Titler = guest.Titler;
                                    if (guest.CountryId > 0) detailCustomer.Customer.Country = guest.CountryId; else detailCustomer.Customer.Country = BelteTixMain.operatorList.Where(x => x.RecId == Orez.OperatorId).FirstOrDefault().CountryId;
                                    if (Convert.ToDateTime(detailCustomer.Customer.BirthDate) == DateTime.Today)
                                    { detailCustomer.Customer.CalcAge = 1; }
                                    else
                                    { detailCustomer.Customer.CalcAge = 0; }
                                    detailCustomer.Customer.Age = (byte?)guest.Age;
                                    detailCustomer.CustomerId = detailCustomer.Customer.RecId;
                                    detailCustomer.State = State.New;
                                    detailCustomer.RecId = nextTempId;
                                    nextTempId++;
                                    // For each guest, every reservation customer of the whole
                                    // voucher, not just this row's, gets its ReservationId,
                                    // transfer and flight fields set again. After the loops they
                                    // hold the values from the last guest processed. The detail
                                    // customer's own transfer fields are set inside this loop, so
                                    // they stay unset when Orez.ReservationCustomers is empty.
                                    foreach (var reservationCustomer in Orez.ReservationCustomers)
                                    {
                                        reservationCustomer.ReservationId = Orez.RecId;
                                        // ArrTransferType selects the source transfer type and
                                        // DepTransferType the target one. Each is looked up in
                                        // ServiceTypeList by Code, falling back to the operator's
                                        // TransferType and then to TransferTipi.
                                        if (!string.IsNullOrEmpty(item.ArrTransferType))
                                        {
                                            var ArrTransferCode = ServiceTypeList.FirstOrDefault(x => x.Code == item.ArrTransferType);
                                            if (ArrTransferCode != null)
                                            {
                                                reservationCustomer.SrcTransferType = ArrTransferCode.RecId;
                                            }
                                            else
                                            {
                                                reservationCustomer.SrcTransferType = (byte)(BelteTixMain.operatorList.Where(x => x.RecId == item.OperatorId).FirstOrDefault().TransferType ?? TransferTipi);
                                            }
                                        }
                                        else reservationCustomer.SrcTransferType = (byte)(BelteTixMain.operatorList.Where(x => x.RecId == item.OperatorId).FirstOrDefault().TransferType ?? TransferTipi);

                                        if (!string.IsNullOrEmpty(item.DepTransferType))
                                        {
                                            var DepTransferCode = ServiceTypeList.FirstOrDefault(x => x.Code == item.DepTransferType);
                                            if (DepTransferCode != null)
                                            {
                                                reservationCustomer.TrgTransferType = DepTransferCode.RecId;
                                            }
                                            else
                                            {
                                                reservationCustomer.TrgTransferType = (byte)(BelteTixMain.operatorList.Where(x => x.RecId == item.OperatorId).FirstOrDefault().TransferType ?? TransferTipi);
                                            }
                                        }
                                        else reservationCustomer.TrgTransferType = (byte)(BelteTixMain.operatorList.Where(x => x.RecId == item.OperatorId).FirstOrDefault().TransferType ?? TransferTipi);
                                        // A GidisUcakKodu on the guest turns the arrival transfer
                                        // on. The flight is taken from the operator's
                                        // ArrivalFlight, not from the guest's code, and the
                                        // transfer date is GidisUcusTarihi cut to midnight. An
                                        // empty VarisUcusSaati is written back to the guest as
                                        // "00:00".
                                        var opr = BelteTixMain.operatorList.Where(x => x.RecId == item.OperatorId).FirstOrDefault();
                                        if (!string.IsNullOrEmpty(guest.GidisUcakKodu))
                                        {
                                            reservationCustomer.SrcFlightId = opr.ArrivalFlight; // arrival
                                            reservationCustomer.SrcTransfer = 1;
                                            detailCustomer.SrcTransfer = 1;

                                            detailCustomer.SrcFlightId = reservationCustomer.SrcFlightId;
                                            if (string.IsNullOrEmpty(guest.VarisUcusSaati)) guest.VarisUcusSaati = "00:00";
                                            var gidisTarihi = Convert.ToDateTime(guest.GidisUcusTarihi);
                                            reservationCustomer.SrcTransferDate = new DateTime(gidisTarihi.Year, gidisTarihi.Month, gidisTarihi.Day, 0, 0, 0);
                                            detailCustomer.SrcTransferDate = new DateTime(gidisTarihi.Year, gidisTarihi.Month, gidisTarihi.Day, 0, 0, 0);
                                            if (!string.IsNullOrEmpty(item.ArrTransferType))
                                            {
                                                var ArrTransferCode = ServiceTypeList.FirstOrDefault(x => x.Code == item.ArrTransferType);
                                                if (ArrTransferCode != null)
                                                {
                                                    detailCustomer.SrcTransferType = ArrTransferCode.RecId;
                                                }
                                                else
                                                {
                                                    detailCustomer.SrcTransferType = (byte)(BelteTixMain.operatorList.Where(x => x.RecId == item.OperatorId).FirstOrDefault().TransferType ?? TransferTipi);
                                                }
                                            }
                                            else detailCustomer.SrcTransferType = (byte)(BelteTixMain.operatorList.Where(x => x.RecId == item.OperatorId).FirstOrDefault().TransferType ?? TransferTipi);

                                            if (!string.IsNullOrEmpty(item.DepTransferType))
                                            {
                                                var DepTransferCode = ServiceTypeList.FirstOrDefault(x => x.Code == item.DepTransferType);
                                                if (DepTransferCode != null)
                                                {
                                                    detailCustomer.TrgTransferType = DepTransferCode.RecId;
                                                }
                                                else
                                                {
                                                    detailCustomer.TrgTransferType = (byte)(BelteTixMain.operatorList.Where(x => x.RecId == item.OperatorId).FirstOrDefault().TransferType ?? TransferTipi);
                                                }
                                            }
                                            else detailCustomer.TrgTransferType = (byte)(BelteTixMain.operatorList.Where(x => x.RecId == item.OperatorId).FirstOrDefault().TransferType ?? TransferTipi);
                                        }
                                        else
                                        {
                                            reservationCustomer.SrcTransfer = 0;
                                            detailCustomer.SrcTransfer = 0;
                                        }
                                        // A DonusUcagiKodu turns the departure transfer on with
                                        // the operator's DepartureFlight. Unlike the arrival,
                                        // DonusUcusTarihi is copied as it is, with its time of
                                        // day.
                                        if (!string.IsNullOrEmpty(guest.DonusUcagiKodu))
                                        {
                                            reservationCustomer.TrgFlightId = opr.DepartureFlight; // departure
                                            reservationCustomer.TrgTransfer = 1;
                                            detailCustomer.TrgTransfer = 1;
                                            detailCustomer.TrgFlightId = reservationCustomer.TrgFlightId;
                                            reservationCustomer.TrgTransferDate = guest.DonusUcusTarihi;
                                            detailCustomer.TrgTransferDate = guest.DonusUcusTarihi;
                                        }
                                        else
                                        {
                                            reservationCustomer.TrgTransfer = 0;
                                            detailCustomer.TrgTransfer = 0;
                                        }
                                    }

                                    detailCustomer.ReservationDetailId = Detay.RecId;
                                    detailCustomer.ReservationDetail = Detay;
                                    // OrderNumber 1 is set for now, and the real order numbers are
                                    // assigned after all rows are built.
                                    Detay.OrderNumber = 1;
                                    Detay.ReservationDetailCustomers.Add(detailCustomer);
                                }
                                // New details here always carry ReservationType 1 or 2, so this
                                // invoice block runs for each of them. Code1 is the row's Country
                                // and Code3 its supplier with the same rewrite as the reservation.
                                // The row's hotel and room type text go into the two
                                // OperatorConfirmeMessage fields.
                                if (Detay.ReservationType < 3)
                                {
                                    if (Detay.InvoiceCalcControls == null) Detay.InvoiceCalcControls = new List<InvoiceCalcControl>();

                                    Detay.Code1 = item.Country;
                                    Detay.Code2 = Orez.Code2;
                                    Detay.Code3 = item.Supplier;
                                    if (Detay.Code3.StartsWith("PTS")) Detay.Code3 = "Bluewave Tours";
                                    if (Detay.Code3 == "H2H- Hotelbeds")
                                    {
                                        if (item.Country == "Turkey")
                                        { Detay.Code3 = "Hotelbeds"; }
                                        else
                                        { Detay.Code3 = "H2H-Hotelbeds"; }
                                    }
                                    #region operator konfirm
                                    Detay.OperatorConfirmeMessage2 = item.RoomTypeJuniper;
                                    Detay.OperatorConfirmeMessage = item.HotelJuniper;

                                    #endregion
                                    // Sale currency: if the first guest has no SaleRemark, the
                                    // currency of the sales contract read with GetContract on
                                    // SaleContractId is used, with 0 as the id when none was
                                    // found. Otherwise the currency whose CurencyCode equals the
                                    // guest's SaleCurrencyId is used. Amount comes from the first
                                    // guest's SaleAmount.
                                    int buyCurrencyId = 0;
                                    Detay.Amount = Convert.ToDouble(item.RezervasyonMusteri[0].SaleAmount);
                                    if (string.IsNullOrEmpty(item.RezervasyonMusteri[0].SaleRemark))
                                    {
                                        var contract = BelteTixMain.rClient.GetContract(Detay.SaleContractId.GetValueOrDefault());
                                        buyCurrencyId = contract.CurrencyId.GetValueOrDefault();
                                    }
                                    else
                                    {
                                        buyCurrencyId = BelteTixMain.currencyList.Where(x => x.CurencyCode == item.RezervasyonMusteri[0].SaleCurrencyId).FirstOrDefault().RecId;
                                    }
                                    Detay.SaleCurrencyId = buyCurrencyId;
                                    #region veresiye invoice
                                    // One sale invoice line (BuySale 1, PaymentType 2,
                                    // PrivatePrice 1) is added for every new detail, whether or
                                    // not the row has PrivatePrice. It carries the buy ContractId,
                                    // the first guest's SaleAmount, and the first guest's
                                    // BuyRemark as its remark.
                                    var invcalcAck = new InvoiceCalcControl();
                                    invcalcAck.AccReceiptNo = "";
                                    invcalcAck.RecId = nextTempId;
                                    invcalcAck.Amount = Convert.ToDouble(item.RezervasyonMusteri[0].SaleAmount);
                                    invcalcAck.CurrencyAmount = 0;
                                    invcalcAck.Remark = item.RezervasyonMusteri[0].BuyRemark;
                                    invcalcAck.ResDetailId = Detay.RecId;
                                    invcalcAck.RoundTrip = 0;
                                    invcalcAck.ServiceType = 1;
                                    invcalcAck.State = State.New;
                                    invcalcAck.BuySale = 1;
                                    invcalcAck.ContractId = Detay.ContractId;
                                    invcalcAck.Control = false;
                                    invcalcAck.ControlDate = null;
                                    invcalcAck.ControlUser = "";
                                    invcalcAck.CurrencyId = Detay.SaleCurrencyId;
                                    invcalcAck.DailyPrice = 0;
                                    invcalcAck.ExtraPriceId = 0;
                                    invcalcAck.HandingFeeId = 0;
                                    invcalcAck.LocalAmount = 0;
                                    invcalcAck.Lock = false;
                                    invcalcAck.LockDate = null;
                                    invcalcAck.LockUser = "";
                                    invcalcAck.PacketSelected = false;
                                    invcalcAck.PaymentType = 2;
                                    invcalcAck.PrivatePrice = 1;
                                    var invcalcSat = invcalcAck;
                                    invcalcSat.RecId = nextTempId;
                                    nextTempId++;
                                    Detay.InvoiceCalcControls.Add(invcalcSat);
                                    // With PrivatePrice, the buy side comes from the import
                                    // instead of the price search. BuyAmount is the first guest's
                                    // BuyAmount, and the currency comes from the buy contract or
                                    // from the BuyCurrencyId code, the same way as on the sale
                                    // side. A buy invoice line with BuySale 0 is then added.
                                    if (item.PrivatePrice)
                                    {
                                        Detay.BuyAmount = Convert.ToDouble(item.RezervasyonMusteri[0].BuyAmount);
                                        if (string.IsNullOrEmpty(item.RezervasyonMusteri[0].BuyRemark))
                                        {
                                            var contract = BelteTixMain.rClient.GetContract(Detay.ContractId.GetValueOrDefault());
                                            buyCurrencyId = contract.CurrencyId.GetValueOrDefault();
                                        }
                                        else
                                        {
                                            buyCurrencyId = BelteTixMain.currencyList.Where(x => x.CurencyCode == item.RezervasyonMusteri[0].BuyCurrencyId).FirstOrDefault().RecId;
                                        }
                                        Detay.BuyCurrencyId = buyCurrencyId;

                                        var invcalcAc = new InvoiceCalcControl();
                                        invcalcAc.AccReceiptNo = "";
                                        invcalcAc.RecId = nextTempId;
                                        invcalcAc.Amount = Convert.ToDouble(item.RezervasyonMusteri[0].BuyAmount);
                                        invcalcAc.CurrencyAmount = 0;
                                        invcalcAc.LocalAmount = 0;
                                        invcalcAc.Remark = item.RezervasyonMusteri[0].BuyRemark;
                                        invcalcAc.ResDetailId = Detay.RecId;
                                        invcalcAc.RoundTrip = 0;
                                        invcalcAc.ServiceType = 1;
                                        invcalcAc.State = State.New;
                                        invcalcAc.BuySale = 0;
                                        invcalcAc.ContractId = Detay.ContractId;
                                        invcalcAc.Control = false;
                                        invcalcAc.ControlDate = null;
                                        invcalcAc.ControlUser = "";
                                        invcalcAc.CurrencyId = Detay.BuyCurrencyId;
                                        invcalcAc.DailyPrice = 0;
                                        invcalcAc.ExtraPriceId = 0;
                                        invcalcAc.HandingFeeId = 0;
                                        invcalcAc.Lock = false;
                                        invcalcAc.LockDate = null;
                                        invcalcAc.LockUser = "";
                                        invcalcAc.PacketSelected = false;
                                        invcalcAc.PaymentType = 2;
                                        invcalcAc.PrivatePrice = 1;

                                        var invcalcBuy = invcalcAc;
                                        invcalcBuy.RecId = nextTempId;
                                        nextTempId++;
                                        Detay.InvoiceCalcControls.Add(invcalcBuy);
                                    }

                                    #endregion
                                }

                                Orez.ReservationDetails.Add(Detay);
                                // Removes the grid selection from the first row that has this
                                // voucher, once its detail has been added.
                                gridView1.UnselectRow(RezervasyonList.FindIndex(x => x.VoucherNumber == voucher.Voucher));
                            }
                            #endregion
                        }
                        // Details are numbered by ReservationType ascending. OrderBy keeps equal
                        // types in insertion order, so details of types 2, 1 and 1, in that order,
                        // get numbers 3, 1 and 2.
                        short orderNumber = 1;
                        foreach (var detail in Orez.ReservationDetails.OrderBy(x => x.ReservationType).ToList())
                        {
                            detail.OrderNumber = orderNumber;
                            orderNumber++;
                        }
                        GetOrder(Orez);

                        NullAge(Orez);

                        returnMessage mess = new returnMessage();
                        bool aktarildi = false;

                        try
                        {
                            // Before each save the graph is prepared. A new reservation has all
                            // its details and daily details set to New. Authority comes from recr,
                            // or from the first authority of the user's branch when recr's is
                            // null, and is copied to every detail. Details are renumbered, and
                            // Unchanged ones become Modified.
                            for (int attempt = 0; attempt < 3; attempt++)
                            {
                                if (Orez.State == State.New)
                                {
                                    Orez.ReservationDetails.ForEach(x => x.State = State.New);
                                    Orez.ReservationDetails.ForEach(x => x.ResDailyDetails.ForEach(d => d.State = State.New));
                                }

                                if (recr.Authority != null)
                                    Orez.Authority = recr.Authority;
                                else
                                {
                                    Orez.Authority = BelteTixMain.AuthorityList.Where(x => x.BranchId == BelteTixMain.bizimUser.BranchId).Select(x => x.RecId).FirstOrDefault();
                                }

                                Orez.ReservationDetails.ForEach(x => x.Authority = Orez.Authority);

                                int nextOrderNumber = 1;
                                foreach (var detail in Orez.ReservationDetails.OrderBy(x => x.ReservationType).ToList())
                                {
                                    detail.OrderNumber = (short?)nextOrderNumber;
                                    nextOrderNumber++;
                                    if (detail.State == State.Unchanged)
                                        detail.State = State.Modified;
                                }

                                foreach (var detail in Orez.ReservationDetails)
                                {
                                    // GroupCode5 "İptal" is cleared on the first detail it
                                    // reaches, so only the first detail in list order gets
                                    // ReservationType 3.
                                    if (Orez.GroupCode5 == "İptal")
                                    {
                                        detail.ReservationType = 3;
                                        Orez.GroupCode5 = "";
                                    }
                                    // Loaded Customer objects are detached from the detail
                                    // customers, and each reservation customer's
                                    // Customer.ReservationCustomers is set to null before the
                                    // reservation is sent. The detail customers then refer to
                                    // their customers only through CustomerId.
                                    foreach (var detailCustomer in detail.ReservationDetailCustomers)
                                    {
                                        detailCustomer.Customer = null;
                                    }
                                }

                                foreach (var reservationCustomer in Orez.ReservationCustomers)
                                {
                                    if (reservationCustomer.Customer != null) reservationCustomer.Customer.ReservationCustomers = null;
                                }
                                mess = UpdateReservation(Orez, Orez.RecId);
                                // On success, the temp record of the group's first row is set to
                                // status 1 and the reservation counts as imported.
                                if (mess.ErrorType == 0)
                                {
                                    var req = new TempReservationRequest();
                                    req.RecId = rezervasyonlar[0].RenlatorRecId;
                                    req.Status = 1;
                                    BelteTixMain.rClient.ChangeTempResStatus(req);
                                    aktarildi = true;
                                    break;
                                }
                                // A failed save adds the service's OtherMessage to each row of the
                                // group and lists the rows as not imported, without remark "H".
                                rezervasyonlar.ForEach(x => x.ErrorMessage += mess.OtherMessage);
                                AktarilmayanKayitlar.AddRange(rezervasyonlar);
                                break;
                            }
                        }
                        catch (Exception ex)
                        {
                            // An exception during the save adds its message to the group's rows,
                            // and the voucher is not added to AktarilanKayitlar.
                            rezervasyonlar.ForEach(x => x.ErrorMessage += ex.Message);
                            AktarilmayanKayitlar.AddRange(rezervasyonlar);
                        }

                        // Orez is added to AktarilanKayitlar only after a successful update.
                        if (aktarildi)
                            AktarilanKayitlar.Add(Orez);
                    }
                    catch (Exception ex)
                    {
                        rezervasyonlar.ForEach(x => x.ErrorMessage += ex.Message);
                        AktarilmayanKayitlar.AddRange(rezervasyonlar);
                    }
                }

                if (BelteTixMain.Splash.IsSplashFormVisible)
                    BelteTixMain.Splash.CloseWaitForm();

                // The completion message is shown whenever the save pass ran, even if every
                // voucher failed. Rows skipped in the detail loop then get remark "H" and join
                // AktarilmayanKayitlar. exporExcelAll receives the not-imported and faulty lists
                // when either one is non-empty.
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "İşlem Tamamlandı"), BelteTixMain.kelimeKontrol(this.Name, "Dikkat"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                if (Aktarilmayanlar.Count > 0)
                {
                    Aktarilmayanlar.ForEach(x => x.Remark = "H");
                    AktarilmayanKayitlar.AddRange(Aktarilmayanlar);
                }
                if (AktarilmayanKayitlar.Count > 0 || HataliKayitlar.Count > 0)
                {
                    exporExcelAll(AktarilmayanKayitlar, HataliKayitlar);
                }
            }
        }
    }
}
