/*
 * Turns reservation data from three sources into ReservationImport rows in the form's riList: a
 * TUI service call, a CSV file that is either semicolon-separated with a Booking header or
 * fixed-width, and a quoted semicolon export whose guests sit in an embedded JSON array. Each
 * reader adds one row per guest entry or data line and sets a running SiraNo. Read_From_Tui clears
 * riList first, while both file readers append to whatever it already holds. Operator codes come
 * from BelteTixMain.operatorList, matched through each operator's comma-separated TuiOperators,
 * through recr.OperatorRecId, or through CrossOperators.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using BelteTix.Data;
using BelteTix.Framework;


namespace BelteTix
{
    public partial class TextIntegrationForm : DevExpress.XtraEditors.XtraForm
    {

        private void Read_From_Tui()
        {
            // The client is given recr.FilePath and two zero arguments. Each reservation adds one
            // import row per entry in its TuiReservationGuestList, so a reservation with no guests
            // adds nothing.
            var tuiReservations = BelteTixMain.rClient.GetTuiReservation(0, 0, recr.FilePath);
            // Cleared before filling, so rows read earlier from any source are dropped here; both
            // CSV readers below append instead.
            riList.Clear();
            // The loop index i becomes SiraNo, so it starts at 0 and every guest of one
            // reservation shares it. TourOpId's text must be at least eight characters and
            // RoomNumber must have a value, since Substring(0, 8) and .Value throw otherwise.
            for (int i = 0; i < tuiReservations.Count(); i++)
            {
                // Restarts at 1 for each reservation, so OdadakiKacinciKisi numbers that
                // reservation's guests 1, 2, 3 in list order.
                int sira = 1;
                foreach (TuiReservationGuest guest in tuiReservations[i].TuiReservationGuestList)
                {
                    // ResStatus 3 sets CancelReservation; Turu maps 1 to Yeni, 2 to Değişiklik and
                    // any other status to İptal. The title replacements run in order, so FEMALE
                    // and Female become Mrs before the MALE and Male rules can match inside them;
                    // in the other order FEMALE would end as FEMr. Departure, arrival and take-off
                    // airport all take SrcarrivalCode, the return fields take the Trg values, and
                    // operator code and id both come from the Board text.
                    riList.Add(new ReservationImport
                    {
                        AccomAdultPax = 0,
                        AccomChildCount = 0,
                        AccomType = "",
                        Adi = guest.Firstname,
                        AktarilmayacakOtel = false,
                        BirthDate = null,
                        CancelDate = null,
                        CancelReservation = tuiReservations[i].ResStatus == 3 ? true : false,
                        CheckInDate = tuiReservations[i].CheckinDate,
                        CheckOutDate = tuiReservations[i].CheckoutDate,
                        confirmed = false,
                        CrossBoardId = 0,
                        CrossHotelId = 0,
                        CrossRoomTypeId = 0,
                        DontRecordMessage = "",
                        VoucherNumber = tuiReservations[i].TourOpId.ToString().Substring(0, 8),
                        varisHavaalaniKodu = guest.SrcarrivalCode,
                        GidisHavaalaniKodu = guest.SrcarrivalCode,
                        GidisUcakKodu = guest.SrctransportID,
                        GidisUcusTarihi = guest.SrctransportTime,
                        DonusHavaalaniKodu = guest.TrgarrivalCode,
                        DonusUcagiKodu = guest.TrgtransportID,
                        DonusUcusTarihi = guest.TrgtransportTime,
                        ErrorMessage = "",
                        GecelemeSayisi = tuiReservations[i].Day,
                        GidisUcusSaati = null,
                        GroupId = 0,
                        KalkisHavaalani = guest.SrcarrivalCode,
                        KayitVar = false,
                        OdadakiKacinciKisi = sira++,
                        OdaSayisi = tuiReservations[i].RoomNumber.Value,
                        OperatorCode = getoperator(tuiReservations[i].Board),
                        OperatorId = getoperatorId(tuiReservations[i].Board),
                        OpOdaTipi = tuiReservations[i].RoomType,
                        OpOtelKodu = tuiReservations[i].Hotel,
                        OpPansiyonTipi = tuiReservations[i].Board,
                        Opsiyonlu = 0,
                        ReservationRecId = 0,
                        ResInfo = "",
                        SatisTarihi = tuiReservations[i].SaleDate,
                        SiraNo = i,
                        Soyadi = guest.Lastname,
                        TextOperatorCode = getoperator(tuiReservations[i].Board),
                        TrType = "",
                        Turu = tuiReservations[i].ResStatus == 1 ? "Yeni" : tuiReservations[i].ResStatus == 2 ? "Değişiklik" : "İptal",
                        Unvan = guest.Title.Replace("Child", "Chd").Replace("CHILD", "Chd").Replace("FEMALE", "Mrs").Replace("Female", "Mrs").Replace("MALE", "Mr").Replace("Male", "Mr"),
                        VarisUcusSaati = null,
                        VoucherRemark = "",
                        Yasi = guest.Age,
                        RecId = tuiReservations[i].RecId
                    });
                }
            }
        }

        /// <summary>
        /// Walks operators whose TuiOperators is not empty, splits it on commas, trims each entry
        /// and compares it exactly and case-sensitively with txtoperator, which is not trimmed. The
        /// first match in operatorList order wins, and no match gives an empty string. Example:
        /// TuiOperators "AB, CD" with txtoperator "CD" matches once " CD" is trimmed.
        /// </summary>
        private static string getoperator(string txtoperator)
        {
            string tuioper = "";

            foreach (Operator item in BelteTixMain.operatorList.Where(c => !string.IsNullOrEmpty(c.TuiOperators)).AsEnumerable())
            {
                string[] opers = item.TuiOperators.Split(',');
                foreach (string opersi in opers)
                {
                    if ((opersi ?? "").Trim() == txtoperator)
                    {
                        tuioper = item.OperatorCode;
                        return tuioper;
                    }
                }
            }
            return tuioper;
        }

        /// <summary>
        /// Same scan and matching as getoperator, but returns the matching operator's RecId, or 0
        /// when nothing matches; the two must keep the same matching rule so code and id name the
        /// same operator.
        /// </summary>
        private static int getoperatorId(string txtoperator)
        {
            int tuioper = 0;

            foreach (Operator item in BelteTixMain.operatorList.Where(c => !string.IsNullOrEmpty(c.TuiOperators)).AsEnumerable())
            {
                string[] opers = item.TuiOperators.Split(',');
                foreach (string opersi in opers)
                {
                    if ((opersi ?? "").Trim() == txtoperator)
                    {
                        tuioper = item.RecId;
                        return tuioper;
                    }
                }
            }
            return tuioper;
        }

        /// <summary>
        /// Reads one of two layouts and appends one ReservationImport per data line to riList,
        /// then, for the semicolon layout only, regroups the rows into rooms. Returns silently when
        /// the path lacks the case-sensitive text .csv anywhere in it or the file does not exist.
        /// Failures parsing numbers, dates or short lines are not caught outside the birth-date
        /// blocks and propagate to the caller.
        /// </summary>
        private void CVS_Read(string filePath)
        {
            if (!(filePath.Contains(".csv")))
            {
                return;
            }
            if (!System.IO.File.Exists(filePath))
            {
                return;
            }
            ReservationImport oim = new ReservationImport();
            // ISO-8859-9 is the Turkish Latin-5 code page, so Turkish letters in names and remarks
            // decode correctly.
            using (StreamReader streamReader = new StreamReader(filePath, Encoding.GetEncoding("iso-8859-9")))
            {
                SLR = true;
                int sequenceNumber = 1;
                // Becomes 1 only when the first non-empty line's first field contains Booking. It
                // stays 0 for the fixed-width layout, and it also decides whether the room
                // regrouping runs after the loop.
                byte csvValidData = 0;
                bool isFirstLine = true;
                string line;
                while ((line = streamReader.ReadLine()) != null)
                {
                    if (!string.IsNullOrEmpty(line))
                    {
                        // isFirstLine is cleared after the first non-empty line, so the format
                        // test runs only once. The header line itself is skipped by the continue.
                        if (isFirstLine)
                        {
                            string[] separator = new string[]
                            {
					";"
					};
                            string[] stringArray = line.Split(separator, StringSplitOptions.None);
                            if (stringArray.Count<string>() > 0)
                            {
                                if (stringArray[0].Contains("Booking"))
                                {
                                    csvValidData = 1;
                                    isFirstLine = false;
                                    continue;
                                }
                            }
                            // Reached when the first line is not a Booking header; that line is
                            // not skipped but falls through and is parsed as a fixed-width record.
                            isFirstLine = false;
                        }
                        oim = new ReservationImport();
                        int? yasi;
                        if (csvValidData == 1)
                        {
                            // Fields are indexed up to 23 below, so each data line needs at least
                            // 24 semicolon-separated values or an IndexOutOfRangeException ends
                            // the read. A later line whose first field contains Booking, such as a
                            // repeated header, is skipped.
                            string[] fields = line.Split(';');
                            if (fields[0].Contains("Booking"))
                            {
                                continue;
                            }

                            oim.VoucherNumber = fields[0].ToString().Trim();
                            oim.Unvan = fields[4].ToString().Trim().Replace("M", "Mr").Replace("C", "Chd").Replace("F", "Mrs").Replace("I", "Inf");
                            oim.Soyadi = fields[2].ToString().Trim();
                            oim.Adi = fields[3].ToString().Trim();
                            // Age must be numeric; an empty or non-numeric field throws here,
                            // outside any try.
                            oim.Yasi = new int?(Convert.ToInt32(fields[5]));
                            oim.Turu = fields[6].ToString().Trim();
                            // Status codes N, C and E become Yeni, İptal and Değişiklik; any other
                            // code is kept as written and does not set CancelReservation.
                            if (oim.Turu == "N")
                                oim.Turu = "Yeni";
                            if (oim.Turu == "C")
                                oim.Turu = "İptal";
                            if (oim.Turu == "E")
                                oim.Turu = "Değişiklik";
                            oim.OpOtelKodu = fields[10].ToString();
                            oim.OpPansiyonTipi = (fields[7] ?? "").ToString().Trim();

                            // Stay dates are parsed with the thread's current culture, so the
                            // file's date format must match it; nights are then derived from the
                            // two dates by GecelemeBul rather than read from the file.
                            oim.CheckInDate = new DateTime?(Convert.ToDateTime(fields[14].ToString()));
                            oim.CheckOutDate = new DateTime?(Convert.ToDateTime(fields[15].ToString()));
                            oim.GecelemeSayisi = new int?(GecelemeBul(oim.CheckInDate.Value, oim.CheckOutDate.Value));
                            // An empty outbound date is filled with the check-in date as
                            // short-date text and parsed back below with Convert.ToDateTime, so
                            // both steps use the current culture; an empty return date becomes the
                            // check-out date the same way.
                            if (string.IsNullOrEmpty((fields[20] ?? "").ToString().Trim()))
                            {
                                fields[20] = Convert.ToDateTime(oim.CheckInDate).ToShortDateString();
                            }
                            if (string.IsNullOrEmpty((fields[23] ?? "").ToString().Trim()))
                            {
                                fields[23] = Convert.ToDateTime(oim.CheckOutDate).ToShortDateString();
                            }
                            oim.GidisUcakKodu = (fields[19] ?? "???").ToString().Trim();
                            oim.GidisUcusTarihi = new DateTime?(Convert.ToDateTime((fields[20] ?? "").ToString().Trim()));
                            oim.GidisHavaalaniKodu = (fields[18] ?? "???").ToString().Trim();
                            // Field 17 fills both the arrival and the return airport, and field 18
                            // fills both GidisHavaalaniKodu and KalkisHavaalani.
                            oim.varisHavaalaniKodu = (fields[17] ?? "").ToString().Trim();
                            oim.KalkisHavaalani = (fields[18] ?? "").ToString().Trim();
                            oim.DonusHavaalaniKodu = (fields[17] ?? "").ToString().Trim();
                            // This room count is only provisional: the regrouping after the loop
                            // sets OdaSayisi to 1 on every row.
                            oim.OdaSayisi = Convert.ToInt32((fields[8] ?? "1").ToString().Trim());
                            oim.DonusUcagiKodu = (fields[22] ?? "").ToString().Trim();
                            // Any flight or airport value still empty after trimming is replaced
                            // with ??? by these checks.
                            if (string.IsNullOrEmpty(oim.GidisUcakKodu))
                            {
                                oim.GidisUcakKodu = "???";
                            }
                            if (string.IsNullOrEmpty(oim.GidisHavaalaniKodu))
                            {
                                oim.GidisHavaalaniKodu = "???";
                            }
                            if (string.IsNullOrEmpty(oim.varisHavaalaniKodu))
                            {
                                oim.varisHavaalaniKodu = "???";
                            }
                            if (string.IsNullOrEmpty(oim.KalkisHavaalani))
                            {
                                oim.KalkisHavaalani = "???";
                            }
                            if (string.IsNullOrEmpty(oim.DonusHavaalaniKodu))
                            {
                                oim.DonusHavaalaniKodu = "???";
                            }
                            if (string.IsNullOrEmpty(oim.DonusUcagiKodu))
                            {
                                oim.DonusUcagiKodu = "???";
                            }
                            string gruptext = (fields[12] ?? "").ToString().Trim();
                            // When the room field holds a comma-separated list only the first
                            // entry is kept, so "DBL, SEA" gives DBL.
                            if (gruptext.Contains(","))
                            {
                                string[] odatip = gruptext.Split(',');
                                if (odatip.Count<string>() > 0)
                                {
                                    oim.OpOdaTipi = odatip[0].ToString().Trim();
                                }
                            }
                            else
                            {
                                oim.OpOdaTipi = (fields[12] ?? "").ToString().Trim();
                            }
                            oim.DonusUcusTarihi = new DateTime?(Convert.ToDateTime((fields[23] ?? "").ToString().Trim()));
                            oim.SatisTarihi = new DateTime?(Convert.ToDateTime((fields[1] ?? "").ToString().Trim()));
                            oim.VoucherRemark = (fields[16] ?? "").ToString().Trim();
                            oim.ReservationRemark = (fields[9] ?? "").ToString().Trim();
                            oim.Code3 = "P";
                            // 0 is a placeholder; the regrouping after the loop numbers each guest
                            // within its room.
                            oim.OdadakiKacinciKisi = new int?(0);
                            // operatorList must contain recr.OperatorRecId, since FirstOrDefault
                            // returns null otherwise and reading OperatorCode throws.
                            oim.TextOperatorCode = BelteTixMain.operatorList.FirstOrDefault(c => c.RecId == recr.OperatorRecId).OperatorCode;
                            oim.OperatorId = recr.OperatorRecId;
                            oim.Opsiyonlu = 0;
                            if (oim.Turu == "İptal")
                            {
                                oim.CancelReservation = true;
                            }
                            // The last field is taken as the birth date, however many fields the
                            // line has. If it fails to parse, the catch derives a birth date from
                            // age and check-in through BirtDateCalc when age is above 0; an empty
                            // last field leaves BirthDate unset with no fallback.
                            int lastindex = fields.Length - 1;
                            try
                            {
                                string birtsttr = fields[lastindex];
                                if (!string.IsNullOrEmpty(birtsttr))
                                {
                                    oim.BirthDate = new DateTime?(Convert.ToDateTime(birtsttr));
                                }
                            }
                            catch
                            {
                                yasi = oim.Yasi;
                                if (yasi.GetValueOrDefault() > 0 & yasi != null)
                                {
                                    oim.BirthDate = new DateTime?(BelteTixMain.BirtDateCalc(oim.CheckInDate.Value, Convert.ToDouble(oim.Yasi)));
                                }
                            }
                            // SiraNo counts data lines from 1 across the file, with the header
                            // excluded.
                            oim.SiraNo = sequenceNumber++;
                            this.riList.Add(oim);
                        }
                        else
                        {
                            // Fixed-width layout: every value sits at a fixed offset. The remark
                            // read from offset 185 for 400 characters means each line must be at
                            // least 585 characters long, otherwise Substring throws and the read
                            // stops.
                            oim.VoucherNumber = line.Substring(0, 9).Trim();
                            // MRS is replaced before MR so it becomes Mrs rather than MrS; CHD,
                            // INF and GRP become Chd, Inf and Grp.
                            oim.Unvan = line.Substring(9, 3).Trim().Replace("MRS", "Mrs").Replace("MR", "Mr").Replace("CHD", "Chd").Replace("INF", "Inf").Replace("GRP", "Grp");
                            oim.Soyadi = line.Substring(14, 25).Trim();
                            oim.Adi = line.Substring(39, 25).Trim();
                            oim.Yasi = new int?(Convert.ToInt32(line.Substring(64, 2).Trim()));
                            // Status codes NW, ST and CH become Yeni, İptal and Değişiklik, and
                            // only İptal sets CancelReservation.
                            oim.Turu = line.Substring(175, 2).Trim();
                            if (oim.Turu == "NW")
                                oim.Turu = "Yeni";
                            if (oim.Turu == "ST")
                                oim.Turu = "İptal";
                            if (oim.Turu == "CH")
                                oim.Turu = "Değişiklik";
                            if (oim.Turu == "İptal")
                            {
                                oim.CancelReservation = true;
                            }
                            oim.OpOtelKodu = line.Substring(67, 7).Trim();
                            oim.OpPansiyonTipi = line.Substring(79, 1).Trim();
                            oim.CheckInDate = new DateTime?(Convert.ToDateTime(line.Substring(82, 8).Trim()));
                            oim.CheckOutDate = new DateTime?(Convert.ToDateTime(line.Substring(91, 8).Trim()));
                            string datetext;
                            try
                            {
                                // The birth date is the last ten characters, or the ten before a
                                // trailing semicolon. A blank or malformed value makes
                                // Convert.ToDateTime throw, and the catch then falls back to the
                                // age-based BirtDateCalc when age is above 0.
                                string lastChar = line.Substring(line.Length - 1, 1).Trim();
                                datetext = line.Substring(line.Length - 10, 10);
                                if (lastChar == ";")
                                {
                                    datetext = line.Substring(line.Length - 11, 10);
                                }
                                if (!string.IsNullOrEmpty(datetext))
                                {
                                    oim.BirthDate = new DateTime?(Convert.ToDateTime(datetext));
                                }
                            }
                            catch
                            {
                                yasi = oim.Yasi;
                                if (yasi.GetValueOrDefault() > 0 & yasi != null)
                                {
                                    oim.BirthDate = new DateTime?(BelteTixMain.BirtDateCalc(oim.CheckInDate.Value, Convert.ToDouble(oim.Yasi)));
                                }
                            }
                            // With age exactly 0 and a title containing Mr (which also matches
                            // Mrs) or Grp, a row still lacking a birth date gets a fixed default
                            // date; Chd and Inf rows are left without one.
                            yasi = oim.Yasi;
                            if (yasi.GetValueOrDefault() == 0 & yasi != null)
                            {
                                string title = oim.Unvan ?? "Mr";
                                if (title.Contains("Mr") || title.Contains("Grp"))
                                {
                                    if (!oim.BirthDate.HasValue)
                                    {
                                        oim.BirthDate = new DateTime?(new DateTime(1900, 1, 1));
                                    }
                                }
                            }
                            // Unlike the semicolon layout, nights are read from the line at offset
                            // 100 instead of being computed from the dates.
                            oim.GecelemeSayisi = new int?(Convert.ToInt32(line.Substring(100, 2).Trim()));
                            // This layout carries no flight codes or flight dates: the codes
                            // become ??? outbound and ???? on return, and the flight dates copy
                            // the stay dates.
                            oim.GidisUcakKodu = "???";
                            oim.GidisUcusTarihi = oim.CheckInDate;
                            // Blank airport slots become ???; the slot at offset 137 fills both
                            // varisHavaalaniKodu and KalkisHavaalani.
                            oim.GidisHavaalaniKodu = ((line.Substring(133, 3).Trim() == "") ? "???" : line.Substring(133, 3).Trim());
                            oim.varisHavaalaniKodu = ((line.Substring(137, 3).Trim() == "") ? "???" : line.Substring(137, 3).Trim());
                            oim.KalkisHavaalani = ((line.Substring(137, 3).Trim() == "") ? "???" : line.Substring(137, 3).Trim());
                            oim.DonusHavaalaniKodu = ((line.Substring(167, 3).Trim() == "") ? "???" : line.Substring(167, 3).Trim());
                            oim.OdaSayisi = Convert.ToInt32(line.Substring(141, 2).Trim());
                            oim.DonusUcagiKodu = "????";
                            oim.DonusUcusTarihi = oim.CheckOutDate;
                            oim.OpOdaTipi = line.Substring(74, 3).Trim();
                            oim.SatisTarihi = new DateTime?(Convert.ToDateTime(line.Substring(177, 8).Trim()));
                            oim.VoucherRemark = line.Substring(185, 400);
                            // Person-in-room is read from the line, and no regrouping follows for
                            // this layout, so the file's own numbering is kept.
                            oim.OdadakiKacinciKisi = new int?(Convert.ToInt32(line.Substring(173, 2).Trim()));
                            oim.TextOperatorCode = BelteTixMain.operatorList.FirstOrDefault(c => c.RecId == recr.OperatorRecId).OperatorCode;
                            oim.OperatorId = recr.OperatorRecId;
                            // A single O at offset 144 marks an option booking; any other value
                            // leaves Opsiyonlu unset here.
                            string txtopsiyon = line.Substring(144, 1).Trim();
                            if (txtopsiyon == "O")
                                oim.Opsiyonlu = 1;
                            oim.SiraNo = sequenceNumber++;
                            this.riList.Add(oim);
                        }
                    }
                }
                // Semicolon rows carry no usable room numbering, so rows sharing voucher, room
                // type, board, hotel and stay dates are treated as one room. Each gets OdaSayisi 1
                // and OdadakiKacinciKisi 1, 2, 3 in riList order. The grouping runs over the whole
                // riList, including rows that were there before this call.
                if (csvValidData == 1)
                {
                    var roomGroupQuery = from cl in riList
                            group cl by new { cl.VoucherNumber, cl.OdaSayisi, cl.OpOdaTipi, cl.OpPansiyonTipi, cl.OpOtelKodu, cl.CheckInDate, cl.CheckOutDate } into g
                            select new { g.Key.VoucherNumber, g.Key.OdaSayisi, g.Key.OpOdaTipi, g.Key.OpOtelKodu, g.Key.OpPansiyonTipi, g.Key.CheckInDate, g.Key.CheckOutDate };
                    var roomGroups = roomGroupQuery.ToList();
                    foreach (var roomGroup in roomGroups)
                    {
                        int sira = 1;
                        // The filter omits OdaSayisi, so groups that differ only in room count
                        // visit the same rows and renumber them from 1 each time. Example: three
                        // guests on one voucher, two lines with room count 1 and one with 2, form
                        // two groups; each pass numbers all three 1, 2, 3, giving the same final
                        // result.
                        foreach (ReservationImport rec in (from cl in riList
                                                           where cl.VoucherNumber == roomGroup.VoucherNumber
                                                           && cl.OpOdaTipi == roomGroup.OpOdaTipi
                                                           && cl.OpPansiyonTipi == roomGroup.OpPansiyonTipi
                                                           && cl.OpOtelKodu == roomGroup.OpOtelKodu
                                                           && cl.CheckInDate == roomGroup.CheckInDate
                                                           && cl.CheckOutDate == roomGroup.CheckOutDate
                                                           select cl).AsEnumerable())
                        {
                            rec.OdaSayisi = 1;
                            rec.OdadakiKacinciKisi = sira++;


                        }

                    }
                }

                
            }
            
            
        }



        /// <summary>
        /// Reads a quoted semicolon export in which each confirmed booking line holds its guests as
        /// a JSON array, and appends one ReservationImport per guest to riList. Returns silently on
        /// a path without .csv or a missing file. Lines are split on every semicolon before quotes
        /// are stripped, so the field positions assume no value contains a semicolon.
        /// </summary>
        private void RALMEDEX_CVS_Read(string filePath)
        {

            if (!(filePath.Contains(".csv")))
            {
                return;
            }
            if (!System.IO.File.Exists(filePath))
            {
                return;
            }
            ReservationImport oim = new ReservationImport();

            // The thread's cultures are saved and set to en-US so that Convert.ToDateTime and
            // Convert.ToDecimal read US formats, and so the amount ToString calls below write
            // them. The finally block restores both cultures even when parsing throws.
            CultureInfo ctold = Thread.CurrentThread.CurrentCulture;
            CultureInfo uiold = Thread.CurrentThread.CurrentUICulture;
            CultureInfo usCulture = new CultureInfo("en-US");
            Thread.CurrentThread.CurrentCulture = usCulture;
            Thread.CurrentThread.CurrentUICulture = usCulture;
            try
            {
            // Shows the wait form only if none is open; the finally closes whichever one is
            // visible, including one already open before this call.
            if (!BelteTixMain.Splash.IsSplashFormVisible)
            {
                BelteTixMain.Splash.ShowWaitForm();
            }
            
            using (StreamReader streamReader = new StreamReader(filePath, Encoding.GetEncoding("iso-8859-9")))
            {
                SLR = true;
                int i = 1;
                string line;
                while ((line = streamReader.ReadLine()) != null)
                {
                    if (!string.IsNullOrEmpty(line))
                    {
                        string[] fields = line.Split(';');
                        // Only rows whose third field reads Confirmed are kept. This also drops
                        // the header, unless its third field happens to read Confirmed, in which
                        // case the Res# check below skips it.
                        if(fields[2].Replace("\"", "") != "Confirmed")
                        {
                            continue;
                        }
                        if (fields[0].Replace("\"", "") == "Res#")
                        {
                            continue;
                        }

                        // Field 49 holds the guest list as a CSV-quoted JSON array: doubled quotes
                        // collapse to single ones and the outer quotes are trimmed, so
                        // "[{""a"":""5""}]" becomes [{"a":"5"}].
                        string guestsJson = fields[49].Replace("\"\"", "\"").TrimEnd('"').TrimStart('"');
                       
                        List<RALMEDEX_Customer> guests = Newtonsoft.Json.JsonConvert.DeserializeObject<List<RALMEDEX_Customer>>(guestsJson);
                        // sirakisi numbers guests within this booking line from 1; odasayisi is
                        // never changed, so every guest row reports one room.
                        int sirakisi = 1;
                        int odasayisi = 1;
                        foreach (RALMEDEX_Customer guest in guests)
                        {
                            oim = new ReservationImport();
                            oim.VoucherNumber = fields[1].Replace("\"", "").ToString().Trim();
                            // Titles lose any trailing dot and CHD or INF are normalised; anything
                            // outside Mr, Mrs, Chd and Inf, such as MR. or Ms, becomes Mr.
                            oim.Unvan = guest.g.TrimEnd('.').Replace("CHD", "Chd").Replace("INF", "Inf");
                            if(oim.Unvan != "Mr" && oim.Unvan != "Mrs" && oim.Unvan != "Chd" && oim.Unvan != "Inf")
                            {
                                oim.Unvan = "Mr";
                            }
                            // The name is split on spaces: the first word is the surname and the
                            // second the first name, later words are dropped, and a single word
                            // fills both. For "A B C", Soyadi is A and Adi is B.
                            oim.Soyadi = guest.n.Split(' ')[0];
                            if (guest.n.Split(' ').Length > 1)
                            {
                                oim.Adi = guest.n.Split(' ')[1];
                            }
                            else
                            {
                                oim.Adi = guest.n.Split(' ')[0];
                            }
                            
                            // An empty age or #no-age counts as 0; any other non-numeric value
                            // throws.
                            oim.Yasi = new int?(Convert.ToInt32(((guest.a == "" || guest.a == "#no-age") ? "0" : guest.a)));
                            oim.Turu = "Yeni";

                            oim.OpOtelKodu = fields[11].Replace("\"", "");
                            oim.OpPansiyonTipi = fields[21].Replace("\"", "");
                            // Code2 is cut to its first 50 characters.
                            oim.Code2 = fields[36].Replace("\"", "");
                            if (!string.IsNullOrEmpty(oim.Code2))
                            {
                                if(oim.Code2.Length > 50)
                                {
                                    oim.Code2 = oim.Code2.Substring(0, 50);
                                }
                            }
                            oim.CheckInDate = new DateTime?(Convert.ToDateTime(fields[8].Replace("\"", "")));
                            oim.CheckOutDate = new DateTime?(Convert.ToDateTime(fields[9].Replace("\"", "")));
                            oim.GecelemeSayisi = GecelemeBul(oim.CheckInDate.Value, oim.CheckOutDate.Value);
                            oim.OdaSayisi = odasayisi;

                            // Flight codes and airports are not read from this export, so each one
                            // still empty gets ???, and the flight dates below copy the stay
                            // dates.
                            if (string.IsNullOrEmpty(oim.GidisUcakKodu))
                            {
                                oim.GidisUcakKodu = "???";
                            }
                            if (string.IsNullOrEmpty(oim.GidisHavaalaniKodu))
                            {
                                oim.GidisHavaalaniKodu = "???";
                            }
                            if (string.IsNullOrEmpty(oim.varisHavaalaniKodu))
                            {
                                oim.varisHavaalaniKodu = "???";
                            }
                            if (string.IsNullOrEmpty(oim.KalkisHavaalani))
                            {
                                oim.KalkisHavaalani = "???";
                            }
                            if (string.IsNullOrEmpty(oim.DonusHavaalaniKodu))
                            {
                                oim.DonusHavaalaniKodu = "???";
                            }
                            if (string.IsNullOrEmpty(oim.DonusUcagiKodu))
                            {
                                oim.DonusUcagiKodu = "???";
                            }
                            oim.GidisUcusTarihi = oim.CheckInDate;
                            oim.DonusUcusTarihi = oim.CheckOutDate;
                            // Room type is taken from field 21, the same field as the board type.
                            oim.OpOdaTipi = fields[21].Replace("\"", "");

                            oim.AccomAdultPax = Convert.ToInt32(fields[5].Replace("\"", ""));
                            oim.AccomChildCount = Convert.ToInt32(fields[6].Replace("\"", ""));
                            oim.SatisTarihi = new DateTime?(Convert.ToDateTime(fields[14].Replace("\"", "") ?? ""));
                            oim.OdadakiKacinciKisi = new int?(sirakisi);
                            sirakisi++;
                            oim.TextOperatorCode = fields[48].Replace("\"", "");
                            // The operator text from field 48 is looked up in CrossOperators, and
                            // without a match OperatorId and OperatorCode stay unset. With a
                            // match, operatorList must contain that OperatorId, or reading
                            // OperatorCode throws.
                            var crossOperator = CrossOperators.Where(x => x.OperatorText == oim.TextOperatorCode).FirstOrDefault();
                            if (crossOperator != null)
                            {
                                oim.OperatorId = crossOperator.OperatorId;
                                oim.OperatorCode = BelteTixMain.operatorList.FirstOrDefault(c => c.RecId == crossOperator.OperatorId).OperatorCode;
                            }

                            // Amounts are rounded to two decimals away from zero, so 10.125
                            // becomes 10.13 rather than the banker's 10.12. Code3 and Code1 then
                            // hold the en-US text of the buy and sale amounts, for example 10.13.
                            oim.BuyAmount = new decimal?(Math.Round(Convert.ToDecimal(fields[33].Replace("\"", "")), 2, MidpointRounding.AwayFromZero));
                            oim.SaleAmount = new decimal?(Math.Round(Convert.ToDecimal(fields[35].Replace("\"", "")), 2, MidpointRounding.AwayFromZero));
                            oim.Code3 = oim.BuyAmount.ToString();
                            oim.Code1 = oim.SaleAmount.ToString();
                            oim.Transfer = "";
                            oim.TrType = "";
                            oim.Opsiyonlu = 0;
                            // A birth date is derived from age and check-in only when age is above
                            // 0; guests with age 0 keep none.
                            int? age = oim.Yasi;
                            if (age.GetValueOrDefault() > 0 & age != null)
                            {
                                oim.BirthDate = new DateTime?(BelteTixMain.BirtDateCalc(oim.CheckInDate.Value, Convert.ToDouble(oim.Yasi)));
                            }
                            // SiraNo runs from 1 across every guest of every kept line in the
                            // file.
                            oim.SiraNo = i++;
                            this.riList.Add(oim);

                        }




                    }
                }
            }
            }
            finally
            {
                if (BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.CloseWaitForm();
                }
                Thread.CurrentThread.CurrentCulture = ctold;
                Thread.CurrentThread.CurrentUICulture = uiold;
            }

            
        }

        


    }
}
