/*
 * Writes flight data from imported transfer rows onto existing reservations, saves those
 * reservations and reports the result. Rows are grouped by Type. In each group, a row is tied to a
 * hotel through the operator and hotel cross list, and its reservation is found in
 * cashReservation. The arrival (Yonu containing A) or departure (D) flight number, flight id, time
 * and operator are then copied onto the reservation's matching detail customers. Each row ends
 * with Statu OK or NO, often with an error text. The group's reservations are saved with up to
 * three attempts each, and the queued flight times are sent in two batches by direction.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using BelteTix.Helpers;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DevExpress.Data;
using BelteTix.Framework;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using System.Diagnostics;
using DevExpress.XtraEditors.Controls;
using BelteTix.Data;
using System.Runtime.ExceptionServices;

namespace BelteTix
{
    public partial class TextIntegrationForm : XtraForm
    {
        private void Kilit_FlightUpdate()
        {
            // The reservation lookups further down read cashReservation after GetAllRezervations
            // runs. Clearing it first stops reservations from an earlier run being matched.
            cashReservation.Clear();

            progressBarControl1.EditValue = 0;
            progressBarControl1.Properties.Minimum = 0;
            progressBarControl1.EditValue = 0;

            progressBarControl1.Visible = true;
            // This assigns the list reference, not a copy. When olist is empty, every status and
            // error written below lands on the rows of olist1, and those are the rows shown and
            // exported at the end.
            if (olist.Count == 0)
            {
                olist = olist1;
            }

            // The value stored here is not used again in this method.
            int YetkiKodu = GetFlightsYetkiKodu();

            List<string> lastr = olist.Select(x => x.Voucher).ToList();

            progressBarControl3.EditValue = 0;
            progressBarControl3.Properties.Minimum = 0;
            progressBarControl3.EditValue = 0;

            progressBarControl3.Visible = true;
            progressBarControl3.BringToFront();
            // All rows are kept here, and their distinct Type values become the groups for the
            // loop below.
            List<TrList> lstr2 = olist.OrderBy(x => x.Type).ToList();
            List<string> trlist = new List<string>();
            lastr = lstr2.GroupBy(x => x.Type).Select(x => x.Key).ToList();
            // Bar 3 advances one step per distinct Type, so three groups give a maximum of 3.
            progressBarControl3.Properties.Maximum = lastr.Count();

            // The operator list passed in is de-duplicated first, so each operator is requested
            // once.
            getVoucherForOperator(olist.GroupBy(x => x.Operator).Select(x => x.Key).ToList(), false);

            // Distinct ids of the recorded vouchers decide which reservations are loaded before
            // any row is processed.
            List<int> recres = RecordedVouchers.GroupBy(x => x.Id).Select(x => x.Key).ToList();

            GetAllRezervations(recres);

            // Each group collects every reservation matched by its rows, and the save that
            // follows runs once for each of them.
            Reservation orez = new Reservation();

            foreach (var v in lastr)
            {
                // Both bars step once per group, before that group's rows are handled.
                progressBarControl1.Update();
                progressBarControl1.PerformStep();

                progressBarControl3.Update();
                progressBarControl3.PerformStep();

                List<string> res = new List<string>();
                res.Add(v);
                List<returnMessage> Vocvarmi = new List<returnMessage>();
                // Only recorded vouchers whose arfNo equals the group's Type value are kept for
                // the group.
                Vocvarmi = RecordedVouchers.Where(z=> res.Contains(z.arfNo)).ToList();
                List<Reservation> grupRez = new List<Reservation>();
                foreach (var item in olist.Where(x => x.Type == v).ToList())
                {
                    List<string> vlist = new List<string>();
                    vlist.Add(item.Voucher);
                    // A row needs a cross entry matching both its hotel code and its operator; the
                    // first match is used.
                    CrossHotelOperator cross = CrossHotelOperatorList.Where(x => x.HotelCode == item.OtelKodu && x.OperatorCode == item.Operator).FirstOrDefault();
                    if (cross == null)
                    {
                        item.error = "Otel Çaprazlama Bulunamadı";
                        item.Statu = "NO";
                        continue;
                    }
                    Hotel hotel = BelteTixMain.hotelList.Where(x => x.Id == cross.HotelMapId).FirstOrDefault();
                    if (hotel == null)
                    {
                        item.error = "Otel Bulunamadı";
                        item.Statu = "NO";
                        continue;
                    }
                    // Only recorded vouchers whose prefix matches this row's hotel count for this
                    // row; the group's list itself is left as it is.
                    List<returnMessage> vocOtel = Vocvarmi.Where(x => x.VoucherPrefix==hotel.Prefix).ToList();
                    if (vocOtel.Count == 0)
                    {
                        item.error = "Voucher Bulunamadı";
                        item.Statu = "NO";
                        continue;
                    }
                    // Vouchers are compared trimmed and upper-cased, so " ab12" matches "AB12",
                    // but only within the same hotel id.
                    orez = cashReservation.Where(x => x.Voucher.Trim().ToUpper() == item.Voucher.Trim().ToUpper() && x.HotelId == hotel.Id).FirstOrDefault();
                    if (orez == null)
                    {
                        item.error = "Rezervasyon Bulunamadı";
                        item.Statu = "NO";
                        continue;
                    }
                    // The check compares references, so several rows pointing at one reservation
                    // still lead to a single save for it.
                    if (!grupRez.Contains(orez))
                        grupRez.Add(orez);
                    if (Vocvarmi.Count > 0)
                    {
                        // Customers are fetched by the ids of every customer on the reservation,
                        // not filtered by the row's name. The name fields only appear in the error
                        // text.
                        List<Customer> mus = BelteTixMain.rClient.GetReservationCustomerForText(orez.ReservationCustomers.Select(x => x.Id).ToList()); //find customer
                        if (mus.Count == 0)
                        {
                            item.Statu = "NO";
                            item.error = string.Format("Müşteri Bulunamadı {0}/{1}", item.isim, item.Soyisim);
                            continue;
                        }
                        List<int> customerIndex = new List<int>();
                        customerIndex = mus.Select(x => x.Id).ToList();
                        if (customerIndex.Count > 0)
                        {
                            orez.State = State.Modified;
                            // A Yonu value containing both A and D runs this arrival branch and
                            // then the departure branch below, for the same row.
                            if (item.Yonu.Trim().Contains("A"))
                            {
                                // Arrival only touches details of type Transfer, while the
                                // departure branch walks every detail.
                                List<ReservationDetail> trs = orez.ReservationDetails.Where(x => x.Type == ReservationDetailType.Transfer).ToList();
                                foreach (var it in trs)
                                {
                                    bool isfirst = true;
                                    // GetFlightList is passed 0 here and 1 in the departure
                                    // branch. A missing flight skips only this detail, so the
                                    // row's final Statu depends on the later details too.
                                    Flight ucus = GetFlightList(item.Ucus, 0, item.From, item.To, isfirst);
                                    if (ucus == null)
                                    {
                                        item.Statu = "NO";
                                        item.error = "Uçak Bulunamadı." + item.Ucus.Trim();
                                        continue;
                                    }
                                    // A missing transfer type mapping marks the row NO and skips
                                    // this detail.
                                    CrossTransferType crosstr = CrossTransferTypes.Where(x => x.TransferTypeId.ToString() == item.Tip.Trim() && x.Direction == "A").FirstOrDefault();
                                    if (crosstr == null)
                                    {
                                        // The text is appended, so each detail that fails this
                                        // check adds it once more to the row's error.
                                        item.error += "Transfer Türü Çaprazlama Bulunamadı." + item.Tip;
                                        item.Statu = "NO";
                                        continue;
                                    }
                                    opr = BelteTixMain.operatorList.Where(x => x.Id == orez.CheckinOperatorId).FirstOrDefault();
                                    it.State = State.Modified;
                                    // Only the day part of Tarih is kept. A value carrying 14:30
                                    // becomes midnight of the same day, which is what the date
                                    // comparisons below expect.
                                    DateTime trdate = new DateTime(Convert.ToDateTime(item.Tarih).Year, Convert.ToDateTime(item.Tarih).Month, Convert.ToDateTime(item.Tarih).Day, 0, 0, 0);
                                    // The detail is handled only when at least one of its
                                    // customers is among the reservation's returned customers.
                                    List<int> index = it.ReservationDetailCustomers.Where(x => customerIndex.Contains(x.CustomerId.GetValueOrDefault())).Select(x => x.Id).ToList();
                                    if (index.Count > 0)
                                    {
                                        if (opr == null)
                                        {
                                            item.Statu = "NO";
                                            item.error = "Operatör Bulunamadı";
                                            continue;
                                        }
                                        // Arrival needs an exact match with the detail's
                                        // CheckinDate, so a check-in stored with a time of day
                                        // never matches.
                                        if (it.CheckinDate == trdate)
                                        {
                                            // Every customer returned for the reservation gets the
                                            // arrival flight, time and operator.
                                            it.ReservationDetailCustomers.Where(x => customerIndex.Contains(x.CustomerId.GetValueOrDefault())).ToList().ForEach(y => y.FilightArrival = item.Ucus);
                                            it.ReservationDetailCustomers.Where(x => customerIndex.Contains(x.CustomerId.GetValueOrDefault())).ToList().ForEach(y => y.ArrivalFlights = ucus.Id);
                                            it.ReservationDetailCustomers.Where(x => customerIndex.Contains(x.CustomerId.GetValueOrDefault())).ToList().ForEach(y => y.ArrivalTime = item.Saat);
                                            it.ReservationDetailCustomers.Where(x => customerIndex.Contains(x.CustomerId.GetValueOrDefault())).ToList().ForEach(y => y.OperatorId = opr.Id);
                                        }
                                        else
                                        {
                                            // This continue also skips queuing flight times for
                                            // this detail.
                                            item.Statu = "NO";
                                            continue;
                                        }
                                        // Statu is rewritten per detail, so the last detail
                                        // processed decides whether the row reads OK or NO.
                                        item.Statu = "OK";
                                        orez.State = State.Modified;
                                        foreach (var gus in it.ReservationDetailCustomers)
                                        {
                                            // The same direction check as above decides whether a
                                            // flight time is queued.
                                            if (item.Yonu.Trim().Contains("A") && !string.IsNullOrEmpty(item.Saat))
                                            {
                                                // Only one arrival time is queued per detail
                                                // customer. The first row that reaches a customer
                                                // wins, and later rows for the same customer are
                                                // ignored.
                                                if (flightTimes.Count == 0 || !flightTimes.Any(x => x.DetailCustomerId == gus.RecId && x.Direction == 1))
                                                {
                                                    TextFlightTime tf = new TextFlightTime();
                                                    tf.DetailCustomerId = gus.RecId;
                                                    tf.Direction = 1;
                                                    tf.FlightTime = item.Saat;
                                                    tf.FlightDate = item.Tarih;
                                                    flightTimes.Add(tf);
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            if (item.Yonu.Trim().Contains("D"))
                            {
                                foreach (var it in orez.ReservationDetails)
                                {
                                    bool isfirst = true;
                                    // Each detail calls GetFlightList again with the same
                                    // arguments.
                                    Flight ucus = GetFlightList(item.Ucus, 1, item.From, item.To, isfirst);
                                    if (ucus == null)
                                    {
                                        item.Statu = "NO";
                                        item.error = "Uçak Bulunamadı." + item.Ucus.Trim();
                                        continue;
                                    }
                                    CrossTransferType crosstr = CrossTransferTypes.Where(x => x.TransferTypeId.ToString() == item.Tip.Trim() && x.Direction == "D").FirstOrDefault();
                                    if (crosstr == null)
                                    {
                                        item.error += "Transfer Türü Çaprazlama Bulunamadı." + item.Tip;
                                        item.Statu = "NO";
                                        continue;
                                    }
                                    opr = BelteTixMain.operatorList.Where(x => x.Id == orez.CheckinOperatorId).FirstOrDefault();
                                    DateTime trdate = new DateTime(Convert.ToDateTime(item.Tarih).Year, Convert.ToDateTime(item.Tarih).Month, Convert.ToDateTime(item.Tarih).Day, 0, 0, 0);
                                    // The customer match is the same as in the arrival branch, but
                                    // it is evaluated over all detail types.
                                    List<int> index = it.ReservationDetailCustomers.Where(x => customerIndex.Contains(x.CustomerId.GetValueOrDefault())).Select(x => x.Id).ToList();
                                    if (index.Count > 0)
                                    {
                                        it.State = State.Modified;
                                        // Departure uses the operator looked up above for this
                                        // row's reservation.
                                        if (opr == null)
                                        {
                                            item.Statu = "NO";
                                            continue;
                                        }
                                        // The departure day must fall after check-in and no later
                                        // than check-out. A stay checking in on day 1 and out on
                                        // day 8 accepts days 2 to 8.
                                        if (trdate > it.CheckinDate && trdate <= it.CheckOutDate)
                                        {
                                            it.ReservationDetailCustomers.Where(x => customerIndex.Contains(x.CustomerId.GetValueOrDefault())).ToList().ForEach(y => y.FilightDeparture = item.Ucus);
                                            it.ReservationDetailCustomers.Where(x => customerIndex.Contains(x.CustomerId.GetValueOrDefault())).ToList().ForEach(y => y.DepartureFlights = ucus.Id);
                                            it.ReservationDetailCustomers.Where(x => customerIndex.Contains(x.CustomerId.GetValueOrDefault())).ToList().ForEach(y => y.DepartureTime = item.Saat);
                                            it.ReservationDetailCustomers.Where(x => customerIndex.Contains(x.CustomerId.GetValueOrDefault())).ToList().ForEach(y => y.OperatorId = opr.Id);
                                            orez.State = State.Modified;
                                            item.Statu = "OK";
                                        }
                                        else
                                        {
                                            item.Statu = "NO";
                                            continue;
                                        }
                                    }
                                    // This queuing runs for every detail that passed the flight
                                    // and mapping checks, whether or not its customers matched or
                                    // its dates fit. Direction 2 marks departure.
                                    foreach (var gus in it.ReservationDetailCustomers)
                                    {
                                        if (item.Yonu.Trim().Contains("D") && !string.IsNullOrEmpty(item.Saat))
                                        {
                                            if (flightTimes.Count == 0 || !flightTimes.Any(x => x.DetailCustomerId == gus.RecId && x.Direction == 2))
                                            {
                                                TextFlightTime tf = new TextFlightTime();
                                                tf.DetailCustomerId = gus.RecId;
                                                tf.Direction = 2;
                                                tf.FlightTime = item.Saat;
                                                tf.FlightDate = item.Tarih;
                                                flightTimes.Add(tf);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            item.Statu = "NO";
                            item.error = string.Format("Müşteri Bulunamadı {0}/{1}", item.isim, item.Soyisim);
                        }
                    }
                    else
                    {
                        item.Statu = "NO";
                        item.error = "Voucher Bulunamadı";
                    }
                }
                // Saving starts only after every row in the group has been applied, so changes
                // from several rows reach a reservation in one save.
                foreach (Reservation kayit in grupRez)
                {
                orez = kayit;
                // omes starts with ErrorType 0, so the final error report only fires when
                // UpdateReservation actually returned an error.
                returnMessage omes = new returnMessage()
                {
                    ErrorType = 0,
                    Message = ""
                };
                bool kaydedildi = false;
                // Up to three attempts. Only a non-zero ErrorType from UpdateReservation leads to
                // another try; any other branch breaks out.
                for (int i = 0; i < 3; i++)
                {
                    try
                    {
                        // This first branch sets every detail to Unchanged, both through the
                        // detail and through its ReservationData cast.
                        if (orez.State == State.Unchanged)
                        {
                            orez.ReservationDetails.ForEach(x => x.State = State.Unchanged);
                            orez.ReservationDetails.ForEach(x => ((ReservationData)x).State = State.Unchanged);
                        }
                        // Samo and recr are form state. These lines zero the route segment and
                        // movement fields on each detail's SAMO data, and for a recr of Type 4
                        // they also set SetupLimit and clear SatisFirmasi.
                        if (Samo)
                        {
                            orez.ReservationDetails.ForEach(x => x.ReservationDetailSamo.RotaSegmentTipi = 0);
                            orez.ReservationDetails.ForEach(x => x.ReservationDetailSamo.HareketYnc = 0);
                            if (recr.Type == 4)
                            {
                                orez.ReservationDetails.ForEach(x => x.ReservationDetailSamo.SetupLimit = true);
                                orez.ReservationDetails.ForEach(x => x.ReservationDetailSamo.SatisFirmasi = 0);
                            }
                        }
                        // A reservation that is not in Modified state, such as one added to the
                        // group before its customer lookup failed, goes to the else branch and is
                        // recorded as faulty with an empty message.
                        if (orez.State == State.Modified)
                        {
                            // A save is only attempted when the reservation has a detail with
                            // Direction First. Otherwise the reservation is logged as faulty
                            // without calling UpdateReservation.
                            var dit = orez.ReservationDetails.Where(x => x.Direction == ReservationDirection.First).FirstOrDefault();
                            if (dit != null)
                            {
                                // nullCustomer runs on the reservation just before each save
                                // attempt.
                                nullCustomer(orez);
                                omes = UpdateReservation(orez, 0);
                                if (omes.ErrorType == 0)
                                {
                                    kaydedildi = true;
                                    break;
                                }
                                else
                                {
                                    // Every row sharing the voucher is marked NO on each failed
                                    // attempt. The error is logged only after the third failure,
                                    // when i is 2.
                                    olist.Where(x => x.Voucher == orez.Voucher).ToList().ForEach(y => y.Statu = "NO");
                                    if (i == 2)
                                    {
                                        AddError(orez.Voucher, omes.Message);
                                    }
                                }
                            }
                            else
                            {
                                try
                                {
                                    AddError(orez.Voucher, omes.Message);
                                    HataliKayitlar.Add(orez);
                                    olist.Where(x => x.Voucher == orez.Voucher).ToList().ForEach(y => y.Statu = "NO");
                                }
                                catch { }
                                break;
                            }
                        }
                        else
                        {
                            AddError(orez.Voucher, omes.Message);
                            HataliKayitlar.Add(orez);
                            olist.Where(x => x.Voucher == orez.Voucher).ToList().ForEach(y => y.Statu = "NO");
                            break;
                        }
                    }
                    catch (Exception ex)
                    {
                        try
                        {
                            // The true argument asks for file and line details in the trace text
                            // logged for the voucher.
                            StackTrace stackTrace = new StackTrace(ex, true);
                            AddError(orez.Voucher, stackTrace.ToString());
                            if (!HataliKayitlar.Contains(orez))
                                HataliKayitlar.Add(orez);
                            olist.Where(x => x.Voucher == orez.Voucher).ToList().ForEach(y => y.Statu = "NO");
                        }
                        catch { }
                        // An exception ends the attempts for this reservation at once, with no
                        // retry.
                        break;
                    }
                }
                // A reservation is added here only when its save succeeded. A save that still
                // fails after its attempts is added to HataliKayitlar below.
                if (kaydedildi)
                    AktarilanKayitlar.Add(orez);
                // This runs when the last UpdateReservation result carried an error. It writes a
                // "voucher,message" line and makes sure the reservation is in HataliKayitlar
                // exactly once.
                if (omes.ErrorType != 0)
                {
                    WriteText(string.Format("{0},{1}", orez.Voucher, omes.Message));
                    if (!HataliKayitlar.Contains(orez))
                        HataliKayitlar.Add(orez);
                    olist.Where(x => x.Voucher == orez.Voucher).ToList().ForEach(y => y.Statu = "NO");
                }
                }
            }
            // Arrival times (Direction 1) and departure times (Direction 2) are sent in two
            // separate calls, and each call is skipped when its batch is empty.
            if (flightTimes.Where(x=>x.Direction==1).ToList().Count() > 0)
            {
                BelteTixMain.rClient.UpdateTextFlightTimes(flightTimes.Where(x => x.Direction == 1).ToList());
            }
            if (flightTimes.Where(x => x.Direction == 2).ToList().Count() > 0)
            {
                BelteTixMain.rClient.UpdateTextFlightTimes(flightTimes.Where(x => x.Direction == 2).ToList());
            }
            // The second bar is set back to zero bounds once all groups are finished.
            progressBarControl3.EditValue = 0;
            progressBarControl3.Properties.Maximum = 0;
            progressBarControl3.Properties.Minimum = 0;
            progressBarControl3.Update();
            progressBarControl3.PerformStep();
            // The grid shows each row's final Statu and error. The message asks the user to check
            // the NO rows in the exported file, and the export to xls follows.
            gridControl8.DataSource = olist;
            XtraMessageBox.Show("Transferler Güncellendi,Excel Dosyasından Statusü 'NO' olan kayıtları Kontrol Ediniz");
            FormExtensions.Export2AnyDocument(this, "xls", gridControl8);
        }
    }
}
