// BelteTix.Data.ReservationImport: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    /// <summary>
    /// Holds one imported row: the raw FullRowText beside typed columns for stay dates, flights,
    /// operator codes, confirmations and amounts. It also holds ErrorMessage and DontRecordMessage
    /// text and several bool flags, all of which default to null, false or zero until set.
    /// </summary>
    public class ReservationImport
    {
        public int AccomAdultPax { get; set; }
        public int AccomChildCount { get; set; }
        public string AccomType { get; set; }
        public string Adi { get; set; }
        public bool AktarilmayacakOtel { get; set; }
        public string ArrTransferType { get; set; }
        public string Balon { get; set; }
        public DateTime? BirthDate { get; set; }
        /// <summary>
        /// BuyAmount and SaleAmount are decimal?, so a missing value stays null. FirstPrice is a
        /// non-nullable decimal and reads 0 when absent, which cannot be told apart from a real
        /// zero.
        /// </summary>
        public decimal? BuyAmount { get; set; }
        public string BuyRemark { get; set; }
        /// <summary>
        /// CancelDate and the flight time fields are strings, while the check-in, check-out and
        /// flight dates are DateTime?. Nothing here parses one form into the other.
        /// </summary>
        public string CancelDate { get; set; }
        public bool CancelReservation { get; set; }
        public DateTime? CheckInDate { get; set; }
        public DateTime? CheckOutDate { get; set; }
        public string Code1 { get; set; }
        public string Code2 { get; set; }
        public string Code3 { get; set; }
        /// <summary>
        /// Property names such as confirmed and varisHavaalaniKodu start lowercase. Json.NET writes
        /// names as declared unless a contract resolver changes them, so renaming either property
        /// alters its JSON key.
        /// </summary>
        public bool confirmed { get; set; }
        /// <summary>
        /// The Cross ids are non-nullable ints, so an unset one reads 0 rather than null.
        /// </summary>
        public int CrossBoardId { get; set; }
        public int CrossHotelId { get; set; }
        public int CrossRoomTypeId { get; set; }
        public string DepTransferType { get; set; }
        public string DontRecordMessage { get; set; }
        public string DonusHavaalaniKodu { get; set; }
        public string DonusUcagiKodu { get; set; }
        public DateTime? DonusUcusTarihi { get; set; }
        public string ErrorMessage { get; set; }
        public decimal FirstPrice { get; set; }
        public string FullRowText { get; set; }
        public int? GecelemeSayisi { get; set; }
        public string GidisHavaalaniKodu { get; set; }
        public string GidisUcakKodu { get; set; }
        public string GidisUcusSaati { get; set; }
        public DateTime? GidisUcusTarihi { get; set; }
        public int GroupId { get; set; }
        public string Honeymoon { get; set; }
        /// <summary>
        /// HotelBuyDate, HtConfirmDate and OpConfirmDate are non-nullable and read
        /// DateTime.MinValue when never set.
        /// </summary>
        public DateTime HotelBuyDate { get; set; }
        public string HotelRemark { get; set; }
        public string HtConfirm { get; set; }
        public DateTime HtConfirmDate { get; set; }
        public string ImportType { get; set; }
        public string KalkisHavaalani { get; set; }
        public bool KayitVar { get; set; }
        public string KontTipi { get; set; }
        public int? OdadakiKacinciKisi { get; set; }
        public int OdaSayisi { get; set; }
        public string OpConfirm { get; set; }
        public DateTime OpConfirmDate { get; set; }
        public string OperatorCode { get; set; }
        public int? OperatorId { get; set; }
        public string OperatorRemark { get; set; }
        public string OpOdaTipi { get; set; }
        public string OpOtelKodu { get; set; }
        public string OpPansiyonTipi { get; set; }
        /// <summary>
        /// Opsiyonlu is an int, although the other flags of this class are bool.
        /// </summary>
        public int Opsiyonlu { get; set; }
        public string PassaportNo { get; set; }
        public bool Passive { get; set; }
        public int RecId { get; set; }
        public int ReservationRecId { get; set; }
        public string ReservationRemark { get; set; }
        public string ResInfo { get; set; }
        public string ResStatus { get; set; }
        public decimal? SaleAmount { get; set; }
        public string SaleRemark { get; set; }
        public DateTime? SatisTarihi { get; set; }
        public int SiraNo { get; set; }
        public string Soyadi { get; set; }
        /// <summary>
        /// RecId, ReservationRecId, TempId and SiraNo are plain ints, and this class keeps no link
        /// between them.
        /// </summary>
        public int TempId { get; set; }
        public string TextOperatorCode { get; set; }
        public string Transfer { get; set; }
        public string TransferRemark { get; set; }
        public string TrType { get; set; }
        public string Turu { get; set; }
        public string Unvan { get; set; }
        public string varisHavaalaniKodu { get; set; }
        public string VarisUcusSaati { get; set; }
        public string VoucherNumber { get; set; }
        public string VoucherRemark { get; set; }
        public int? Yasi { get; set; }
    }
}
