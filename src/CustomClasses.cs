/*
 * Declares the data-holder types the BelteTix code passes between its layers, for guide reports,
 * hotel contracts read from Excel or XML, text reservation imports, stop sales, region rights and
 * small code/remark pairs. Almost every type is a bag of properties with no behaviour. Some
 * constructors create their nested lists so callers can add items at once; list or object
 * properties without such a constructor stay null until a caller assigns them. The Excel contract
 * types nest a room type over its accommodations, periods and releases, and each of them inherits
 * a record id and a sheet row and column from ExcelCellInfo. Besides constructors and accessors,
 * the only method is a string extension that tests whether text parses as a double.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Collections.Generic;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.BandedGrid;

using Sedna;
using Sedna.Library;
using BelteTix.Data;
using BelteTix.Samo;
using BelteTix.Framework;
using BelteTix.WebApiClient;
using BelteTix.Integrations;

namespace BelteTix
{
    /// <summary>
    /// Internal class, visible only inside this assembly, that wraps one colour name string through
    /// a hand-written property over a private field.
    /// </summary>
    class SednaColors
    {
        /// <summary>
        /// Backing field for ColorName; the property reads and writes it directly, with no check
        /// for null or empty input.
        /// </summary>
        string Colorname;
        public string ColorName { get { return Colorname; } set { Colorname = value; } }

    }

    /// <summary>
    /// Internal pairing of a hotel code and name with a tour vehicle id and a hotel record id,
    /// collected in GuideReport.koduadi.
    /// </summary>
    class HotelInfo
    {
        /// <summary>
        /// Both ids are nullable, so a row can carry a hotel with no vehicle or record id attached.
        /// </summary>
        public int? tourVehicleId { get; set; }
        public int? hotelRecId { get; set; }

        public string hotelCode { get; set; }
        public string hotelName { get; set; }
    }

    /// <summary>
    /// Internal flat record for one guide report row, covering tour, date, vehicle, driver, meeting
    /// place, guides, region, operator and passenger counts. Nearly every value has a private
    /// backing field and a public property that passes it through unchanged.
    /// </summary>
    class GuideReport
    {
        /// <summary>
        /// RecId is the only non-nullable number in the row; every other id, count and date may be
        /// null when no value is known.
        /// </summary>
        int recid;                  public int RecId { get { return recid; } set { recid = value; } }
        /// <summary>
        /// Child, Baby and Adult are a separate set of passenger counts from TChild, TBaby and
        /// TAdult; none is derived from another.
        /// </summary>
        int? child;                 public int? Child { get { return child; } set { child = value; } }
        int? baby;                  public int? Baby { get { return baby; } set { baby = value; } }
        int? adult;                 public int? Adult { get { return adult; } set { adult = value; } }
        /// <summary>
        /// TChild, TBaby and TAdult read and write the fields Vchild, Vbaby and Vadult, so the
        /// property names and field names differ on purpose of the mapping only, not in meaning
        /// inside this class.
        /// </summary>
        int? Vchild;                public int? TChild { get { return Vchild; } set { Vchild = value; } }
        int? Vbaby;                 public int? TBaby { get { return Vbaby; } set { Vbaby = value; } }
        int? Vadult;                public int? TAdult { get { return Vadult; } set { Vadult = value; } }
        string sellguidecode;       public string SellGuideCode { get { return sellguidecode; } set { sellguidecode = value; } }
        string sellguidename;       public string SellGuideName { get { return sellguidename; } set { sellguidename = value; } }
        string guidename;           public string GuideName { get { return guidename; } set { guidename = value; } }
        /// <summary>
        /// TourDate and MeetingTime are separate nullable values; nothing here joins a date with a
        /// time.
        /// </summary>
        DateTime? tourdate;         public DateTime? TourDate { get { return tourdate; } set { tourdate = value; } }
        string tourcode;            public string TourCode { get { return tourcode; } set { tourcode = value; } }
        string tourname;            public string TourName { get { return tourname; } set { tourname = value; } }
        string operationcode;       public string OperationCode { get { return operationcode; } set { operationcode = value; } }
        int? vehicleid;             public int? VehicleId { get { return vehicleid; } set { vehicleid = value; } }
        /// <summary>
        /// MeetingTime is a full nullable DateTime; a report that only needs the clock time must
        /// take that part itself.
        /// </summary>
        DateTime? meetingtime;      public DateTime? MeetingTime { get { return meetingtime; } set { meetingtime = value; } }
        int? tourdaterecid;         public int? TourDateRecId { get { return tourdaterecid; } set { tourdaterecid = value; } }
        /// <summary>
        /// Plate, Mark and Model describe the vehicle by text, next to the numeric VehicleId above.
        /// </summary>
        string plate;               public string Plate { get { return plate; } set { plate = value; } }
        string mark;                public string Mark { get { return mark; } set { mark = value; } }
        string model;               public string Model { get { return model; } set { model = value; } }
        string drivercode;          public string DriverCode { get { return drivercode; } set { drivercode = value; } }
        string drivername;          public string DriverName { get { return drivername; } set { drivername = value; } }
        string meetingplacecode;    public string MeetingPlaceCode { get { return meetingplacecode; } set { meetingplacecode = value; } }
        string mpremark;            public string MpRemark { get { return mpremark; } set { mpremark = value; } }
        string guidecode;           public string GuideCode { get { return guidecode; } set { guidecode = value; } }
        int? tourrecid;             public int? TourRecId { get { return tourrecid; } set { tourrecid = value; } }
        string regcode;             public string RegCode { get { return regcode; } set { regcode = value; } }
        string regname;             public string RegName { get { return regname; } set { regname = value; } }
        string operatorcode;        public string OperatorCode { get { return operatorcode; } set { operatorcode = value; } }
        string operatorname;        public string OperatorName { get { return operatorname; } set { operatorname = value; } }
        string remark;              public string Remark { get { return remark; } set { remark = value; } }

        /// <summary>
        /// Capacity is nullable and is not compared with the passenger counts anywhere in this
        /// class.
        /// </summary>
        int? capacity;              public int? Capacity { get { return capacity; } set { capacity = value; } }

        /// <summary>
        /// hotelCode and hotelName are auto-properties, unlike the hand-written properties above,
        /// and hold one hotel for the row.
        /// </summary>
        public string hotelCode { get; set; }
        public string hotelName { get; set; }
        /// <summary>
        /// List of HotelInfo entries for the row, so one report row can refer to several hotels. No
        /// constructor creates it, so it is null until a caller assigns a list.
        /// </summary>
        public List<HotelInfo> koduadi { get; set; }
    }

    /// <summary>
    /// Id and remark pair for a shop default choice.
    /// </summary>
    public class ShopDefaults
    {
        public int Id { get; set; }
        public string Remark { get; set; }
    }
    /// <summary>
    /// Id and text value pair for a sale type choice.
    /// </summary>
    public class SellType
    {
        public int Id { get; set; }
        public string Value { get; set; }
    }

    /// <summary>
    /// Pairs an integer value with a display name for a pay day choice; the value property is
    /// lower-case and must be bound under that exact name.
    /// </summary>
    public class PayDayType
    {
        public int value { get; set; }
        public string Name { get; set; }
    }
    /// <summary>
    /// Operator row with a Check flag, record id, code, remark, market and group ids, an optional
    /// ParentId and a Nationality number.
    /// </summary>
    public class OperatorView
    {
        public bool Check { get; set; }
        public int RecId { get; set; }
        public string Code { get; set; }
        public string Remark { get; set; }
        public int MarketId { get; set; }
        public int GroupId { get; set; }
        /// <summary>
        /// ParentId is nullable, so an operator with no parent has null here rather than zero.
        /// </summary>
        public int? ParentId { get; set; }
        public int Nationality { get; set; }
    }

    /// <summary>
    /// Holds one value read from an Excel sheet together with the row (Sat) and column (Sut) it
    /// came from, the raw text and a numeric copy, plus period dates, prices and a message.
    /// </summary>
    public class ExcelValueType
    {
        public int Sat { get; set; }
        public int Id { get; set; }
        public int Sut { get; set; }
        public string Value { get; set; }
        /// <summary>
        /// Value keeps the cell text and Value2 a double; nothing in the class keeps them in
        /// agreement.
        /// </summary>
        public double Value2 { get; set; }
        public bool SpecialPrice { get; set; }
        public string CellInfo { get; set; }

        public DateTime BeginDate { get; set; }
        public DateTime EndDate { get; set; }
        public double Price { get; set; }
        /// <summary>
        /// AccommodationType is a byte here but an int in ContractPeriodEx, so copying between them
        /// needs a cast in this direction.
        /// </summary>
        public byte AccommodationType { get; set; }
        public string Message { get; set; }
        public double PeriodPrice { get; set; }

    }
    /// <summary>
    /// Abstract base for the Excel contract parts: it cannot be created by itself and gives every
    /// derived part a record id and the sheet Row and Column the part was read from.
    /// </summary>
    public abstract class ExcelCellInfo
    {
        public int RecId { get; set; }
        public int Row { get; set; }
        public int Column { get; set; }

    }

    /// <summary>
    /// Price period of a contract room read from Excel, with its dates, basic room price, a Value
    /// number and an accommodation type.
    /// </summary>
    public class ContractPeriodEx : ExcelCellInfo
    {
        public DateTime BeginDate { get; set; }
        public DateTime EndDate { get; set; }
        public double BasicRoomPrice { get; set; }
        public int Value { get; set; }
        public int AccommodationType { get; set; }
    }

    /// <summary>
    /// Release rule read from Excel: a number of days for one room type id. Days is a double, so
    /// fractional values are kept as read.
    /// </summary>
    public class ReleaseEx : ExcelCellInfo
    {
        public double Days { get; set; }
        public int RoomTypeId { get; set; }
    }

    /// <summary>
    /// Special price of one accommodation in one room period, read from Excel as a multiple, a
    /// value and a room price.
    /// </summary>
    public class RoomSpecialPriceEx : ExcelCellInfo
    {
        public double Multiple { get; set; }
        public double Value { get; set; }
        public double RoomPrice { get; set; }
        /// <summary>
        /// AccommodationId and RoomPeriodId tie the price to an accommodation and a room period by
        /// id only; the link is not checked here.
        /// </summary>
        public int AccommodationId { get; set; }
        public int RoomPeriodId { get; set; }

    }

    /// <summary>
    /// Accommodation of a contract room read from Excel, giving adult and child counts, a multiple
    /// and value, child age data and its room prices.
    /// </summary>
    public class AccommodationEx : ExcelCellInfo
    {
        /// <summary>
        /// Creates both lists empty, so readers can add child age rows and room prices without
        /// checking for null first.
        /// </summary>
        public AccommodationEx()
        {
            ChildInfo = new List<FilterChildAgeInfo>();
            RoomPrices = new List<RoomSpecialPriceEx>();
        }
        public int Adult { get; set; }
        public int Child { get; set; }
        public double Multiple { get; set; }
        public double Value { get; set; }
        /// <summary>
        /// Holds FilterChildAgeInfo items; the type is declared outside this file and is only
        /// stored here.
        /// </summary>
        public List<FilterChildAgeInfo> ChildInfo { get; set; }
        public List<RoomSpecialPriceEx> RoomPrices { get; set; }

    }

    /// <summary>
    /// Root of a contract room type read from Excel. It owns the room's accommodations, price
    /// periods and releases, each kept in its own list.
    /// </summary>
    public class ContractRoomtypeEx : ExcelCellInfo
    {
        /// <summary>
        /// Creates the three lists empty and sets MaxAdult, MaxChild and MaxGuest to 3. A room type
        /// whose sheet gives no limits therefore keeps 3 adults, 3 children and 3 guests until a
        /// caller overwrites them.
        /// </summary>
        public ContractRoomtypeEx()
        {
            Accommodations = new List<AccommodationEx>();
            RoomPeriods = new List<ContractPeriodEx>();
            Releases = new List<ReleaseEx>();
            MaxAdult = 3;
            MaxChild = 3;
            MaxGuest = 3;
        }
        public int HotelRoomTypeId { get; set; }
        public int MaxAdult { get; set; }
        public int MaxChild { get; set; }
        public int MaxGuest { get; set; }
        /// <summary>
        /// Quota is a double, so a fractional quota read from a cell is kept as read.
        /// </summary>
        public double Quota { get; set; }
        public DateTime BeginDate { get; set; }
        public DateTime EndDate { get; set; }
        public int BoardId { get; set; }
        public List<AccommodationEx> Accommodations { get; set; }
        public List<ContractPeriodEx> RoomPeriods { get; set; }
        public List<ReleaseEx> Releases { get; set; }
        /// <summary>
        /// BuySale is a short flag or code whose values are not set anywhere in this class.
        /// </summary>
        public short BuySale { get; set; }


    }
    /// <summary>
    /// Hotel feature row with a Check flag, record id, code and remark.
    /// </summary>
    public class HotelFeatureInfo
    {
        public bool Check { get; set; }
        public int RecId { get; set; }
        public string Code { get; set; }
        public string Remark { get; set; }
    }

    /// <summary>
    /// One contract room line carrying a percent and amount, a child amount, rack rate percent and
    /// amount, a date range and a column index.
    /// </summary>
    public class ContractRoomView
    {
        public bool Check { get; set; }
        public int ContractRoomTypeId { get; set; }
        /// <summary>
        /// hotelRoomTypeId and RoomTypeId are separate ids next to ContractRoomTypeId; nothing here
        /// links them.
        /// </summary>
        public int hotelRoomTypeId { get; set; }
        public int RoomTypeId { get; set; }
        public double Percent { get; set; }
        public double Amount { get; set; }
        public double ChildAmount { get; set; }
        public DateTime BeginDate { get; set; }
        /// <summary>
        /// The end date property is spelled EndDAte and must be used with that exact name.
        /// </summary>
        public DateTime EndDAte { get; set; }
        /// <summary>
        /// Colindex holds a column position as a plain integer; its base, zero or one, is not set
        /// here.
        /// </summary>
        public int Colindex { get; set; }
        public double RackRatePercent { get; set; }
        public double RackRateAmount { get; set; }
    }

    /// <summary>
    /// One guest line of a text reservation import, with prices, names, age and birth date,
    /// flights, transfers, cross hotel, room and board ids, voucher and stay dates.
    /// </summary>
    public class TextRezervasyonMusteri
    {
        /// <summary>
        /// BuyAmount and SaleAmount are nullable decimals, so an amount that was not given stays
        /// null instead of becoming zero.
        /// </summary>
        public decimal? BuyAmount { get; set; }
        public decimal? SaleAmount { get; set; }
        public string BuyRemark { get; set; }
        public string SaleRemark { get; set; }
        public string Code1 { get; set; }
        public string Code2 { get; set; }
        public string Code3 { get; set; }
        public string Transfer { get; set; }
        public string TrType { get; set; }
        public int? GroupId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Titler { get; set; }
        public DateTime? BirthDate { get; set; }
        public string Sex { get; set; }
        /// <summary>
        /// Age is a nullable short kept apart from BirthDate; nothing here works one out from the
        /// other.
        /// </summary>
        public short? Age { get; set; }
        public string GidisUcakKodu { get; set; }
        public DateTime? GidisUcusTarihi { get; set; }
        public string GidisUcusSaati { get; set; }
        public string VarisUcusSaati { get; set; }
        public string GidisHavaalaniKodu { get; set; }
        public string varisHavaalaniKodu { get; set; }
        public string DonusHavaalaniKodu { get; set; }
        public string DonusUcagiKodu { get; set; }
        public DateTime? DonusUcusTarihi { get; set; }
        public string KalkisHavaalani { get; set; }
        public int? OdadakiKacinciKisi { get; set; }
        public int CrossHotelId { get; set; }
        public int CrossRoomTypeId { get; set; }
        public int CrossBoardId { get; set; }
        public string Voucher { get; set; }
        public string HotelName { get; set; }
        public string RoomType { get; set; }
        public string Board { get; set; }
        public short? OrderNumber { get; set; }
        /// <summary>
        /// CiDate and CoDate are non-nullable, unlike the parent's nullable CheckInDate and
        /// CheckOutDate, so an unset guest date is DateTime.MinValue.
        /// </summary>
        public DateTime CiDate { get; set; }
        public DateTime CoDate { get; set; }
        public bool AktarilmayacakOtel { get; set; }
        public bool CancelReservation { get; set; }
        public string ErrorMessage { get; set; }
        /// <summary>
        /// Link back to the reservation that holds this guest in its RezervasyonMusteri list;
        /// nothing here keeps the two ends in step.
        /// </summary>
        public TextRezervasyon TextRezervasyon1 { get; set; }
        /// <summary>
        /// ImportType, Id and TempId have internal setters, so only code in this assembly can
        /// assign them.
        /// </summary>
        public string ImportType { get; internal set; }
        public int Id { get; internal set; }
        public int TempId { get; internal set; }
        public int CountryId { get; set; }
        public string BuyCode { get; set; }
        public string BuyCurrencyId { get; set; }
        public bool CalcAge { get; set; }
        public string DepTransferType { get; set; }
        /// <summary>
        /// EbAge is a plain integer stored with the guest; no rule using it is shown here.
        /// </summary>
        public int EbAge { get; set; }
        public string OpPansiyonTipi { get; set; }
        public string SaleCode { get; set; }
        public string SaleCurrencyId { get; set; }
        public string Turu { get; set; }
    }
    /// <summary>
    /// One reservation read from a text import, holding voucher, operator, dates, counts, status,
    /// contact, flight and transfer data, and its guest lines.
    /// </summary>
    public class TextRezervasyon
    {
        public string orginaltype {get;set;}
        public int SednaRecId {get;set;}
        public string Remark3 {get; set;}
        /// <summary>
        /// confirmed and orginaltype begin with a lower-case letter and must be bound under those
        /// exact names.
        /// </summary>
        public bool confirmed {get; set;}
        public bool PrivatePrice {get; set;}
        /// <summary>
        /// CancelDate is kept as text, not as a DateTime, so its format depends on whoever fills
        /// it.
        /// </summary>
        public string CancelDate {get;set; }
        public int? AccomChildCount {get;set; }
        public int? AccomAdultPax {get;set; }
        public string Turu { get; set; }
        public string AccomType {get;set; }
        public string TextOperatorCode {get;set; }
        /// <summary>
        /// Guest lines of this reservation. No constructor creates the list, so it is null until a
        /// caller assigns one.
        /// </summary>
        public List<TextRezervasyonMusteri> RezervasyonMusteri { get; set; }
        public int SiraNo { get; set; }
        public int ReservationRecId { get; set; }
        public string Operator {get;set;}
        public string VoucherNumber { get; set; }
        /// <summary>
        /// Check-in and check-out dates are nullable, and GecelemeSayisi is stored apart from them,
        /// not worked out from them.
        /// </summary>
        public DateTime? CheckInDate { get; set; }
        public DateTime? CheckOutDate { get; set; }
        public int? GecelemeSayisi { get; set; }
        public int Opsiyonlu { get; set; }
        public DateTime? SatisTarihi { get; set; }
        public string ErrorMessage { get; set; }
        public string ResInfo { get; set; }
        public bool CancelReservation { get; set; }
        /// <summary>
        /// Adult, Child, Baby and RoomNumber are nullable shorts, so a missing count is null rather
        /// than zero.
        /// </summary>
        public short? Adult { get; set; }
        public short? Child { get; set; }
        public short? Baby { get; set; }
        public short? RoomNumber { get; set; }
        public bool AktarilmayacakOtel { get; set; }
        public int? OperatorId { get; set; }
        public int GroupNo { get; set; }
        public string VoucherRemark { get; set; }
        public int? RecId { get; set; }
        public bool IsPassive { get; set; }
        public string FullRowText { get; set; }
        public bool IsSameRoom { get; set; }
        /// <summary>
        /// ImportType, OpOdaTipi and OpOtelKodu have internal setters and can be assigned only
        /// inside this assembly.
        /// </summary>
        public string ImportType { get; internal set; }
        public string OpOdaTipi { get; internal set; }
        public string OpOtelKodu { get; internal set; }
        public string OperatorRemark { get; set; }
        public string HotelRemark { get; set; }
        public decimal? FirstPrice { get; set; }
        public string HtConfirm { get; set; }
        public string OpConfirm { get; set; }
        public DateTime? HtConfirmDate { get; set; }
        public DateTime? OpConfirmDate { get; set; }
        public string Balon { get; set; }
        public string ResStatus { get; set; }
        public string TransferRemark { get; set; }
        public DateTime? HotelBuyDate { get; set; }
        public string Honeymoon { get; set; }
        public string ArrTransferType { get; set; }
        public string DepTransferType { get; set; }
        public string KontTipi { get; set; }
        public string Supplier { get; set; }
        public string RoomTypeJuniper { get; set; }
        public string HotelJuniper { get; set; }
        public string Country { get; set; }
        public string ContactName { get; set; }
        public string ContactSurname { get; set; }
        public string ContactPhone { get; set; }
        public string ContactEmail { get; set; }
        public string ContactAddress { get; set; }
        public string ContactVDNo { get; set; }
        public string ArrivalFlightCode { get; set; }
        public string ClientCancelExecuted { get; set; }
        /// <summary>
        /// CrossBoardId is non-nullable while CrossHotelId and CrossRoomTypeId are nullable, so an
        /// unset board id reads as 0.
        /// </summary>
        public int CrossBoardId { get; set; }
        public string CrossHBCode { get; set; }
        public int? CrossHotelId { get; set; }
        public int? CrossRoomTypeId { get; set; }
        public string DepartureFlightCode { get; set; }
        public string FirstName { get; set; }
        public bool Iptal { get; set; }
        public string LastName { get; set; }
        public string OperatorCode { get; set; }
        public string Remark { get; set; }
        public int RenlatorRecId { get; set; }
        public int? SatisTemsilcisi { get; set; }
        public bool SingleVoucher { get; set; }
        public string Voucher { get; set; }
        public bool VoucherChecked { get; set; }
    }

    /// <summary>
    /// Hotel room type row for stop sales, carrying a parent id, a Check flag, code, remark, an
    /// accommodation type as both byte and text, and its accommodations.
    /// </summary>
    public class RoomTypeHotelForStop
    {
        public int RecId { get; set; }
        public int ParentId { get; set; }
        public bool Check { get; set; }
        public string Code { get; set; }
        public string RoomRemark { get; set; }
        public byte AccType { get; set; }
        public string AccommodationType { get; set; }
        public List<AccommodationForStop> Accommodation { get; set; }
        /// <summary>
        /// Creates the accommodation list empty so accommodations can be added at once.
        /// </summary>
        public RoomTypeHotelForStop()
        {
            Accommodation = new List<AccommodationForStop>();
        }
    }

    /// <summary>
    /// Accommodation under a stop sale room type, with an adult count, an optional room id and a
    /// State value.
    /// </summary>
    public class AccommodationForStop
    {
        public int RecId { get; set; }
        public int Adult { get; set; }
        public int? RoomId { get; set; }
        /// <summary>
        /// State is a type declared outside this file; this class only stores it.
        /// </summary>
        public State State { get; set; }
    }

    /// <summary>
    /// Packet type with record id, remark and an integer packet style.
    /// </summary>
    public class PacketTypeInfo
    {
        public int RecId { get; set; }
        public string Remark { get; set; }
        public int PacketStyle { get; set; }
    }
    /// <summary>
    /// Static class for extension methods, so IsNumeric can be called as someText.IsNumeric().
    /// </summary>
    public static class Extensions
    {
        /// <summary>
        /// Returns true when double.TryParse accepts the text under the current culture, and false
        /// otherwise, including for null or empty text. For example "12.5" gives true under a
        /// culture using a dot for decimals, while "abc" gives false; the parsed value is thrown
        /// away.
        /// </summary>
        public static bool IsNumeric(this string s)
        {
            double d;
            return double.TryParse(s, out d);
        }

    }


    /// <summary>
    /// Transfer region row with record id, Check flag, code and name.
    /// </summary>
    public class TransferRegionInfo
    {
        public int RecId { get; set; }
        public bool Check { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
    }


    /// <summary>
    /// Main region for rights settings, with a Check flag and the sub-regions under it.
    /// </summary>
    public class MainRegionRight
    {
        /// <summary>
        /// Creates the sub-region list empty so sub-regions can be added without a null check.
        /// </summary>
        public MainRegionRight()
        {
            SubRegions = new List<SubRegionRight>();
        }
        public int RecId { get; set; }
        public bool Check { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        public List<SubRegionRight> SubRegions { get; set; }
    }

    /// <summary>
    /// Sub-region for rights settings; MainRegionId names its main region by id, and nothing here
    /// checks that it matches the main region whose list holds it.
    /// </summary>
    public class SubRegionRight
    {
        public int RecId { get; set; }
        public bool Check { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        public int MainRegionId { get; set; }
    }

    /// <summary>
    /// Company header of an XML contract; Date is a DateTime while DateFormat is free text stored
    /// next to it.
    /// </summary>
    public class XmlCompanyInfo
    {
        public string Version { get; set; }
        public DateTime Date { get; set; }
        public string WebAddress { get; set; }
        public string Email { get; set; }
        public string DateFormat { get; set; }
    }

    /// <summary>
    /// General hotel data of an XML contract; every value, season dates included, is held as a
    /// string.
    /// </summary>
    public class XmlHotelInfo
    {
        public string Hotel_Name { get; set; }
        public string Hotel_Code { get; set; }
        public string Hotel_Catagory { get; set; }
        public string Hotel_Region { get; set; }
        public string Hotel_Web { get; set; }
        public string Allotment_Type { get; set; }
        public string Currency { get; set; }
        public string Hotel_Season_End { get; set; }
        public string Hotel_Season_Begin { get; set; }
    }

    /// <summary>
    /// Accommodation price period for XML export, with an adult count, a family flag, a round type,
    /// period texts and its prices.
    /// </summary>
    public class XmlAccPricePeriod
    {
        /// <summary>
        /// Creates the price list empty so prices can be added at once.
        /// </summary>
        public XmlAccPricePeriod()
        {
            Prices = new List<XmlPricePeriod>();
        }
        public int Adult { get; set; }
        public bool IsFamily { get; set; }
        public int RoundType { get; set; }
        public string PricePeriod { get; set; }
        public string PeriodChar { get; set; }
        public string PeriodSpecialCode { get; set; }
        public List<XmlPricePeriod> Prices { get; set; }
    }

    /// <summary>
    /// One price step as a base price, a price and a multiple, all doubles.
    /// </summary>
    public class XmlPricePeriod
    {
        public double BasePrice { get; set; }
        public double Price { get; set; }
        public double Multiple { get; set; }
    }

    /// <summary>
    /// Message tied to one contract number, hotel, room and board, for reporting the outcome of an
    /// XML export.
    /// </summary>
    public class XmlExportMessage
    {
        public int ContractNo { get; set; }
        public string Hotel { get; set; }
        public string Room { get; set; }
        public string Board { get; set; }
        public string Message { get; set; }
    }

    /// <summary>
    /// One rate row of an XML hotel; period dates are strings, the price a double and the occupancy
    /// limits integers.
    /// </summary>
    public class Rate
    {
        public string Period_Begin { get; set; }
        public string Period_End { get; set; }
        public string Period_Type { get; set; }
        public string Hotel_RoomType { get; set; }
        public string Hotel_Room { get; set; }
        public string Room_Board { get; set; }
        public double Room_Price { get; set; }
        public string Room_PriceType { get; set; }
        /// <summary>
        /// Room_Pax, MinAdl, MaxAdl, MinChd, MaxChd and MaxPax are stored as given; nothing here
        /// checks that a minimum is not above its maximum.
        /// </summary>
        public int Room_Pax { get; set; }
        public int MinAdl { get; set; }
        public int MaxAdl { get; set; }
        public int MaxChd { get; set; }
        public int MaxPax { get; set; }
        public string Board { get; set; }
        public string BoardDesc { get; set; }
        public string Room { get; set; }
        public int MinChd { get; set; }
    }

    /// <summary>
    /// Early booking offer of an XML hotel, with sale and stay periods and pay plan dates kept as
    /// strings.
    /// </summary>
    public class Early_Bookings
    {
        public string Sale_period_Begin { get; set; }
        public string Sale_period_End { get; set; }
        public string Accomodation_period_Begin { get; set; }
        public string Accomodation_period_End { get; set; }
        /// <summary>
        /// EBD, Price and PayPlan_PYM are nullable doubles, so an offer may give neither a discount
        /// nor a price.
        /// </summary>
        public double? EBD { get; set; }
        public double? Price { get; set; }
        public string EBRoom_Type { get; set; }
        public string EBRoom { get; set; }
        public string EBBoard { get; set; }
        public string EB_Type { get; set; }
        public string PayPlan_Sale_period_Begin { get; set; }
        public string PayPlan_Sale_period_End { get; set; }
        public string PayPlan_Pym_Date { get; set; }
        public double? PayPlan_PYM { get; set; }
    }

    /// <summary>
    /// Extra service of an XML hotel, with sale and service dates kept as strings.
    /// </summary>
    public class Extra
    {
        public string Code { get; set; }
        public string Selling_Date_Begin { get; set; }
        public string Selling_Date_End { get; set; }
        public string Date_Begin { get; set; }
        public string Date_End { get; set; }
        /// <summary>
        /// Adult, child ages and Child_Price are bytes, so each holds only 0 to 255.
        /// </summary>
        public byte Adult { get; set; }
        public byte Child_Age1 { get; set; }
        public byte Child_Age2 { get; set; }
        public byte Child_Price { get; set; }
        public string Board { get; set; }
        public string Currency { get; set; }
    }

    /// <summary>
    /// Hotel node of an XML contract, holding its general data, rates, special offers and extras.
    /// </summary>
    public class XmlHotel
    {
        /// <summary>
        /// Creates the general data object and an empty rate list so they can be filled at once.
        /// </summary>
        public XmlHotel()
        {
            Generel = new XmlHotelInfo();
            Rates = new List<Rate>();
        }
        public XmlHotelInfo Generel { get; set; }
        public List<Rate> Rates { get; set; }
        public List<Early_Bookings> Special_Offers { get; set; }
        public List<Extra> Hotel_Extra { get; set; }
    }

    /// <summary>
    /// Root of an XML contract: the company header, whose property is named KOD_YAZILIM, and the
    /// hotel. No constructor creates either.
    /// </summary>
    public class XmlContractInfo
    {
        public XmlCompanyInfo KOD_YAZILIM { get; set; }
        public XmlHotel Hotel { get; set; }
    }

    /// <summary>
    /// Result of reading a contract from Excel: the contract, its packets, its room types, a
    /// returned message and a row count.
    /// </summary>
    public class ImportContractFromExcel
    {
        /// <summary>
        /// Creates the contract, both lists and the message object, so a caller can fill any part
        /// without a null check.
        /// </summary>
        public ImportContractFromExcel()
        {
            ContractInfo = new Contract();
            PacketInfo = new List<Packet>();
            Message = new returnMessage();
            RoomsInfo = new List<ContractRoomType>();
        }
        public Contract ContractInfo { get; set; }
        public List<Packet> PacketInfo { get; set; }
        public returnMessage Message { get; set; }
        public List<ContractRoomType> RoomsInfo { get; set; }

        /// <summary>
        /// Rows is a plain integer that starts at 0 and is set only by callers.
        /// </summary>
        public int Rows { get; set; }
    }

    /// <summary>
    /// Contract board row with a Check flag, record id, code, name and a MainBoard flag.
    /// </summary>
    public class ContractBoardInfo
    {
        public int RecId { get; set; }
        public bool Check { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public bool MainBoard { get; set; }
    }

    /// <summary>
    /// Hotel company row with a Check flag, record id, code, remark and an integration id.
    /// </summary>
    public class HotelCompanyInfo
    {
        public bool Check { get; set; }
        public int RecId { get; set; }
        public string Code { get; set; }
        public string Remark { get; set; }
        public int IntegrationId { get; set; }
    }

    /// <summary>
    /// Link between a hotel and an operator, with a Check flag, the operator id and name, and an
    /// integration id.
    /// </summary>
    public class HotelOperatorConnectionInfo
    {
        public bool Check { get; set; }
        public int RecId { get; set; }
        public int OperatorId { get; set; }
        public string Name { get; set; }
        public int IntegrationId { get; set; }
    }

    /// <summary>
    /// Error raised while working out a reservation price, naming the operator, voucher, hotel and
    /// order number, with a description, an integer error type and calculation detail.
    /// </summary>
    public class ReservationPriceCalcError
    {
        public int OperatorId { get; set; }
        public string VoucherNo { get; set; }
        public int HotelId { get; set; }
        public int OrderNumber { get; set; }
        public string Description { get; set; }
        public int ErrorType { get; set; }
        public string CalcDetail { get; set; }
    }

    /// <summary>
    /// Stop sale record for export, with dates, hotel, operator ids, room, region, state and type
    /// texts.
    /// </summary>
    public class ExportStopSale
    {
        public int RecId { get; set; }
        public DateTime? BeginDate { get; set; }
        public DateTime? EndDate { get; set; }
        public DateTime? DeclareDate { get; set; }
        public int? HotelId { get; set; }
        public DateTime? SaveDate { get; set; }
        /// <summary>
        /// Operators holds operator ids. No constructor creates the list, so it is null until a
        /// caller assigns one.
        /// </summary>
        public List<int> Operators { get; set; }
        public string RoomType { get; set; }
        public string Room { get; set; }
        public string Region { get; set; }
        public string HotelName { get; set; }
        public string Description { get; set; }
        public DateTime? UpdateDate { get; set; }
        public string State { get; set; }
        public string StopType { get; set; }
        /// <summary>
        /// MinStayDay and IsCheckinStop have internal setters, so only code in this assembly can
        /// set them.
        /// </summary>
        public int MinStayDay { get; internal set; }
        public bool IsCheckinStop { get; internal set; }
        public string BoardRemark { get; set; }
    }

    /// <summary>
    /// Internal pay type pair: a remark and a short id behind hand-written properties.
    /// </summary>
    class PayType
    {
       private string remark;
        private short id;
        public string Remark { get { return remark; } set { remark = value; } }
        public short Id { get { return id; } set { id = value; } }
    }

    /// <summary>
    /// Extra price type pair of a record id and a text value.
    /// </summary>
    public class ExtraPriceType
    {
        public int RecId { get; set; }
        public string Value { get; set; }
    }
    /// <summary>
    /// Groups one hotel with its region and sub-region. The private fields carry the type names and
    /// the public lower-case properties wrap them.
    /// </summary>
    public class SortedHotels
    {
        /// <summary>
        /// Hotel, Region and SubRegion are types declared outside this file; these fields only hold
        /// references to them.
        /// </summary>
        private Hotel Hotel;
        private Region Region;
        private SubRegion SubRegion;
        
        /// <summary>
        /// Reads and writes the private Hotel field unchanged.
        /// </summary>
        public Hotel hotel
        {
            get { return Hotel; }
            set { Hotel = value; }
        }
        /// <summary>
        /// Reads and writes the private Region field unchanged.
        /// </summary>
        public Region region {
            
            get { return Region; }
            set { Region = value; }
        }

        /// <summary>
        /// Reads and writes the private SubRegion field unchanged.
        /// </summary>
        public SubRegion subregion
        {
            get { return SubRegion; }
            set { SubRegion = value; }
        }
    }

    /// <summary>
    /// Transfer choice with record id, code, name, from and to ids, a RoundTrip integer and a
    /// region text.
    /// </summary>
    public class TransferChouseInfo
    {
        public int RecId { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public int FromId { get; set; }
        public int ToId { get; set; }
        /// <summary>
        /// RoundTrip is an integer, not a bool, and the values it may take are not limited here.
        /// </summary>
        public int RoundTrip { get; set; }
        public string Region { get; set; }
    }

    /// <summary>
    /// Internal pay process type pair: a remark and a short id behind hand-written properties,
    /// shaped like PayType.
    /// </summary>
    class PayProcessType
    {
        private string remark;
        private short id;
        public string Remark { get { return remark; } set { remark = value; } }
        public short Id { get { return id; } set { id = value; } }
    }
    /// <summary>
    /// Internal id and remark pair, kept with auto-properties.
    /// </summary>
    class idRemarkPair
    {
        public int Id { get; set; }
        public string Remark { get; set; }
    }
}
