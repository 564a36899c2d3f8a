/*
 * Turns reservation files into the form's flat list of passenger rows, riList, either by parsing a
 * fixed-width text layout directly or by handing the file to an SLR or Atcore reservation service.
 * The text parser reads the file twice. The first pass counts room lines per voucher. The second
 * pass fills one ReservationImport per passenger, carrying room data forward from the previous
 * row. The service paths load the form's cross-mapping and master lists into the service
 * definition before fetching, then fill riList from the result. GetOrder separately gives unsaved
 * customers of a Reservation temporary negative ids so they can be told apart before saving.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BelteTix.Integrations.Configs;
using BelteTix.Data;
using BelteTix.Integrations.Contracts;
using BelteTix.Integrations.Services;

namespace BelteTix
{
    public partial class TextIntegrationForm : DevExpress.XtraEditors.XtraForm
    {


        /// <summary>
        /// Gives every customer without a positive CustomerId a unique temporary negative id and
        /// marks it as Added. The same value goes on both the link row and its Customer.RecId.
        /// Reservation-level customers and per-room customers are numbered in two separate runs.
        /// </summary>
        void GetOrder(Reservation rezervation)
        {
            // Counting up from int.MinValue keeps temporary ids far below any real positive id.
            // Three new customers get int.MinValue, int.MinValue + 1 and int.MinValue + 2.
            int c = int.MinValue;
            foreach (var item in rezervation.ReservationCustomers)
            {
                // Zero and negative ids both count as not yet saved, so a customer that already
                // holds a temporary id is renumbered on a second call.
                if (!(item.CustomerId > 0))
                {
                    item.CustomerId = c;
                    item.Customer.RecId = c;
                    item.Customer.State = State.Added;
                    c++;
                }

            }

            // The per-room run restarts at int.MinValue, so its ids only stay unique among room
            // customers, not against the reservation-level ones set above.
            c = int.MinValue;
            foreach (var item1 in rezervation.ReservationDetails)
            {
                foreach (var item in item1.ReservationDetailCustomers)
                {
                    if (!(item.CustomerId > 0))
                    {
                        item.Customer.RecId = c;
                        item.CustomerId = c;
                        item.Customer.State = State.Added;
                        c++;
                    }
                }
            }
        }

        /// <summary>
        /// Parses a fixed-width text reservation file and appends one ReservationImport per
        /// passenger to riList; riList is not cleared first. Lines of 105 or more characters
        /// describe a room. Shorter lines without "@" describe a passenger of the most recent room.
        /// A row is only added once a passenger name is found, so room data reaches riList through
        /// the passenger lines that follow it.
        /// </summary>
        private void SandioTextOku(string filePath)
        {
            // The extension test uses Contains on the lower-cased path, so any path with ".xls" or
            // ".csv" anywhere in it, including ".xlsx", is skipped.
            if (filePath.ToLower().Contains(".xls"))
                return;
            if (filePath.ToLower().Contains(".csv"))
                return;
            // file takes from text.
            SLR = false;
            // SLR is already reset to false before this check, so a missing file still leaves that
            // flag cleared.
            if (!File.Exists(filePath))
                return;
            var firstTime = false;
            ImportCondition ic = new ImportCondition();
            ReservationImport oim = new ReservationImport();

            // Collects one voucher number per room line. How often a voucher occurs here is later
            // used as that voucher's room count.
            List<string> lst2 = new List<string>();
            string line2 = "";
            using (var file2 = new StreamReader(filePath))
            {
                while ((line2 = file2.ReadLine()) != null)
                {
                    // Only the very first line is checked. A file whose first line does not start
                    // with "@" leaves lst2 empty and is not read further.
                    if (!firstTime)
                    {
                        if (!line2.StartsWith("@"))
                            break;
                        else
                            firstTime = true;
                    }
                    if (!string.IsNullOrEmpty(line2))
                    {
                        // Columns 10 to 16 of a room line hold the voucher number, so a voucher
                        // spread over three room lines appears three times in lst2.
                        if (line2.Length >= 105)
                        {
                            lst2.Add(line2.Substring(10, 7).Trim());
                        }
                    }
                }
            }

            firstTime = false;
            // Second pass over the same file. It builds the rows, using lst2 from the first pass
            // for room counts.
            using ( var file = new StreamReader(filePath) )
            {
                // Sequence number given to each room line in file order, starting at 1. Passenger
                // rows that copy from an earlier row inherit it.
                int c = 1;
                string line;
                while ((line = file.ReadLine()) != null)
                {
                    if (!firstTime)
                    {
                        // As in the first pass, a file that does not begin with an "@" line
                        // produces no rows.
                        if (!line.StartsWith("@"))
                        {
                            firstTime = true;
                            break;
                        }
                        
                        else
                            firstTime = true;
                    }
                                       

                    if (!string.IsNullOrEmpty(line))
                    {
                        // Room line layout: voucher in columns 10-16 and status in column 17.
                        // Check-in is yyyyMMdd in 18-25 and check-out in 26-33. Hotel code is in
                        // 34-43, room count in 46-48, room type in 49-58, board in 89-90 and
                        // operator code in 93-94.
                        if (line.Length >= 105)
                        {
                            oim.SiraNo = c;
                            c++;

                            oim.VoucherNumber = line.Substring(10, 7).Trim();

                            #region ResInfo
                            // Status C/c marks a cancellation and also sets CancelReservation. N/n
                            // is new and M/m is a change. Any other letter leaves Turu unset.
                            oim.ResInfo = line.Substring(17, 1).Trim();
                            if (line.Substring(17, 1).Trim() == "C" || line.Substring(17, 1).Trim() == "c")
                            {
                                oim.Turu = "İptal";
                                oim.CancelReservation = true;
                            }
                            if (line.Substring(17, 1).Trim() == "N" || line.Substring(17, 1).Trim() == "n")
                                oim.Turu = "Yeni";
                            if (line.Substring(17, 1).Trim() == "M" || line.Substring(17, 1).Trim() == "m")
                                oim.Turu = "Değişiklik";
                            #endregion

                            // Each date is split into year, month and day and passed to the
                            // DateTime constructor. A non-numeric or out-of-range part throws and
                            // stops the whole parse.
                            oim.CheckInDate = new DateTime(Convert.ToInt32(line.Substring(18, 4).Trim()),
                                Convert.ToInt32(line.Substring(22, 2).Trim()), Convert.ToInt32(line.Substring(24, 2).Trim()));
                            oim.CheckOutDate = new DateTime(Convert.ToInt32(line.Substring(26, 4).Trim()),
                                Convert.ToInt32(line.Substring(30, 2).Trim()), Convert.ToInt32(line.Substring(32, 2).Trim()));

                            oim.OpOtelKodu = line.Substring(34, 10).Trim();

                            #region OdaSayisi
                            // If the voucher has a single room line, the room count comes from the
                            // file's own field. Otherwise it is the number of room lines: a
                            // voucher on three room lines gives OdaSayisi 3 whatever columns 46-48
                            // say.
                            if (lst2.Where((p) => p == oim.VoucherNumber).Count() == 1)
                            {
                                oim.OdaSayisi = Convert.ToInt32(line.Substring(46, 3).Trim());
                            }
                            else
                            {
                                oim.OdaSayisi = lst2.Where((p) => p == oim.VoucherNumber).Count();
                            }
                            #endregion

                            oim.OpOdaTipi = line.Substring(49, 10).Trim();

                            oim.OpPansiyonTipi = line.Substring(89, 2).Trim();

                            oim.TextOperatorCode = line.Substring(93, 2).Trim();
                            // The two-character text code is matched against the loaded operator
                            // list. If no operator matches, OperatorId keeps whatever value it
                            // already had.
                            var op = BelteTixMain.operatorList.Where((p) => p.OperatorCode == oim.TextOperatorCode).FirstOrDefault();
                            if (op != null)
                            {
                                oim.OperatorId = op.RecId;
                            }

                            // Night count is the whole-day difference: check-in on the 1st and
                            // check-out on the 8th gives 7. Both dates are set just above, so the
                            // nullable difference has a value here.
                            TimeSpan ts = (TimeSpan)(oim.CheckOutDate - oim.CheckInDate);

                            oim.GecelemeSayisi = Convert.ToInt32(ts.Days);

                            oim.SatisTarihi = SatisTarih;
                        }
                    }
                    // Passenger line. The name field at columns 4-33 means such a line needs at
                    // least 34 characters. The room fields set on oim by a preceding room line
                    // stay on oim and become part of the first passenger's row.
                    if (line.Length <= 104 && !line.Contains("@"))
                    {
                        #region VoucherNumber
                        // An empty voucher means this is not the first passenger after a room
                        // line. All room-level fields are copied from the last row already in
                        // riList, which must therefore exist.
                        if (string.IsNullOrEmpty(oim.VoucherNumber))
                        {
                            oim.VoucherNumber = riList[riList.Count() - 1].VoucherNumber;
                            oim.ResInfo = riList[riList.Count() - 1].ResInfo;
                            oim.CheckInDate = riList[riList.Count() - 1].CheckInDate;
                            oim.CheckOutDate = riList[riList.Count() - 1].CheckOutDate;
                            oim.OpOtelKodu = riList[riList.Count() - 1].OpOtelKodu;

                            #region OdaSayisi
                            if (lst2.Where((p) => p == oim.VoucherNumber).Count() == 1)
                            {
                                oim.OdaSayisi = riList[riList.Count() - 1].OdaSayisi;
                            }
                            else
                            {
                                oim.OdaSayisi = lst2.Where((p) => p == oim.VoucherNumber).Count();
                            }
                            #endregion

                            oim.OpOdaTipi = riList[riList.Count() - 1].OpOdaTipi;
                            oim.OpPansiyonTipi = riList[riList.Count() - 1].OpPansiyonTipi;
                            oim.TextOperatorCode = riList[riList.Count() - 1].TextOperatorCode;
                            oim.CancelReservation = riList[riList.Count() - 1].CancelReservation;
                            oim.GecelemeSayisi = riList[riList.Count() - 1].GecelemeSayisi;
                            oim.SiraNo = riList[riList.Count() - 1].SiraNo;
                            oim.SatisTarihi = SatisTarih;
                            oim.OperatorId = riList[riList.Count() - 1].OperatorId;

                            string dogumTarihi = "";
                            #region Birth Time

                            // Columns 34-41 hold a yyyyMMdd birth date. A line too short to
                            // contain them throws here, and that is read as no birth date.
                            try
                            {
                                dogumTarihi = line.Substring(34, 8);
                            }
                            catch (Exception)
                            {
                                dogumTarihi = "";
                            }

                            // An empty line leaves this iteration after the copy above. oim keeps
                            // the copied fields and is not added to riList.
                            if (string.IsNullOrEmpty(line))
                            {
                                continue;
                            }
                            if (dogumTarihi.Trim() != "")
                            {
                                DateTime dt = new DateTime(Convert.ToInt32(dogumTarihi.Substring(0, 4).Trim()),
                                   Convert.ToInt32(dogumTarihi.Substring(4, 2).Trim()), Convert.ToInt32(dogumTarihi.Substring(6, 2).Trim()));

                                oim.BirthDate = dt;

                                oim.Yasi = Convert.ToInt32(BelteTixMain.AgeCalc(oim.CheckInDate.Value, dt));
                            }

                            oim.Turu = riList[riList.Count() - 1].Turu;

                            if (!string.IsNullOrEmpty(riList[riList.Count() - 1].VoucherRemark))
                            {
                                oim.VoucherRemark = riList[riList.Count() - 1].VoucherRemark;
                            }


                            #endregion
                        }
                        #endregion

                        // Sets the row's final birth date and age. A blank field clears both to
                        // null. Age is measured at check-in through BelteTixMain.AgeCalc, so a
                        // guest born 2010-06-01 arriving 2020-05-31 is counted as of that arrival
                        // date.
                        string dogumTarihi2 = "";
                        try
                        {
                            dogumTarihi2 = line.Substring(34, 8);
                        }
                        catch (Exception)
                        {
                            dogumTarihi2 = "";
                        }

                        if (string.IsNullOrEmpty(dogumTarihi2.Trim()))
                        {
                            oim.BirthDate = null;
                            oim.Yasi = null;
                        }
                        else if (dogumTarihi2.Trim() != "")
                        {
                            DateTime dt = new DateTime(Convert.ToInt32(dogumTarihi2.Substring(0, 4).Trim()),
                               Convert.ToInt32(dogumTarihi2.Substring(4, 2).Trim()), Convert.ToInt32(dogumTarihi2.Substring(6, 2).Trim()));

                            oim.BirthDate = dt;

                            oim.Yasi = Convert.ToInt32(BelteTixMain.AgeCalc(oim.CheckInDate.Value, dt));
                        }

                        #region OdadakiKacinciKisi
                        // Columns 1-2 give the person's position in the room. Only values starting
                        // with 0 or 1 are taken: "03" gives 3 and "12" gives 12. Any other value
                        // leaves the previous setting.
                        if (line.Substring(1, 2).Trim().StartsWith("0"))
                        {
                            oim.OdadakiKacinciKisi = Convert.ToInt32(line.Substring(1, 2).Trim());
                        }
                        if (line.Substring(1, 2).Trim().StartsWith("1"))
                        {
                            oim.OdadakiKacinciKisi = Convert.ToInt32(line.Substring(1, 2).Trim());
                        }

                        #endregion

                        #region Yetiskin------

                        // Column 3 is the person type. H, D, K and B map to Mr, Mrs, Chd and Inf.
                        // Any other letter leaves Unvan unset.
                        string kisituru = line.Substring(3, 1).Trim();

                        if (kisituru == "H")
                            oim.Unvan = "Mr";
                        if (kisituru == "D")
                            oim.Unvan = "Mrs";
                        if (kisituru == "K")
                            oim.Unvan = "Chd";
                        if (kisituru == "B")
                            oim.Unvan = "Inf";

                        #endregion

                        #region Ad/Soyad
                        // The name field is written surname first. "SMITH/JOHN" gives surname
                        // SMITH and first name JOHN, and a value without a slash becomes the
                        // surname only.
                        string adsoyad = line.Substring(4, 30).Trim();

                        string[] ad = adsoyad.Split('/');
                        // A name with more than one slash matches none of these cases, so neither
                        // name is set and the row is not added below.
                        if (ad.Count() == 2)
                        {
                            oim.Adi = ad[1].Trim();
                            oim.Soyadi = ad[0].Trim();
                        }

                        if (ad.Count() == 1)
                        {
                            oim.Soyadi = ad[0].Trim();
                            oim.Adi = "";
                        }
                        if (ad.Count() == 0)
                        {
                            oim.Adi = adsoyad.Trim();
                        }
                        #endregion


                        // Whatever follows column 42, up to 60 characters, is taken as the voucher
                        // remark. It overrides any remark copied from the previous row.
                        if (line.Length > 42 && !string.IsNullOrEmpty(line.Substring(42, Math.Min(60, line.Length - 42)).Trim()))
                        {
                            oim.VoucherRemark = line.Substring(42, Math.Min(60, line.Length - 42)).Trim();
                        }
                    }

                    // A row is only stored once it has a first name or surname. Room lines and
                    // nameless lines therefore keep building the same oim instead of adding rows.
                    if (!string.IsNullOrEmpty(oim.Adi) || !string.IsNullOrEmpty(oim.Soyadi))
                    {
                        // Second copy of room-level data from the last row. It is used when a
                        // named row still lacks a voucher, and unlike the block above it requires
                        // a full birth date in columns 34-41.
                        if (string.IsNullOrEmpty(oim.VoucherNumber))
                        {
                            oim.VoucherNumber = riList[riList.Count() - 1].VoucherNumber;

                            oim.ResInfo = riList[riList.Count() - 1].ResInfo;
                            oim.CheckInDate = riList[riList.Count() - 1].CheckInDate;
                            oim.CheckOutDate = riList[riList.Count() - 1].CheckOutDate;
                            oim.OpOtelKodu = riList[riList.Count() - 1].OpOtelKodu;
                            oim.OdaSayisi = lst2.Where((p) => p == oim.VoucherNumber).Count();
                            oim.OpOdaTipi = riList[riList.Count() - 1].OpOdaTipi;
                            oim.OpPansiyonTipi = riList[riList.Count() - 1].OpPansiyonTipi;
                            oim.TextOperatorCode = riList[riList.Count() - 1].TextOperatorCode;
                            oim.CancelReservation = riList[riList.Count() - 1].CancelReservation;
                            oim.GecelemeSayisi = riList[riList.Count() - 1].GecelemeSayisi;
                            oim.SiraNo = riList[riList.Count() - 1].SiraNo;
                            oim.SatisTarihi = SatisTarih;
                            oim.OperatorId = riList[riList.Count() - 1].OperatorId;

                            string dogumTarihi = line.Substring(34, 8);

                            DateTime dt = new DateTime(Convert.ToInt32(dogumTarihi.Substring(0, 4).Trim()),
                                Convert.ToInt32(dogumTarihi.Substring(4, 2).Trim()), Convert.ToInt32(dogumTarihi.Substring(6, 2).Trim()));

                            oim.BirthDate = dt;

                            oim.Yasi = Convert.ToInt32(BelteTixMain.AgeCalc(oim.CheckInDate.Value, dt));

                            oim.Turu = riList[riList.Count() - 1].Turu;

                            if (!string.IsNullOrEmpty(riList[riList.Count() - 1].VoucherRemark))
                            {
                                oim.VoucherRemark = riList[riList.Count() - 1].VoucherRemark;
                            }
                        }

                        // Empty flight and airport fields get "???" so every stored row carries a
                        // value for them.
                        if (string.IsNullOrEmpty(oim.DonusHavaalaniKodu))
                        {
                            oim.DonusHavaalaniKodu = "???";
                        }
                        if (string.IsNullOrEmpty(oim.DonusUcagiKodu))
                        {
                            // Empty flight codes first fall back to the arrival and departure
                            // flights configured in recr. "???" is used only when those are empty
                            // too.
                            if (!string.IsNullOrEmpty(recr.ForNoReturnFlight))
                            {
                                oim.DonusUcagiKodu = recr.ForNoReturnFlight;
                            }
                            else
                            {
                                oim.DonusUcagiKodu = "???";
                            }
                        }
                        if (string.IsNullOrEmpty(oim.GidisHavaalaniKodu))
                        {
                            oim.GidisHavaalaniKodu = "???";
                        }
                        if (string.IsNullOrEmpty(oim.GidisUcakKodu))
                        {
                            if (!string.IsNullOrEmpty(recr.ForNoComeFlight))
                            {
                                oim.GidisUcakKodu = recr.ForNoComeFlight;
                            }
                            else
                            {
                                oim.GidisUcakKodu = "???";
                            }
                        }
                        if (string.IsNullOrEmpty(oim.KalkisHavaalani))
                        {
                            oim.KalkisHavaalani = "???";
                        }
                        // The finished row is stored and a fresh import object is started, so the
                        // next passenger line takes the copy-from-last-row path.
                        riList.Add(oim);
                        oim = new ReservationImport();
                    }
                }
            }
            // Spreads each remark to every row of the same voucher, so a remark written only on a
            // later passenger line reaches the earlier passengers too. When rows of one voucher
            // carry different remarks, the one latest in riList wins.
            foreach (var item in riList.Where((p) => (p.VoucherRemark ?? "") != "").ToList())
            {
                riList.Where((p) => p.VoucherNumber == item.VoucherNumber).ToList().ForEach((p) => p.VoucherRemark = item.VoucherRemark);
            }
        }

        /// <summary>
        /// Loads reservations through SlrReservationService. It stores the service result in
        /// Reservations and replaces riList with the service's own text rows.
        /// </summary>
        private void GetReservationsFromSLR()
        {
            // A missing OperatorRecId is passed as 0.
            var config = new AtcoreIntegrationConfig
            {
                FilePath = recr.FilePath,
                OperatorId = recr.OperatorRecId.GetValueOrDefault()

            };

            // With no file the user is warned in the form's language, and Reservations and riList
            // keep their earlier contents.
            if (!File.Exists(recr.FilePath))
            {
                XtraMessageBox.Show(
                    BelteTixMain.kelimeKontrol(Name, "Dosya bulunamadı", false),
                    BelteTixMain.kelimeKontrol(Name, "Dikkat", false),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);

                return;
            }

            service = new SlrReservationService(BelteTixMain.rClient, config);

            // The definition lists must be filled before GetReservations, because the service maps
            // the file's boards, rooms, hotels and regions against them.
            service.Defination.CrossBoards = CrossBoardList;
            service.Defination.CrossRooms = CrossRoomTypeList;
            service.Defination.CrossHotels = CrossHotelOperatorList;
            service.Defination.CrossRegions = CrossRegions;

            service.Defination.Hotels = BelteTixMain.hotelList;
            service.Defination.Regions = BelteTixMain.regionList;
            // Only service types with SType 3 or 4 are offered to the service as transfer types.
            service.Defination.TransferTypes = BelteTixMain.ServiceType.Where((p) => p.SType == 3 || p.SType == 4).ToList();
            service.Defination.Flights = BelteTixMain.FlightList;
            service.Defination.Operators = BelteTixMain.operatorList;

            // riList is cleared only after the service call returns, so an exception in
            // GetReservations leaves the old rows in place.
            Reservations = service.GetReservations();
            riList.Clear();
            riList.AddRange(service.TextReservations);
        }

        /// <summary>
        /// Loads reservations through AtcoreReservationService, then flattens them into riList with
        /// one row per room. Each row is built from that room's first customer. Unlike the SLR
        /// path, the operator list is not given to the service, and the rows are built here.
        /// </summary>
        private void GetReservationsFromAtcore()
        {
            // The temp-data flag is set before the file check, so it stays set even when the file
            // is missing.
            IsTempData = true;
            var config = new AtcoreIntegrationConfig
            {
                FilePath = recr.FilePath
            };

            if (!File.Exists(recr.FilePath))
            {
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Dosya bulunamadı", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The config carries only the file path, so operator ids come from each room returned
            // by the service.
            service = new AtcoreReservationService(BelteTixMain.rClient, config);

            service.Defination.CrossBoards = CrossBoardList;
            service.Defination.CrossRooms = CrossRoomTypeList;
            service.Defination.CrossHotels = CrossHotelOperatorList;
            service.Defination.CrossRegions = CrossRegions;

            service.Defination.Hotels = BelteTixMain.hotelList;
            service.Defination.Regions = BelteTixMain.regionList;
            service.Defination.TransferTypes = BelteTixMain.ServiceType.Where((p) => p.SType == 3 || p.SType == 4).ToList();           
            service.Defination.Flights = BelteTixMain.FlightList;

            // The previous riList is discarded only after the service has returned its
            // reservations.
            Reservations = service.GetReservations();
            riList.Clear();
            // Outer loop over reservations, inner loop over their rooms. A reservation with two
            // rooms gives two rows, with SiraNo 0 and 1.
            for (int i = 0; i < Reservations.Count; i++)
            {
                List<ReservationDetailDto> rl = Reservations[i].Rooms;
                for (int j = 0; j < rl.Count; j++)
                {
                    // index is reset for every room and read once, so each row's person position
                    // is 1.
                    int index = 1;
                    // Only the first customer of each room is turned into a row, so every room
                    // returned must have at least one customer.
                    ReservationCustomerDto rczz = rl[j].Customers[0];
                    riList.Add(new ReservationImport()
                    {
                        AccomAdultPax = 0,
                        AccomChildCount = 0,
                        AccomType = "",
                        Adi = rczz.FirstName,
                        AktarilmayacakOtel = false,
                        BirthDate = null,
                        CancelDate = null,
                        CancelReservation = false,
                        CheckInDate = rl[j].CheckinDate,
                        CheckOutDate = rl[j].CheckoutDate,
                        confirmed = false,
                        CrossBoardId = 0,
                        CrossHotelId = 0,
                        CrossRoomTypeId = 0,
                        DontRecordMessage = "",
                        VoucherNumber = rl[j].Voucher,
                        varisHavaalaniKodu = "",
                        GidisHavaalaniKodu = "",
                        GidisUcakKodu = "",
                        GidisUcusTarihi = rl[j].CheckinDate,
                        DonusHavaalaniKodu = "",
                        DonusUcagiKodu = "",
                        DonusUcusTarihi = rl[j].CheckoutDate,
                        ErrorMessage = "",
                        GecelemeSayisi = ((TimeSpan)(rl[j].CheckoutDate - rl[j].CheckinDate)).Days,
                        GidisUcusSaati = null,
                        GroupId = 0,
                        KalkisHavaalani = "",
                        KayitVar = false,
                        OdadakiKacinciKisi = index++,
                        OdaSayisi = 1,
                        OperatorCode = "TESTEUR",
                        OperatorId = Reservations[i].Rooms[j].OperatorId,
                        OpOdaTipi = Reservations[i].Rooms[j].RoomName,
                        OpOtelKodu = Reservations[i].Rooms[j].HotelName,
                        OpPansiyonTipi = Reservations[i].Rooms[j].Board,
                        Opsiyonlu = 0,
                        ReservationRecId = 0,
                        ResInfo = "",
                        SatisTarihi = Reservations[i].Rooms[j].SaleDate,
                        SiraNo = j,
                        Soyadi = rczz.LastName,
                        TextOperatorCode = Reservations[i].Rooms[j].Operator,
                        TrType = "",
                        Turu =
                            Reservations[i].Rooms[j].ReservationType == 1 ? "Yeni" :
                            (Reservations[i].Rooms[j].ReservationType == 2 ? "Değişiklik" : "İptal")
                        ,
                        Unvan = rczz.Title.Replace("Child", "Chd").Replace("CHILD", "Chd").Replace("FEMALE", "Mrs").Replace("Female", "Mrs").Replace("MALE", "Mr").Replace("Male", "Mr"),
                        VarisUcusSaati = null,
                        VoucherRemark = "",
                        Yasi = 0,
                        RecId =Reservations[i].Rooms[j].RecId
                    });
                }
            }
        }
    }
}
