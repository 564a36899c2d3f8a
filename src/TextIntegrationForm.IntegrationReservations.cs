/*
 * Loads reservations from an external integration or from temporary storage and flattens them into
 * the form's riList of ReservationImport rows for display and import.
 * GetReservationsFromIntegration builds an integrationConfig chosen by recr.Type, has
 * IntegrationFactory create the provider into the shared service field, and hands it the form's
 * cross-mapping lists and the global lookup lists. GetReservationsFromTemp does the same setup
 * against a TempReservationService directly. Both store the provider's result in Reservations and
 * then emit one row per room, except for file types 18, 37, 43 and 44, whose rows come ready-made
 * from service.TextReservations.
 */
using BelteTix.Data;
using BelteTix.Integrations.Contracts;
using BelteTix.Integrations.Services;
using BelteTix.Integrations;
using BelteTix.Integrations.Configs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.IO;

namespace BelteTix
{
    public partial class TextIntegrationForm : XtraForm
    {
        /// <summary>
        /// Reads recr (the selected import definition) and writes integrationConfig, service,
        /// Reservations, riList and, for type 14, IsTempData. A branch that shows a warning returns
        /// before service is created or riList is cleared, so the previous contents of those fields
        /// stay in place.
        /// </summary>
        public void GetReservationsFromIntegration()
        {
            var integrationFactory = new IntegrationFactory();
            // Only assigned after the provider is set up; it supplies the exclude list.
            ResCrossFormatInfo resCrossFormat;
            // Type 12 takes its connection settings from the integration users loaded in
            // BelteTixMain rather than from recr.
            if (recr.Type == 12)
            {
                // Picks the first user that has a permission entry for the record's operator. If
                // several users share that operator, list order decides which one is used.
                var integrationUser = BelteTixMain.IntegrationUsers.FirstOrDefault(r => r.IntegrationOperatorPermissions.Any(s => s.OperatorId == recr.OperatorRecId));
                if (integrationUser == null)
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Entegrasyon kullanıcısı bulunamadı", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Each service config of the user is mapped to an IntegrationConfig. Its identity,
                // email, description and file fields are copied from the owning IntegrationUser,
                // not from the config row.
                var configs = integrationUser.IntegrationServiceConfigs.Select(r => new IntegrationConfig
                {
                    BaseUrl = r.Address,
                    Username = r.Username,
                    Password = r.Password,
                    AppName = r.Name,
                    Config = r.Config,
                    OperatorId = r.OperatorId.GetValueOrDefault(),
                    ConfiqId = r.IntegrationUser.RecId,
                    Email = r.IntegrationUser.Email,
                    Description = r.IntegrationUser.Description1,
                    FilePath = r.IntegrationUser.FilePath,
                    FileUrl = r.IntegrationUser.FileUrl,
                }).ToList();
                // Only the first mapped config is used. If the user has no service configs, this
                // is null.
                integrationConfig = configs.FirstOrDefault();
            }
            if (recr.Type == 13)
            {
                // Type 13 needs only an AppName; no file or credentials are set.
                integrationConfig = new IntegrationConfig { AppName = "Temp" };
            }

            //Atcore integration
            if (recr.Type == 14)
            {
                // Marks the loaded data as temporary, as GetReservationsFromTemp also does. It is
                // set before the file check, so it stays true even when the method returns early.
                IsTempData = true;
                // Atcore gets its own config subtype. Unlike the types below, it copies no
                // OperatorId.
                integrationConfig = new AtcoreIntegrationConfig { AppName = "Atcore", FilePath = recr.FilePath };
                // Each file-based type (14, 18, 44, 37, 43) checks that recr.FilePath exists
                // before any provider is created. A missing file shows a warning and ends the
                // method.
                if (!File.Exists(recr.FilePath))
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Dosya bulunamadı", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            //Slr integration
            if (recr.Type == 18)
            {
                // The Slr, SlrNew, RenlatorExcel and PalmaExcel configs differ only in AppName. A
                // null OperatorRecId becomes 0 through GetValueOrDefault.
                integrationConfig = new IntegrationConfig { AppName = "Slr", FilePath = recr.FilePath, OperatorId = recr.OperatorRecId.GetValueOrDefault() };
                if (!File.Exists(recr.FilePath))
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Dosya bulunamadı", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            //Sednaslr integration new
            if (recr.Type == 44)
            {
                integrationConfig = new IntegrationConfig { AppName = "SlrNew", FilePath = recr.FilePath, OperatorId = recr.OperatorRecId.GetValueOrDefault() };
                if (!File.Exists(recr.FilePath))
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Dosya bulunamadı", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            //Renlator Excel
            if (recr.Type == 37)
            {
                integrationConfig = new IntegrationConfig { AppName = "RenlatorExcel", FilePath = recr.FilePath, OperatorId = recr.OperatorRecId.GetValueOrDefault() };
                if (!File.Exists(recr.FilePath))
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Dosya bulunamadı", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }


            if (recr.Type == 43)
            {
                integrationConfig = new IntegrationConfig { AppName = "PalmaExcel", FilePath = recr.FilePath, OperatorId = recr.OperatorRecId.GetValueOrDefault() };
                if (!File.Exists(recr.FilePath))
                {
                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(Name, "Dosya bulunamadı", false), BelteTixMain.kelimeKontrol(Name, "Dikkat", false), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }


            // The client is assigned before CreateReservationProvider, so the provider can use it.
            integrationFactory.Client = BelteTixMain.rClient;
            // The provider type follows integrationConfig, so every Defination assignment below
            // goes to whichever provider was created.
            service = integrationFactory.CreateReservationProvider(integrationConfig);
            // The form's cross-mapping lists and the global hotel, region, flight and operator
            // lists are passed by reference. The provider uses them to resolve the operator's
            // codes.
            service.Defination.CrossBoards = CrossBoardList;
            service.Defination.CrossRooms = CrossRoomTypeList;
            service.Defination.CrossHotels = CrossHotelOperatorList;
            service.Defination.CrossRegions = CrossRegions;
            service.Defination.Hotels = BelteTixMain.hotelList;
            service.Defination.Regions = BelteTixMain.regionList;
            // Service types with SType 3 or 4 are left out of the transfer types the provider can
            // match.
            service.Defination.TransferTypes = BelteTixMain.ServiceType.Where(p => p.SType != 3 && p.SType != 4).ToList();
            service.Defination.Flights = BelteTixMain.FlightList;
            service.Defination.CrossOperators = CrossOperators;
            service.Defination.Operators = BelteTixMain.operatorList;
            service.Defination.CrossTransferTypes = CrossTransferTypes;
            // The fallback arrival and departure flights come from the import definition.
            // GetReservationsFromTemp does not set them.
            service.Defination.ArrivalFlight = recr.ForNoComeFlight;
            service.Defination.DepartureFlight = recr.ForNoReturnFlight;
            // Exclusion rules are read for this definition under the "Otel" key. When nothing is
            // found, ExcludeList keeps whatever value the provider already had.
            resCrossFormat = BelteTixMain.rClient.GetResCrossFormatInfo(recr.RecId, "Otel");
            if (resCrossFormat != null)
            {
                service.Defination.ExcludeList = resCrossFormat.ResCrossExcludeLists;
            }

            // Cleared before loading, so rows from an earlier run never mix with the new ones.
            riList.Clear();
            Reservations = service.GetReservations();

            // For these file types, the provider already builds ReservationImport rows itself.
            // They are copied as they are, and the per-room mapping below is skipped.
            if (recr.Type == 18 || recr.Type == 37 || recr.Type == 44 || recr.Type == 43)
            {
                riList.AddRange(service.TextReservations);
                return;
            }

           

            // Each room of each reservation becomes exactly one row. For example, reservations
            // with 2 and 3 rooms give 5 rows, whose SiraNo values are 0,1,0,1,2 because i restarts
            // for each reservation.
            for (var r = 0; r < Reservations.Count(); r++)
            {
                var dets = Reservations[r].Rooms;

                for (int i = 0; i < dets.Count(); i++)
                {
                    // Reset for every room and read once, so OdadakiKacinciKisi is 1 on every row.
                    var no = 1;
                    // A room with no customers still produces a row. It gets placeholder names and
                    // an ErrorMessage, so it stays visible rather than being dropped.
                    if (!dets[i].Customers.Any())
                    {
                        // Flight dates are copied from the check-in and check-out dates, and the
                        // cross IDs start at 0. OperatorCode and GecelemeSayisi are fixed values
                        // rather than read from the room.
                        riList.Add(new ReservationImport
                        {
                            AccomAdultPax = 0,
                            AccomChildCount = 0,
                            AccomType = "",
                            Adi = "NO NAME",
                            AktarilmayacakOtel = false,
                            BirthDate = null,
                            CancelDate = null,
                            CancelReservation = false,
                            CheckInDate = dets[i].CheckinDate,
                            CheckOutDate = dets[i].CheckoutDate,
                            confirmed = false,
                            CrossBoardId = 0,
                            CrossHotelId = 0,
                            CrossRoomTypeId = 0,
                            DontRecordMessage = "",
                            VoucherNumber = dets[i].Voucher,
                            varisHavaalaniKodu = "",
                            GidisHavaalaniKodu = "",
                            GidisUcakKodu = "",
                            GidisUcusTarihi = dets[i].CheckinDate,
                            DonusHavaalaniKodu = "",
                            DonusUcagiKodu = "",
                            DonusUcusTarihi = dets[i].CheckoutDate,
                            ErrorMessage = "No Customer information",                          
                            GecelemeSayisi = 10,
                            GidisUcusSaati = null,
                            GroupId = 0,
                            KalkisHavaalani = "",
                            KayitVar = false,
                            OdadakiKacinciKisi = no++,
                            OdaSayisi = 1,
                            OperatorCode = "TESTEUR",
                            OperatorId = dets[i].OperatorId,
                            OpOdaTipi = dets[i].RoomName,
                            OpOtelKodu = dets[i].HotelName,
                            OpPansiyonTipi = dets[i].Board,
                            Opsiyonlu = 0,
                            ReservationRecId = 0,
                            ResInfo = "",
                            SatisTarihi = dets[i].SaleDate,
                            SiraNo = i,
                            Soyadi = "NO NAME",
                            TextOperatorCode = dets[i].Operator,
                            TrType = "",
                            Turu = dets[i].ReservationType == 1 ? "Yeni" : dets[i].ReservationType == 2 ? "Değişiklik" : "İptal",
                            Unvan = "Mr",
                            VarisUcusSaati = null,
                            VoucherRemark = dets[i].ReservationRemark,
                            Yasi = 0,
                            RecId = dets[i].RecId
                        });

                        // Skips the customer-based row, so an empty room yields one row, not two.
                        continue;
                    }

                    // Only the first customer's name and title are used; any other customers in
                    // the room produce no rows.
                    var item = dets[i].Customers[0];

                    // Turu maps ReservationType 1 and 2 to their own labels, and every other
                    // value, including 0, to the third label.
                    riList.Add(new ReservationImport
                    {
                        AccomAdultPax = 0,
                        AccomChildCount = 0,
                        AccomType = "",
                        Adi = item.FirstName,
                        AktarilmayacakOtel = false,
                        BirthDate = null,
                        CancelDate = null,
                        CancelReservation = false,
                        CheckInDate = dets[i].CheckinDate,
                        CheckOutDate = dets[i].CheckoutDate,
                        confirmed = false,
                        CrossBoardId = 0,
                        CrossHotelId = 0,
                        CrossRoomTypeId = 0,
                        DontRecordMessage = "",
                        VoucherNumber = dets[i].Voucher,
                        varisHavaalaniKodu = "",
                        GidisHavaalaniKodu = "",
                        GidisUcakKodu = "",
                        GidisUcusTarihi = dets[i].CheckinDate,
                        DonusHavaalaniKodu = "",
                        DonusUcagiKodu = "",
                        DonusUcusTarihi = dets[i].CheckoutDate,
                        ErrorMessage = "",
                        GecelemeSayisi = 10,
                        GidisUcusSaati = null,
                        GroupId = 0,
                        KalkisHavaalani = "",
                        KayitVar = false,
                        OdadakiKacinciKisi = no++,
                        OdaSayisi = 1,
                        OperatorCode = "TESTEUR",
                        OperatorId = dets[i].OperatorId,
                        OpOdaTipi = dets[i].RoomName,
                        OpOtelKodu = dets[i].HotelName,
                        OpPansiyonTipi = dets[i].Board,
                        Opsiyonlu = 0,
                        ReservationRecId = 0,
                        ResInfo = "",
                        SatisTarihi = dets[i].SaleDate,
                        SiraNo = i,
                        Soyadi = item.LastName,
                        TextOperatorCode = dets[i].Operator,
                        TrType = "",
                        Turu = dets[i].ReservationType == 1 ? "Yeni" : dets[i].ReservationType == 2 ? "Değişiklik" : "İptal",
                        Unvan = item.Title.Replace("Child", "Chd").Replace("CHILD", "Chd").Replace("FEMALE", "Mrs").Replace("Female", "Mrs").Replace("MALE", "Mr").Replace("Male", "Mr"),
                        VarisUcusSaati = null,
                        VoucherRemark = dets[i].ReservationRemark,
                        Yasi = 0,
                        RecId = dets[i].RecId
                    });
                }
            }
        }


        /// <summary>
        /// Runs the same flattening as GetReservationsFromIntegration, but always against a
        /// TempReservationService. It has no type checks, no file checks and no early-return
        /// branch.
        /// </summary>
        private void GetReservationsFromTemp()
        {
            // Set before loading, so the rest of the form treats these rows as temporary data.
            IsTempData = true;
            // The service is built directly with the shared client instead of going through
            // IntegrationFactory, so integrationConfig is neither read nor changed here.
            service = new TempReservationService(BelteTixMain.rClient);
            service.Defination.CrossBoards = CrossBoardList;
            service.Defination.CrossRooms = CrossRoomTypeList;
            service.Defination.CrossHotels = CrossHotelOperatorList;
            service.Defination.CrossRegions = CrossRegions;
            service.Defination.Hotels = BelteTixMain.hotelList;
            service.Defination.Regions = BelteTixMain.regionList;
            service.Defination.TransferTypes = BelteTixMain.ServiceType.Where(p => p.SType != 3 && p.SType != 4).ToList();
            // Fills the same Defination lists as the integration path, apart from Operators,
            // ArrivalFlight and DepartureFlight, which are not assigned here.
            service.Defination.CrossTransferTypes = CrossTransferTypes;
            service.Defination.Flights = BelteTixMain.FlightList;
            service.Defination.CrossOperators = CrossOperators;
            // The exclusion rules come from the same "Otel" lookup for the current definition.
            // When nothing is found, ExcludeList is left unchanged.
            var resCrossFormat = BelteTixMain.rClient.GetResCrossFormatInfo(recr.RecId, "Otel");
            if (resCrossFormat != null)
            {
                service.Defination.ExcludeList = resCrossFormat.ResCrossExcludeLists;
            }
            // Reservations is replaced before riList is cleared. If GetReservations throws, the
            // old rows remain in riList.
            Reservations = service.GetReservations();

            riList.Clear();
            // Each room again gives one row and SiraNo restarts for every reservation. There is no
            // branch that copies TextReservations here.
            for (var r = 0; r < Reservations.Count(); r++)
            {
                var dets = Reservations[r].Rooms;

                for (int i = 0; i < dets.Count(); i++)
                {
                    var no = 1;
                    // An empty room yields a placeholder row with an error message, then continues
                    // to the next room.
                    if (!dets[i].Customers.Any())
                    {
                        riList.Add(new ReservationImport
                        {
                            AccomAdultPax = 0,
                            AccomChildCount = 0,
                            AccomType = "",
                            Adi = "NO NAME",
                            AktarilmayacakOtel = false,
                            BirthDate = null,
                            CancelDate = null,
                            CancelReservation = false,
                            CheckInDate = dets[i].CheckinDate,
                            CheckOutDate = dets[i].CheckoutDate,
                            confirmed = false,
                            CrossBoardId = 0,
                            CrossHotelId = 0,
                            CrossRoomTypeId = 0,
                            DontRecordMessage = "",
                            VoucherNumber = dets[i].Voucher,
                            varisHavaalaniKodu = "",
                            GidisHavaalaniKodu = "",
                            GidisUcakKodu = "",
                            GidisUcusTarihi = dets[i].CheckinDate,
                            DonusHavaalaniKodu = "",
                            DonusUcagiKodu = "",
                            DonusUcusTarihi = dets[i].CheckoutDate,
                            ErrorMessage = "No Customer information",
                            GecelemeSayisi = 10,
                            GidisUcusSaati = null,
                            GroupId = 0,
                            KalkisHavaalani = "",
                            KayitVar = false,
                            OdadakiKacinciKisi = no++,
                            OdaSayisi = 1,
                            OperatorCode = "TESTEUR",
                            OperatorId = dets[i].OperatorId,
                            OpOdaTipi = dets[i].RoomName,
                            OpOtelKodu = dets[i].HotelName,
                            OpPansiyonTipi = dets[i].Board,
                            Opsiyonlu = 0,
                            ReservationRecId = 0,
                            ResInfo = "",
                            SatisTarihi = dets[i].SaleDate,
                            SiraNo = i,
                            Soyadi = "NO NAME",
                            TextOperatorCode = dets[i].Operator,
                            TrType = "",
                            Turu = dets[i].ReservationType == 1 ? "Yeni" : dets[i].ReservationType == 2 ? "Değişiklik" : "İptal",
                            Unvan = "Mr",
                            VarisUcusSaati = null,
                            VoucherRemark = dets[i].ReservationRemark,
                            Yasi = 0,
                            RecId = dets[i].RecId
                        });

                        continue;
                    }

                    // Only the first customer feeds the row. Its Title passes through the same
                    // ordered, case-sensitive replacements as in the integration path.
                    var item = dets[i].Customers[0];

                    riList.Add(new ReservationImport
                    {
                        AccomAdultPax = 0,
                        AccomChildCount = 0,
                        AccomType = "",
                        Adi = item.FirstName,
                        AktarilmayacakOtel = false,
                        BirthDate = null,
                        CancelDate = null,
                        CancelReservation = false,
                        CheckInDate = dets[i].CheckinDate,
                        CheckOutDate = dets[i].CheckoutDate,
                        confirmed = false,
                        CrossBoardId = 0,
                        CrossHotelId = 0,
                        CrossRoomTypeId = 0,
                        DontRecordMessage = "",
                        VoucherNumber = dets[i].Voucher,
                        varisHavaalaniKodu = "",
                        GidisHavaalaniKodu = "",
                        GidisUcakKodu = "",
                        GidisUcusTarihi = dets[i].CheckinDate,
                        DonusHavaalaniKodu = "",
                        DonusUcagiKodu = "",
                        DonusUcusTarihi = dets[i].CheckoutDate,
                        ErrorMessage = "",
                        GecelemeSayisi = 10,
                        GidisUcusSaati = null,
                        GroupId = 0,
                        KalkisHavaalani = "",
                        KayitVar = false,
                        OdadakiKacinciKisi = no++,
                        OdaSayisi = 1,
                        OperatorCode = "TESTEUR",
                        OperatorId = dets[i].OperatorId,
                        OpOdaTipi = dets[i].RoomName,
                        OpOtelKodu = dets[i].HotelName,
                        OpPansiyonTipi = dets[i].Board,
                        Opsiyonlu = 0,
                        ReservationRecId = 0,
                        ResInfo = "",
                        SatisTarihi = dets[i].SaleDate,
                        SiraNo = i,
                        Soyadi = item.LastName,
                        TextOperatorCode = dets[i].Operator,
                        TrType = "",
                        Turu = dets[i].ReservationType == 1 ? "Yeni" : dets[i].ReservationType == 2 ? "Değişiklik" : "İptal",
                        Unvan = item.Title.Replace("Child", "Chd").Replace("CHILD", "Chd").Replace("FEMALE", "Mrs").Replace("Female", "Mrs").Replace("MALE", "Mr").Replace("Male", "Mr"),
                        VarisUcusSaati = null,
                        VoucherRemark = dets[i].ReservationRemark,
                        Yasi = 0,
                        RecId = dets[i].RecId
                    });
                }
            }
        }
    }
}
