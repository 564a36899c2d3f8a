/*
 * Parses semicolon-separated reservation text files in two column layouts into `data` rows in
 * dtlist, then turns each row into a ReservationImport appended to riList. Lines with the expected
 * field count (31 in ReadGermanyText, 27 in ReadSummerText) become rows; once a row exists, any
 * other line is appended to the last row's Remark unless it holds "EOF" or a form-feed character.
 * Remarks are then shared between rows with the same FaturaNumarasi before conversion. Both
 * methods use form state (dtlist, riList, recr.OperatorRecId), BelteTixMain.operatorList and the
 * tarihecevir date helper, and add to the lists without clearing them. ReadSummerText also
 * reclassifies the records in riList whose voucher number falls into more than one group.
 */
using DevExpress.XtraEditors;
using BelteTix.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace BelteTix
{
    /// <summary>
    /// Represents the TextIntegrationForm class.
    /// </summary>
    public partial class TextIntegrationForm : XtraForm
    {
        /// <summary>
        /// Reads the German text file and processes its contents.
        /// </summary>
        /// <param name="filePath">The file path of the German text file.</param>
        private void ReadGermanyText(string filePath)
        {
            // Sets the form's alltours flag before any line is read, so it is set even if reading
            // later throws.
            this.alltours = true;

            // Opened with StreamReader's default encoding, unlike ReadSummerText, which forces
            // iso-8859-9.
            using (System.IO.StreamReader file = new System.IO.StreamReader(filePath))
            {
            string ts;
            while ((ts = file.ReadLine()) != null)
            {
                // Only a line with exactly 31 fields, i.e. 30 semicolons, is a guest row; any
                // other line counts as continuation text for the previous row.
                if (ts.Split(';').Count() == 31)
                {
                    string[] detay = ts.Split(';');
                    data dt = new data();
                    dt.FullRowText = ts;
                    dt.Remark = "";
                    // i walks the fields in column order, so the order of the assignments below is
                    // the file layout; inserting or moving one line shifts every later field.
                    int i = 0;
                    dt.FaturaNumarasi = detay[i]; i++;
                    dt.rezervasyonDurumu = detay[i]; i++;
                    dt.Reservationstatus = detay[i]; i++;
                    dt.InternerKenner = detay[i]; i++;
                    dt.InternerKenner2 = detay[i]; i++;
                    dt.OptionAnfrWiedervl = detay[i]; i++;
                    dt.Filler = detay[i]; i++;
                    dt.Filler2 = detay[i]; i++;
                    dt.Filler3 = detay[i]; i++;
                    dt.FromTo = detay[i]; i++;
                    dt.ToFrom = detay[i]; i++;
                    dt.FlightNumberArrival = detay[i]; i++;
                    dt.FlightNumberDeparture = detay[i]; i++;
                    dt.ArrFromTime = detay[i]; i++;
                    dt.ArrToTime = detay[i]; i++;
                    dt.DepFromTime = detay[i]; i++;
                    dt.DepToTime = detay[i]; i++;
                    dt.HotelName = detay[i]; i++;
                    dt.RoomNumber = detay[i]; i++;
                    dt.RoomType = detay[i]; i++;
                    dt.Board = detay[i]; i++;
                    dt.Pax = detay[i]; i++;
                    dt.InfPax = detay[i]; i++;
                    dt.ArrivalDate = detay[i]; i++;
                    dt.DepartureDate = detay[i]; i++;
                    dt.NumberOfAccommodationDays = detay[i]; i++;
                    dt.Titler = detay[i]; i++;
                    // A blank title (empty or whitespace) becomes "Grp".
                    if (string.IsNullOrEmpty(dt.Titler)) { dt.Titler = "Grp"; }
                    if (string.IsNullOrWhiteSpace(dt.Titler)) { dt.Titler = "Grp"; }
                    // Replace works on substrings, so "HER" becomes "Mr" and "FRAU" would become
                    // "MrsU".
                    dt.Titler = dt.Titler.Replace("FRA", "Mrs").Replace("HER", "Mr").Replace("KIN", "Chd").Replace("INF", "Inf");
                    dt.LastNameFirstName = detay[i]; i++;
                    dt.BirthDate = detay[i]; i++;
                    dt.SalesDate = detay[i]; i++;
                    dt.Country = detay[i]; i++;
                    bool dtnull = false;
                    // For a birth date longer than 3 trimmed characters, the two-digit year at
                    // positions 6–7 gets a century: "19" if it exceeds the current two-digit year,
                    // otherwise "20"; e.g. "05.03.85" becomes "05.03.1985" while the current
                    // year's digits are below 85. A too-short string makes Substring throw, which
                    // is swallowed; the value is then parsed with the current culture, rewritten
                    // as a short date, and dtnull marks it done.
                    if (!string.IsNullOrEmpty(dt.BirthDate)) { if (dt.BirthDate.Trim().Length > 3) { try { if (Convert.ToInt32(dt.BirthDate.Substring(6, 2)) > Convert.ToInt32(DateTime.Now.ToString("yy"))) { dt.BirthDate = dt.BirthDate.Substring(0, 6) + "19" + dt.BirthDate.Substring(6, 2); } else { dt.BirthDate = dt.BirthDate.Substring(0, 6) + "20" + dt.BirthDate.Substring(6, 2); } } catch { }; dt.BirthDate = Convert.ToDateTime((dt.BirthDate)).ToShortDateString(); dtnull = true; } }
                    dt.ArrivalDate = tarihecevir(dt.ArrivalDate, new DateTime(1900, 1, 1)).ToShortDateString();
                    // Blank birth dates also set dtnull, so the branch below runs only for
                    // non-blank values of at most 3 trimmed characters, e.g. "7".
                    if (string.IsNullOrEmpty(dt.BirthDate)) { dtnull = true; }
                    if (string.IsNullOrWhiteSpace(dt.BirthDate)) { dtnull = true; }

                    if (!dtnull)
                    {
                        if (string.IsNullOrEmpty(dt.BirthDate)) { dt.BirthDate = "0"; }
                        if (string.IsNullOrWhiteSpace(dt.BirthDate)) { dt.BirthDate = "0"; }

                        // Such a short value is read as an age in years; text that is not an
                        // integer throws FormatException.
                        dt.Yasi = Convert.ToInt32(dt.BirthDate);
                        // With a real arrival date, the age text is turned into a date by
                        // tarihecevir relative to the arrival.
                        if (Convert.ToDateTime(dt.ArrivalDate) != new DateTime(1900, 1, 1)) { if (!string.IsNullOrEmpty(dt.BirthDate)) { if (!string.IsNullOrWhiteSpace(dt.BirthDate)) { dt.BirthDate = tarihecevir(dt.BirthDate, Convert.ToDateTime(dt.ArrivalDate)).ToShortDateString(); } } }

                    }
                    // Yasi is nullable; when it is unset or 0, the age is computed by AgeCalc from
                    // arrival and birth date, but only when arrival is not the 1900 marker and a
                    // birth date exists.
                    if (dt.Yasi.GetValueOrDefault() == 0)
                    {
                        if (Convert.ToDateTime(dt.ArrivalDate) != new DateTime(1900, 1, 1))
                        {
                            if (!string.IsNullOrEmpty(dt.BirthDate))
                            {
                                if (!string.IsNullOrWhiteSpace(dt.BirthDate))
                                {
                                    dt.Yasi = Convert.ToInt32(BelteTixMain.AgeCalc(Convert.ToDateTime(dt.ArrivalDate), Convert.ToDateTime(dt.BirthDate)));
                                }
                            }
                        }

                    }
                    // Departure and sale dates are parsed with the arrival date as the reference
                    // value for tarihecevir.
                    dt.DepartureDate = tarihecevir(dt.DepartureDate, Convert.ToDateTime(dt.ArrivalDate)).ToShortDateString();
                    dt.SalesDate = tarihecevir(dt.SalesDate, Convert.ToDateTime(dt.ArrivalDate)).ToShortDateString();
                    dtlist.Add(dt);
                }
                else
                {
                    // Continuation lines before the first guest row are dropped.
                    if (dtlist.Count > 0)
                    {
                        // Lines containing "EOF" or character 12 (form feed) are skipped rather
                        // than added to the remark.
                        if (ts.Contains("EOF") || ts.Contains((Convert.ToChar(12).ToString()))) { continue; }

                        // Appended directly, with no separator between successive lines.
                        dtlist.LastOrDefault().Remark += ts;
                    }
                }
            }
            }
            // One entry per distinct voucher number.
            var grp = dtlist.GroupBy(c => c.FaturaNumarasi).Select(g => g.Key).ToList();
            foreach (var item in grp)
            {
                // Every row of a voucher receives all its non-empty remarks joined by spaces in
                // list order; rows with "A" and "B" both end up with "A B". Vouchers with no
                // remark are left as they are.
                var remarks = dtlist.Where(c => c.FaturaNumarasi == item && !string.IsNullOrEmpty(c.Remark)).Select(r => r.Remark).ToList();

                if (remarks.Any())
                {
                    string remark = (string.Join(" ", remarks));
                    dtlist.Where(c => c.FaturaNumarasi == item).ToList().ForEach(r => r.Remark = remark);
                }
            }
            // cnt numbers the records 1, 2, 3… in dtlist order for SiraNo.
            int cnt = 1;
            foreach (var item in dtlist)
            {

                ReservationImport ri = new ReservationImport();
                ri.FullRowText = item.FullRowText;
                ri.AccomAdultPax = 0;
                ri.AccomChildCount = 0;
                ri.AccomType = "";
                // The name is split at the comma: "Muller, Hans" gives Soyadi "Muller" and Adi
                // "Hans"; without a comma the whole value is the surname and Adi is empty.
                ri.Adi = item.LastNameFirstName.Split(',').Count() > 1 ? item.LastNameFirstName.Split(',')[1].ToString().Trim() : "";
                ri.Soyadi = item.LastNameFirstName.Split(',').Count() > 0 ? item.LastNameFirstName.Split(',')[0].ToString().Trim() : "";
                ri.AktarilmayacakOtel = false;
                // A blank birth date becomes 1900-01-01.
                ri.BirthDate = !string.IsNullOrWhiteSpace(item.BirthDate) ? Convert.ToDateTime(item.BirthDate) : new DateTime(1900, 1, 1);
                ri.BuyAmount = 0;
                ri.BuyRemark = item.Remark;
                ri.CancelDate = "";
                // Status checks are substring matches: "STO" marks a cancellation and "UMS" a
                // passive record.
                ri.CancelReservation = item.rezervasyonDurumu.Contains("STO");
                ri.Passive = item.rezervasyonDurumu.Contains("UMS");
                // These round-trip the short-date strings built above, so they parse under the
                // same current culture.
                ri.CheckInDate = Convert.ToDateTime(item.ArrivalDate);
                ri.CheckOutDate = Convert.ToDateTime(item.DepartureDate);
                ri.Code1 = "";
                ri.Code2 = "";
                ri.Code3 = "";
                ri.confirmed = false;
                ri.CrossBoardId = 0;
                ri.CrossHotelId = 0;
                ri.CrossRoomTypeId = 0;
                ri.DontRecordMessage = "";
                // All three airport fields take the first three characters of FromTo; a non-blank
                // value shorter than three characters makes Substring throw.
                ri.DonusHavaalaniKodu = !string.IsNullOrWhiteSpace(item.FromTo) ? item.FromTo.Substring(0, 3) : "???";
                ri.DonusUcagiKodu = (item.FlightNumberDeparture ?? "").Trim();
                // An empty flight number becomes "???".
                if (ri.DonusUcagiKodu == "") { ri.DonusUcagiKodu = "???"; };
                ri.DonusUcusTarihi = Convert.ToDateTime(item.DepartureDate);
                ri.ErrorMessage = "";
                // The nights column must be integer text, or Convert throws FormatException.
                ri.GecelemeSayisi = Convert.ToInt32(item.NumberOfAccommodationDays);
                ri.GidisHavaalaniKodu = !string.IsNullOrWhiteSpace(item.FromTo) ? item.FromTo.Substring(0, 3) : "???";
                ri.GidisUcakKodu = (item.FlightNumberArrival ?? "").Trim();
                if (ri.GidisUcakKodu == "") { ri.GidisUcakKodu = "???"; };
                ri.GidisUcusSaati = item.ArrFromTime;
                ri.GidisUcusTarihi = Convert.ToDateTime(item.ArrivalDate);
                ri.GroupId = 0;
                ri.KalkisHavaalani = !string.IsNullOrWhiteSpace(item.FromTo) ? item.FromTo.Substring(0, 3) : "???";
                ri.KayitVar = false;
                // OptionAnfrWiedervl is read as the guest's position in the room and must be
                // numeric.
                ri.OdadakiKacinciKisi = Convert.ToInt32(item.OptionAnfrWiedervl);
                ri.OdaSayisi = 1;
                // The operator code is looked up by recr.OperatorRecId; the same lookup fills
                // TextOperatorCode.
                ri.OperatorCode = BelteTixMain.operatorList.FirstOrDefault(c => c.RecId == recr.OperatorRecId).OperatorCode; ;
                ri.OperatorId = recr.OperatorRecId;
                ri.OpOdaTipi = item.RoomType.Trim();
                ri.OpOtelKodu = item.HotelName.Trim();
                ri.OpPansiyonTipi = item.Board.Trim();
                // Opsiyonlu is 1 only when the trimmed InternerKenner2 equals "O".
                ri.Opsiyonlu = item.InternerKenner2.Trim() == "O" ? 1 : 0;
                ri.RecId = 0;
                ri.ReservationRecId = 0;
                ri.ReservationRemark = item.Remark.Trim();
                ri.ResInfo = "";
                ri.SaleAmount = 0;
                ri.SaleRemark = "";
                ri.SatisTarihi = Convert.ToDateTime(item.SalesDate);
                ri.SiraNo = cnt;
                ri.TextOperatorCode = BelteTixMain.operatorList.FirstOrDefault(c => c.RecId == recr.OperatorRecId).OperatorCode; ;
                ri.Transfer = "";
                ri.TrType = "";
                // Status maps in this order, first match wins: NEU→Yeni, STO→İptal, UMS→Eski,
                // UMN→Yeni, otherwise empty.
                ri.Turu = item.rezervasyonDurumu.Contains("NEU") ? "Yeni" : item.rezervasyonDurumu.Contains("STO") ? "İptal" : item.rezervasyonDurumu.Contains("UMS") ? "Eski" : item.rezervasyonDurumu.Contains("UMN") ? "Yeni" : "";
                // Hotel codes of 3+ characters carry suffix flags: a trailing "M" is stripped and
                // Transfer is set from the status (New, Cxl or Chg). The "Z" test then sees the
                // stripped code, so "ABZM" becomes "ABZ" and also gets "NO TRANSFER".
                if (ri.OpOtelKodu.Length >= 3)
                {
                    if (ri.OpOtelKodu.Substring(ri.OpOtelKodu.Length - 1, 1) == "M")
                    {
                        ri.OpOtelKodu = ri.OpOtelKodu.Substring(0, ri.OpOtelKodu.Length - 1); ri.Transfer = item.rezervasyonDurumu.Contains("NEU") ? "New" : item.rezervasyonDurumu.Contains("STO") ? "Cxl" : item.rezervasyonDurumu.Contains("UMS") ? "Chg" : item.rezervasyonDurumu.Contains("UMN") ? "Chg" : "";
                    }
                    if (ri.OpOtelKodu.Substring(ri.OpOtelKodu.Length - 1, 1) == "Z") { ri.Code3 = "NO TRANSFER"; }
                }
                ri.Unvan = item.Titler.Trim();
                ri.ImportType = item.rezervasyonDurumu;
                // The arrival airport is the first three characters of ToFrom, trimmed; blank
                // gives "???".
                ri.varisHavaalaniKodu = !string.IsNullOrWhiteSpace(item.ToFrom) ? item.ToFrom.Substring(0, 3).Trim() : "???";
                ri.VarisUcusSaati = item.DepToTime;
                ri.VoucherNumber = item.FaturaNumarasi.Trim();
                ri.VoucherRemark = item.Remark;
                ri.Yasi = item.Yasi;
                cnt++;

                riList.Add(ri);
            }
        }

        /// <summary>
        /// Reads the summer text file and processes its contents.
        /// </summary>
        /// <param name="filePath">The file path of the text file.</param>
        private void ReadSummerText(string filePath)
        {
            // Sets the form's SummerNew flag before reading.
            SummerNew = true;
            // iso-8859-9 is the Turkish Latin encoding used to decode this file.
            using (System.IO.StreamReader file = new System.IO.StreamReader(filePath, Encoding.GetEncoding("iso-8859-9")))
            {
            string ts;
            while ((ts = file.ReadLine()) != null)
            {
                // A summer guest line has exactly 27 fields. One of them (index 16) is skipped by
                // the extra increment below; index 21 is the departure flight's time.
                if (ts.Split(';').Count() == 27)
                {
                    string[] detay = ts.Split(';');
                    data dt = new data();
                    dt.FullRowText = ts;
                    dt.Remark = "";
                    int i = 0;
                    // Unlike the German layout, every field here is trimmed as it is read.
                    dt.FaturaNumarasi = detay[i].Trim(); i++;
                    dt.Titler = detay[i].Trim(); i++;
                    dt.LastName = detay[i].Trim(); i++;
                    // The name field must contain a comma; without one, Split(',')[1] throws
                    // IndexOutOfRangeException.
                    string lastname = dt.LastName.Split(',')[0];
                    string firstname = dt.LastName.Split(',')[1];
                    dt.LastName = lastname.Trim();
                    dt.FirstName = firstname.Trim();
                    dt.BirthDate = detay[i].Trim(); i++;
                    dt.HotelName = detay[i].Trim(); i++;
                    dt.RoomType = detay[i].Trim(); i++;
                    dt.Board = detay[i].Trim(); i++;
                    dt.CiDate = detay[i].Trim(); i++;
                    dt.CoDate = detay[i].Trim(); i++;
                    dt.NumberOfAccommodationDays = detay[i].Trim(); i++;
                    dt.FlightNumberArrival = detay[i].Trim(); i++;
                    dt.ArrivalDate = detay[i].Trim(); i++;
                    dt.ArrFromTime = detay[i].Trim(); i++;
                    dt.ArrToTime = detay[i].Trim(); i++;
                    dt.ArrFrom = detay[i].Trim(); i++;
                    dt.ArrTo = detay[i].Trim(); i++;
                    i++;
                    dt.InternerKenner2 = detay[i].Trim(); i++;
                    dt.RoomNumber = detay[i].Trim(); i++;
                    dt.FlightNumberDeparture = detay[i].Trim(); i++;
                    dt.DepartureDate = detay[i].Trim(); i++;
                    dt.DepToTime = detay[i].Trim(); i++;
                    dt.DepTo = detay[i].Trim(); i++;
                    dt.DepFrom = detay[i].Trim(); i++;
                    dt.SalesDate = detay[i].Trim(); i++;
                    dt.OptionAnfrWiedervl = detay[i].Trim(); i++;
                    dt.rezervasyonDurumu = detay[i].Trim(); i++;
                    // Empty travel dates default to "01.01.1900" before parsing.
                    if (string.IsNullOrEmpty(dt.DepartureDate))
                    {
                        dt.DepartureDate = "01.01.1900";
                    }
                    if (string.IsNullOrEmpty(dt.ArrivalDate))
                    {
                        dt.ArrivalDate = "01.01.1900";
                    }
                    // A blank title defaults to "Mr"; this layout uses the four-letter words FRAU,
                    // HERR and KIND.
                    if (string.IsNullOrEmpty(dt.Titler)) { dt.Titler = "Mr"; }
                    if (string.IsNullOrWhiteSpace(dt.Titler)) { dt.Titler = "Mr"; }
                    dt.Titler = dt.Titler.Replace("FRAU", "Mrs").Replace("HERR", "Mr").Replace("KIND", "Chd").Replace("INF", "Inf");
                    dt.ArrivalDate = tarihecevir(dt.ArrivalDate, new DateTime(1900, 1, 1)).ToShortDateString();
                    // The BirthDate column holds an age; blank becomes "0", so Yasi is 0, and
                    // non-numeric text throws.
                    if (string.IsNullOrEmpty(dt.BirthDate)) { dt.BirthDate = "0"; }
                    if (string.IsNullOrWhiteSpace(dt.BirthDate)) { dt.BirthDate = "0"; }
                    dt.Yasi = Convert.ToInt32(dt.BirthDate);
                    if (!string.IsNullOrEmpty(dt.BirthDate))
                    {
                        if (!string.IsNullOrEmpty(dt.BirthDate))
                        {
                            if (!string.IsNullOrWhiteSpace(dt.BirthDate))
                            {
                                // The age is replaced by a birth date that BirtDateCalc derives
                                // from CiDate; the value is at least "0", so this always runs and
                                // CiDate must parse.
                                dt.BirthDate = BelteTixMain.BirtDateCalc(Convert.ToDateTime(dt.CiDate), Convert.ToDouble(dt.BirthDate)).ToShortDateString();
                            }
                        }
                    }
                    // The departure date is passed to tarihecevir with its own parsed value as the
                    // reference.
                    dt.DepartureDate = tarihecevir(dt.DepartureDate, Convert.ToDateTime(dt.DepartureDate)).ToShortDateString();

                    // An empty sale date defaults to today.
                    if (string.IsNullOrEmpty(dt.SalesDate)) { dt.SalesDate = DateTime.Today.ToShortDateString(); }
                    // A sale-date parse failure shows the message and leaves the whole method:
                    // rows already in dtlist stay, but this call converts none of them to riList.
                    try
                    {
                        dt.SalesDate = tarihecevir(dt.SalesDate, Convert.ToDateTime(dt.SalesDate)).ToShortDateString();
                    }
                    catch (Exception ex)
                    {

                        XtraMessageBox.Show(ex.Message);
                        return;
                    }
                    dtlist.Add(dt);
                }
                else
                {
                    if (dtlist.Count > 0)
                    {
                        if (ts.Contains("EOF") || ts.Contains((Convert.ToChar(12)).ToString())) { continue; }
                        dtlist.LastOrDefault().Remark += ts;
                    }
                }
            }
            }
            // Unlike the German path, remarks are not joined here.
            var grp = dtlist.GroupBy(c => c.FaturaNumarasi).Select(g => g.Key).ToList();
            foreach (var item in grp)
            {
                var ralmedex = dtlist.Where(c => c.FaturaNumarasi == item && !string.IsNullOrEmpty(c.Remark)).ToList();
                // Each row with an empty remark takes the remark of the last row in its voucher
                // that has one, because the inner loop overwrites; with remarks "", "A", "B" the
                // first row gets "B". Rows that have their own remark keep it.
                foreach (var old in dtlist.Where(c => c.FaturaNumarasi == item && string.IsNullOrEmpty(c.Remark)).ToList())
                {
                    foreach (var dt in ralmedex)
                    {
                        old.Remark = dt.Remark;
                    }
                }
            }
            int cnt = 1;
            // The loop walks all of dtlist, including rows that were already there before this
            // call.
            foreach (var item in dtlist)
            {

                ReservationImport ri = new ReservationImport();
                ri.FullRowText = item.FullRowText;
                ri.AccomAdultPax = 0;
                ri.AccomChildCount = 0;
                ri.AccomType = "";
                ri.Adi = item.FirstName;
                ri.Soyadi = item.LastName;
                ri.AktarilmayacakOtel = false;
                ri.BirthDate = !string.IsNullOrWhiteSpace(item.BirthDate) ? Convert.ToDateTime(item.BirthDate) : new DateTime(1900, 1, 1);
                ri.BuyAmount = 0;
                ri.BuyRemark = item.Remark;
                ri.CancelDate = "";
                // This layout uses shorter codes: "ST" for cancelled and "US" for passive.
                ri.CancelReservation = item.rezervasyonDurumu.Contains("ST");
                ri.Passive = item.rezervasyonDurumu.Contains("US");
                ri.ImportType = item.rezervasyonDurumu.Trim();
                // Check-in and check-out are parsed straight from CiDate and CoDate, without
                // tarihecevir.
                ri.CheckInDate = Convert.ToDateTime(item.CiDate);
                ri.CheckOutDate = Convert.ToDateTime(item.CoDate);
                ri.Code1 = "";
                ri.Code2 = "";
                ri.Code3 = "";
                ri.confirmed = false;
                ri.CrossBoardId = 0;
                ri.CrossHotelId = 0;
                ri.CrossRoomTypeId = 0;
                ri.DontRecordMessage = "";
                // The return airport comes from DepFrom and the outbound airports from ArrFrom,
                // first three characters each.
                ri.DonusHavaalaniKodu = !string.IsNullOrWhiteSpace(item.DepFrom) ? item.DepFrom.Substring(0, 3) : "???";
                ri.DonusUcagiKodu = (item.FlightNumberDeparture ?? "").Trim();
                if (ri.DonusUcagiKodu == "") { ri.DonusUcagiKodu = "???"; };
                ri.DonusUcusTarihi = Convert.ToDateTime(item.DepartureDate);
                ri.ErrorMessage = "";
                ri.GecelemeSayisi = Convert.ToInt32(item.NumberOfAccommodationDays);
                ri.GidisHavaalaniKodu = !string.IsNullOrWhiteSpace(item.ArrFrom) ? item.ArrFrom.Substring(0, 3) : "???";
                ri.GidisUcakKodu = (item.FlightNumberArrival ?? "").Trim();
                if (ri.GidisUcakKodu == "") { ri.GidisUcakKodu = "???"; };
                ri.GidisUcusSaati = item.ArrFromTime;
                ri.GidisUcusTarihi = Convert.ToDateTime(item.ArrivalDate);
                ri.GroupId = 0;
                ri.KalkisHavaalani = !string.IsNullOrWhiteSpace(item.ArrFrom) ? item.ArrFrom.Substring(0, 3) : "???";
                ri.KayitVar = false;
                ri.OdadakiKacinciKisi = Convert.ToInt32(item.OptionAnfrWiedervl);
                // The room count is read from RoomNumber when it is present, otherwise 1.
                ri.OdaSayisi = string.IsNullOrWhiteSpace(item.RoomNumber) ? 1 : Convert.ToInt32(item.RoomNumber);
                ri.OperatorCode = BelteTixMain.operatorList.FirstOrDefault(c => c.RecId == recr.OperatorRecId).OperatorCode; ;
                ri.OperatorId = recr.OperatorRecId;
                ri.OpOdaTipi = item.RoomType.Trim();
                ri.OpOtelKodu = item.HotelName.Trim();
                ri.OpPansiyonTipi = item.Board.Trim();
                ri.Opsiyonlu = item.InternerKenner2.Trim() == "O" ? 1 : 0;
                ri.RecId = 0;
                ri.ReservationRecId = 0;
                ri.ReservationRemark = item.Remark.Trim();
                ri.ResInfo = "";
                ri.SaleAmount = 0;
                ri.SaleRemark = "";
                ri.SatisTarihi = Convert.ToDateTime(item.SalesDate);
                ri.SiraNo = cnt;
                ri.TextOperatorCode = BelteTixMain.operatorList.FirstOrDefault(c => c.RecId == recr.OperatorRecId).OperatorCode; ;
                ri.Transfer = "";
                ri.TrType = "";
                // Mapping, first match wins: BN→Yeni, ST→İptal, US→Eski, UN→Yeni, otherwise empty.
                ri.Turu = item.rezervasyonDurumu.Contains("BN") ? "Yeni" : item.rezervasyonDurumu.Contains("ST") ? "İptal" : item.rezervasyonDurumu.Contains("US") ? "Eski" : item.rezervasyonDurumu.Contains("UN") ? "Yeni" : "";
                ri.Unvan = item.Titler.Trim();
                // Replaces the trimmed ImportType set above with the raw status; the loop below
                // may replace it again.
                ri.ImportType = item.rezervasyonDurumu;
                ri.varisHavaalaniKodu = !string.IsNullOrWhiteSpace(item.ArrTo) ? item.ArrTo.Substring(0, 3).Trim() : "???";
                ri.VarisUcusSaati = item.DepToTime;
                ri.VoucherNumber = item.FaturaNumarasi.Trim();
                ri.VoucherRemark = item.Remark;
                ri.Yasi = item.Yasi;
                cnt++;

                riList.Add(ri);
            }
            // ssd holds one entry per group of riList records keyed on Turu and voucher number,
            // covering the whole riList and not just this file's rows.
            var ssd = riList.GroupBy(cl => new kf<string, string>(cl.Turu, cl.VoucherNumber)).Select(g => new kf<string, string>(g.Key.Turu, g.Key.VoucherNumber)).ToList();
            foreach (var item in riList)
            {
                // A voucher with several entries in ssd, e.g. one İptal and one Yeni record, is
                // treated as a change: the cancellation becomes a passive "Eski"/UMS record and
                // the new one gets UMN. Eski records keep their ImportType.
                if (ssd.Where(c => c.VoucherNumber == item.VoucherNumber).Count() > 1)
                {
                    if (item.Turu == "İptal")
                    {
                        item.Turu = "Eski";
                        item.ImportType = "UMS";
                        item.Passive = true;
                        item.CancelReservation = false;
                    }
                    if (item.Turu == "Yeni")
                    {
                        item.ImportType = "UMN";
                    }
                }
                else
                {
                    // A voucher with a single entry is marked NEU whatever its Turu.
                    item.ImportType = "NEU";
                }
            }
        }
    }
}
