/*
 * Applies the flight lines in olist to stored reservations and saves them, one voucher at a time.
 * The outer loop picks each distinct voucher that has at least one line with Statu "OK", and the
 * inner loop checks every line of that voucher. Each line must pass, in order, a hotel/operator
 * match, a hotel lookup, a RecordedVouchers match, a reservation in cashReservation and its
 * customers. The line then sets arrival or departure flight IDs and dates on the matching detail
 * customers and queues times in flightTimes. Each reservation is then saved with up to three
 * tries, and failures land in HataliKayitlar and on the lines. The queued flight times are sent in
 * bulk after all vouchers, then the result grid is shown and exported.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    public partial class TextIntegrationForm : XtraForm
    {
        private void Prime_FlightUpdate()
        {
            // Nothing in this method adds to cashReservation, so the reservations the loop finds
            // come from the calls made before it, and clearing here keeps a previous run's
            // reservations from matching.
            cashReservation.Clear();
            progressBarControl1.EditValue = 0;
            progressBarControl1.Properties.Minimum = 0;
            progressBarControl1.EditValue = 0;
            progressBarControl1.Visible = true;
            // An empty olist makes olist point at the same list object as olist1, so every status
            // and error written below also lands on olist1's lines.
            if (olist.Count == 0)
            {
                olist = olist1;
            }
            // The code is passed to flightRecord only when a flight has to be created because
            // GetFlightList found none.
            int yetki = GetFlightsYetkiKodu();
            var voucherlist = olist.Select(z => z.Voucher).ToList();
            progressBarControl3.EditValue = 0;
            progressBarControl3.Properties.Minimum = 0;
            progressBarControl3.EditValue = 0;
            progressBarControl3.Visible = true;
            progressBarControl3.BringToFront();
            // Only "OK" lines decide which vouchers are processed, but the inner loop then takes
            // every line of a chosen voucher, "NO" lines included. A voucher whose lines are all
            // "NO" is skipped and keeps its lines as they are.
            var groupedlist = olist.ToList().OrderBy(z => z.Voucher).ToList().Where(x => x.Statu == "OK").ToList();
            List<string> groupedvoucherlist = new List<string>();
            // GroupBy keeps the order in which keys first appear, so the vouchers stay in the
            // sorted order from the line above, with no duplicates.
            voucherlist = groupedlist.GroupBy(z => z.Voucher).Select(d => d.Key).ToList();
            // The bar steps once per voucher, so its maximum is the distinct voucher count.
            progressBarControl3.Properties.Maximum = voucherlist.Count();
            // Remarks are requested for every voucher in olist, not only the "OK" ones chosen
            // above.
            getVoucherRemarkForOperator(olist.GroupBy(z => z.Voucher).Select(y => y.Key).ToList());
            // RecordedVouchers is read right after the remark call, and its distinct ids are
            // passed on for loading the reservations.
            var rezervasyonidleri = RecordedVouchers.GroupBy(d => d.id).Select(f => f.Key).ToList();
            GetAllRezervations(rezervasyonidleri);
            // Held outside the loop and reassigned per line, so the save step after the inner loop
            // uses the last reservation found for this voucher. It is cleared for each voucher, and
            // a voucher with no reservation found is not saved.
            BelteTix.Data.Reservation orez = new Reservation();
            foreach (var v in voucherlist)
            {
                orez = null;
                progressBarControl1.Update();
                progressBarControl1.PerformStep();
                progressBarControl3.Update();
                progressBarControl3.PerformStep();

                List<string> voucher = new List<string>();
                voucher.Add(v);
                var Vocvarmi = new List<returnMessage>();
                // Vocvarmi is computed once per voucher and then shared by all of that voucher's
                // lines.
                Vocvarmi = RecordedVouchers.Where(d => d.Vocuher.Contains(v)).ToList();
                foreach (var item in olist.Where(x => x.Voucher == v).ToList())
                {
                    List<string> transferVoucher = new List<string>();
                    transferVoucher.Add(item.Voucher);
                    // The line's hotel code and supplier code must both match a cross entry, and
                    // the entry's BranchId and HotelRecId are then used for the hotel lookup and
                    // the detail filter.
                    var cross = CrossHotelOperatorList.Where(x => x.HotelCode == item.Otelcode &&
                                                                  x.OperatorCode == item.Tedarikcikod).FirstOrDefault();
                    if (cross == null)
                    {
                        item.error = "Otel Çaprazlama Bulunamadı";
                        item.Statu = "NO";
                        continue;
                    }
                    // The hotel is used only as an existence check; nothing below reads it.
                    var hotel = BelteTixMain.hotelList.Where(x => x.Code == cross.HotelCode &&
                                           x.BranchId == cross.BranchId).FirstOrDefault();
                    if (hotel == null)
                    {
                        item.error = "Otel Bulunamadı";
                        item.Statu = "NO";
                        continue;
                    }
                    Vocvarmi = Vocvarmi.Where(c => c.Vocuher.Contains(v)).ToList();
                    if (Vocvarmi.Count == 0)
                    {
                        item.error = "Voucher Bulunamadı";
                        item.Statu = "NO";
                        continue;
                    }
                    // This is an exact Voucher match, unlike the Contains test on
                    // RecordedVouchers, and the first reservation found wins.
                    orez = cashReservation.Where(x => x.Voucher == v).FirstOrDefault();
                    if (orez == null)
                    {
                        item.error = "Rezervasyon Bulunamadı";
                        item.Statu = "NO";
                        continue;
                    }
                    if (Vocvarmi.Count > 0)
                    {
                        // Customers are fetched for all of the reservation's customer ids, so the
                        // passenger name on the line is used only in the error text, not for
                        // matching.
                        List<Customer> mus = BelteTixMain.rClient.GetReservationCustomerForText(orez.ReservationCustomers.Select(z => z.CustomerId).ToList());
                        if (mus.Count == 0)
                        {
                            item.Statu = "NO";
                            item.error = "Müşteri Bulunamadı " + item.isim + "/" + item.Soyisim + "";
                            continue;
                        }

                        List<int> ccustomer = new List<int>();
                        ccustomer = mus.Select(z => z.RecId).ToList();
                        if (ccustomer.Count > 0)
                        {
                            // Marking the reservation Modified here, before any detail changes,
                            // makes the save step try an update whenever at least one detail is
                            // also Modified.
                            orez.State = State.Modified;
                            // A direction value that holds both "A" and "D" after trimming runs
                            // both the arrival and the departure block for the same line.
                            if (item.Yonu.Trim().Contains("A"))
                            {
                                bool arrivalSet = false;
                                // Only details of the matched hotel take arrival data, while the
                                // departure block walks every detail of the reservation.
                                foreach (var det in orez.ReservationDetails.Where(x => x.HotelId == cross.HotelRecId).ToList())
                                {
                                    // Direction 0 asks for an arrival flight. The lookup is
                                    // repeated for each detail, and when it returns nothing, a
                                    // flight is created only if both From and To are known region
                                    // codes.
                                    var ucus = GetFlightList(item.Ucus, 0, item.From, item.To, false);
                                    if (ucus == null)
                                    {
                                        if (!BelteTixMain.regionList.Any(x => x.Code == item.From.Trim()))  //////REGION KODU OLMALI
                                        {
                                            item.Statu = "NO";
                                            item.error = "Bölge Bulunamadı." + item.From.Trim();
                                            // continue moves on to the next detail, not the next
                                            // line; the region test doesn't depend on the detail,
                                            // so every detail fails the same way.
                                            continue;
                                        }
                                        if (!BelteTixMain.regionList.Any(x => x.Code == item.To.Trim()))  //////REGION KODU OLMALI
                                        {
                                            item.Statu = "NO";
                                            item.error = "Bölge Bulunamadı." + item.To.Trim();
                                            continue;
                                        }
                                        string flightcode = item.Ucus;
                                        ucus = new Flight();
                                        // A detail with no HotelId passes 0 to flightRecord, and
                                        // only RecId is filled on the new Flight, which is all the
                                        // code below reads.
                                        ucus.RecId = flightRecord(flightcode, yetki, det.HotelId.GetValueOrDefault(), item.From, item.To, 0);

                                    }
                                    // Stored in a field; the departure block looks it up again
                                    // for its own details.
                                    opr = BelteTixMain.operatorList.Where(z => z.Code == orez.OperatorCode).FirstOrDefault();
                                    // The detail is marked Modified before the customer and date
                                    // checks, so a detail of this hotel counts as changed for the
                                    // save step even when none of its customers is updated.
                                    det.State = State.Modified;
                                    // Only the date part of Tarih is kept, so the time of day
                                    // never affects the check-in comparison; a Tarih that
                                    // Convert.ToDateTime can't read throws, and no handler in this
                                    // method covers the line loop.
                                    var trdate = new DateTime(Convert.ToDateTime(item.Tarih).Year, Convert.ToDateTime(item.Tarih).Month, Convert.ToDateTime(item.Tarih).Day, 0, 0, 0);
                                    // A null CustomerId counts as 0 here, and index holds the
                                    // detail customers that belong to the reservation's found
                                    // customers.
                                    var index = det.ReservationDetailCustomers.Where(x => ccustomer.Contains(x.CustomerId.GetValueOrDefault())).Select(q => q.CustomerId).ToList();
                                    if (index.Count > 0)
                                    {
                                        if (opr == null)
                                        {
                                            item.Statu = "NO";
                                            item.error = "Operatör Bulunamadı";
                                            continue;
                                        }
                                        // An arrival counts only when the flight date is exactly
                                        // the check-in date; a detail with any other date marks the
                                        // line "NO" without an error text unless an earlier detail matched.
                                        if (det.CheckinDate == trdate)
                                        {
                                            // These three passes give every matching detail
                                            // customer the same flight id, the day's date and a
                                            // Modified state, which the update relies on.
                                            det.ReservationDetailCustomers.Where(x => index.Contains(x.CustomerId)).ToList().ForEach(z => z.ArrivalFlightId = ucus.RecId);
                                            det.ReservationDetailCustomers.Where(x => index.Contains(x.CustomerId)).ToList().ForEach(z => z.ArrivalFlightDate = trdate);
                                            det.ReservationDetailCustomers.Where(x => index.Contains(x.CustomerId)).ToList().ForEach(x => x.State = State.Modified);
                                            arrivalSet = true;
                                        }
                                        else
                                        {
                                            if (!arrivalSet)
                                                item.Statu = "NO";
                                            continue;
                                        }
                                        // OK overwrites a "NO" set by an earlier detail of this
                                        // line, but an error text written earlier stays on the
                                        // line.
                                        item.Statu = "OK";
                                        orez.State = State.Modified;
                                        // Times are queued for every customer of the detail, not
                                        // only those in index.
                                        foreach (var cusdet in det.ReservationDetailCustomers)
                                        {
                                            // Within the arrival block the "D" branch applies only
                                            // if Yonu holds extra text, because the "D" test
                                            // here compares the untrimmed value.
                                            if (item.Yonu.Trim() == "A" && !string.IsNullOrEmpty(item.VarisSaati))
                                            {
                                                // Entries are keyed by detail customer and
                                                // direction, so the first line seen wins: with two
                                                // arrival lines at 10:30 and 11:00 for the same
                                                // customer, only 10:30 is kept.
                                                if (flightTimes.Count == 0 || !flightTimes.Any(x => x.DetailCustomerId == cusdet.RecId && x.Direction == 1))
                                                {
                                                    TextFlightTime t = new TextFlightTime();
                                                    t.DetailCustomerId = cusdet.RecId;
                                                    t.Direction = 1;
                                                    t.FlightTime = item.VarisSaati;
                                                    t.FlightDate = item.Tarih;
                                                    flightTimes.Add(t);
                                                }
                                            }
                                            if (item.Yonu == "D" && !string.IsNullOrEmpty(item.VarisSaati))
                                            {
                                                if (flightTimes.Count == 0 || !flightTimes.Any(x => x.DetailCustomerId == cusdet.RecId && x.Direction == 2))
                                                {
                                                    TextFlightTime t = new TextFlightTime();
                                                    t.DetailCustomerId = cusdet.RecId;
                                                    t.Direction = 2;
                                                    t.FlightTime = item.VarisSaati;
                                                    t.FlightDate = item.Tarih;
                                                    flightTimes.Add(t);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // Every detail is visited here, whatever its hotel, so a departure can
                            // land on a detail of another hotel in the same reservation.
                            if (item.Yonu.Trim().Contains("D"))
                            {
                                foreach (var det in orez.ReservationDetails)
                                {
                                    // Direction 1 asks for a departure flight; a missing flight is
                                    // handled the same way as in the arrival block.
                                    var ucus = GetFlightList(item.Ucus, 1, item.From, item.To, false);
                                    if (ucus == null)
                                    {
                                        if (!BelteTixMain.regionList.Any(x => x.Code == item.From.Trim()))  //////REGION KODU OLMALI
                                        {
                                            item.Statu = "NO";
                                            item.error = "Bölge Bulunamadı." + item.From.Trim();
                                            continue;
                                        }
                                        if (!BelteTixMain.regionList.Any(x => x.Code == item.To.Trim()))  //////REGION KODU OLMALI
                                        {
                                            item.Statu = "NO";
                                            item.error = "Bölge Bulunamadı." + item.To.Trim();
                                            continue;
                                        }
                                        string flightcode = item.Ucus;
                                        ucus = new Flight();
                                        ucus.RecId = flightRecord(flightcode, yetki, det.HotelId.GetValueOrDefault(), item.From, item.To, 0);

                                    }
                                    var trdate = new DateTime(Convert.ToDateTime(item.Tarih).Year, Convert.ToDateTime(item.Tarih).Month, Convert.ToDateTime(item.Tarih).Day, 0, 0, 0);
                                    var index = det.ReservationDetailCustomers.Where(x => ccustomer.Contains(x.CustomerId.GetValueOrDefault())).Select(q => q.CustomerId).ToList();
                                    // Unlike the arrival block, the detail is marked Modified only
                                    // when at least one of its customers belongs to the
                                    // reservation's found customers.
                                    if (index.Count > 0)
                                    {
                                        det.State = State.Modified;
                                        opr = BelteTixMain.operatorList.Where(z => z.Code == orez.OperatorCode).FirstOrDefault();
                                        if (opr == null)
                                        {
                                            item.Statu = "NO";
                                            item.error = "Operatör Bulunamadı";
                                            continue;
                                        }
                                        // The departure date must be after check-in and no later
                                        // than check-out. With check-in on the 10th and check-out
                                        // on the 17th, a flight on the 10th or the 18th fails and
                                        // one on the 17th passes.
                                        if (trdate > det.CheckinDate && trdate <= det.CheckOutDate)
                                        {
                                            det.ReservationDetailCustomers.Where(x => index.Contains(x.CustomerId)).ToList().ForEach(z => z.DepartureFlightId = ucus.RecId);
                                            det.ReservationDetailCustomers.Where(x => index.Contains(x.CustomerId)).ToList().ForEach(z => z.DepartureFlightDate = trdate);
                                            det.ReservationDetailCustomers.Where(x => index.Contains(x.CustomerId)).ToList().ForEach(x => x.State = State.Modified);


                                            orez.State = State.Modified;
                                            item.Statu = "OK";
                                        }
                                        else
                                        {
                                            // A failing detail sets "NO" even after an earlier
                                            // detail set "OK", so the last detail with matching
                                            // customers decides the line's status.
                                            item.Statu = "NO";
                                            continue;
                                        }
                                    }
                                    // This loop also runs for details with no matching customers,
                                    // because only a date failure skips it.
                                    foreach (var cusdet in det.ReservationDetailCustomers)
                                    {
                                        if (item.Yonu == "A" && !string.IsNullOrEmpty(item.VarisSaati))
                                        {
                                            if (flightTimes.Count == 0 || !flightTimes.Any(x => x.DetailCustomerId == cusdet.RecId && x.Direction == 1))
                                            {
                                                TextFlightTime t = new TextFlightTime();
                                                t.DetailCustomerId = cusdet.RecId;
                                                t.Direction = 1;
                                                t.FlightTime = item.VarisSaati;
                                                flightTimes.Add(t);
                                            }
                                        }
                                        if (item.Yonu.Trim() == "D" && !string.IsNullOrEmpty(item.VarisSaati))
                                        {
                                            if (flightTimes.Count == 0 || !flightTimes.Any(x => x.DetailCustomerId == cusdet.RecId && x.Direction == 2))
                                            {
                                                TextFlightTime t = new TextFlightTime();
                                                t.DetailCustomerId = cusdet.RecId;
                                                t.Direction = 2;
                                                t.FlightTime = item.VarisSaati;
                                                flightTimes.Add(t);
                                            }
                                        }
                                    }

                                }
                            }
                        }
                        else
                        {
                            item.Statu = "NO";
                            item.error = "Müşteri Bulunamadı " + item.isim + "/" + item.Soyisim + "";
                        }
                    }
                    else
                    {
                        item.Statu = "NO";
                        item.error = "Voucher Bulunamadı";
                        continue;
                    }
                }

                // When no line of the voucher found a reservation, nothing is saved and the lines
                // keep the errors set above.
                if (orez == null)
                    continue;
                // mes starts as a success with an empty message; branches that fail before any
                // update record that empty text.
                returnMessage mes = new returnMessage();
                mes.ErrorType = 0;
                mes.Message = "";
                bool kaydedildi = false;
                // Only a failed UpdateReservation leads to another try; every other branch breaks,
                // so an exception or a missing Modified detail ends after one pass.
                for (int i = 0; i < 3; i++)
                {
                    try
                    {
                        // A reservation still New, such as one whose lines all stopped before
                        // customers were found, is not Modified and ends in the failure branch
                        // below after these calls.
                        if (orez.State==State.New)
                        {
                            orez.ReservationDetails.ForEach(x => nullReservationDetail(x));
                            orez.ReservationDetails.ForEach(x => nullReservationDetailCustomer(x));
                        }
                        if (Samo)
                        {
                            orez.ReservationDetails.ForEach(x => nullReservationDetail(x));
                            orez.ReservationDetails.ForEach(x => nullReservationDetailCustomer(x));
                            if (recr.Type == 4)
                            {
                                orez.ReservationDetails.ForEach(x => nullReservationRestaurant(x));
                                orez.ReservationDetails.ForEach(x => nullReservationDetailCustomers(x));
                            }
                        }
                        // A Modified reservation is sent only when at least one of its details is
                        // also Modified.
                        if (orez.State == State.Modified)
                        {
                            var detlist = orez.ReservationDetails.Where(x => x.State == State.Modified).FirstOrDefault();
                            if (detlist != null)
                            {
                                // nullCustomer runs before every try, not just the first.
                                nullCustomer(orez);
                                mes = UpdateReservation(orez,0);
                                if (mes.ErrorType == 0)
                                {
                                    kaydedildi = true;
                                    break;
                                }
                                // Lines set "NO" by a failed try stay "NO" even if a later try
                                // succeeds, and that reservation then sits in both HataliKayitlar
                                // and AktarilanKayitlar.
                                olist.Where(x => x.Voucher == orez.Voucher).ToList().ForEach(c => { c.Statu = "NO"; c.error = mes.Message; });
                                AddError(orez.Voucher,mes.Message);
                                // A failed try adds the reservation to HataliKayitlar once, however
                                // many tries fail.
                                if (!HataliKayitlar.Contains(orez))
                                    HataliKayitlar.Add(orez);
                            }
                            else
                            {
                                // Here no update was tried, so AddError and the lines get the
                                // empty starting message; errors in this bookkeeping are swallowed
                                // and the loop ends.
                                try
                                {
                                    AddError(orez.Voucher, mes.Message);
                                    HataliKayitlar.Add(orez);
                                    olist.Where(x => x.Voucher == orez.Voucher).ToList().ForEach(c => { c.Statu = "NO"; c.error = mes.Message; });
                                }
                                catch
                                {

                                }
                                break;
                            }
                        }
                        else
                        {
                            // A reservation not marked Modified is recorded as failed with the
                            // empty starting message.
                            AddError(orez.Voucher, mes.Message);
                            HataliKayitlar.Add(orez);
                            olist.Where(x => x.Voucher == orez.Voucher).ToList().ForEach(c => { c.Statu = "NO"; c.error = mes.Message; });
                            break;
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception ends the tries at once; the error log gets the full stack
                        // trace with file and line info where available, and the bookkeeping's own
                        // errors are swallowed.
                        try
                        {
                            var trMessage = new System.Diagnostics.StackTrace(ex, true);
                            AddError(orez.Voucher, trMessage.ToString());
                            if (!HataliKayitlar.Contains(orez))
                                HataliKayitlar.Add(orez);
                            // The grid line gets the exception message, not the stack trace.
                            olist.Where(x => x.Voucher == orez.Voucher).ToList().ForEach(c => { c.Statu = "NO"; c.error = ex.Message; });
                        }
                        catch
                        {

                        }
                        break;
                    }
                }
                // Added only for a voucher whose save succeeded.
                if (kaydedildi)
                    AktarilanKayitlar.Add(orez);
                // After three failed updates mes holds the third failure, which is written out as
                // "voucher,message". When the loop ends on an exception, mes keeps its last value,
                // so nothing is written unless an update failed before it.
                if (mes.ErrorType != 0)
                {
                    WriteText(string.Format("{0},{1}", orez.Voucher, mes.Message));
                    if (!HataliKayitlar.Contains(orez))
                        HataliKayitlar.Add(orez);
                    olist.Where(x => x.Voucher == orez.Voucher).ToList().ForEach(x => { x.Statu = "NO"; x.error = mes.Message; });
                }
            }
            // Flight times are sent once, after every voucher, in two batches (arrivals, then
            // departures), so they are sent even for vouchers whose reservation failed to save.
            if (flightTimes.Where(x => x.Direction == 1).ToList().Count() > 0)
            {
                BelteTixMain.rClient.UpdateTextFlightTimes(flightTimes.Where(x => x.Direction == 1).ToList());
            }
            if (flightTimes.Where(x => x.Direction == 2).ToList().Count() > 0)
            {
                BelteTixMain.rClient.UpdateTextFlightTimes(flightTimes.Where(x => x.Direction == 2).ToList());
            }
            // Bar 3 is reset to zero once the run ends.
            progressBarControl3.EditValue = 0;
            progressBarControl3.Properties.Maximum = 0;
            progressBarControl3.Properties.Minimum = 0;
            progressBarControl3.Update();
            progressBarControl3.PerformStep();
            // The grid shows every line with its final Statu and error, and the same grid is
            // exported to an xls file so the "NO" rows can be checked there.
            gridControl8.DataSource = olist;
            XtraMessageBox.Show("Transferler Güncellendi,Excel Dosyasından Statusü 'NO' olan kayıtları Kontrol Ediniz");
            this.Export2AnyDocument("xls",gridControl8);
        }
    }
}
