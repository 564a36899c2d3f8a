/*
 * Checks imported text reservations against the booking service and reads fixed-width reservation
 * text files into import rows. The button handler filters RezervasyonListControl by hotel and room
 * types and sends one ControlVoucher request per voucher. It gathers every reported difference,
 * adds the result of one ControlRenlatorVoucher call over the same vouchers and exports the merged
 * list to an xls file. The hotel lookup handler reloads HotelRoomTypeBinding so the room type
 * filter matches the chosen hotel. GetLuccaText reads a text file twice, first to count the
 * flagged lines per voucher, then to build one ReservationImport per long line, which it appends
 * to riList.
 */
namespace BelteTix
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Ribbon;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using Renlator.Library;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraLayout;
    using DevExpress.XtraLayout.Utils;


    using Renlator.Library.Extensions;
    using DevExpress.XtraBars.Docking2010;
    using DevExpress.Utils;
    using BelteTix.Data;
    using System.Net.Mail;
    using Chilkat;
    using System.Xml.Serialization;

    using System.Web.Services.Discovery;
    using System.Net.NetworkInformation;
    
    


    public partial class TextIntegrationForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Validates the two control dates, filters the reservation list, checks each voucher with
        /// the service while advancing the progress bar, then exports the differences. Per-voucher
        /// failures only mark that row's ErrorMessage. Errors outside the per-voucher try, such as
        /// in the filters or the final service call, leave this handler.
        /// </summary>
        private void simpleButton2_Click_1(object sender, EventArgs e)
        {
            if (ControlDate1.EditValue == null || ControlDate2.EditValue == null || Convert.IsDBNull(ControlDate1.EditValue) || Convert.IsDBNull(ControlDate2.EditValue))
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Tarih alanlarını doldurunuz"));
            }
            else
            {
                int HotelID = 0;

                // Empty means no room type filter. Otherwise it holds the combo's edit value,
                // which is split on commas further down.
                string Rooms = "";

                // A null or DBNull edit value skips this test and HotelID stays 0.
                // 0 leaves the hotel filter off.
                if (Convert.IsDBNull(HotelControlLookUp.EditValue) == false && HotelControlLookUp.EditValue != null)
                {
                    HotelID = Convert.ToInt32(HotelControlLookUp.EditValue);
                }

                if (string.IsNullOrEmpty(RoomTypeControlCombo.Text) == false)
                {
                    Rooms = RoomTypeControlCombo.EditValue.ToString();
                }

                
                // Each filter below builds a new list with Where/ToList, so RezervasyonListControl
                // itself is never reordered or shortened. With no filter set, ctrllist is that
                // same list.
                List<TextRezervasyon> ctrllist = RezervasyonListControl;



                if (HotelID > 0)
                {
                    // Both filters read RezervasyonMusteri[0] outside any try, so every
                    // reservation needs at least one customer by this point.
                    ctrllist = ctrllist.Where(p => p.RezervasyonMusteri[0].CrossHotelId == HotelID).ToList();
                }

                if (Rooms != "")
                {
                    List<int> rooms = Rooms.StringToList(',');
                    ctrllist = ctrllist.Where(p => rooms.Contains(p.RezervasyonMusteri[0].CrossRoomTypeId)).ToList();
                }


                



                panelControl2.Visible = false;
                progressBarControl1.Visible = true;
                progressBarControl1.EditValue = 0;
                // The bar's range is the number of filtered vouchers, so it fills in step with the
                // loop below. An empty list gives a range of 0 to 0.
                progressBarControl1.Properties.Maximum = ctrllist.Count();
                progressBarControl1.Properties.Minimum = 0;



                List<changedText> changedList = new List<changedText>();


                foreach (TextRezervasyon I in ctrllist)
                {
                    



                    // The loop runs on the UI thread, so Update and Refresh force a repaint that
                    // would otherwise wait until the handler returns.
                    progressBarControl1.PerformStep();
                    progressBarControl1.Update();
                    progressBarControl1.Refresh();


                    // Reset for every voucher, so the check after the loop only sees this
                    // voucher's differences.
                    List<changedText> ctrl = new List<changedText>();

                    // Maps the row's Turu text to the numeric type sent to the service: 1, 2 or 3.
                    // Any other text sends 0.
                    int ResType = 0;
                    if (I.Turu == "Yeni") { ResType = 1; }
                    if (I.Turu == "Değişiklik") { ResType = 2; }
                    if (I.Turu == "İptal") { ResType = 3; }


                    // Any exception in the block marks the row as "Error" and ends the check of
                    // this voucher through "break". The loop also ends through "break" after
                    // ControlVoucher returns, so the block runs once per voucher.
                    while (true)
                    {
                        try
                        {
                            ControlVoucherObject cvo = new ControlVoucherObject();
                            // The hotel, board and room type ids come from the first customer
                            // only, and RoomNumber is always sent as 1.
                            cvo.Voucher = I.VoucherNumber;
                            cvo.CrossHotelId = I.RezervasyonMusteri[0].CrossHotelId;
                            // These ".Value" reads throw when a count or date is null. That throw
                            // is caught below and the row is marked as "Error".
                            cvo.Adult = (int)I.Adult.Value;
                            cvo.Child = (int)I.Child.Value;
                            cvo.Baby = (int)I.Baby.Value;
                            cvo.CrossBoardId = I.RezervasyonMusteri[0].CrossBoardId;
                            cvo.CrossRoomTypeId = I.RezervasyonMusteri[0].CrossRoomTypeId;
                            cvo.RoomNumber = 1;
                            cvo.CheckinDate = I.CheckInDate.Value;
                            cvo.CheckoutDate = I.CheckOutDate.Value;
                            cvo.ResType = ResType;
                            cvo.SalesDate = I.SatisTarihi.Value;
                            cvo.Customers = new List<ControlVoucherCustomerObject>();
                            // Every customer on the reservation goes into the request with name
                            // and age.
                            foreach (TextRezervasyonMusteri mus in I.RezervasyonMusteri)
                            {
                                ControlVoucherCustomerObject cvco = new ControlVoucherCustomerObject();
                                cvco.FirstName = mus.FirstName;
                                cvco.LastName = mus.LastName;
                                cvco.Age = mus.Age;
                                cvo.Customers.Add(cvco);
                            }

                            // The service returns one changedText per field that differs. An empty
                            // list means the voucher matched.
                            ctrl = BelteTixMain.rClient.ControlVoucher(cvo);
                            if (ctrl.Count > 0)
                            {
                                // Region details are added only when the first customer has a
                                // positive hotel id.
                                if (I.RezervasyonMusteri[0].CrossHotelId > 0)
                                {
                                    // Each difference gets the region that bolgebul gives for the
                                    // first customer as its OldRegion.
                                    ctrl.ForEach(c => c.OldRegion = bolgebul(I.RezervasyonMusteri[0]));
                                    foreach (changedText newv in ctrl)
                                    {
                                        // Only "Hotel" differences get a NewRegion, and only when
                                        // some hotel in hotelList has exactly the new value as its
                                        // name.
                                        if (newv.Field == "Hotel")
                                        {

                                            if (BelteTixMain.hotelList.FirstOrDefault(c => c.HotelName == newv.NewValue) != null)
                                            {
                                                string Region = "";
                                                try
                                                {
                                                    // Finds the first hotel with that name, takes its
                                                    // Region1.SubRegionId and reads the Remark of the
                                                    // matching sub-region. If any step yields null, the
                                                    // exception is caught. Its message lands in the
                                                    // local Region only, so NewRegion stays unset.
                                                    Region = BelteTixMain.SubregionList.FirstOrDefault(h => h.RecId == BelteTixMain.hotelList.FirstOrDefault(c => c.HotelName == newv.NewValue).Region1.SubRegionId).Remark;
                                                    newv.NewRegion = Region;
                                                }
                                                catch (Exception ex)
                                                {
                                                    Region = ex.Message;
                                                }


                                            }
                                        }
                                    }




                                }
                                // Differences are gathered across all vouchers before export, and
                                // are added even when the hotel id is 0.
                                changedList.AddRange(ctrl);
                            }




                        }
                        catch
                        {
                            I.ErrorMessage = "Error";
                            break;
                        }
                        break;
                    }
                    // After the loop, ctrl holds the service's answer for this voucher, or stays
                    // empty when the call failed. Any difference also marks the row.
                    if (ctrl.Count > 0)
                    {
                        I.ErrorMessage = "Error";
                    }


                }



                // Sets the bar back to an empty range once the loop is done.
                progressBarControl1.EditValue = 0;
                progressBarControl1.Properties.Maximum = 0;
                progressBarControl1.Properties.Minimum = 0;

                // Removes duplicates by grouping on the six fields shown and rebuilding one
                // changedText per group. Two identical differences for the same voucher become one
                // row. Any other property of changedText is dropped here.
                changedList = changedList.GroupBy(cl => new { cl.Field, cl.NewValue, cl.OldValue, cl.Voucher, cl.NewRegion, cl.OldRegion}) 
                .Select(g =>new changedText{ Voucher = g.Key.Voucher, Field = g.Key.Field, NewValue = g.Key.NewValue, OldValue = g.Key.OldValue, NewRegion = g.Key.NewRegion, OldRegion = g.Key.OldRegion }).ToList();

                List<string> VouchersC = new List<string>();
                // Carries the voucher numbers of the filtered list, in the same order, into the
                // second check.
                VouchersC = ctrllist.Select(s => s.VoucherNumber).ToList();
                // Wide default bounds for the sales date filter when the sales date fields are
                // empty. Day and month are both 01, so the parse does not depend on their order in
                // the current culture.
                DateTime Sales1 = Convert.ToDateTime("01.01.2000");
                DateTime Sales2 = Convert.ToDateTime("01.01.2090");
                if (Convert.IsDBNull(SalesDate1.EditValue) == false && SalesDate1.EditValue != null)
                {
                    Sales1 = Convert.ToDateTime(SalesDate1.EditValue);
                }

                if (Convert.IsDBNull(SalesDate2.EditValue) == false && SalesDate2.EditValue != null)
                {
                    Sales2 = Convert.ToDateTime(SalesDate2.EditValue);
                }
                // The second check only runs when at least one voucher passed the filters.
                if (VouchersC.Count > 0)
                {
                    if (!Convert.IsDBNull(ctrllist[0].OperatorId))
                    {
                        // One call covers the whole list and uses the operator of the first
                        // filtered reservation. A null OperatorId is sent as 0, and an empty pax
                        // field as 0. The service result is appended after deduplication, so it is
                        // not grouped with the per-voucher differences.
                        List<changedText> BelteTixVoucher1 = BelteTixMain.rClient.ControlRenlatorVoucher(ctrllist[0].OperatorId.GetValueOrDefault(), Convert.ToInt32(PaxSpinEdit.EditValue ?? 0), Convert.ToDateTime(ControlDate1.EditValue), Convert.ToDateTime(ControlDate2.EditValue), VouchersC, Rooms, HotelID, Sales1, Sales2);
                        changedList.AddRange(BelteTixVoucher1);
                    }

                }
                



                // Exports the merged differences as xls, including when the list is empty.
                ExportExcelTool.ExportDocument(this, changedList, "xls");

            }

         


        }



        private void HotelControlLookUp_EditValueChanged(object sender, EventArgs e)
        {
            // Clears the old hotel's room types first, so an empty hotel selection leaves the list
            // empty.
            HotelRoomTypeBinding.Clear();
            // As above, a null or DBNull value loads no room types.
            if (Convert.IsDBNull(HotelControlLookUp.EditValue) == false && HotelControlLookUp.EditValue != null)
            {
                HotelRoomTypeBinding.DataSource = BelteTixMain.rClient.GetHotelRoomTypelist(Convert.ToInt32(HotelControlLookUp.EditValue));
            }
        }

        
        /// <summary>
        /// Parses a fixed-width text file into ReservationImport rows appended to riList. Paths
        /// containing ".xls" or ".csv" and missing files add nothing. A non-numeric date or count
        /// field throws out of this method, because only the age parse has a try.
        /// </summary>
        private void GetLuccaText(string filePath)
        {
            if (filePath.ToLower().Contains(".xls"))
            {
                
            }
            else
            {
                if (filePath.ToLower().Contains(".csv"))
                {
                  
                    return;
                }


              

                if (File.Exists(filePath) == false)
                {
                    return;
                }
                ReservationImport Resim = new ReservationImport();
                List<string> Vouchers = new List<string>();




                string text = "";
                using (System.IO.StreamReader rdr = new StreamReader(filePath))
                {
                    // First pass: collects the voucher number of each line of at least 150
                    // characters whose character at index 148 is "1". A voucher that appears on
                    // three such lines is in the list three times.
                    while ((text = rdr.ReadLine()) != null)
                    {
                        if (!string.IsNullOrEmpty(text))
                        {
                            if (text.Length >= 150)
                            {
                                if (text.Substring(148, 1) == "1")
                                {

                                    Vouchers.Add(text.Substring(0, 9).Trim());
                                }
                            }
                        }
                    }
                }



                // Second pass: each non-empty line of at least 150 characters becomes one row.
                using (System.IO.StreamReader rdr = new StreamReader(filePath))
                {

                    int counter = 1;
                    string line = string.Empty;
                    while ((line = rdr.ReadLine()) != null)
                    {
                        if (!string.IsNullOrEmpty(line))
                        {
                            if (line.Length >= 150)
                            {

                                
                                // SiraNo numbers only the lines accepted as rows, starting at 1,
                                // so skipped short lines leave no gaps.
                                Resim.SiraNo = counter;
                                counter++;



                                // The voucher number is the first 9 characters, trimmed, and
                                // matches the key used in the first pass.
                                Resim.VoucherNumber = line.Substring(0, 9).Trim();
                                // Reads from index 161 to the end of the line. A line of 150 to
                                // 160 characters gets an empty ResInfo.
                                Resim.ResInfo = line.Length >= 161 ? line.Substring(161, line.Length-161).Trim() : "";
                                // "ST" at 149–150 marks a cancellation, and "A" at 150 marks a new
                                // booking. They cannot both match, because "ST" puts "T" at index
                                // 150. If neither matches, Turu keeps the new object's value.
                                if (line.Substring(149, 2).Trim() == "ST")
                                {
                                    Resim.Turu = "İptal";
                                    Resim.CancelReservation = true;
                                }
                                if (line.Substring(150, 1).Trim() == "A")
                                {
                                    Resim.Turu = "Yeni";
                                }

                                Resim.RecId = 0;
                                Resim.ReservationRecId = 0;
                                Resim.AccomAdultPax = 0;
                                Resim.AccomChildCount = 0;


                                // Dates are day, month and two-digit year at fixed offsets with
                                // one-character gaps between them. The year is "20" plus those two
                                // digits, so it always falls between 2000 and 2099.
                                Resim.CheckInDate = new DateTime(Convert.ToInt32("20" + line.Substring(63, 2).Trim()), Convert.ToInt32(line.Substring(60, 2).Trim()), Convert.ToInt32(line.Substring(57, 2).Trim()));
                                Resim.CheckOutDate = new DateTime(Convert.ToInt32("20" + line.Substring(72, 2).Trim()), Convert.ToInt32(line.Substring(69, 2).Trim()), Convert.ToInt32(line.Substring(66, 2).Trim()));


                                Resim.OpOtelKodu = line.Substring(42, 7).Trim();
                                // A voucher flagged on exactly one line takes its room count from
                                // index 116. Otherwise the room count is the number of flagged
                                // lines for that voucher. For example, three flagged lines give 3,
                                // and a voucher with no flagged line gets 0.
                                if (Vouchers.Where(p => p == Resim.VoucherNumber).Count() == 1)
                                {
                                    Resim.OdaSayisi = Convert.ToInt32(line.Substring(116, 1).Trim());
                                }
                                else
                                {
                                    Resim.OdaSayisi = Vouchers.Where(p => p == Resim.VoucherNumber).Count();
                                }
                                Resim.OpOdaTipi = line.Substring(49, 5).Trim();
                                Resim.OpPansiyonTipi = line.Substring(54, 3).Trim();
                                Resim.TextOperatorCode = "";

                                if (string.IsNullOrEmpty(Resim.VoucherNumber) == false)
                                {
                                    // The first character of the voucher picks an operator code,
                                    // and the matching RecId in operatorList is used. Other first
                                    // characters leave OperatorId as the new object has it.
                                    switch (Resim.VoucherNumber.Substring(0, 1))
                                    {
                                        case "A":
                                            Resim.OperatorId = BelteTixMain.operatorList.Where(p => p.OperatorCode=="ETI AT").Select(s => s.RecId).FirstOrDefault();
                                            break;
                                        case "C":
                                            Resim.OperatorId = BelteTixMain.operatorList.Where(p => p.OperatorCode == "ETI CH").Select(s => s.RecId).FirstOrDefault();
                                            break;
                                        case "D":
                                            Resim.OperatorId = BelteTixMain.operatorList.Where(p => p.OperatorCode == "ETI SL").Select(s => s.RecId).FirstOrDefault();
                                            break;
                                        case "E":
                                            Resim.OperatorId = BelteTixMain.operatorList.Where(p => p.OperatorCode == "ETI SV").Select(s => s.RecId).FirstOrDefault();
                                            break;
                                        case "8":
                                            Resim.OperatorId = BelteTixMain.operatorList.Where(p => p.OperatorCode == "ETI HU").Select(s => s.RecId).FirstOrDefault();
                                            break;

                                        case "7":
                                            Resim.OperatorId = BelteTixMain.operatorList.Where(p => p.OperatorCode == "ETI CZ").Select(s => s.RecId).FirstOrDefault();
                                            break;

                                    }
                                }


                                // When no case set an operator, or the lookup gave null, the row
                                // falls back to recr.OperatorRecId.
                                if (Resim.OperatorId == null) 
                                {
                                    Resim.OperatorId = recr.OperatorRecId;
                                }
                                
                                // Nights are whole days between check-in and check-out, so a stay
                                // from the 10th to the 17th counts 7.
                                TimeSpan ts = (Resim.CheckOutDate.Value - Resim.CheckInDate.Value);
                                Resim.GecelemeSayisi = Convert.ToInt32(ts.Days);
                                Resim.SatisTarihi = new DateTime(Convert.ToInt32("20" + line.Substring(157, 2).Trim()), Convert.ToInt32(line.Substring(154, 2).Trim()), Convert.ToInt32(line.Substring(151, 2).Trim()));
                                // The guest's position within the room is read from index 147–148.
                                Resim.OdadakiKacinciKisi = Convert.ToInt32(line.Substring(147, 2).Trim());
                                // Only MR, MRS, CHD and INF set Unvan. Any other title leaves it
                                // unset.
                                string unvan = line.Substring(9, 3).Trim();
                                if (unvan == "MR") { Resim.Unvan = "Mr"; }
                                if (unvan == "MRS") { Resim.Unvan = "Mrs"; }
                                if (unvan == "CHD") { Resim.Unvan = "Chd"; }
                                if (unvan == "INF") { Resim.Unvan = "Inf"; }

                                // The name field is index 14 to 38, with surname before the comma.
                                // "X,Y" gives Soyadi "X" and Adi "Y", and "X" alone gives Soyadi
                                // "X" with an empty Adi. With more than one comma, neither field
                                // is set.
                                string AdSoyad = line.Substring(14, 25).Trim();
                                string[] words = AdSoyad.Split(new char[] { ',' });
                                if (words.Count() == 2)
                                {
                                    Resim.Adi = words[1].Trim();
                                    Resim.Soyadi = words[0].Trim();
                                }
                                if (words.Count() == 1)
                                {
                                    Resim.Soyadi = words[0].Trim();
                                    Resim.Adi = "";
                                }
                                if (words.Count() == 0)
                                {
                                    Resim.Adi = "";
                                    Resim.Soyadi = AdSoyad.Trim();
                                }
                        
                                try
                                {
                                    // Age is at index 39–40. BirthDate is that many years before
                                    // check-in, so age 30 gives a date thirty years earlier. A
                                    // blank or non-numeric age sets both fields to null instead of
                                    // failing the whole file.
                                    Resim.Yasi = Convert.ToInt32(line.Substring(39, 2).Trim());
                                    Resim.BirthDate = (Resim.CheckInDate.HasValue ? Resim.CheckInDate.GetValueOrDefault() : DateTime.Today).AddYears(Resim.Yasi.GetValueOrDefault() * -1);
                                }
                                catch
                                {
                                    Resim.BirthDate = null;
                                    Resim.Yasi = null;
                                }

                                Resim.Transfer = "";
                                Resim.TrType = "";
                                // The raw line is kept on the row together with the parsed fields.
                                Resim.FullRowText = line;


                                // Flight data is parsed only when the outbound year digits at
                                // index 92–93 are not blank. Otherwise placeholders "???" are
                                // used, and the flight dates fall back to the stay dates.
                                if (line.Substring(92, 2) != "  ")
                                {
                                    Resim.GidisHavaalaniKodu = line.Substring(107, 3).Trim();
                                    Resim.GidisUcakKodu = line.Substring(78, 8).Trim();
                                    Resim.GidisUcusSaati = line.Substring(95, 5).Trim();
                                    Resim.GidisUcusTarihi = new DateTime(Convert.ToInt32("20" + line.Substring(92, 2).Trim()), Convert.ToInt32(line.Substring(89, 2).Trim()), Convert.ToInt32(line.Substring(86, 2).Trim()));

                                    Resim.DonusHavaalaniKodu = line.Substring(141, 3).Trim();
                                    Resim.DonusUcagiKodu = line.Substring(120, 8).Trim();
                                    Resim.DonusUcusTarihi = new DateTime(Convert.ToInt32("20" + line.Substring(134, 2).Trim()), Convert.ToInt32(line.Substring(131, 2).Trim()), Convert.ToInt32(line.Substring(128, 2).Trim()));
                                    Resim.varisHavaalaniKodu = line.Substring(137, 3).Trim();
                                    Resim.VarisUcusSaati = "";
                                    Resim.KalkisHavaalani = line.Substring(111, 3).Trim();
                                }
                                else
                                {
                                    Resim.GidisHavaalaniKodu = "???";
                                    Resim.GidisUcakKodu = "???";
                                    Resim.GidisUcusSaati = "";
                                    Resim.GidisUcusTarihi = Resim.CheckInDate;

                                    Resim.DonusHavaalaniKodu = "???";
                                    Resim.DonusUcagiKodu = "???";
                                    Resim.DonusUcusTarihi = Resim.CheckOutDate;
                                    Resim.varisHavaalaniKodu = "???";
                                    Resim.VarisUcusSaati = "";
                                    Resim.KalkisHavaalani = "???";
                                }
                                
                                // Opsiyonlu is 1 when index 118 holds "O", and 0 for anything
                                // else.
                                Resim.Opsiyonlu = line.Substring(118, 1).Trim()=="O"?1:0;
                                riList.Add(Resim);
                                
                                // A fresh object for the next line, so each row added to riList is
                                // a separate instance.
                                Resim = new ReservationImport();


                            }
                        }
                    }
                }
            }
        }
    }
}
