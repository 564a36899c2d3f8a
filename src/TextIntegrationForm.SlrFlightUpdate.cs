/*
 * Matches each row of a flight and transfer list (olist) to a stored reservation and writes the
 * flight onto the matched guests, then saves every changed reservation and sends the collected
 * flight times. Vouchers and reservations for the operator are loaded first. Then each voucher's
 * rows go through a chain of lookups: hotel cross entry, hotel, recorded voucher, cached
 * reservation, guests by name, cross flight, flight. Any failed lookup marks the row Statu "NO"
 * with an error text. Arrival ("A") and departure ("D") rows set FlightId, times and FlightDate
 * and queue TextFlightTime entries. Saved reservations go to AktarilanKayitlar and failed ones to
 * HataliKayitlar; the grid is then exported as xls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Web;
using System.Windows.Forms;

using Chilkat;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using HtmlAgilityPack;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;
using BelteTix.Data;
using BelteTix.Framework;
using Customer = BelteTix.Data.Customer;

namespace BelteTix
{
   public partial class TextIntegrationForm : DevExpress.XtraEditors.XtraForm
   {
      /// <summary>
      /// Runs synchronously on the form and shares state with the rest of the class:
      /// cashReservation, RecordedVouchers, flightTimes, HataliKayitlar and AktarilanKayitlar. The
      /// row lookups only see reservations added to cashReservation after the clear below.
      /// </summary>
      private void Slr_FlightUpdate()
      {
         this.cashReservation.Clear();
         this.progressBarControl1.EditValue = 0;
         this.progressBarControl1.Properties.Minimum = 0;
         this.progressBarControl1.EditValue = 0;
         this.progressBarControl1.Visible = true;

         // An empty olist is replaced by olist1 by reference, so Statu and error changes made
         // below also show through olist1.
         if (this.olist.Count == 0)
            this.olist = this.olist1;

         int yetki = GetFlightsYetkiKodu();
         this.progressBarControl3.EditValue = 0;
         this.progressBarControl3.Properties.Minimum = 0;
         this.progressBarControl3.EditValue = 0;
         this.progressBarControl3.Visible = true;
         this.progressBarControl3.BringToFront();

         // Distinct voucher values in first-seen order; each one takes one step on both progress
         // bars.
         var VoucherList = this.olist.GroupBy(d => d.Voucher).Select(d => d.Key).ToList();
         var crossFlights = (List<CrossFlight>)BelteTixMain.rClient.GetCrossFlights(recr.OperatorRecId.GetValueOrDefault());

         // One unit per distinct voucher, so the bar is full after the last voucher.
         this.progressBarControl3.Properties.Maximum = VoucherList.Count();

         // opr becomes null when no operator has the record's OperatorRecId.
         this.opr = BelteTixMain.operatorList.Where(d => d.RecId == recr.OperatorRecId).FirstOrDefault();
         this.getVoucherForOperator(this.olist.GroupBy(d => d.Voucher).Select(d => d.Key).ToList<string>(), false);
         // Distinct OpsId values of the vouchers just loaded by getVoucherForOperator; this call
         // has to run after that one.
         var Opers = RecordedVouchers.GroupBy(d => d.OpsId).Select(d => d.Key).ToList();
         this.GetAllRezervations(Opers);

         Reservation orez = new Reservation();
         foreach (var v in VoucherList)
         {
            // Reset for each voucher. The lookup below can leave it null, which the check before
            // saving handles.
            orez = new Reservation();
            progressBarControl1.Update();
            progressBarControl1.PerformStep();
            progressBarControl3.Update();
            progressBarControl3.PerformStep();
            var Vouchers = new List<string>();
            Vouchers.Add(v);

            // With a one-element list, Contains means the recorded Message must equal the voucher
            // exactly.
            var Vocvarmi = RecordedVouchers.Where(d => Vouchers.Contains(d.Message)).ToList();
            foreach (var item in (this.olist.Where(d => d.Voucher == v).ToList()))
            {
               // The row's hotel text must equal CrossListValue exactly, with no trimming or case
               // folding.
               var cross = (CrossHotelOperatorList.Where(d => d.CrossListValue == item.Oteladi).FirstOrDefault());
               var Vouchers1 = new List<string>();
               Vouchers1.Add(item.Voucher);
               if (cross == null)
               {
                  item.error = "Otel Çaprazlama Bulunamadı";
                  item.Statu = "NO";
                  continue;
               }

               var hotel = BelteTixMain.hotelList.Where(d => d.RecId == cross.HotelId).FirstOrDefault();

               if (hotel == null)
               {
                  item.error = "Otel Bulunamadı";
                  item.Statu = "NO";
                  continue;
               }

               // Keeps recorded vouchers whose Message has, as its second '|' field (trimmed),
               // this hotel's OperatorHotelId; for "V1 | H45" that field is "H45". A Message with
               // no '|' throws here. The result replaces Vocvarmi, so later rows of the same
               // voucher filter the already narrowed list.
               Vocvarmi = Vocvarmi.Where(d => d.Message.Split('|')[1].Trim() == hotel.OperatorHotelId).ToList();

               if (Vocvarmi.Count == 0)
               {
                  item.error = "Voucher Bulunamadı";
                  item.Statu = "NO";
                  continue;
               }
               // The reservation is taken from the cache by voucher, not from the recorded voucher
               // found above.
               orez = this.cashReservation.Where(d => d.Voucher == item.Voucher).FirstOrDefault();

               if (orez == null)
               {
                  item.error = "Rezervasyon Bulunamadı";
                  item.Statu = "NO";
                  continue;
               }

               // A guest matches on first name or on surname, trimmed and case-insensitive. A row
               // "Ali/Yilmaz" therefore also matches a guest "Ayse Yilmaz" through the surname.
               var musterilist = orez.ReservationCustomers.Where(d => d.Customer.Name.Trim().ToLower() == item.isim.Trim().ToLower() ||
                                                                             d.Customer.Surname.Trim().ToLower() == item.Soyisim.Trim().ToLower())
                                                   .Select(d => d.Customer)
                                                   .ToList();

               if (musterilist.Count == 0)
               {
                  item.Statu = "NO";
                  item.error = "Müşteri Bulunamadı " + item.isim + "/" + item.Soyisim;
                  continue;
               }
               var musteris = musterilist.Select(d => d.RecId).ToList();

               if (musteris.Count > 0)
               {

                  // Marks the reservation as changed before any flight is checked, so the save
                  // step depends on the detail lines' State.
                  orez.State = State.Update;

                  // Contains is used here, so any direction code holding "A" counts as an arrival.
                  // The flight-time block below uses the same test.
                  if (item.Yonu.Trim().Contains("A"))
                  {
                     // Only detail lines carrying at least one matched guest are visited for
                     // arrivals.
                     foreach (var cusdet in orez.ReservationDetails.Where(d => d.ReservationDetailCustomers.Where(x => musteris.Contains(x.CustomerId.GetValueOrDefault())).Count() > 0).ToList())
                     {
                        // Each cross flight is read through its integration entry for
                        // recr.OperatorGuid. The flight code must equal item.Ucus untrimmed.
                        var cFlight = crossFlights.Where(d => d.CrossFlightEntegrass.ToList().Find(x => x.OperatorGUID == recr.OperatorGuid).CrossListValue == item.Ucus).FirstOrDefault();
                        if (cFlight == null)
                        {
                           item.Statu = "NO";
                           item.error = "Uçak Çaprazlama Bulunamadı." + item.Ucus.Trim();

                           // continue moves on to the next detail line, so a later line can still
                           // set the row back to "OK".
                           continue;
                        }

                        var ucus = Ucuslar.Where(d => d.RecId == cFlight.FlightId).FirstOrDefault();
                        if (ucus == null)
                        {
                           item.Statu = "NO";
                           item.error = "Uçak Bulunamadı." + item.Ucus.Trim();
                           continue;
                        }

                        // Keeps only the date part of DTarih, so the comparisons below are made at
                        // midnight.
                        DateTime trdate = new DateTime(Convert.ToDateTime(item.DTarih).Year, Convert.ToDateTime(item.DTarih).Month,
                            Convert.ToDateTime(item.DTarih).Day, 0, 0, 0);


                        // Index values of the matched guests on this line. Only guests holding the
                        // smallest one are updated: with indexes 2 and 3, only the index-2 guests
                        // get the flight.
                        var index = cusdet.ReservationDetailCustomers.Where(d => musteris.Contains(d.CustomerId.GetValueOrDefault())).Select(d => d.Index).ToList();
                        if (index.Count > 0)
                        {
                           // An arrival must fall exactly on CheckinDate, including its time part.
                           if (cusdet.CheckinDate == trdate)
                           {
                              cusdet.ReservationDetailCustomers.Where(d => d.Index == index.Min())
                                  .ToList().ForEach(d => d.FlightId = ucus.RecId);
                              cusdet.ReservationDetailCustomers.Where(d => d.Index == index.Min())
                                  .ToList().ForEach(d => d.ArrivalTime = item.VarisSaati);
                              cusdet.ReservationDetailCustomers.Where(d => d.Index == index.Min())
                                  .ToList().ForEach(d => d.FlightDate = trdate);
                           }
                           else
                           {
                              item.Statu = "NO";
                              item.error = "Transfer Tarihi Giriş Tarihi ile uymuyor";
                              continue;
                           }
                           item.Statu = "OK";
                           orez.State = State.Update;
                           cusdet.State = State.Update;

                           // Every non-deleted guest on the detail line gets an arrival time
                           // entry, not only the matched ones.
                           foreach (var cus in cusdet.ReservationDetailCustomers.Where(d => d.State != State.Delete).ToList())
                           {
                              if (item.Yonu.Trim().Contains("A") && !string.IsNullOrEmpty(item.VarisSaati))
                              {
                                 // Skips a guest who already has an arrival (Direction 1) entry
                                 // for this Tarih, so repeated rows add no duplicates.
                                 if (!(flightTimes.Count == 0) && flightTimes.Any(d => d.DetailCustomerId == cus.RecId &&
                                                                                      d.Direction == 1 && d.FlightDate == item.Tarih))
                                    continue;

                                 var ft = new TextFlightTime();
                                 ft.DetailCustomerId = cus.RecId;
                                 ft.Direction = 1;
                                 ft.FlightTime = item.Saat;
                                 ft.FlightDate = item.Tarih;
                                 ft.LandingTime = item.VarisSaati;
                                 ft.FlightDate = item.Tarih;
                                 flightTimes.Add(ft);
                              }
                           }
                        }
                     }
                  }
                  if (item.Yonu.Trim().Contains("D"))
                  {
                     // Departures walk all detail lines; the Index check below limits changes to
                     // lines with a matched guest.
                     foreach (var cusdet in orez.ReservationDetails)
                     {
                        var cFlight = crossFlights.Where(d => d.CrossFlightEntegrass.ToList().Find(x => x.OperatorGUID == recr.OperatorGuid).CrossListValue == item.Ucus).FirstOrDefault();
                        if (cFlight == null)
                        {
                           item.Statu = "NO";
                           item.error = "Uçak Çaprazlama Bulunamadı." + item.Ucus.Trim();
                           continue;
                        }

                        var ucus = Ucuslar.Where(d => d.RecId == cFlight.FlightId).FirstOrDefault();
                        if (ucus == null)
                        {
                           item.Statu = "NO";
                           item.error = "Uçak Bulunamadı." + item.Ucus.Trim();
                           continue;
                        }

                        DateTime trdate = new DateTime(Convert.ToDateTime(item.DTarih).Year, Convert.ToDateTime(item.DTarih).Month,
                           Convert.ToDateTime(item.DTarih).Day, 0, 0, 0);


                        var index = cusdet.ReservationDetailCustomers.Where(d => musteris.Contains(d.CustomerId.GetValueOrDefault())).Select(d => d.Index).ToList();
                        if (index.Count > 0)
                        {
                           // The departure day must be after check-in and no later than check-out.
                           // With check-in on day 1 and check-out on day 8, day 8 is accepted and
                           // day 1 rejected.
                           if (trdate > cusdet.CheckinDate && trdate <= cusdet.CheckOutDate)
                           {
                              cusdet.ReservationDetailCustomers.Where(d => d.Index == index.Min())
                                  .ToList().ForEach(d => d.FlightId = ucus.RecId);
                              cusdet.ReservationDetailCustomers.Where(d => d.Index == index.Min())
                                  .ToList().ForEach(d => d.LeavingTime = item.Saat);
                              cusdet.ReservationDetailCustomers.Where(d => d.Index == index.Min())
                                  .ToList().ForEach(d => d.FlightDate = trdate);

                              item.Statu = "OK";
                           }
                           else
                           {
                              item.Statu = "NO";
                              item.error = "Transfer Tarihi Çıkış Tarihi ile uymuyor";
                              continue;
                           }
                           item.Statu = "OK";
                           cusdet.State = State.Update;
                           orez.State = State.Update;
                        }

                        // Flight times are recorded only when a matched guest is on this detail line.
                        foreach (var cus in cusdet.ReservationDetailCustomers.Where(d => d.State != State.Delete).ToList())
                        {
                           if (index.Count > 0 && item.Yonu.Trim().Contains("D") && !string.IsNullOrEmpty(item.Saat))
                           {
                              if (!(flightTimes.Count == 0) && flightTimes.Any(d => d.DetailCustomerId == cus.RecId &&
                                                                                  d.Direction == 2 && d.FlightDate == item.Tarih))
                                 continue;

                              // Direction 2 marks a departure; the same per-guest and per-Tarih
                              // duplicate check guards it.
                              var ft = new TextFlightTime();
                              ft.DetailCustomerId = cus.RecId;
                              ft.Direction = 2;
                              ft.FlightTime = item.Saat;
                              ft.LandingTime = item.VarisSaati;
                              ft.FlightDate = item.Tarih;
                              flightTimes.Add(ft);
                           }
                        }
                     }

                  }
               }
               else
               {
                  item.Statu = "NO";
                  item.error = "Müşteri Bulunamadı " + item.isim + "/" + item.Soyisim;
                  continue;
               }
            }
            // orez is the reservation reached by the voucher's last processed row. It is saved
            // only if some detail line was marked Update.
            if (orez != null && orez.ReservationDetails.Any(d => d.State == State.Update))
            {
               var omes = new returnMessage() { ErrorType = 0, Message = "" };
               bool kaydedildi = false;
               try
               {
                  // Up to three save attempts. A successful save breaks out of the loop; a failure
                  // logs the voucher and adds the reservation to HataliKayitlar once.
                  for (int i = 0; i < 3; i++)
                  {
                     if (orez.State == State.Update)
                     {
                        // Only reservations with at least one updated detail line are sent to
                        // UpdateReservation.
                        var cusdet = orez.ReservationDetails.Where(d => d.State == State.Update).FirstOrDefault();

                        if (cusdet != null)
                        {
                           nullCustomer(orez);
                           // ErrorType 0 counts as success; any other value triggers another
                           // attempt, up to three.
                           omes = UpdateReservation(orez, 0);
                           if (omes.ErrorType == 0)
                           {
                              kaydedildi = true;
                              break;
                           }
                           else
                           {
                              // After a failed save the voucher's rows are set to "NO", so they
                              // are flagged in the exported sheet.
                              this.olist.Where(d => d.Voucher == orez.Voucher).ToList().ForEach(x => x.Statu = "NO");
                              // Called on every failed attempt, so one voucher can log up to three
                              // errors while being listed once in HataliKayitlar.
                              AddError(orez.Voucher, omes.Message);
                              if (!this.HataliKayitlar.Contains(orez))
                                 this.HataliKayitlar.Add(orez);
                           }
                        }
                        else
                        {
                           // Logs omes.Message, which is still empty at this point. Any exception
                           // from this block is swallowed.
                           try
                           {
                              AddError(orez.Voucher, omes.Message);
                              this.HataliKayitlar.Add(orez);

                              this.olist.Where(d => d.Voucher == orez.Voucher).ToList().ForEach(x => x.Statu = "OK");
                           }
                           catch { }
                           break;
                        }
                     }
                     else
                     {
                        AddError(orez.Voucher, omes.Message);
                        this.HataliKayitlar.Add(orez);
                        this.olist.Where(d => d.Voucher == orez.Voucher).ToList().ForEach(x => x.Statu = "OK");
                        break;
                     }
                  }
               }
               catch (Exception ex)
               {
                  try
                  {
                     // The stack trace is built with file information, so the logged text includes
                     // source locations when they are available.
                     StackTrace st = new StackTrace(ex, true);
                     AddError(orez.Voucher, st.ToString());
                     if (!this.HataliKayitlar.Contains(orez))
                        this.HataliKayitlar.Add(orez);

                     this.olist.Where(d => d.Voucher == orez.Voucher).ToList().ForEach(x => x.Statu = "OK");
                  }
                  catch
                  {
                  }
               }

               // Added only when the save succeeded.
               if (kaydedildi)
                  this.AktarilanKayitlar.Add(orez);

               // After the attempts, a remaining error is also written as "voucher,message"
               // through WriteText and the voucher's rows are set to "NO".
               if (omes.ErrorType != 0)
               {
                  this.WriteText(orez.Voucher + "," + omes.Message);
                  if (!this.HataliKayitlar.Contains(orez))
                     this.HataliKayitlar.Add(orez);
                  this.olist.Where(d => d.Voucher == orez.Voucher).ToList().ForEach(x => x.Statu = "NO");
               }
            }
         }

         // Arrival and departure times are sent in two separate calls, each only when that
         // direction has entries. flightTimes is not cleared here.
         if (flightTimes.Where(d => d.Direction == 1).ToList().Count() > 0)
         {
            BelteTixMain.rClient.UpdateTextFlightTimes(flightTimes.Where(d => d.Direction == 1).ToList());
         }
         if (flightTimes.Where(d => d.Direction == 2).ToList().Count() > 0)
         {
            BelteTixMain.rClient.UpdateTextFlightTimes(flightTimes.Where(d => d.Direction == 2).ToList());
         }
         // Resets the voucher progress bar once all vouchers are processed.
         this.progressBarControl3.EditValue = 0;
         this.progressBarControl3.Properties.Maximum = 0;
         this.progressBarControl3.Properties.Minimum = 0;
         this.progressBarControl3.Update();
         this.progressBarControl3.PerformStep();

         // Binding olist shows each row's Statu and error, which the exported sheet then carries.
         gridControl8.DataSource = olist;
         // The message box is modal, so the export starts only after it is closed.
         DevExpress.XtraEditors.XtraMessageBox.Show("Transferler Güncellendi,Excel Dosyasından Statusü 'NO' olan kayıtları Kontrol Ediniz");
         this.Export2AnyDocument("xls", this.gridControl8);
      }
   }
}
