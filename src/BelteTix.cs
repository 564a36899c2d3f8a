/*
 * Declares the plain data types that the rest of the program fills and reads: spreadsheet-style
 * contract and packet structures, customer and transfer input for reservations, flight-update
 * rows, flat upper-case record shapes, and small id-and-remark pairs. Apart from one memberwise
 * Clone, the types have no behaviour; their constructors only pre-create child lists or set
 * default strings. The contract types nest: ExcelDataObject holds ExcelData and ExcelPacketData
 * lists, ExcelData holds rooms, releases and quotas, and RoomData holds periods and
 * accommodations, which hold room prices. Most of these lists exist from construction, so callers
 * can Add without a null check unless they assign null through a public setter.
 */
using BelteTix.Data;
using BelteTix.Framework;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace BelteTix
{
    /// <summary>
    /// Keeps a rectangular object array next to two separate counters. Nothing here ties Count or
    /// ColumnCount to the array's real dimensions, so code that loops over Data should not assume
    /// they match. ColumnCount can only be set inside this assembly, while Count and Data are
    /// public.
    /// </summary>
    public class ExcelBaseObject
    {
        public int ColumnCount { get; internal set; }

        public int Count { get; set; }

        public object[,] Data { get; set; }
    }

    /// <summary>
    /// Holds one customer line plus two parallel groups of transfer fields: the plain
    /// Arrival/Departure group and the "Only" group. Each group has its own flags, flight ids,
    /// dates, transfer types and endpoint ids. The nullable members stay null until they are set,
    /// while the bool flags and the three counts start at false and 0.
    /// </summary>
    public class GroupReservationCustomer
    {
        public int PaxCount { get; set; }
        public int ChildCount { get; set; }
        public int InfCount { get; set; }
        public string Title { get; set; }
        public string Firstname { get; set; }
        public string Lastname { get; set; }
        /// <summary>
        /// Age and ChildAge are byte?, so they hold 0 to 255 or null. An int must be cast to fit,
        /// and in an unchecked context (int)300 cast to byte wraps to 44.
        /// </summary>
        public byte? Age { get; set; }
        public byte? ChildAge { get; set; }
        public int? CountryId { get; set; }
        public DateTime? BirthDate { get; set; }
        public bool IsArrivalTransfer { get; set; }
        public bool IsDepartureTransfer { get; set; }
        public int? ArrivalFlightId { get; set; }
        public int? DepartureFlightId { get; set; }
        public DateTime? ArrivalTransferDate { get; set; }
        public DateTime? DepartureTransferDate { get; set; }
        public int? ArrivalTransferType { get; set; }
        public int? DepartureTransferType { get; set; }
        /// <summary>
        /// The "Only" group duplicates the arrival and departure fields rather than sharing them.
        /// Setting IsOnlyArrivalTransfer leaves the plain arrival fields untouched, and the reverse
        /// is also true.
        /// </summary>
        public bool IsOnlyArrivalTransfer { get; set; }
        public bool IsOnlyDepartureTransfer { get; set; }
        public int? ArrivalOnlyFlightId { get; set; }
        public int? DepartureOnlyFlightId { get; set; }
        public DateTime? ArrivalOnlyTransferDate { get; set; }
        public DateTime? DepartureOnlyTransferDate { get; set; }
        public int? ArrivalOnlyTransferType { get; set; }
        public int? DepartureOnlyTransferType { get; set; }
        /// <summary>
        /// The From/To region, hotel and flight ids each describe one end of a transfer. Nothing in
        /// this type requires any of them to be set, or only one of them to be set.
        /// </summary>
        public int? ArrivalOnlyFromRegionId { get; set; }
        public int? ArrivalOnlyFromHotelId { get; set; }
        public int? DepartureFromRegionId { get; set; }
        public int? DepartureFromHotelId { get; set; }
        public int? DepartureFromFlightId { get; set; }
        public int? ArrivalToFlightId { get; set; }
        public int? ArrivalToHotelId { get; set; }
        public int? ArrivalToRegionId { get; set; }
        public int? DepartureToFlightId { get; set; }
        public int? DepartureToHotelId { get; set; }
        public int? DepartureToRegionId { get; set; }
        public bool IsArrivalFree { get; set; }
        public bool IsDepartureFree { get; set; }
    }

    /// <summary>
    /// Carries the values of one flight row along with its outcome. The text fields are strings,
    /// and the dates are non-nullable DateTime, so an unset date reads as DateTime.MinValue rather
    /// than null.
    /// </summary>
    public class FlightUpdateObject
    {
        /// <summary>
        /// Updateted starts as false and ErrorMessage as null, so a fresh instance reads as not
        /// updated with no message.
        /// </summary>
        public bool Updateted { get; set; }
        public string ErrorMessage { get; set; }

        public string Voucher { get; set; }
        public string Operator { get; set; }
        public string TextHotelCode { get; set; }
        public string HotelCode { get; set; }
        public string Title { get; set; }
        public string LastName { get; set; }
        public string FirstName { get; set; }
        /// <summary>
        /// Age is a string here, unlike the byte? Age in GroupReservationCustomer, so copying
        /// between the two needs parsing.
        /// </summary>
        public string Age { get; set; }
        public string ArriFlightCode { get; set; }
        public DateTime ArrivalDate { get; set; }
        public string ArrFromName { get; set; }
        public string ArrToName { get; set; }
        public DateTime ArrivalEndDate { get; set; }
        /// <summary>
        /// The times are kept as strings separate from the DateTime dates, so nothing combines or
        /// validates them.
        /// </summary>
        public string ArrivalTime { get; set; }
        public string ArrivalTimeEnd { get; set; }
        public string DepFlightCode { get; set; }
        public string DepFromName { get; set; }
        public string DepToName { get; set; }
        public DateTime DepDate { get; set; }
        public DateTime DepEndDate { get; set; }
        public string DepTime { get; set; }
        public string DepTimeEnd { get; set; }
        /// <summary>
        /// Only code in this assembly can assign HotelId, so other assemblies see it as read-only.
        /// </summary>
        public int HotelId { get; internal set; }
        public string RoomCode { get; set; }
        public string BoardCode { get; set; }
        public int Pax { get; set; }
    }

    /// <summary>
    /// A flat record whose properties use upper-case column-style names. Ids and flags are stored
    /// as double. A double holds whole numbers exactly up to 2^53, so ids in int range survive a
    /// cast back to int. A fractional value is truncated by the cast, for example (int)3.7 gives 3.
    /// </summary>
    public class PridavoPacket
    {
        public double HOTEL_CONTRACT_ID { get; set; }
        public double OP_HOTEL_ID { get; set; }
        public DateTime VALID_FROM { get; set; }
        public DateTime VALID_TO { get; set; }
        public DateTime START_DATE { get; set; }
        public DateTime END_DATE { get; set; }
        public double CURRENCY_ID { get; set; }
        public double DISCOUNT_RATE { get; set; }
        public double OP_BOARD_ID { get; set; }
        public string OPERATORS { get; set; }
        public double OP_ROOM_TYPE_ID { get; set; }
        public string ROOMNAME { get; set; }
        public double KBFLAG { get; set; }
        public double PAYMENT_RATE { get; set; }
        public DateTime PAYMENT_DATE { get; set; }
        public double EBFLAG { get; set; }

    }

    /// <summary>
    /// TeeTimeBegin and TeeTimeEnd are int and Hole is a string here, while ExcelGolfPacket stores
    /// DateTime tee times and an int Hole. Moving values between the two types therefore needs
    /// explicit conversion.
    /// </summary>
    public class GolfPacketTmp
    {
        public int ID { get; set; }
        public DateTime SaleDateBegin { get; set; }
        public DateTime SaleDateEnd { get; set; }
        public DateTime GameDateBegin { get; set; }
        public DateTime GameDateEnd { get; set; }
        public string PacketName { get; set; }
        public string PacketCode { get; set; }
        public int TeeTimeBegin { get; set; }
        public string Hotel { get; set; }
        public int TeeTimeEnd { get; set; }
        public string Hole { get; set; }
        public double Price { get; set; }
        public bool IsAccommodation { get; set; }
        public string Operators { get; set; }
    }

    /// <summary>
    /// Like PridavoPacket, every numeric column except SALE_MARKET_GROUP is a double.
    /// </summary>
    public class PridavoContract
    {
        public double HOTEL_CONTRACT_ID { get; set; }
        public double OP_HOTEL_ID { get; set; }
        public DateTime VALID_FROM { get; set; }
        public DateTime VALID_TO { get; set; }
        public DateTime START_DATE { get; set; }
        public DateTime END_DATE { get; set; }
        public double CHECK_IN { get; set; }
        /// <summary>
        /// Because SALE_MARKET_GROUP is an int, it reads as 0 when unset, the same as the double
        /// columns read 0.0.
        /// </summary>
        public int SALE_MARKET_GROUP { get; set; }
        public double CURRENCY_ID { get; set; }
        public double OP_ROOM_TYPE_ID { get; set; }
        public double OP_BOARD_ID { get; set; }
        public double MIN_STAY { get; set; }
        public double ADULT_COUNT { get; set; }
        public double PP_PRICE { get; set; }
        public double CONTRACT_PRICE { get; set; }
        /// <summary>
        /// FORMULA and MULTIPLE are kept as free strings. Nothing in this type parses or checks
        /// them.
        /// </summary>
        public string FORMULA { get; set; }
        /// <summary>
        /// The two child age ranges are independent MIN/MAX doubles. No check here keeps MIN at or
        /// below MAX.
        /// </summary>
        public double CHILD1_MIN { get; set; }
        public double CHILD1_MAX { get; set; }
        public double CHILD2_MIN { get; set; }
        public double CHILD2_MAX { get; set; }
        public string MULTIPLE { get; set; }

        public string OPERATORS { get; set; }
        public string ROOMNAME { get; set; }
        public string GROUPTYPE { get; set; }
    }

    /// <summary>
    /// Collects the results of a parse in one object: contract entries, packet entries, one return
    /// message, error messages and packet checks. The constructor creates all five, so a new
    /// instance never exposes a null collection or message until a caller assigns null.
    /// </summary>
    public class ExcelDataObject
    {
        public List<ExcelData> Contracts { get; set; }
        public List<ExcelPacketData> Packets { get; set; }
        public returnMessage Message { get; set; }
        public List<WebMessage> ErrorMessages { get; set; }
        public List<PacketControlRequest> PacketChecks { get; set; }

        public ExcelDataObject()
        {
            Contracts = new List<ExcelData>();
            Packets = new List<ExcelPacketData>();
            Message = new returnMessage();
            ErrorMessages = new List<WebMessage>();
            PacketChecks = new List<PacketControlRequest>();
        }
    }

    /// <summary>
    /// Pairs an invoice number and date with a message text and a hotel string. It has no
    /// constructor, so the strings start as null.
    /// </summary>
    public class InvoiceMessage
    {
        public string InvoiceNo { get; set; }
        public DateTime InvoiceDate { get; set; }
        public string Message { get; set; }
        public string Hotel { get; set; }
    }

    /// <summary>
    /// Stores three ints next to an id: a BeginDay/EndDay range and a FreeDay value. Nothing here
    /// orders the range or relates FreeDay to it.
    /// </summary>
    public class ExcelPacketFreeDay
    {
        public int ID { get; set; }
        public int BeginDay { get; set; }
        public int EndDay { get; set; }
        public int FreeDay { get; set; }
    }

    /// <summary>
    /// One price keyed by a pax count.
    /// </summary>
    public class ExcelAdultPrice
    {
        public int ID { get; set; }
        public int Pax { get; set; }
        public double Price { get; set; }
    }

    /// <summary>
    /// One price for an age range from BeginAge to EndAge. Whether the ends are inclusive is left
    /// to the code that reads it.
    /// </summary>
    public class ExcelChildPrice
    {
        public int ID { get; set; }
        public int BeginAge { get; set; }
        public int EndAge { get; set; }
        public double Price { get; set; }
    }

    /// <summary>
    /// Describes one packet. Many of its header values (hotel, sale and stay dates, currency, room
    /// type, operator, group, market) are typed object, so any value can be stored and readers must
    /// test or convert the runtime type before use. Value types put there are boxed. Many setters
    /// are internal, so only this assembly can assign them.
    /// </summary>
    public class ExcelPacketData
    {
        /// <summary>
        /// Creates all seven child lists up front, so code filling a packet can add rooms, boards,
        /// golf packets, free days, prices and errors straight away.
        /// </summary>
        public ExcelPacketData()
        {
            Rooms = new List<int>();
            Boards = new List<int>();
            ErrorMessages = new List<WebMessage>();
            GolfPackets = new List<ExcelGolfPacket>();
            FreeDays = new List<ExcelPacketFreeDay>();
            AdultPrices = new List<ExcelAdultPrice>();
            ChildPrices = new List<ExcelChildPrice>();
        }

        public int ID { get; set; }
        public object Hotel { get; set; }
        public object BeginSaleDate { get; set; }
        public object EndSaleDate { get; set; }
        public object BeginStayDate { get; set; }
        public object EndStayDate { get; set; }
        public object Currency { get; set; }
        public object RoomType { get; set; }
        public object Operator { get; set; }
        public double Discount { get; set; }
        public string Description { get; set; }
        public int ContractId { get; set; }
        public int PacketType { get; set; }
        public double PaymentRate { get; set; }
        public DateTime PaymentDate { get; set; }
        public double KBFLAG { get; set; }
        /// <summary>
        /// PACKETSTYLE and PacketStyle are separate properties, because C# names are
        /// case-sensitive. Setting one leaves the other at 0.
        /// </summary>
        public int PACKETSTYLE { get; set; }
        public double EBFLAG { get; set; }
        public object OperatorGroup { get; set; }
        public object Market { get; set; }
        public int GolfPacketId { get; internal set; }
        public bool IsAccommodation { get; internal set; }
        public DateTime BeginCheckinDate { get; internal set; }
        public DateTime EndCheckinDate { get; internal set; }
        public int IsExtra { get; internal set; }
        public int RoomPax { get; set; }
        public double PacketPercent { get; internal set; }
        public int PacketStyle { get; internal set; }
        public int AddDiscount { get; internal set; }
        public string Code3 { get; internal set; }
        /// <summary>
        /// AdultAge and AdultAgeEnd are bytes, limiting them to 0 to 255.
        /// </summary>
        public byte AdultAge { get; internal set; }
        public double RoomPaxPercent { get; internal set; }
        public int Selected { get; internal set; }
        /// <summary>
        /// The stay-day bounds are shorts, so they range from -32768 to 32767.
        /// </summary>
        public short StayDaysBegin { get; internal set; }
        public short StayDaysEnd { get; internal set; }
        /// <summary>
        /// PayDate and PayPercent are independent of PaymentDate and PaymentRate above. Nothing
        /// copies one pair into the other.
        /// </summary>
        public DateTime PayDate { get; internal set; }
        public double PayPercent { get; internal set; }
        public int CalcType { get; internal set; }
        public int SaleType { get; set; }
        public int AuthorityId { get; set; }
        public byte AdultAgeEnd { get; internal set; }
        public double RoomPaxPrice { get; set; }
        public List<int> Rooms { get; set; }
        public List<int> Boards { get; set; }
        public List<ExcelGolfPacket> GolfPackets { get; set; }
        public List<ExcelPacketFreeDay> FreeDays { get; set; }
        public List<ExcelAdultPrice> AdultPrices { get; set; }
        public List<WebMessage> ErrorMessages { get; set; }
        public List<ExcelChildPrice> ChildPrices { get; set; }
    }

    public class ExcelGolfPacket
    {
        public DateTime BeginDate { get; set; }
        public DateTime EndDate { get; set; }
        public string PacketName { get; set; }
        public string PacketCode { get; set; }
        public DateTime TeeTimeBegin { get; set; }
        public DateTime TeeTimeEnd { get; set; }
        public int Hole { get; set; }
        public double Price { get; set; }
    }

    /// <summary>
    /// One contract entry. Its header values are typed object like those in ExcelPacketData, and
    /// the constructor creates the Rooms, Releases and Quotas lists.
    /// </summary>
    public class ExcelData
    {
        public ExcelData()
        {
            Rooms = new List<RoomData>();
            Releases = new List<ReleaseData>();
            Quotas = new List<QuotaData>();
        }

        public int ID { get; set; }
        public string Name { get; set; }
        public object Hotel { get; set; }
        public object Currency { get; set; }
        public object OperatorGroup { get; set; }
        public object Board { get; set; }
        public object Season { get; set; }
        public object BeginDate { get; set; }
        public object EndDate { get; set; }
        public object SaleDateBegin { get; set; }
        public object SaleDateEnd { get; set; }
        public object Operator { get; set; }
        public object Market { get; set; }
        public List<RoomData> Rooms { get; set; }
        public List<ReleaseData> Releases { get; set; }
        public List<QuotaData> Quotas { get; set; }
    }

    /// <summary>
    /// A date range with a byte DayNumber (0 to 255) and a remark. The constructor creates the
    /// Rooms list, and each ReleaseRoomData in it wraps one room type id.
    /// </summary>
    public class ReleaseData
    {
        public ReleaseData()
        {
            Rooms = new List<ReleaseRoomData>();
        }

        public DateTime BeginDate { get; set; }
        public DateTime EndDate { get; set; }
        public byte DayNumber { get; set; }
        public string RoomRemark { get; set; }
        public List<ReleaseRoomData> Rooms { get; set; }
    }

    public class ReleaseRoomData
    {
        public int RoomTypeId { get; set; }
    }

    /// <summary>
    /// One room of a contract. The constructor creates its Periods and Accommodations. MaxAdult,
    /// MaxChildren, MaxGuest and MinPaidAdult are plain ints, and nothing here checks them against
    /// each other.
    /// </summary>
    public class RoomData
    {
        public RoomData()
        {
            Periods = new List<PeriodData>();
            Accommodations = new List<AccommodationData>();
        }

        public int RecId { get; set; }
        public int HotelID { get; set; }
        /// <summary>
        /// RoomName is typed object, so it can hold a string or any other value, and readers must
        /// convert it.
        /// </summary>
        public object RoomName { get; set; }
        public int StayDay { get; set; }
        public int BuySale { get; set; }
        public int MaxAdult { get; set; }
        public int MaxChildren { get; set; }
        public int MaxGuest { get; set; }
        public int MinPaidAdult { get; set; }
        public int HotelRoomTypeId { get; set; }
        public List<PeriodData> Periods { get; set; }
        public List<AccommodationData> Accommodations { get; set; }
    }

    /// <summary>
    /// One occupancy option with a multiplier, byte Adult and Child counts (0 to 255), and its own
    /// price list created by the constructor.
    /// </summary>
    public class AccommodationData
    {
        public AccommodationData()
        {
            RoomPrices = new List<RoomPriceData>();
        }

        public int RecId { get; set; }
        public double Multiplier { get; set; }
        public List<RoomPriceData> RoomPrices { get; set; }
        public byte Adult { get; set; }
        public byte Child { get; set; }
        /// <summary>
        /// There are exactly six child age slots, each with a Begin and an End int. A Child count
        /// above six has no band to go with it in this type.
        /// </summary>
        public int Child1Begin { get; set; }
        public int Child2Begin { get; set; }
        public int Child3Begin { get; set; }
        public int Child4Begin { get; set; }
        public int Child5Begin { get; set; }
        public int Child6Begin { get; set; }
        public int Child1End { get; set; }
        public int Child2End { get; set; }
        public int Child3End { get; set; }
        public int Child4End { get; set; }
        public int Child5End { get; set; }
        public int Child6End { get; set; }
    }

    /// <summary>
    /// One price cell: ids for the contract period and accommodation type, a multiplier, a room
    /// price and an int Value.
    /// </summary>
    public class RoomPriceData
    {
        public int ContractPeriodId { get; set; }
        public int AccommodationTypeId { get; set; }
        public double Multiplier { get; set; }
        public double RoomPrice { get; set; }
        public int Value { get; set; }
    }

    /// <summary>
    /// One price period with its dates, a byte accommodation type and two price doubles.
    /// </summary>
    public class PeriodData
    {
        public int RecId { get; set; }
        public DateTime BeginDate { get; set; }
        public DateTime EndDate { get; set; }
        public byte AccommodationType { get; set; }
        public int ContractRoomTypeId { get; set; }
        public double BasicRoomPrice { get; set; }
        public double RackRate { get; set; }
        /// <summary>
        /// RowNumber and ColumnNumber can only be set inside this assembly, so other assemblies can
        /// read the position but not change it.
        /// </summary>
        public int RowNumber { get; internal set; }
        public int ColumnNumber { get; internal set; }
    }

    /// <summary>
    /// Unlike the other contract parts, QuotaData has no constructor. Rooms stays null until a
    /// caller assigns a list, so adding to it first throws a NullReferenceException.
    /// </summary>
    public class QuotaData
    {
        public DateTime BeginDate { get; set; }
        public DateTime EndDate { get; set; }
        public int Quota { get; set; }
        public List<int> Rooms { get; set; }
    }

    /// <summary>
    /// A flat record of string fields and two nullable dates that can be copied with Clone.
    /// </summary>
    public class TrList : ICloneable
    {
        public DateTime? Tarih { get; set; }
        public string Ucus { get; set; }
        public string From { get; set; }
        public string Saat { get; set; }
        public string To { get; set; }
        public string VarisSaati { get; set; }
        public string Yonu { get; set; }
        public string OtelKodu { get; set; }
        public string OtelAdi { get; set; }
        public string OpretatorKodu { get; set; }
        public string OpretatorAdi { get; set; }
        public string Voucher { get; set; }
        public string Soyisim { get; set; }
        public string isim { get; set; }
        public DateTime? DTarih { get; set; }
        public string Tip { get; set; }
        public string Bolge { get; set; }
        public string Unvan { get; set; }
        public string error { get; set; }
        public string Statu { get; set; }
        public string Private { get; set; }
        /// <summary>
        /// MemberwiseClone makes a shallow copy of every field, including the properties declared
        /// after this method. Because every member is a string or a DateTime?, which cannot be
        /// changed in place, setting a property on the copy never affects the original. Callers
        /// must cast the returned object back to TrList.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
        public string OperasyonKodu { get; set; }
        public string Operator { get; set; }
        public string Oteladi { get; set; }
        public string Otelcode { get; set; }
        public string SaSrSr { get; set; }
        public string Tedarikcikod { get; set; }
        public string Type { get; set; }
    }

    /// <summary>
    /// A row of string fields whose constructor fills defaults. Some take fixed text such as "???",
    /// "GRP", "1", "Mr" and "0", and the date fields take a placeholder or today's date.
    /// </summary>
    public class integrationformat
    {
        /// <summary>
        /// Only some fields get defaults. Roomcode, firstname, lastname, checkindate, checkoutdate,
        /// arrivaltransfer, departuretransfer, departureFrom and remark stay null, even though
        /// departureTo is set to "???".
        /// </summary>
        public integrationformat()
        {
            voucher = "";
            operatorcode = "";
            hotelcode = "";
            boardcode = "";
            // ToShortDateString formats with the current thread culture when the constructor runs,
            // so the text of salesdate, birthdate, arrivaldate and departuredate depends on that
            // culture.
            salesdate = DateTime.Today.ToShortDateString();
            roomcount = "1";
            personorder = "1";
            titler = "Mr";
            birthdate = new DateTime(1900, 1, 1).ToShortDateString();
            arrivalflight = "???";
            arrivalFrom = "???";
            arrivaTo = "???";
            departureflight = "???";
            departureTo = "???";
            arrivaltransfertype = "GRP";
            departuretransfertype = "GRP";
            age = "0";
            arrivaldate = new DateTime(1900, 1, 1).ToShortDateString();
            departuredate = new DateTime(1900, 1, 1).ToShortDateString();

            ReservationType = "1";
            Option = "0";
        }

        public string voucher { get; set; }
        public string Option { get; set; }
        public string ReservationType { get; set; }
        public string operatorcode { get; set; }
        public string hotelcode { get; set; }
        public string boardcode { get; set; }
        public string roomcode { get; set; }
        public string salesdate { get; set; }
        public string personorder { get; set; }
        public string roomcount { get; set; }
        public string titler { get; set; }
        public string firstname { get; set; }
        public string lastname { get; set; }
        public string age { get; set; }
        public string birthdate { get; set; }
        public string checkindate { get; set; }
        public string checkoutdate { get; set; }
        public string arrivaltransfer { get; set; }
        public string arrivaltransfertype { get; set; }
        public string arrivaldate { get; set; }
        public string arrivalflight { get; set; }
        public string arrivalFrom { get; set; }
        public string arrivaTo { get; set; }
        public string departuretransfer { get; set; }
        public string departuretransfertype { get; set; }
        public string departuredate { get; set; }
        public string departureflight { get; set; }
        public string departureFrom { get; set; }
        public string departureTo { get; set; }
        public string remark { get; set; }
    }

    /// <summary>
    /// Declared without an access modifier, so it is internal to this assembly. Its lists and its
    /// Ticket have no initialiser and start as null. The nullable GuideId and BoardId stay null
    /// when unset, while the other ints read 0.
    /// </summary>
    class PacketTicketObject
    {
        public int RegionId { get; set; }
        public int RecId { get; set; }
        public int TourDateId { get; set; }
        public DateTime Tourdate { get; set; }
        public int TourId { get; set; }
        public int HotelId { get; set; }
        public int OperatorId { get; set; }
        public string Suppliers { get; set; }
        public string Shops { get; set; }
        public string Customers { get; set; }
        /// <summary>
        /// SupplierSelect and CustomerSelect are typed lists kept next to the Suppliers and
        /// Customers strings. Nothing here keeps the two forms in step.
        /// </summary>
        public List<TicketCharge> SupplierSelect { get; set; }
        public List<ReservationDetailCustomer> CustomerSelect { get; set; }
        public string Voucher { get; set; }
        public int CurrencyId { get; set; }
        public double TourPrice { get; set; }
        public string Error { get; set; }
        public int? GuideId { get; set; }
        public string Serial { get; set; }
        public int TicketNo { get; set; }
        public DateTime SalesDate { get; set; }
        public Ticket Ticket { get; set; }
        public string GroupCode5 { get; set; }
        public string GroupCode4 { get; set; }
        public string GroupCode3 { get; set; }
        public string GroupCode2 { get; set; }
        public string GroupCode1 { get; set; }
        public int ProductId { get; set; }
        public int? BoardId { get; set; }
    }

    /// <summary>
    /// The Serializable attribute lets runtime serializers that honour it write this type,
    /// including the compiler-generated backing fields of the auto-properties.
    /// </summary>
    [Serializable]
    public class FlightData
    {
        public string Voucher { get; set; }
        public string Hotel { get; set; }
        public string Description { get; set; }
        public string FlightNumber { get; set; }
        public bool IsErr { get; set; }
    }

    /// <summary>
    /// An internal record of a form: its name, a language string, a list of islemTipi values, a
    /// flag and a list of panel names.
    /// </summary>
    class kodluFormlar
    {
        private string formAdi;
        private string languaged;
        private List<islemTipi> islemler;
        private bool kodlumu;
        private List<string> panelList;

        /// <summary>
        /// Assigns through the properties and copies both arrays with ToList, so later changes to
        /// the passed arrays do not reach this object. A null array makes ToList throw
        /// ArgumentNullException. The shorter constructor passes an empty array, so PanelList is
        /// then an empty list, not null.
        /// </summary>
        public kodluFormlar(string formadi, string languaged, islemTipi[] islemler, bool kodlumu, string[] panelList)
        {
            this.FormAdi = formadi;
            this.Languaged = languaged;
            this.Islemler = islemler.ToList();
            this.Kodlumu = kodlumu;
            this.PanelList = panelList.ToList();
        }

        /// <summary>A form with no panels of its own (the main window lists most forms so).</summary>
        public kodluFormlar(string formadi, string languaged, islemTipi[] islemler, bool kodlumu)
            : this(formadi, languaged, islemler, kodlumu, new string[0])
        {
        }

        public string FormAdi
        {
            get
            {
                return formAdi;
            }

            set
            {
                formAdi = value;
            }
        }

        public string Languaged
        {
            get
            {
                return languaged;
            }

            set
            {
                languaged = value;
            }
        }

        public List<islemTipi> Islemler
        {
            get
            {
                return islemler;
            }

            set
            {
                islemler = value;
            }
        }

        public bool Kodlumu
        {
            get
            {
                return kodlumu;
            }

            set
            {
                kodlumu = value;
            }
        }

        public List<string> PanelList
        {
            get
            {
                return panelList;
            }

            set
            {
                panelList = value;
            }
        }
    }

    /// <summary>
    /// Pairs a display name with an SQL expression string. Both are stored exactly as passed, with
    /// no parsing or checking.
    /// </summary>
    class OperationType
    {
        private string operationName;
        private string sqlExpression;

        public OperationType(string _operationName, string _sqlExpression)
        {
            this.OperationName = _operationName;
            this.SqlExpression = _sqlExpression;
        }

        public string OperationName
        {
            get
            {
                return operationName;
            }

            set
            {
                operationName = value;
            }
        }

        public string SqlExpression
        {
            get
            {
                return sqlExpression;
            }

            set
            {
                sqlExpression = value;
            }
        }
    }

    /// <summary>
    /// Groups a table name, a field name and its TypeCode with a non-generic collection, value and
    /// display member names, string-array columns, and list and form names. There is no
    /// constructor, so every reference member is null until set, and FieldType starts as
    /// TypeCode.Empty.
    /// </summary>
    class FilterShema
    {

        private string tableName;
        private string fieldName;
        private TypeCode fieldType;
        private ICollection dataList;
        private string valueMember;
        private string displayMember;
        private List<string[]> columnList;
        private string dataListName;
        private string formName;

        public string FormName
        {
            get
            {
                return formName;
            }

            set
            {
                formName = value;
            }
        }

        public string DataListName
        {
            get
            {
                return dataListName;
            }

            set
            {
                dataListName = value;
            }
        }

        public List<string[]> ColumnList
        {
            get
            {
                return columnList;
            }

            set
            {
                columnList = value;
            }
        }

        public ICollection DataList
        {
            get
            {
                return dataList;
            }

            set
            {
                dataList = value;
            }
        }

        public TypeCode FieldType
        {
            get
            {
                return fieldType;
            }

            set
            {
                fieldType = value;
            }
        }

        public string DisplayMember
        {
            get
            {
                return displayMember;
            }

            set
            {
                displayMember = value;
            }
        }

        public string ValueMember
        {
            get
            {
                return valueMember;
            }

            set
            {
                valueMember = value;
            }
        }

        public string FieldName
        {
            get
            {
                return fieldName;
            }

            set
            {
                fieldName = value;
            }
        }

        public string TableName
        {
            get
            {
                return tableName;
            }

            set
            {
                tableName = value;
            }
        }
    }

    /// <summary>
    /// An id-and-remark pair with a short Id, so ids range from -32768 to 32767.
    /// </summary>
    class CommissionType
    {
        private string remark;
        private short id;

        public string Remark
        {
            get
            {
                return remark;
            }

            set
            {
                remark = value;
            }
        }

        public short Id
        {
            get
            {
                return id;
            }

            set
            {
                id = value;
            }
        }
    }

    /// <summary>
    /// Its value is an int with a lower-case name, unlike the short Id used by the other pair
    /// types.
    /// </summary>
    class TicketNoShowType
    {
        public int value { get; set; }
        public string Remark { get; set; }
    }

    //Odeme Metodu
    class PaymentMethot
    {
        private string remark;
        private short id;

        public string Remark
        {
            get
            {
                return remark;
            }

            set
            {
                remark = value;
            }
        }

        public short Id
        {
            get
            {
                return id;
            }

            set
            {
                id = value;
            }
        }
    }

    //Tahsilat Tipi
    class CollectType
    {
        private string remark;
        private short id;

        public string Remark
        {
            get
            {
                return remark;
            }

            set
            {
                remark = value;
            }
        }

        public short Id
        {
            get
            {
                return id;
            }

            set
            {
                id = value;
            }
        }
    }

    /// <summary>
    /// The only constructor needs both values, so an instance cannot be made from an object
    /// initializer alone.
    /// </summary>
    class AdultType
    {
        private short adults;
        private string remark;

        public AdultType(short sAdults, string sRemark)
        {
            this.Adults = sAdults;
            this.Remark = sRemark;
        }

        public short Adults
        {
            get
            {
                return adults;
            }

            set
            {
                adults = value;
            }
        }

        public string Remark
        {
            get
            {
                return remark;
            }

            set
            {
                remark = value;
            }
        }
    }

    /// <summary>
    /// Same shape as AdultType, with a required constructor pair of a short count and a remark.
    /// </summary>
    class ChildType
    {
        private short childs;
        private string remark;

        public ChildType(short sChilds, string sRemark)
        {
            this.Childs = sChilds;
            this.Remark = sRemark;
        }

        public short Childs
        {
            get
            {
                return childs;
            }

            set
            {
                childs = value;
            }
        }

        public string Remark
        {
            get
            {
                return remark;
            }

            set
            {
                remark = value;
            }
        }
    }

    /// <summary>
    /// A short Id with a remark, but with no constructor. Remark starts as null and Id as 0.
    /// </summary>
    class PeriodAccType
    {
        private short id;
        private string remark;

        public short Id
        {
            get
            {
                return id;
            }

            set
            {
                id = value;
            }
        }

        public string Remark
        {
            get
            {
                return remark;
            }

            set
            {
                remark = value;
            }
        }
    }
    /// <summary>
    /// Has no members, and its constructor does nothing.
    /// </summary>
    internal class Defaults
    {
        public Defaults()
        {
            
        }
    }
}
