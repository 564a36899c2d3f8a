/*
 * Reconciles an imported list of transfer rows (olist) with stored reservations, one voucher at a
 * time, and saves the changes through BelteTixMain.rClient. TransferDegistir picks the vouchers to
 * process and fetches each voucher and its reservation with up to three attempts. It matches each
 * row's passengers to reservation customers and updates the reservation's detail customers and
 * customers for rows whose Yonu contains "D" and for those whose Yonu contains "A". Each olist row
 * gets a Statu and sometimes an error text; failed reservations go to HataliKayitlar, saved ones
 * to AktarilanKayitlar, and flight times gathered in flightTimes are sent in one call after the
 * last voucher. The SLR flag and recr.Type choose which checks and updates apply, and nullCustomer
 * cleans customer amounts just before each save.
 */
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using BelteTix.Data;
using BelteTix.Framework;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Data;
using System.ServiceModel;
using System.Deployment.Application;
using System.Net.Mail;
using DevExpress.XtraBars;
using System.Diagnostics;
using HtmlAgilityPack;

namespace BelteTix
{
    public partial class TextIntegrationForm : DevExpress.XtraEditors.XtraForm
    {
        #region global_last_alanlar

        public string head1, head2, head3;
        public int link = 0;
        bool kurumsalrez = false;
        public string link1;
        public int kkur_id = 0;
        /// <summary>
        /// Reports whether text parses as a double under the current culture's number format,
        /// discarding the parsed value. The default double.TryParse styles allow thousands
        /// separators, so in an en-US culture "1,000" counts as numeric, while null or an empty
        /// string returns false.
        /// </summary>
        bool isNumeric(string text)
        {
            double test;
            return double.TryParse(text, out test);
        }
        bool IsCorporate = false;
        int mus_id = 0;
        public int kontrol;

        #endregion

        #region nullifier
        /// <summary>
        /// Normalizes every ReservationCustomer of oRes in place before it is saved: negative ids
        /// and prices become 0, a zero or negative Discount becomes null, and a missing or zero
        /// exchange rate becomes 1. For example, a customer with NetTlRate null, Discount -5 and
        /// SalePrice -10 leaves with NetTlRate 1, Discount null and SalePrice 0. Running it again
        /// on the same reservation changes nothing further, so calling it before every save attempt
        /// is harmless.
        /// </summary>
        void nullCustomer(Reservation oRes)
        {
            foreach (var item in oRes.ReservationCustomers)
            {
                if (item.CustomerId < 0)
                {
                    item.CustomerId = 0;
                }
                if (item.OpenAccountId < 0)
                {
                    item.OpenAccountId = 0;
                }
                if (item.Discount == 0 || item.Discount < 0)
                {
                    item.Discount = null;
                }
                if (item.NetSalePrice < 0)
                {
                    item.NetSalePrice = 0;
                }
                if (item.NetTlRate == null || item.NetTlRate == 0)
                {
                    item.NetTlRate = 1;
                }
                if (item.NetCurrencyRate == null || item.NetCurrencyRate == 0)
                {
                    item.NetCurrencyRate = 1;
                }


                if (item.SalePrice < 0)
                {
                    item.SalePrice = 0;
                }

                if (item.SaleTlRate == null || item.SaleTlRate == 0)
                {
                    item.SaleTlRate = 1;
                }
                if (item.SaleCurrencyRate == null || item.SaleCurrencyRate == 0)
                {
                    item.SaleCurrencyRate = 1;
                }
            }
        }
        #endregion

