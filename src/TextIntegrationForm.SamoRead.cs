/*
 * Loads reservations from the Samo service into import rows and checks text reservations against
 * the server by voucher, exporting the differences to a spreadsheet. simpleButton1_Click clears
 * the form's shared lists, sets the Samo flag and calls ReadFromSamo. ReadFromSamo fetches
 * reservations, loads room types into otelodatipleri and maps each record to a ReservationImport.
 * It resolves hotel, board and room type ids through the Get* helpers against cached lists.
 * barButtonItem8_ItemClick sends each row of RezervasyonListControl to ControlVoucher and collects
 * the reported field changes. TutarYaz copies price list amounts onto a reservation detail's
 * passengers.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;
using BelteTix.Data;
using BelteTix.WebApiClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace BelteTix
{
    public partial class TextIntegrationForm : XtraForm
    {

        /// <summary>
        /// Only builds a path; no file is written here. The name is FileName followed by month,
        /// day, four-digit year, hour (24-hour), minute and second, with all but the year padded to
        /// two digits. For example, "Rez" at 09:05:03 on the fourth day of the third month gives
        /// "Rez0304" plus the year plus "090503.txt". Two calls within the same second return the
        /// same path.
        /// </summary>
        string CreateFileToDesktop(string FileName)
        {
            string strUygunEllemeEtkinlikTakibi = string.Format("{0}{1}{2}{3}{4}{5}{6}.txt", FileName, DateTime.Now.Month.ToString().PadLeft(2, '0'), DateTime.Now.Day.ToString().PadLeft(2, '0'), DateTime.Now.Year, DateTime.Now.Hour.ToString().PadLeft(2, '0'), DateTime.Now.Minute.ToString().PadLeft(2, '0'), DateTime.Now.Second.ToString().PadLeft(2, '0'));

            // Creates the folder up front so a caller can write to the returned path without
            // checking for it.
            if (!Directory.Exists(@"C:\TextAktarim"))
            {
                Directory.CreateDirectory(@"C:\TextAktarim");
            }


            var path = string.Format(@"C:\TextAktarim\{0}", strUygunEllemeEtkinlikTakibi);

            return path;
        }

        /// <summary>
        /// buysale 0 writes buy amounts, 1 writes sale amounts, and any other value changes
        /// nothing. Only the first price list is read, so an empty list throws and is logged
        /// through AddError. Type 1 prices go to every passenger whose title contains "Mr". Type 2
        /// prices go to a single "Chd" passenger, chosen by item.index.
        /// </summary>
        void TutarYaz(List<PriceList> liste, int buysale, ReservationDetail detay)
        {
            try
            {
                if (buysale == 0)
                {
                    foreach (var item in liste[0].PriceCustomer)
                    {
                        if (item.Type == 1)
                        {
                            // The Contains test also matches titles such as "Mrs". A passenger
                            // with a null title throws here, and the remaining prices are skipped.
                            var detayKisiler2 = detay.ReservationDetailCustomers.Where(r => r.Customer.Titler.Contains("Mr")).ToList();
                            foreach (var det in detayKisiler2)
                            {
                                det.BuyAmount = item.Price;
                                det.BuyPacketExt = item.PacketExtraPrice;
                            }
                        }
                        if (item.Type == 2)
                        {
                            var detayKisiler2 = new List<ReservationDetailCustomer>();
                            detayKisiler2 = detay.ReservationDetailCustomers.Where(r => r.Customer.Titler == "Chd").ToList();
                            if (detayKisiler2.Count > 0)
                            {
                                // The guard skips a child price whose index is past the last
                                // child. For example, with two "Chd" passengers, index 2 is
                                // ignored.
                                if (detayKisiler2.Count() > item.index)
                                {
                                    detayKisiler2[item.index].BuyAmount = item.Price;
                                    detayKisiler2[item.index].BuyPacketExt = item.PacketExtraPrice;
                                }
                            }
                        }
                    }
                }

                // Mirrors the buy branch, except that it fills SaleAmount and SalePacketExt.
                if (buysale == 1)
                {
                    foreach (var item in liste[0].PriceCustomer)
                    {
                        if (item.Type == 1)
                        {
                            var detayKisiler2 = detay.ReservationDetailCustomers.Where(r => r.Customer.Titler.Contains("Mr")).ToList();
                            foreach (var det in detayKisiler2)
                            {
                                det.SaleAmount = item.Price;
                                det.SalePacketExt = item.PacketExtraPrice;
                            }
                        }
                        if (item.Type == 2)
                        {
                            var detayKisiler2 = new List<ReservationDetailCustomer>();
                            detayKisiler2 = detay.ReservationDetailCustomers.Where(r => r.Customer.Titler == "Chd").ToList();
                            if (detayKisiler2.Count > 0)
                            {
                                if (detayKisiler2.Count() > item.index)
                                {
                                    detayKisiler2[item.index].SaleAmount = item.Price;
                                    detayKisiler2[item.index].SalePacketExt = item.PacketExtraPrice;
                                }

                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logging sits in its own try so that a failure while reporting the error cannot
                // escape the method.
                try
                {
                    var st = new StackTrace(ex, true);
                    AddError("TutarYaz()", st.ToString());
                }
                catch { }

            }

        }

        /// <summary>
        /// Returns the RecId of the first authority entry whose form name is "Reservations", or 0
        /// when the current authority list has none.
        /// </summary>
        static int GetRezYetkiKodu()
        {
            var yetki = BelteTixMain.AuthorityList.Where(yk => yk.FormName == "Reservations")
                        .Select(yk => new { RecId = yk.RecId })
                        .FirstOrDefault();
            int RezYetkiKodu = yetki != null ? yetki.RecId : 0;
            return RezYetkiKodu;
        }

        void barButtonItem8_ItemClick(object sender, ItemClickEventArgs e)
        {
            // When the record type is 0 and the transfer flag is set, the check is handed to
            // TransferControl and none of the voucher comparison below runs.
            if (recr.Type == 0 && transfer)
            {


                TransferControl();

            }
            else
            {


                // The maximum equals the row count, and the loop steps once per reservation, so
                // the bar fills as the last row is checked.
                progressBarControl1.Visible = true;
                this.progressBarControl1.EditValue = 0;
                this.progressBarControl1.Properties.Maximum = RezervasyonListControl.Count();
                this.progressBarControl1.Properties.Minimum = 0;
                var AllChangedTexts = new List<changedText>();
                foreach (var item in RezervasyonListControl)
                {
                    this.progressBarControl1.PerformStep();
                    this.progressBarControl1.Update();
                    this.progressBarControl1.Refresh();
                    var ValidData = new List<changedText>();
                    int ResType = 0;
                    // The status text maps to the service's type codes: "Yeni" to 1, "Değişiklik"
                    // to 2 and "İptal" to 3. Any other text stays 0.
                    if (item.Turu == "Yeni")
                        ResType = 1;
                    if (item.Turu == "Değişiklik")
                        ResType = 2;
                    if (item.Turu == "İptal")
                        ResType = 3;



                    // Runs the voucher check once; any exception, including a failed service call
                    // or missing data, ends the attempt and marks the reservation row as "Error".
                    while (true)
                    {
                        try
                        {//kontrol
                            ControlVoucherObject controlVoucher = new ControlVoucherObject();
                            controlVoucher.Voucher = item.VoucherNumber;
                            // Hotel, board and room ids come from the first passenger only, so a
                            // reservation with no passengers throws here and ends the check.
                            controlVoucher.CrossHotelId = item.RezervasyonMusteri[0].CrossHotelId;
                            controlVoucher.Adult = (int)item.Adult;
                            controlVoucher.Child = (int)item.Child;
                            controlVoucher.Baby = (int)item.Baby;
                            controlVoucher.CrossBoardId = item.RezervasyonMusteri[0].CrossBoardId;
                            controlVoucher.CrossRoomTypeId = item.RezervasyonMusteri[0].CrossRoomTypeId;
                            controlVoucher.RoomNumber = 1;
                            controlVoucher.CheckinDate = (DateTime)item.CheckInDate;
                            controlVoucher.CheckoutDate = (DateTime)item.CheckOutDate;
                            controlVoucher.ResType = ResType;
                            controlVoucher.SalesDate = (DateTime)item.SatisTarihi;
                            controlVoucher.Customers = new List<ControlVoucherCustomerObject>();
                            foreach (var cst in item.RezervasyonMusteri)
                            {
                                var custm = new ControlVoucherCustomerObject();
                                custm.FirstName = cst.FirstName;
                                custm.LastName = cst.LastName;
                                custm.Age = cst.Age;
                                controlVoucher.Customers.Add(custm);
                            }
                            // The service returns the fields that differ for this voucher. An
                            // empty list means nothing was reported.
                            ValidData = BelteTixMain.rClient.ControlVoucher(controlVoucher);
                            if (ValidData.Count > 0)
                            {
                                // Regions are filled only when the first passenger's hotel was
                                // resolved. OldRegion comes from bolgebul for that passenger.
                                if (item.RezervasyonMusteri[0].CrossHotelId > 0)
                                {


                                    ValidData.ForEach(c => c.OldRegion = bolgebul(item.RezervasyonMusteri[0]));
                                    foreach (var newv in ValidData)
                                    {
                                        if (newv.Field == "Hotel")
                                        {
                                            // For a reported hotel change, the new hotel is found
                                            // by exact name, and its subregion remark becomes
                                            // NewRegion. If that lookup throws, the message only
                                            // goes into the local variable and NewRegion stays
                                            // unset.
                                            if (BelteTixMain.hotelList.FirstOrDefault(c => c.HotelName == newv.NewValue) != null)
                                            {
                                                string reg = "";
                                                try
                                                {
                                                    reg = BelteTixMain.SubregionList.FirstOrDefault(h => h.RecId == (BelteTixMain.hotelList.FirstOrDefault(c => c.HotelName == newv.NewValue)).Region1.SubRegionId).Remark;
                                                    newv.NewRegion = reg;
                                                }
                                                catch (Exception ex)
                                                {
                                                    reg = ex.Message;
                                                }
                                            }
                                        }
                                    }

                                }

                                // Differences from every reservation are gathered here and
                                // exported together after the loop.
                                AllChangedTexts.AddRange(ValidData);
                            }



                        }
                        catch
                        {
                            item.ErrorMessage = "Error";
                            break;
                        }
                        break;
                    }
                    // A reservation with reported differences gets the same "Error" mark as one
                    // whose check threw, so ErrorMessage alone does not tell the two cases apart.
                    if (ValidData.Count > 0)
                    {
                        item.ErrorMessage = "Error";
                    }

                }
                // Resetting the bar after the loop leaves it empty for the next run.
                this.progressBarControl1.EditValue = 0;
                this.progressBarControl1.Properties.Maximum = 0;
                this.progressBarControl1.Properties.Minimum = 0;

                // ReservationType differences are dropped. Grouping on all six fields then merges
                // identical entries: two passengers of one voucher reporting the same hotel change
                // become a single row.
                AllChangedTexts = AllChangedTexts.Where(p => p.Field != "ReservationType").ToList()
                    .GroupBy(cl => new { cl.Field, cl.NewValue, cl.OldValue, cl.Voucher, cl.NewRegion, cl.OldRegion })
                    .Select(g => new changedText { Voucher = g.Key.Voucher, Field = g.Key.Field, NewValue = g.Key.NewValue, OldValue = g.Key.OldValue, NewRegion = g.Key.NewRegion, OldRegion = g.Key.OldRegion })
                    .ToList();
                // The merged list is handed to the export tool in xls format, with this form as
                // the owner.
                ExportExcelTool.ExportDocument(this, AllChangedTexts, "xls");

            }
        }
        private void barButtonItem9_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        /// <summary>
        /// Counts whole days only, so a partial day is dropped. For example, check-in at 14:00 and
        /// check-out seven days later at 10:00 is 6 days 20 hours, which gives 6. The result is
        /// negative when check-out is before check-in.
        /// </summary>
        int GecelemeBul(DateTime ci, DateTime co)
        {

            TimeSpan ts = co - ci;
            int g = Convert.ToInt32(ts.Days);
            return g;
        }
        /// <summary>
        /// Matches the Samo hotel text exactly against cached hotel names and returns 0 when no
        /// hotel matches.
        /// </summary>
        int GetHotelId(BelteTix.Samo.Data.SamoReservation cl)
        {
            int otelId = 0;
            var Od = BelteTixMain.hotelList.Where(p => p.HotelName == cl.Hotel).FirstOrDefault();
            if (Od != null)
            {
                otelId = Od.RecId;
            }
            return otelId;
        }

        /// <summary>
        /// Resolves the meal code against the board list's Code values and returns 0 when no board
        /// matches.
        /// </summary>
        int GetCrossBoardId(BelteTix.Samo.Data.SamoReservation cl)
        {
            int CnvId = 0;
            var Cnv = BelteTixMain.BoardList.Where(p => p.Code == cl.Meal).FirstOrDefault();
            if (Cnv != null)
            {
                CnvId = Cnv.RecId;
            }
            return CnvId;
        }

        /// <summary>
        /// Depends on otelodatipleri already holding the room types for this hotel, which
        /// ReadFromSamo loads before it maps rows. The result stays 0 when the hotel, the hotel's
        /// room types or a room whose Remark equals the Samo room text is missing.
        /// </summary>
        int GetCrossRoomTypeId(BelteTix.Samo.Data.SamoReservation cl)
        {
            int ODId = 0;

            var OnayliOtelId = GetHotelId(cl);
            if (OnayliOtelId > 0)
            {
                List<HotelRoomType> Odalar = otelodatipleri.Where(p => p.HotelId == OnayliOtelId).ToList();
                if (Odalar.Count > 0)
                {
                    var Od = Odalar.Where(p => p.Remark == cl.Room).FirstOrDefault();
                    if (Od != null)
                    {
                        ODId = Od.RecId;
                    }


                }

            }
            return ODId;
        }


        /// <summary>
        /// Fills riList from the Samo service for the selected date range and operator, then starts
        /// timer1.
        /// </summary>
        void ReadFromSamo()
        {
            string web = "";
            // The second entry of comboBoxEdit2 sends a fixed prefix as the service's web
            // argument. Every other selection sends an empty string.
            if (comboBoxEdit2.SelectedIndex == 1)
            {
                web = "FenriroUKR.";

            }


            // The day after the selected end date is passed as the upper bound of the range.
            var reservations = BelteTixMain.rClient.GetSamoReservations(Convert.ToDateTime(dateEdit1.DateTime), Convert.ToDateTime(dateEdit2.DateTime).AddDays(1), Convert.ToString(comboBoxEdit1.EditValue), web);
            riList = new List<ReservationImport>();
            // A non-blank voucher box keeps only reservations whose voucher equals the trimmed
            // text.
            if (!String.IsNullOrEmpty((textEdit1.Text ?? "").Trim()))
            {
                reservations = reservations.Where(p => p.Voucher == (textEdit1.Text ?? "").Trim()).ToList();
            }

            // Room types are requested only for hotels that appear in this result and exist in the
            // cached hotel list. With none, an empty list is used, so every room type id resolves
            // to 0.
            var hotels = reservations.GroupBy(p => p.Hotel).Select(c => c.Key).ToList();
            var hotelIds = BelteTixMain.hotelList.Where(p => hotels.Contains(p.HotelName)).ToList().Select(c => (int?)c.RecId).ToList();
            otelodatipleri = (hotelIds.Count > 0) ? BelteTixMain.rClient.GetHotelRoomTypelistAll(hotelIds) : new List<HotelRoomType>();
            // Status "CANCELLED" sets CancelReservation. Turu is "Yeni" only for "NEW", and every
            // other status becomes "İptal". Titles are rewritten with MRS replaced before MR, so
            // "MRS" becomes "Mr" rather than "MrS". CHD and INF become "Chd" and "Inf", which are
            // the forms TutarYaz filters on. PaxIndex is shifted to count from 1. DateBeg, DateEnd
            // and Born are read through Value, so a null in any of them throws. The first operator
            // in the list supplies every operator field.
            riList = reservations.Select(cl => new ReservationImport
            {
                Adi = cl.Name,
                AktarilmayacakOtel = false,
                AccomType = cl.AccomType,
                CancelDate = cl.CancelDate,
                confirmed = cl.confirmed,
                CancelReservation = cl.Status == "CANCELLED",
                CheckInDate = cl.DateBeg,
                CheckOutDate = cl.DateEnd,
                CrossBoardId = GetCrossBoardId(cl),
                CrossHotelId = GetHotelId(cl),
                CrossRoomTypeId = GetCrossRoomTypeId(cl),
                DontRecordMessage = "",
                varisHavaalaniKodu = cl.DTrgPortAlias,
                DonusHavaalaniKodu = cl.DSrcPortAlias,
                AccomAdultPax = cl.AccomAdultCount,
                DonusUcagiKodu = cl.BFlight,
                DonusUcusTarihi = cl.BDate,
                BirthDate = cl.Born,
                ErrorMessage = "",
                GecelemeSayisi = GecelemeBul(cl.DateBeg.Value, cl.DateEnd.Value),
                GidisUcakKodu = cl.DFlight,
                GidisHavaalaniKodu = cl.DSrcPortAlias,
                GidisUcusSaati = "",
                GidisUcusTarihi = cl.DDate,
                GroupId = 0,
                KalkisHavaalani = cl.DSrcPortAlias,
                AccomChildCount = cl.AccomChildCount,
                KayitVar = false,
                OdadakiKacinciKisi = cl.PaxIndex + 1,
                OdaSayisi = (int)cl.RoomCount,
                OperatorCode = BelteTixMain.operatorList.FirstOrDefault().OperatorCode,
                OperatorId = BelteTixMain.operatorList.FirstOrDefault().RecId,
                OpOdaTipi = cl.Room,
                OpOtelKodu = cl.Hotel,
                OpPansiyonTipi = cl.Meal,
                Opsiyonlu = 0,
                ReservationRecId = 0,
                ResInfo = "",
                SatisTarihi = cl.ResDate,
                SiraNo = 0,
                Soyadi = cl.Surname,
                TextOperatorCode = BelteTixMain.operatorList.FirstOrDefault().OperatorCode,
                TrType = "",
                Turu = cl.Status == "NEW" ? "Yeni" : "İptal",
                Unvan = cl.MrMrs.Replace("MRS", "Mr").Replace("MR", "Mr").Replace("CHD", "Chd").Replace("INF", "Inf"),
                VarisUcusSaati = "",
                VoucherNumber = cl.Voucher,
                VoucherRemark = cl.Note,
                Yasi = Convert.ToInt32(BelteTixMain.AgeCalc(DateTime.Today, cl.Born.Value)),
            }).ToList();
            timer1.Start();
        }


        void gridControl5_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Replaces every result list so nothing from a previous run carries into the new read.
        /// </summary>
        void simpleButton1_Click(object sender, EventArgs e)
        {
            GC.Collect();
            ErrorList = new List<Errors>();
            riList = new List<ReservationImport>();
            RezervasyonList = new List<TextRezervasyon>();
            RezervasyonListControl = new List<TextRezervasyon>();
            AktarilanKayitlar = new List<Reservation>();
            HataliKayitlar = new List<Reservation>();
            AktarilmayanKayitlar = new List<TextRezervasyon>();

            // The wait cursor is set before the service call, which runs on this thread.
            this.Cursor = Cursors.WaitCursor;
            riList.Clear();
            Samo = true;
            ReadFromSamo();


            timer1.Start();

        }

        /// <summary>
        /// Fills gridColumn2 only when its cell is empty. The hotel name comes from the first
        /// passenger's CrossHotelId. Rows with no passengers, an unresolved hotel id or an unknown
        /// hotel keep an empty cell.
        /// </summary>
        private void gridView1_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            if (e.Column == gridColumn2)
            {
                if (string.IsNullOrEmpty(Convert.ToString(e.Value)))
                {
                    TextRezervasyon Rez = (TextRezervasyon)e.Row;
                    if (Rez != null && Rez.RezervasyonMusteri.Any())
                    {

                        if (Rez.RezervasyonMusteri[0].CrossHotelId > 0)
                        {
                            var Otel = BelteTixMain.hotelList.Where(p => p.RecId == Rez.RezervasyonMusteri[0].CrossHotelId).FirstOrDefault();
                            if (Otel != null)
                            {
                                e.Value = Otel.HotelName;
                            }
                        }



                    }
                }

            }



        }



    }
}
