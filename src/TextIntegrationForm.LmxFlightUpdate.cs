/*
 * Matches imported flight rows, grouped by voucher, to cached reservations and writes arrival or
 * departure flight ids onto the guests of each reservation's detail lines, then saves every
 * touched reservation with up to three attempts. Each row ends with Statu "OK" or with Statu "NO"
 * and an error text, and those rows are what the grid shows and exports at the end. Flight times
 * are gathered into the shared flightTimes list while rows are processed and are sent in two
 * batches, one per direction, after all vouchers are done. getVoucherForOperator and
 * GetAllRezervations must run before the voucher loop, because the loop reads RecordedVouchers and
 * cashReservation and never refills them. Successful saves go to AktarilanKayitlar and failed ones
 * to HataliKayitlar.
 */
using DevExpress.XtraEditors;
using BelteTix.Data;
using BelteTix.Framework;
using Renlator.Library;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace BelteTix
{
    public partial class TextIntegrationForm : XtraForm
    {
        private void Lmx_FlightUpdate()
        {
            // Cleared first so that the reservation lookup inside the loop cannot match a
            // reservation left in the cache by an earlier run; the cache is only read after
            // GetAllRezervations has been called.
            cashReservation.Clear();
            progressBarControl1.EditValue = 0;
            progressBarControl1.Properties.Minimum = 0;
            progressBarControl1.EditValue = 0;
            progressBarControl1.Visible = true;
            // With olist empty, olist points to the same list object as olist1, so every status
            // and error set below also changes olist1's rows.
            if (olist.Count == 0)
            {
                olist = olist1;
            }

            int OperatorYetkiKodu = GetFlightsYetkiKodu();

            List<string> ser = olist.Select(w => w.Voucher).ToList();
            progressBarControl3.EditValue = 0;
            progressBarControl3.Properties.Minimum = 0;
            progressBarControl3.EditValue = 0;
            progressBarControl3.Visible = true;
            progressBarControl3.BringToFront();


            // Only rows whose Statu is not "OK" choose which vouchers are processed, so a rerun
            // skips vouchers whose rows are all "OK"; the inner loop still revisits every row of a
            // chosen voucher, including ones already "OK".
            var voucherlist = olist.OrderBy(w => w.isim).ToList().Where(w => w.Statu != "OK").ToList();
            List<string> selectedVouchers = new List<string>();
            // Distinct vouchers in first-seen order after the sort by isim; for example rows
            // V2/"Ali", V1/"Can", V2/"Zeki" give ser = [V2, V1] and a Maximum of 2, so
            // progressBarControl3 steps once per voucher.
            ser = voucherlist.GroupBy(g => g.Voucher).Select(w => w.Key).ToList();
            progressBarControl3.Properties.Maximum = ser.Count();
            getVoucherForOperator(olist.GroupBy(g => g.Statu).Select(w => w.Key).ToList(), true);

            // ExtraInt of a recorded voucher is used as a reservation id: the same values are
            // compared with cashReservation's RecId when a row looks up its reservation.
            var resids = RecordedVouchers.GroupBy(w => w.ExtraInt).Select(w => w.Key).ToList();
            #region Rezervasyonlar Çekildi
            GetAllRezervations(resids);
            #endregion

            // Orez lives outside the voucher loop, so the save block below works on whichever
            // reservation the last matched row of this voucher assigned. It is cleared for each
            // voucher, and the save block is skipped when no row matched.
            BelteTix.Data.Reservation Orez = new BelteTix.Data.Reservation();
            foreach (string v in ser)
            {
                progressBarControl1.Update();
                progressBarControl1.PerformStep();
                progressBarControl3.Update();
                progressBarControl3.PerformStep();
                List<string> Indexlist = new List<string>();
                Indexlist.Add(v);
                // Orez is set as soon as a row finds a cached reservation and stays set even when
                // that row later fails on customers or flights, so the save block can still run
                // for a voucher whose rows all end "NO".
                Orez = null;

                #region Voucherleri Bulcaz
                // All recorded vouchers for v, before the ErrorType filter applied inside the row
                // loop.
                var Vocvarmi = RecordedVouchers.Where(w => w.voucher == v).ToList();
                #endregion

                foreach (var item in olist.Where(w => w.Voucher == v).ToList())
                {
                    #region Çaprazlama Acentalar Birbirine+Firma+VoucherID+
                    List<string> vuchids = new List<string>();
                    vuchids.Add(item.Voucher);
                    // The cross entry must match both the voucher number and the current company;
                    // its ReservationHotel's managerrandevu is then used to find the hotel.
                    CrossHotelOperator cross = CrossHotelOperatorList.Where(w => w.ShareedReservationNumber == item.Voucher && w.CompanyId == BelteTixMain.thisCompany._Id).FirstOrDefault();
                    if (cross == null)
                    {
                        item.error = "Otel Çaprazlama Bulunamadı";
                        item.Statu = "NO";
                        continue;
                    }
                    #endregion
                    #region Otel Bulunamadıysa Acentanın Otelleri Manager Randevusunu
                    // The hotel only limits the arrival branch to its detail lines; the departure
                    // branch walks every detail line of the reservation.
                    Hotel hotel = BelteTixMain.hotelList.Where(w => w.managerrandevu == cross.ReservationHotel.managerrandevu && w.CompanyId == BelteTixMain.thisCompany._Id).FirstOrDefault();
                    if (hotel == null)
                    {
                        item.error = "Otel Bulunamadı";
                        item.Statu = "NO";
                        continue;
                    }
                    #endregion

                    // Narrowed in place for every row; repeating the filter changes nothing, and
                    // once it is empty every remaining row of this voucher gets "Voucher
                    // Bulunamadı".
                    Vocvarmi = Vocvarmi.Where(w => w.ErrorType == 0).ToList();
                    if (Vocvarmi.Count == 0)
                    {
                        item.error = "Voucher Bulunamadı";
                        item.Statu = "NO";
                        continue;
                    }

                    #region Cachtaki Rezervasyonumuza Göre Rezervasyonu Tanımlıyoruz
                    // First cached reservation whose RecId equals the ExtraInt of any error-free
                    // recorded voucher; neither input changes within the row loop, so every row of
                    // the same voucher resolves to the same reservation.
                    Orez = cashReservation.Where(w => Vocvarmi.Select(s => s.ExtraInt).Contains(w.RecId)).FirstOrDefault();
                    #endregion
                    if (Orez == null)
                    {
                        item.error = "Rezervasyon Bulunamadı";
                        item.Statu = "NO";
                        continue;
                    }
                    if (Vocvarmi.Count > 0)
                    {
                        #region Customer Bulundu
                        // Customers are fetched for every CustomerId on the reservation; the row's
                        // isim and Soyisim are used only in the error text, so all guests of the
                        // reservation count as matched, not just the named one.
                        var mus = BelteTixMain.rClient.GetReservationCustomerForText(Orez.ReservationCustomers.Select(w => w.CustomerId).ToList());

                        if (mus.Count == 0)
                        {
                            item.Statu = "NO";
                            item.error = string.Format("Müşteri Bulunamadı {0}/{1}", item.isim, item.Soyisim);
                            continue;
                        }
                        // custlist is compared with each detail customer's CustomerId, where a
                        // null CustomerId counts as 0.
                        var custlist = mus.Select(w => w.RecId).ToList(); if (custlist.Count > 0)
                        {
                            Orez.State = State.Update;

                            #region GeldiğiAraç
                            // Yonu is tested with Contains after Trim, so a value holding both "A"
                            // and "D" runs the arrival and the departure branch for the same row;
                            // arrival passes 0 to the flight lookups and uses Direction 1 for
                            // times, departure passes 1 and uses Direction 2.
                            if (item.Yonu.Trim().Contains("A"))
                            {
                                foreach (var det in Orez.ReservationDetails.Where(w => w.HotelId == hotel.RecId).ToList())
                                {
                                    // The flight is looked up again for each detail line; when it
                                    // is missing, flightRecord supplies an id, and 0 skips only
                                    // this detail line, so a later detail line can still set the
                                    // row to "OK" after it was marked "NO".
                                    Flight ucus = GetFlightList(item.Ucus, 0, item.From, item.To, true);
                                    if (ucus == null)
                                    {
                                        ucus = new Flight();
                                        ucus.RecId = flightRecord(item.Ucus, OperatorYetkiKodu, det.HotelId.GetValueOrDefault(), item.From, item.To, 0);
                                        if (ucus.RecId == 0)
                                        {
                                            item.Statu = "NO";
                                            item.error = "Uçak bulunamadı";
                                            continue;
                                        }
                                    }
                                    // opr is a form field assigned only here; the departure branch
                                    // reads it without assigning it, so it uses whatever value was
                                    // last set here, in this row, an earlier row or an earlier
                                    // run.
                                    opr = BelteTixMain.operatorList.Where(w => w.Code == comboBoxEdit9.Text).FirstOrDefault();
                                    // In the arrival branch the detail line is marked Update even
                                    // when none of its guests match; the departure branch marks it
                                    // only when some do.
                                    det.State = State.Update;
                                    // RecIds of the detail customers whose CustomerId is among the
                                    // reservation's customers; the three updates below all select
                                    // guests through this list.
                                    var index = det.ReservationDetailCustomers.Where(w => custlist.Contains(w.CustomerId.GetValueOrDefault())).Select(w => w.RecId).ToList();
                                    if (index.Count > 0)
                                    {
                                        if (opr == null)
                                        {
                                            item.Statu = "NO";
                                            item.error = "Operatör Bulunamadı";
                                        }
                                        else
                                        {
                                            det.ReservationDetailCustomers.Where(w => index.Contains(w.RecId)).ToList().ForEach(p => p.FlightDetailId = ucus.RecId);
                                            det.ReservationDetailCustomers.Where(w => index.Contains(w.RecId)).ToList().ForEach(p => p.State = State.Update);
                                            // Tip containing "XX" also sets ExtraInt2 to 1 on the
                                            // same guests.
                                            if (item.Tip.Contains("XX"))
                                            {
                                                det.ReservationDetailCustomers.Where(w => index.Contains(w.RecId)).ToList().ForEach(p => p.ExtraInt2 = 1);
                                            }
                                            item.Statu = "OK";
                                            Orez.State = State.Update;
                                            foreach (var cusdet in det.ReservationDetailCustomers)
                                            {
                                                // Flight times use the same Yonu test as above.
                                                // Times are added for every customer on the detail
                                                // line, not only the matched guests.
                                                if (item.Yonu.Trim().Contains("A") && !string.IsNullOrEmpty(item.Saat))
                                                {
                                                    // At most one Direction 1 entry per detail customer
                                                    // exists across the whole run, so the first row that
                                                    // reaches a guest decides its arrival time and date.
                                                    if (flightTimes.Count == 0 || !flightTimes.Any(w => w.DetailCustomerId == cusdet.RecId && w.Direction == 1))
                                                    {
                                                        TextFlightTime tft = new TextFlightTime();
                                                        tft.DetailCustomerId = cusdet.RecId;
                                                        tft.Direction = 1;
                                                        tft.FlightTime = item.Saat;
                                                        tft.FlightDate = item.Tarih;
                                                        flightTimes.Add(tft);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            #endregion
                            #region GidiğiArac
                            if (item.Yonu.Trim().Contains("D"))
                            {
                                // Every detail line's own HotelId is passed to flightRecord here,
                                // since this branch does not filter by hotel.
                                foreach (var det in Orez.ReservationDetails)
                                {
                                    Flight ucus = GetFlightList(item.Ucus, 1, item.From, item.To, true);
                                    if (ucus == null)
                                    {
                                        ucus = new Flight();
                                        ucus.RecId = flightRecord(item.Ucus, OperatorYetkiKodu, det.HotelId.GetValueOrDefault(), item.From, item.To, 1);
                                        if (ucus.RecId == 0)
                                        {
                                            item.Statu = "NO";
                                            item.error = "Uçak bulunamadı";
                                            continue;
                                        }
                                    }
                                    var index = det.ReservationDetailCustomers.Where(w => custlist.Contains(w.CustomerId.GetValueOrDefault())).Select(w => w.RecId).ToList();
                                    if (index.Count > 0)
                                    {
                                        det.State = State.Update;
                                        if (opr == null)
                                        {
                                            item.Statu = "NO";
                                            item.error = "Operatör bulunamadı";
                                            // continue leaves this detail line before its guests'
                                            // departure times are collected.
                                            continue;
                                        }
                                        det.ReservationDetailCustomers.Where(w => index.Contains(w.RecId)).ToList().ForEach(p => p.FlightDetailId = ucus.RecId);
                                        det.ReservationDetailCustomers.Where(w => index.Contains(w.RecId)).ToList().ForEach(p => p.State = State.Update);
                                        if (item.Tip.Contains("XX"))
                                        {
                                            det.ReservationDetailCustomers.Where(w => index.Contains(w.RecId)).ToList().ForEach(p => p.ExtraInt2 = 1);
                                        }
                                        Orez.State = State.Update;
                                        item.Statu = "OK";
                                    }
                                    // Departure times are collected for every guest on each detail
                                    // line even when no guest matched, whereas arrival times are
                                    // only collected after a successful operator match.
                                    foreach (var cusdet in det.ReservationDetailCustomers)
                                    {
                                        if (item.Yonu.Trim().Contains("D") && !string.IsNullOrEmpty(item.Saat))
                                        {
                                            // As for arrivals, the first row wins: a guest already
                                            // holding a Direction 2 entry keeps it.
                                            if (flightTimes.Count == 0 || !flightTimes.Any(w => w.DetailCustomerId == cusdet.RecId && w.Direction == 2))
                                            {
                                                TextFlightTime tft = new TextFlightTime();
                                                tft.DetailCustomerId = cusdet.RecId;
                                                tft.Direction = 2;
                                                tft.FlightTime = item.Saat;
                                                tft.FlightDate = item.Tarih;
                                                flightTimes.Add(tft);
                                            }
                                        }
                                    }
                                }
                            }
                            #endregion
                        }
                        else
                        {
                            item.Statu = "NO";
                            item.error = string.Format("Müşteri Bulunamadı {0}/{1}", item.isim, item.Soyisim);
                            continue;
                        }
                        #endregion
                    }
                    else
                    {
                        item.Statu = "NO";
                        item.error = "Voucher Bulunamadı";
                    }
                }

                if (Orez == null)
                {
                    continue;
                }
                // omes starts with ErrorType 0, so when no UpdateReservation call is made the
                // report after the loop stays silent and any logged error carries an empty
                // message.
                returnMessage omes = new returnMessage { ErrorType = 0, Message = "" };
                bool kaydedildi = false;
                #region SaveLoop
                try
                {
                    // Up to three attempts; only a failed UpdateReservation leads to another pass,
                    // while success and every other branch break out on the first pass.
                    for (int i = 0; i < 3; i++)
                    {
                        // Only the detail lines and their guests become Update; Orez.State stays
                        // Insert, so that reservation goes to the error branch further down.
                        if (Orez.State == State.Insert)
                        {
                            Orez.ReservationDetails.ForEach(w => w.State = State.Update);
                            Orez.ReservationDetails.ForEach(w => w.ReservationDetailCustomers.ForEach(p => p.State = State.Update));
                        }
                        // Samo and recr are form fields; with Samo set, all detail lines and
                        // guests are forced to Update, and the Type 4 case assigns the same values
                        // again.
                        if (Samo)
                        {
                            Orez.ReservationDetails.ForEach(w => w.State = State.Update);
                            Orez.ReservationDetails.ForEach(w => w.ReservationDetailCustomers.ForEach(p => p.State = State.Update));
                            if (recr.Type == 4)
                            {
                                Orez.ReservationDetails.ForEach(w => w.State = State.Update);
                                Orez.ReservationDetails.ForEach(w => w.ReservationDetailCustomers.ForEach(p => p.State = State.Update));
                            }
                        }
                        if (Orez.State == State.Update)
                        {
                            // A detail line with Desicions false is needed before saving; without
                            // one the reservation is logged as failed and the loop ends.
                            var currentdetail = Orez.ReservationDetails.Where(w => w.Desicions == false).FirstOrDefault();

                            if (currentdetail != null)
                            {
                                // nullCustomer runs on the reservation before every save attempt,
                                // including retries.
                                nullCustomer(Orez);
                                omes = UpdateReservation(Orez, 0);
                                if (omes.ErrorType == 0)
                                {
                                    kaydedildi = true;
                                    break;
                                }
                                // Each failed attempt marks every row of this voucher "NO" and
                                // logs the failure. The reservation is added to HataliKayitlar
                                // only once.
                                olist.Where(w => w.Voucher == Orez.Voucher).ToList().ForEach(p =>
                                {
                                    p.error = omes.Message;
                                    p.Statu = "NO";
                                });
                                AddError(Orez.Voucher, omes.Message);
                                if (!HataliKayitlar.Contains(Orez)) HataliKayitlar.Add(Orez);
                            }
                            else
                            {
                                // Any exception while logging this case is swallowed, and the loop
                                // still ends through the break.
                                try
                                {
                                    AddError(Orez.Voucher, omes.Message);
                                    HataliKayitlar.Add(Orez);
                                    olist.Where(w => w.Voucher == Orez.Voucher).ToList().ForEach(p =>
                                    {
                                        p.error = omes.Message;
                                        p.Statu = "NO";
                                    });
                                }
                                catch
                                {

                                }
                                break;
                            }
                        }
                        else
                        {
                            // Reached when Orez.State is not Update, for example a cached
                            // reservation still in Insert; it is logged with the current
                            // omes.Message and no save is tried.
                            AddError(Orez.Voucher, omes.Message);
                            HataliKayitlar.Add(Orez);
                            olist.Where(w => w.Voucher == Orez.Voucher).ToList().ForEach(p =>
                            {
                                p.error = omes.Message;
                                p.Statu = "NO";
                            });
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    try
                    {
                        // The stack trace with file information is logged, while the rows get only
                        // ex.Message; kaydedildi stays false, so the reservation is not added to
                        // AktarilanKayitlar.
                        StackTrace st = new StackTrace(ex, true);
                        AddError(Orez.Voucher, st.ToString());
                        if (!HataliKayitlar.Contains(Orez)) HataliKayitlar.Add(Orez);
                        olist.Where(w => w.Voucher == Orez.Voucher).ToList().ForEach(p =>
                        {
                            p.error = ex.Message;
                            p.Statu = "NO";
                        });
                    }
                    catch
                    {

                    }
                }
                #endregion
                // A reservation is added to AktarilanKayitlar only when its save succeeded.
                if (kaydedildi) AktarilanKayitlar.Add(Orez);
                // After failed attempts omes holds the last failure, which is written as
                // "voucher,message" and applied to the voucher's rows again; an exception path can
                // leave ErrorType at 0 and skip this.
                if (omes.ErrorType != 0)
                {
                    WriteText(string.Format("{0},{1}", Orez.Voucher, omes.Message));
                    if (!HataliKayitlar.Contains(Orez)) HataliKayitlar.Add(Orez);
                    olist.Where(w => w.Voucher == Orez.Voucher).ToList().ForEach(p =>
                    {
                        p.error = omes.Message;
                        p.Statu = "NO";
                    });
                }
            }

            #region Updating Text Flight Time
            // Sent after all vouchers, once per direction, and each call is skipped when that
            // direction gathered no entries.
            if (flightTimes.Where(w => w.Direction == 1).ToList().Count > 0)
            {
                BelteTixMain.rClient.UpdateTextFlightTimes(flightTimes.Where(w => w.Direction == 1).ToList());
            }
            if (flightTimes.Where(w => w.Direction == 2).ToList().Count > 0)
            {
                BelteTixMain.rClient.UpdateTextFlightTimes(flightTimes.Where(w => w.Direction == 2).ToList());
            }
            #endregion

            // Resets progressBarControl3 to zero now that all vouchers are done.
            progressBarControl3.EditValue = 0;
            progressBarControl3.Properties.Maximum = 0;
            progressBarControl3.Properties.Minimum = 0;
            progressBarControl3.Update();
            progressBarControl3.PerformStep();
            // Rebinding to olist shows every row's final Statu and error before the grid is
            // exported as an xls document.
            gridControl8.DataSource = olist;
            XtraMessageBox.Show("Transferler Güncellendi,Excel Dosyasından Statusü 'NO' olan kayıtları Kontrol Ediniz");
            FormExtensions.Export2AnyDocument(this, "xls", gridControl8);
        }
    }
}