        /// <summary>
        /// Reads recr.Type, Samo, iObjectList and barEditItem1's value but never sets them, and
        /// sets SLR and IsTransfer only to true, so those must hold their intended values before
        /// the call. The final grid and export show the outcome for each row.
        /// </summary>
        void TransferDegistir()
        {
            // An SLR run that is already flagged is also treated as a transfer run; IsTransfer is
            // never reset to false in this method.
            if (SLR)
            {
                IsTransfer = true;
            }
            cashReservation.Clear();
            progressBarControl1.EditValue = 0;
            progressBarControl1.Properties.Minimum = 0;
            progressBarControl1.EditValue = 0;
            progressBarControl1.Visible = true;
            // When olist is empty the rows of olist1 are used instead, so the rest of the method,
            // including the final grid, works on those rows.
            if (olist.Count == 0)
            {
                olist = olist1;
            }
            // Types 18 and 44 force the SLR path and replace olist with only its rows whose SaSrSr
            // is "T"; because olist itself is reassigned, the other rows are no longer processed
            // and do not appear in the grid shown at the end.
            if (recr.Type == 18 || recr.Type == 44)
            {
                SLR = true; IsTransfer = true;
                olist = olist.Where(df => df.SaSrSr == "T").ToList();
            }
            // Fetched once per run; the same code is written as OnlineId on matched detail
            // customers in the branches below and is passed to flightRecord and CustomerUodate.
            var yetkiKodu = GetFlightsYetkiKodu();
            List<string> liste = olist.Select(i => i.Voucher).ToList();
            progressBarControl3.EditValue = 0;
            progressBarControl3.Properties.Minimum = 0;
            progressBarControl3.EditValue = 0;
            progressBarControl3.Visible = true;
            progressBarControl3.BringToFront();
            // Rows sorted by Yonu and then stripped of the Private values OTO, PRIV, GROUP and AYT
            // decide which vouchers are processed and in what order. GroupBy keeps
            // first-appearance order, so rows (V1,"D"), (V2,"A"), (V1,"A") sort to V2, V1, V1 and
            // give liste = [V2, V1]. A voucher is processed with all of its olist rows as long as
            // at least one of its rows survives this filter.
            var trlist = olist.OrderBy(d => d.Yonu).ToList().Where(r => r.Private != "OTO" && r.Private != "PRIV" && r.Private != "GROUP" && r.Private != "AYT").ToList();

            liste = trlist.GroupBy(c => c.Voucher).Select(c => c.Key).ToList();

            // Progress bar 3 gets the voucher count as its maximum and is stepped once per voucher
            // in the loop.
            progressBarControl3.Properties.Maximum = liste.Count();

            // getvoucher receives every distinct voucher of olist, including those whose rows were
            // all excluded from liste. GetAllRezervations then receives the distinct RecIds found
            // in RecordedVouchers after that call.
            getvoucher(olist.GroupBy(c => c.Voucher).Select(c => c.Key).ToList());
            var proid = RecordedVouchers.GroupBy(p => p.RecId).Select(p => p.Key).ToList();
            GetAllRezervations(proid);
            foreach (var item in liste)
            {
                progressBarControl1.Update();
                progressBarControl1.PerformStep();
                progressBarControl3.Update();
                progressBarControl3.PerformStep();
                var voucher = new List<returnMessage>();

                List<string> Vouchers = new List<string>();
                // GetVoucher is called with this one-element list; the GroupBy in the call only
                // removes duplicates, so the single voucher passes through unchanged.
                Vouchers.Add(item);
                // The voucher lookup is repeated until the service call returns without throwing,
                // at most three times; each failure is logged against the voucher, and the third
                // one ends the transfer change with its error.
                for (int deneme = 1; ; deneme++)
                {
                    try
                    {
                        voucher = BelteTixMain.rClient.GetVoucher(Vouchers.GroupBy(p => p).Select(p => p.Key).ToList());
                        break;
                    }
                    catch (Exception k) when (deneme < 3)
                    {
                        try
                        {
                            var st = new StackTrace(k, true);
                            AddError(item, st.ToString());
                        }
                        catch
                        {

                        }
                        continue;
                    }
                }
                // orez starts as a blank Reservation and is replaced only when the voucher service
                // returned entries; otherwise every row of this voucher is marked "Voucher
                // Bulunamadı" below.
                var orez = new Reservation();
                if (voucher.Count > 0)
                {
                    for (int deneme = 1; ; deneme++)
                    {
                        try
                        {
                            // The cached reservation is tried first; only when it is null is the
                            // reservation fetched directly by the first voucher's RecId. If that
                            // also returns nothing, orez is an empty Reservation, with no
                            // customers or stays.
                            orez = GetReservationService1(voucher[0].RecId);
                            if (orez == null)
                            {
                                var vr = BelteTixMain.rClient.GetReservationForText(new List<int>() { voucher[0].RecId });
                                orez = new Reservation { ReservationCustomers = new List<ReservationCustomer>(), ReservationDetails = new List<ReservationDetail>() };
                                if (vr != null)
                                {
                                    if (vr.Count > 0)
                                    {
                                        orez = vr[0];
                                    }
                                }
                            }

                            break;
                        }
                        catch (Exception k) when (deneme < 3)
                        {
                            // As with the voucher call, a failure here is logged under the RecId
                            // and the fetch is retried, and the third one ends the transfer change.
                            var st = new StackTrace(k, true);

                            AddError(voucher[0].RecId.ToString(), st.ToString());
                            continue;
                        }
                    }
                }
                // Every olist row of this voucher is applied, not only the rows kept in trlist. A
                // continue inside the detail loops below only skips the current ReservationDetail,
                // so a row marked "NO" for one detail can be set back to "OK" by a later detail of
                // the same reservation; its final Statu is the last one written.
                foreach (var val in olist.Where(idx => idx.Voucher == item).ToList())
                {
                    // Entries with a non-zero ErrorType are dropped; when none remain, the row
                    // fails with "Voucher Bulunamadı" and no customer lookup is made for it.
                    voucher = voucher.Where(v => v.ErrorType == 0).ToList();
                    if (voucher.Count == 0)
                    {
                        val.error = "Voucher Bulunamadı";
                        val.Statu = "NO";
                        continue;
                    }
                    // The customer lookup is repeated for every row of the voucher and uses the
                    // CustomerIds of the fetched reservation; an empty result marks the row NO
                    // with the passenger's name and surname in the error text.
                    var cs = BelteTixMain.rClient.GetReservationCustomerForText(orez.ReservationCustomers.Select(rc => rc.CustomerId).ToList());
                    if (cs.Count == 0)
                    {
                        val.Statu = "NO";
                        val.error = string.Format("Müşteri Bulunamadı {0}/{1}", val.isim, val.Soyisim);
                        continue;
                    }
                    List<int> mus;
                    // For types 20, 21, 24, 25, 26 and 27 every customer returned counts as a
                    // match. For other types only customers whose Name and Surname equal isim and
                    // Soyisim exactly, with case and spacing significant, are kept. mus holds the
                    // matched customer RecIds and is compared below with the CustomerId of detail
                    // and reservation customers.
                    if (recr.Type == 20 || recr.Type == 21 || recr.Type == 25 || recr.Type == 24 || recr.Type == 26 || recr.Type == 27)
                    {
                        mus = cs.Select(cu => cu.RecId).ToList();
                    }
                    else
                    {
                        mus = cs.Where(cu => cu.Name == val.isim && cu.Surname == val.Soyisim).ToList().Select(cu => cu.RecId).ToList();
                    }
                    if (mus.Count == 0)
                    {
                        val.Statu = "NO";
                        val.error = string.Format("Müşteri Bulunamadı {0}/{1}", val.isim, val.Soyisim);
                        continue;
                    }
                    // The reservation is marked Modified as soon as a row has at least one matched
                    // customer, before any detail is checked, so the save step below takes its
                    // Modified path even when every detail is later skipped.
                    orez.State = State.Modified;

                    #region Dönüşler
                    // Trim and Contains make this match any Yonu holding a "D", so a value such as
                    // "DA" runs both this block and the "A" block; the exact comparisons with "D"
                    // and "A" in the flight-time code below do not trim.
                    if (val.Yonu.Trim().Contains("D"))
                    {
                        foreach (var dt in orez.ReservationDetails)
                        {

                            // Types 16 and 26 ask GetFlightList for the flight with isnorev set.
                            // These two types, together with 24 and 25, also refuse to create a
                            // flight when none is found and fail the row for this detail instead.
                            bool isnorev = false;
                            if (recr.Type == 16 || recr.Type == 26)
                            {
                                isnorev = true;
                            }
                            // The flight is looked up again for every detail with direction 0; the
                            // "A" block passes 1.
                            var ucus = GetFlightList(val.Ucus, 0, val.From, val.To, isnorev);
                            if (ucus == null)
                            {
                                if (recr.Type == 16 || recr.Type == 26 || recr.Type == 24 || recr.Type == 25)
                                {
                                    val.Statu = "NO";
                                    val.error = "Uçak bulunamadı";
                                    continue;
                                }
                                else
                                {
                                    // For other types a Flight carrying only a RecId is made. The
                                    // RecId comes from flightRecord with the detail's HotelId, or
                                    // 0 when it is null, and direction 0.
                                    ucus = new Flight();
                                    ucus.RecId = flightRecord(val.Ucus, yetkiKodu, dt.HotelId ?? 0, val.From, val.To, 0);
                                }
                            }
                            // opr is a form field, so the operator matched here by exact name
                            // stays set after the loop. When no operator has that name it is null
                            // and transferTypeId starts at 0.
                            opr = BelteTixMain.operatorList.Where(p => p.Name == val.Operator).FirstOrDefault();
                            var transferTypeId = opr?.TransferType ?? 0;
                            // In this block the detail is marked Modified before any customer
                            // check, unlike the "A" block, which marks it only when matched detail
                            // customers exist.
                            dt.State = State.Modified;
                            #region Tarih
                            var saat = val.Saat.Split(':');
                            // Only the date part of Tarih is kept, at midnight, after parsing with
                            // Convert.ToDateTime under the current culture. The equality with
                            // CheckinDate below therefore holds only when CheckinDate also has no
                            // time part.
                            var trdate = new DateTime(Convert.ToDateTime(val.Tarih).Year, Convert.ToDateTime(val.Tarih).Month, Convert.ToDateTime(val.Tarih).Day, 0, 0, 0);
                            #endregion
                            // index holds the RecIds of this detail's customers whose CustomerId
                            // is in mus; a null CustomerId is read as 0.
                            var index = dt.ReservationDetailCustomers.Where(cr => mus.Contains(cr.CustomerId.GetValueOrDefault())).Select(cr => cr.RecId).ToList();

                            // A service type of Type 4 whose Code equals Private replaces the
                            // operator's transfer type; the "A" block looks among Type 3 instead.
                            if (!string.IsNullOrEmpty(val.Private))
                            {
                                var sert = BelteTixMain.ServiceType.Where(sc => sc.Type == 4).ToList();
                                var servt = sert.FirstOrDefault(srs => srs.Code == val.Private);
                                if (servt != null)
                                {
                                    transferTypeId = servt.RecId;
                                }
                            }
                            if (index.Count > 0)
                            {
                                // Without SLR the operator's OperatorId is written to RoomId only
                                // when barEditItem1 holds true. With SLR it is always written,
                                // except that a PRIV or AYT row with flight "???" skips this
                                // detail entirely and leaves its Statu as it was.
                                if (opr != null)
                                {
                                    if (!SLR)
                                    {

                                        if ((bool)barEditItem1.EditValue == true)
                                        {
                                            dt.ReservationDetailCustomers.Where(ds => index.ToList().Contains(ds.RecId)).ToList().ForEach(dp => dp.RoomId = opr.OperatorId);
                                        }
                                    }
                                    else
                                    {
                                        if ((val.Private == "PRIV" || val.Private == "AYT") && val.Ucus == "???")
                                        {
                                            continue;
                                        }
                                        dt.ReservationDetailCustomers.Where(ds => index.ToList().Contains(ds.RecId)).ToList().ForEach(dp => dp.RoomId = opr.OperatorId);
                                    }
                                }
                                else
                                {
                                    // A missing operator fails the row for this detail and skips
                                    // every update below, including the reservation-customer
                                    // updates.
                                    val.Statu = "NO";
                                    val.error = "Operatör Bulunamadı";
                                    continue;
                                }
                                // Without SLR the date check depends on the type. Types 20, 21, 26
                                // and 27 need CheckinDate equal to the row's date and then get
                                // Status 1 and yetkiKodu as OnlineId. Types 24, 25 and 16 need
                                // CheckinDate equal to the trdate of the first iObjectList entry
                                // with Yone 0, and then get that entry's trtime as Input and as
                                // InputTime of their services, with Status and OnlineId left
                                // unchanged. All other types are updated with no date check. A
                                // failed check marks the row NO with no error text and skips the
                                // detail.
                                if (!SLR)
                                {

                                    if (recr.Type == 20 || recr.Type == 21 || recr.Type == 25 || recr.Type == 24 || recr.Type == 26 || recr.Type == 27 || recr.Type == 16)
                                    {
                                        if (recr.Type != 25 && recr.Type != 24 && recr.Type != 16)
                                        {
                                            if (dt.CheckinDate == trdate)
                                            {
                                                dt.ReservationDetailCustomers.Where(ds => index.ToList().Contains(ds.RecId)).ToList().ForEach(dp => dp.Status = 1);
                                                dt.ReservationDetailCustomers.Where(ds => index.ToList().Contains(ds.RecId)).ToList().ForEach(dp => dp.OnlineId = yetkiKodu);
                                            }
                                            else
                                            {
                                                val.Statu = "NO";
                                                continue;
                                            }
                                        }
                                        if (recr.Type == 25 || recr.Type == 24 || recr.Type == 16)
                                        {
                                            if (dt.CheckinDate == iObjectList.Where(a => a.Yone == 0).Select(a => a.trdate).FirstOrDefault())
                                            {
                                                dt.ReservationDetailCustomers.Where(ds => index.ToList().Contains(ds.RecId)).ToList().ForEach(dp => dp.Input = iObjectList.Where(a => a.Yone == 0).Select(a => a.trtime).FirstOrDefault());
                                                dt.ReservationDetailCustomers.Where(ds => index.ToList().Contains(ds.RecId)).ToList().ForEach(dp => { if (dp.DetailCustomerServices != null) { dp.DetailCustomerServices.ForEach(d => d.InputTime = iObjectList.Where(a => a.Yone == 0).Select(a => a.trtime).FirstOrDefault()); } });
                                            }
                                            else
                                            {
                                                val.Statu = "NO";
                                                continue;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        dt.ReservationDetailCustomers.Where(dsa => index.ToList().Contains(dsa.RecId)).ToList().ForEach(dp => dp.Status = 1);
                                        dt.ReservationDetailCustomers.Where(dsa => index.ToList().Contains(dsa.RecId)).ToList().ForEach(dp => dp.OnlineId = yetkiKodu);
                                    }
                                }
                                // With SLR the matched detail customers get yetkiKodu as OnlineId
                                // and go through TransferUpdate with the row's Tarih and true as
                                // the last argument; the "A" block passes false. CustomerUodate
                                // then runs for them in either mode before the row is set to OK.
                                if (SLR)
                                {
                                    dt.ReservationDetailCustomers.Where(dsa => index.ToList().Contains(dsa.RecId)).ToList().ForEach(dp => dp.OnlineId = yetkiKodu);
                                    dt.ReservationDetailCustomers.Where(dsa => index.ToList().Contains(dsa.RecId)).ToList().ForEach(dp => TransferUpdate(dt, dp, ucus, opr, trdate: val.Tarih, true));
                                }
                                dt.ReservationDetailCustomers.Where(dsa => index.ToList().Contains(dsa.RecId)).ToList().ForEach(dp => CustomerUodate(dt, dp, ucus, trdate: val.Tarih, yetki: yetkiKodu));
                                val.Statu = "OK";
                                orez.State = State.Modified;

                                // For types 20, 21, 24, 25, 26 and 27 a flight time is recorded
                                // for every customer of this detail, matched or not. Only the
                                // first time seen for a DetailCustomerId is kept, so later rows
                                // never overwrite it. In this block only the "D" part can fire,
                                // since Yonu cannot equal both "D" and "A"; it stores VarisSaati
                                // with Direction 1.
                                if (recr.Type == 20 || recr.Type == 21 || recr.Type == 25 || recr.Type == 24 || recr.Type == 26 || recr.Type == 27)
                                {
                                    foreach (var cusdet in dt.ReservationDetailCustomers)
                                    {
                                        if (val.Yonu == "D" && !string.IsNullOrEmpty(val.VarisSaati))
                                        {
                                            if (flightTimes.Count == 0 || !flightTimes.Any(a => a.DetailCustomerId == cusdet.RecId))
                                            {
                                                TextFlightTime t = new TextFlightTime();

                                                t.DetailCustomerId = cusdet.RecId;
                                                t.Direction = 1;
                                                t.FlightTime = val.VarisSaati;
                                                flightTimes.Add(t);
                                            }
                                        }
                                        if (val.Yonu == "A" && !string.IsNullOrEmpty(val.Saat))
                                        {
                                            if (flightTimes.Count == 0 || !flightTimes.Any(a => a.DetailCustomerId == cusdet.RecId))
                                            {
                                                TextFlightTime t = new TextFlightTime();

                                                t.DetailCustomerId = cusdet.RecId;
                                                t.Direction = 2;
                                                t.FlightTime = val.Saat;
                                                flightTimes.Add(t);
                                            }
                                        }
                                    }
                                }
                            }

                            // index2 holds the RecIds of the reservation's own customers that were
                            // matched. Because this part sits inside the detail loop, these
                            // customers are updated once per ReservationDetail. A reservation with
                            // two details therefore runs the currency and price updates and
                            // CusUpdate twice on them.
                            var index2 = orez.ReservationCustomers.Where(cs2 => mus.Contains(cs2.CustomerId.GetValueOrDefault())).Select(cs2 => cs2.RecId).ToList();
                            if (index2.Count > 0)
                            {
                                // SuppCurCode follows the same rule as RoomId above: with SLR it
                                // is always copied from the operator, and without SLR only when
                                // barEditItem1 holds true.
                                if (opr != null)
                                {
                                    if (!SLR)
                                    {

                                        if ((bool)barEditItem1.EditValue == true)
                                        {
                                            orez.ReservationCustomers.Where(gg => index2.Contains(gg.RecId)).ToList()
                                                .ForEach(gg => gg.SuppCurCode = opr.CurCode);
                                        }
                                    }
                                    else
                                    {
                                        orez.ReservationCustomers.Where(gg => index2.Contains(gg.RecId)).ToList()
                                            .ForEach(gg => gg.SuppCurCode = opr.CurCode);
                                    }
                                }
                                else
                                {
                                    // This is reached with no operator only when no detail
                                    // customer matched, since a matched one already skipped the
                                    // detail above; the row fails without error text.
                                    val.Statu = "NO";
                                    continue;
                                }
                                // Without SLR, SalesUpdate and then NetUpdate run; with SLR only
                                // UpdateCurrency does. CusUpdate runs last in both modes.
                                if (!SLR)
                                {
                                    orez.ReservationCustomers.Where(gg => index2.Contains(gg.RecId)).ToList()
                                        .ForEach(gg => SalesUpdate(gg));
                                    orez.ReservationCustomers.Where(gg => index2.Contains(gg.RecId)).ToList()
                                        .ForEach(gg => NetUpdate(gg));
                                }
                                if (SLR)
                                {
                                    orez.ReservationCustomers.Where(gg => index2.Contains(gg.RecId)).ToList()
                                        .ForEach(gg => UpdateCurrency(gg));
                                }
                                orez.ReservationCustomers.Where(gg => index2.Contains(gg.RecId)).ToList()
                                    .ForEach(gg => CusUpdate(gg));

                                orez.State = State.Modified;
                                val.Statu = "OK";
                            }

                        }
                    }
                    #endregion

                    #region Gidişler
                    if (val.Yonu.Trim().Contains("A"))
                    {
                        foreach (var to in orez.ReservationDetails)
                        {
                            // Types 17 and 27 take the isnorev lookup in this block. Together with
                            // 24 and 25, they refuse to create a missing flight.
                            bool isnorev = false;
                            if (recr.Type == 17 || recr.Type == 27)
                            {
                                isnorev = true;
                            }
                            var ucus = GetFlightList(val.Ucus, 1, val.From, val.To, isnorev);
                            if (ucus == null)
                            {
                                if (recr.Type == 17 || recr.Type == 27 || recr.Type == 24 || recr.Type == 25)
                                {
                                    val.Statu = "NO";
                                    val.error = "Uçak bulunamadı";
                                    continue;
                                }
                                else
                                {

                                    // Other types get a Flight holding only the RecId from
                                    // flightRecord, built with the detail's HotelId or 0 and
                                    // direction 1.
                                    ucus = new Flight();
                                    ucus.RecId = flightRecord(val.Ucus, yetkiKodu, to.HotelId ?? 0, val.From, val.To, 1);
                                }
                            }
                            #region Tarih
                            var trdate = new DateTime(Convert.ToDateTime(val.Tarih).Year, Convert.ToDateTime(val.Tarih).Month, Convert.ToDateTime(val.Tarih).Day, 0, 0, 0);
                            #endregion
                            opr = BelteTixMain.operatorList.Where(p => p.Name == val.Operator).FirstOrDefault();
                            var transferTypeId = opr?.TransferType ?? 0;
                            var index = to.ReservationDetailCustomers.Where(cr => mus.Contains(cr.CustomerId.GetValueOrDefault())).Select(cr => cr.RecId).ToList();
                            if (!string.IsNullOrEmpty(val.Private))
                            {
                                // Type 3 service types are searched here, where the "D" block
                                // searches Type 4.
                                var sert = BelteTixMain.ServiceType.Where(sc => sc.Type == 3).ToList();

                                var servt = sert.FirstOrDefault(srs => srs.Code == val.Private);
                                if (servt != null)
                                {
                                    transferTypeId = servt.RecId;
                                }

                            }
                            if (index.Count > 0)
                            {
                                // Unlike the "D" block, the detail is marked Modified only once it
                                // has matched customers.
                                to.State = State.Modified;
                                if (opr != null)
                                {
                                    if (!SLR)
                                    {

                                        if ((bool)barEditItem1.EditValue == true)
                                        {
                                            to.ReservationDetailCustomers.Where(ds => index.ToList().Contains(ds.RecId)).ToList().ForEach(dp => dp.RoomId = opr.OperatorId);
                                        }
                                    }
                                    else
                                    {
                                        // As in the "D" block, under SLR a PRIV or AYT row with
                                        // flight "???" skips this detail without changing its
                                        // Statu.
                                        if ((val.Private == "PRIV" || val.Private == "AYT") && val.Ucus == "???")
                                        {
                                            continue;
                                        }
                                        to.ReservationDetailCustomers.Where(ds => index.ToList().Contains(ds.RecId)).ToList().ForEach(dp => dp.RoomId = opr.OperatorId);
                                    }
                                }
                                else
                                {
                                    val.Statu = "NO";
                                    continue;
                                }
                                // Types 20, 21, 26 and 27 need the row's date strictly after
                                // CheckinDate and no later than CheckOutDate. With both at
                                // midnight, check-in on day 10 and checkout on day 17, days 11 to
                                // 17 pass and day 10 fails. Types 24, 25 and 17 need the trdate of
                                // the first iObjectList entry with Yone 1 to equal CheckOutDate.
                                // Passing detail customers get Status 1 and yetkiKodu as OnlineId,
                                // and other types get both with no date check.
                                if (!SLR)
                                {
                                    if (recr.Type == 20 || recr.Type == 21 || recr.Type == 25 || recr.Type == 24 || recr.Type == 26 || recr.Type == 27 || recr.Type == 17)
                                    {
                                        if (recr.Type != 25 && recr.Type != 24 && recr.Type != 17)
                                        {
                                            if (trdate > to.CheckinDate && trdate <= to.CheckOutDate)
                                            {
                                                to.ReservationDetailCustomers.Where(ds => index.ToList().Contains(ds.RecId)).ToList().ForEach(dp => dp.Status = 1);
                                                to.ReservationDetailCustomers.Where(ds => index.ToList().Contains(ds.RecId)).ToList().ForEach(dp => dp.OnlineId = yetkiKodu);
                                            }
                                            else
                                            {
                                                val.Statu = "NO";
                                                continue;
                                            }
                                        }

                                        if (recr.Type == 25 || recr.Type == 24 || recr.Type == 17)
                                        {
                                            if (iObjectList.Where(a => a.Yone == 1).Select(a => a.trdate).FirstOrDefault() == to.CheckOutDate)
                                            {
                                                to.ReservationDetailCustomers.Where(ds => index.ToList().Contains(ds.RecId)).ToList().ForEach(dp => dp.Status = 1);
                                                to.ReservationDetailCustomers.Where(ds => index.ToList().Contains(ds.RecId)).ToList().ForEach(dp => dp.OnlineId = yetkiKodu);
                                            }
                                            else
                                            {
                                                val.Statu = "NO";
                                                continue;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        to.ReservationDetailCustomers.Where(ds => index.ToList().Contains(ds.RecId)).ToList().ForEach(dp => dp.Status = 1);
                                        to.ReservationDetailCustomers.Where(ds => index.ToList().Contains(ds.RecId)).ToList().ForEach(dp => dp.OnlineId = yetkiKodu);
                                    }
                                }
                                if (SLR)
                                {
                                    to.ReservationDetailCustomers.Where(ds => index.ToList().Contains(ds.RecId)).ToList().ForEach(dp => dp.OnlineId = yetkiKodu);
                                    // TransferUpdate gets false as its last argument here, where
                                    // the "D" block passes true.
                                    to.ReservationDetailCustomers.Where(ds => index.ToList().Contains(ds.RecId)).ToList().ForEach(dp => TransferUpdate(to, dp, ucus, opr, trdate: val.Tarih, false));
                                }
                                to.ReservationDetailCustomers.Where(ds => index.ToList().Contains(ds.RecId)).ToList().ForEach(dp => CustomerUodate(to, dp, ucus, trdate: val.Tarih, yetki: yetkiKodu));

                                orez.State = State.Modified;
                                val.Statu = "OK";
                            }


                            // This runs for the listed types whenever the detail was not skipped
                            // above, also when it had no matched customers. Only the "A" part can
                            // fire here, and it stores Saat with Direction 2.
                            if (recr.Type == 20 || recr.Type == 21 || recr.Type == 25 || recr.Type == 24 || recr.Type == 26 || recr.Type == 27)
                            {
                                foreach (var cusdet in to.ReservationDetailCustomers)
                                {
                                    if (val.Yonu == "D" && !string.IsNullOrEmpty(val.VarisSaati))
                                    {
                                        if (flightTimes.Count == 0 || !flightTimes.Any(a => a.DetailCustomerId == cusdet.RecId))
                                        {
                                            TextFlightTime t = new TextFlightTime();

                                            t.DetailCustomerId = cusdet.RecId;
                                            t.Direction = 1;
                                            t.FlightTime = val.VarisSaati;
                                            flightTimes.Add(t);
                                        }
                                    }
                                    if (val.Yonu == "A" && !string.IsNullOrEmpty(val.Saat))
                                    {
                                        if (flightTimes.Count == 0 || !flightTimes.Any(a => a.DetailCustomerId == cusdet.RecId))
                                        {
                                            TextFlightTime t = new TextFlightTime();

                                            t.DetailCustomerId = cusdet.RecId;
                                            t.Direction = 2;
                                            t.FlightTime = val.Saat;
                                            flightTimes.Add(t);
                                        }
                                    }
                                }
                            }
                            // The reservation customers are handled as in the "D" block, again
                            // once per detail.
                            var index2 = orez.ReservationCustomers.Where(cs2 => mus.Contains(cs2.CustomerId.GetValueOrDefault())).Select(cs2 => cs2.RecId).ToList();
                            if (index2.Count > 0)
                            {
                                if (opr != null)
                                {
                                    if (!SLR)
                                    {

                                        if ((bool)barEditItem1.EditValue == true)
                                        {
                                            orez.ReservationCustomers.Where(gg => index2.Contains(gg.RecId)).ToList()
                                                .ForEach(gg => gg.SuppCurCode = opr.CurCode);
                                        }
                                    }
                                    else
                                    {
                                        orez.ReservationCustomers.Where(gg => index2.Contains(gg.RecId)).ToList()
                                            .ForEach(gg => gg.SuppCurCode = opr.CurCode);
                                    }
                                }
                                else
                                {
                                    val.Statu = "NO";
                                    continue;
                                }
                                if (!SLR)
                                {
                                    orez.ReservationCustomers.Where(gg => index2.Contains(gg.RecId)).ToList()
                                        .ForEach(gg => SalesUpdate(gg));
                                    orez.ReservationCustomers.Where(gg => index2.Contains(gg.RecId)).ToList()
                                        .ForEach(gg => NetUpdate(gg));
                                }
                                if (SLR)
                                {
                                    orez.ReservationCustomers.Where(gg => index2.Contains(gg.RecId)).ToList()
                                        .ForEach(gg => UpdateCurrency(gg));
                                }
                                orez.ReservationCustomers.Where(gg => index2.Contains(gg.RecId)).ToList()
                                        .ForEach(gg => CusUpdate(gg));

                                orez.State = State.Modified;
                                val.Statu = "OK";

                            }
                        }
                    }
                    #endregion
                }
                // omes starts as a success, so when no save is tried or only exceptions occur, the
                // ErrorType check after the loop writes nothing through WriteText.
                var omes = new returnMessage() { ErrorType = 0, Message = "" };
                bool kaydedildi = false;
                for (int deneme = 1; ; deneme++)
                {
                    try
                    {
                        // Up to three save attempts are made, and a successful save ends the loop
                        // early. An exception restarts the whole loop, and with it a new set of
                        // three attempts, at most three times; after the third the voucher stays
                        // recorded as failed.
                        for (int i = 0; i < 3; i++)
                        {
                            // A reservation in the Added state has all its details and their
                            // customers marked Added as well before the save step.
                            if (orez.State == State.Added)
                            {
                                orez.ReservationDetails.ForEach(d => d.State = State.Added);
                                orez.ReservationDetails.ForEach(d => d.ReservationDetailCustomers.ForEach(c => c.State = State.Added));
                            }
                            // When Samo is set, every detail and detail customer is marked
                            // Modified, overriding any Added marks just made. Type 4 also sets
                            // every detail customer's Status to 1.
                            if (Samo)
                            {
                                orez.ReservationDetails.ForEach(d => d.State = State.Modified);
                                orez.ReservationDetails.ForEach(d => d.ReservationDetailCustomers.ForEach(c => c.State = State.Modified));
                                if (recr.Type == 4)
                                {
                                    orez.ReservationDetails.ForEach(d => d.ReservationDetailCustomers.ForEach(c => c.Status = 1));
                                    orez.ReservationDetails.ForEach(d => d.ReservationDetailCustomers.ForEach(c => c.State = State.Modified));
                                }
                            }
                            if (orez.State == State.Modified)
                            {
                                // A save is tried only when at least one detail is not Deleted.
                                // nullCustomer cleans the customer amounts first, and
                                // UpdateReservation is called with 0 as its second argument.
                                var dep = orez.ReservationDetails.Where(d => d.State != State.Deleted).FirstOrDefault();
                                if (dep != null)
                                {
                                    nullCustomer(orez);
                                    omes = UpdateReservation(orez, 0);
                                    // ErrorType 0 means the reservation was saved. Any other value
                                    // logs the message, marks all rows of the voucher NO and
                                    // records the reservation once in HataliKayitlar before the
                                    // next attempt runs.
                                    if (omes.ErrorType == 0)
                                    {
                                        kaydedildi = true;
                                        break;
                                    }
                                    olist.Where(s => s.Voucher == orez.Voucher).ToList().ForEach(q => q.Statu = "NO");
                                    AddError(orez.Voucher, omes.Message);
                                    if (!HataliKayitlar.Contains(orez))
                                        HataliKayitlar.Add(orez);
                                }
                                else
                                {
                                    // With no live detail nothing is sent; the current omes
                                    // message is logged, the reservation and its rows are recorded
                                    // as failed, and the attempts stop.
                                    try
                                    {
                                        AddError(orez.Voucher, omes.Message);
                                        HataliKayitlar.Add(orez);
                                        olist.Where(s => s.Voucher == orez.Voucher).ToList().ForEach(q => q.Statu = "NO");
                                    }
                                    catch
                                    {
                                    }
                                    break;
                                }
                            }
                            else
                            {
                                // A reservation whose state is not Modified is never sent; it is
                                // logged as failed, its rows are marked NO and the attempts stop.
                                AddError(orez.Voucher, omes.Message);
                                HataliKayitlar.Add(orez);
                                olist.Where(s => s.Voucher == orez.Voucher).ToList().ForEach(q => q.Statu = "NO");
                                break;
                            }
                        }
                    }
                    catch (Exception k)
                    {
                        // Any exception from the attempts, including from UpdateReservation, is
                        // logged with its stack trace under the voucher and marks the voucher's
                        // rows NO. The logging is wrapped so that an error while logging does not
                        // stop the retry.
                        try
                        {
                            var st = new StackTrace(k, true);

                            AddError(orez.Voucher, st.ToString());
                            if (!HataliKayitlar.Contains(orez))
                                HataliKayitlar.Add(orez);
                            olist.Where(s => s.Voucher == orez.Voucher).ToList().ForEach(q => q.Statu = "NO");
                        }
                        catch
                        {

                        }
                        if (deneme < 3)
                            continue;
                    }
                    break;
                }



                // A reservation is added to the transferred list only when it was saved.
                if (kaydedildi)
                    AktarilanKayitlar.Add(orez);
                // A last save result with a non-zero ErrorType is also written out as
                // "voucher,message" through WriteText, and the reservation and its rows are
                // recorded as failed.
                if (omes.ErrorType != 0)
                {
                    WriteText(String.Format("{0},{1}", orez.Voucher, omes.Message));
                    if (!HataliKayitlar.Contains(orez))
                        HataliKayitlar.Add(orez);
                    olist.Where(j => j.Voucher == orez.Voucher).ToList().ForEach(c => c.Statu = "NO");
                }
            }


            // The collected flight times are sent in one call after all vouchers, and only for the
            // six types that gather them; flightTimes is not cleared in this method.
            if (recr.Type == 20 || recr.Type == 21 || recr.Type == 25 || recr.Type == 24 || recr.Type == 26 || recr.Type == 27)
            {
                if (flightTimes.Count > 0)
                {
                    BelteTixMain.rClient.UpdateTextFlightTimes(flightTimes);
                }
            }
            // Progress bar 3 is emptied by setting its value and its range to zero.
            progressBarControl3.EditValue = 0;
            progressBarControl3.Properties.Maximum = 0;
            progressBarControl3.Properties.Minimum = 0;
            progressBarControl3.Update();
            progressBarControl3.PerformStep();
            // The grid shows every row of olist with its final Statu and error. The same grid is
            // exported to an xls document after the modal message box is closed.
            gridControl8.DataSource = olist;
            XtraMessageBox.Show("Transferler Güncellendi,Excel Dosyasından Statusü 'NO' olan kayıtları Kontrol Ediniz");
            this.Export2AnyDocument("xls", gridControl8);
        }
    }
}
