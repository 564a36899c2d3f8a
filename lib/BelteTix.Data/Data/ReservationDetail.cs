// BelteTix.Data.ReservationDetail: record of the program's own data model, as the screens and the Web API use it.
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
namespace BelteTix.Data
{
    /// <summary>
    /// One line of a reservation. It implements ReservationData by way of its State property, so
    /// code holding only that interface reads and writes the same State. Most properties store into
    /// a private field through the inherited Set; CatalogId, IsVisible, AdditionalServiceRemark,
    /// FreeRoomId, Status, ExportState, IsStopSalePeriod and RemoveHandlingFee are plain
    /// auto-properties and skip Set, so whatever Set does on assignment does not happen for them.
    /// </summary>
    public class ReservationDetail : NotifyingRecord, StateObject, ReservationData
    {
        /// <summary>
        /// These three are auto-properties with no field in the list below; turning one into a
        /// Set-based property means adding a backing field as the others have.
        /// </summary>
        public int? CatalogId { get; set; }
        public bool? IsVisible { get; set; }
        public string AdditionalServiceRemark { get; set; }
        /// <summary>
        /// AccommodationType, AccommodationType1, AccommodationTypeId, CalcAcommodationType,
        /// BuyAccommodationType and SaleAccommodationType are each stored separately;
        /// AccommodationTypeId is the only non-nullable one and starts at 0, and no property here
        /// copies one into another.
        /// </summary>
        public int? AccommodationType { get => accommodationType_; set => Set(ref accommodationType_, value); }
        public int? AccommodationType1 { get => accommodationType1_; set => Set(ref accommodationType1_, value); }
        public int AccommodationTypeId { get => accommodationTypeId_; set => Set(ref accommodationTypeId_, value); }
        /// <summary>
        /// Adult, Child and Baby are nullable counts, while FreeChild and PaidChild are
        /// non-nullable and start at 0; a plain Adult + Child is null whenever either is null, so
        /// with Adult 2 and Child null the plain sum is null and (Adult ?? 0) + (Child ?? 0) gives
        /// 2.
        /// </summary>
        public int? Adult { get => adult_; set => Set(ref adult_, value); }
        public double? Amount { get => amount_; set => Set(ref amount_, value); }
        public string ArrivalFlightCode { get => arrivalFlightCode_; set => Set(ref arrivalFlightCode_, value); }
        public int? ArrivalId { get => arrivalId_; set => Set(ref arrivalId_, value); }
        public int? Authority { get => authority_; set => Set(ref authority_, value); }
        /// <summary>
        /// B2bArrivalPrice and B2bDeparturePrice are decimal but B2bSalePrice is double?, so
        /// combining them needs an explicit cast, since C# has no implicit conversion between
        /// decimal and double.
        /// </summary>
        public decimal B2bArrivalPrice { get => b2bArrivalPrice_; set => Set(ref b2bArrivalPrice_, value); }
        public decimal B2bDeparturePrice { get => b2bDeparturePrice_; set => Set(ref b2bDeparturePrice_, value); }
        /// <summary>
        /// B2bFromFlightId and B2bToFlightId are non-nullable and read 0 when unset, unlike
        /// ArrivalId, DepartureId and FlightId, which are nullable.
        /// </summary>
        public int B2bFromFlightId { get => b2bFromFlightId_; set => Set(ref b2bFromFlightId_, value); }
        public double? B2bSalePrice { get => b2bSalePrice_; set => Set(ref b2bSalePrice_, value); }
        public int B2bToFlightId { get => b2bToFlightId_; set => Set(ref b2bToFlightId_, value); }
        public string B2bUserCode { get => b2bUserCode_; set => Set(ref b2bUserCode_, value); }
        public int? Baby { get => baby_; set => Set(ref baby_, value); }
        public int? Balloon { get => balloon_; set => Set(ref balloon_, value); }
        /// <summary>
        /// Board is an object reference, and BoardId, BoardCostId, CBoardId, BuyBoardId and
        /// SaleBoardId are separate ids; assigning Board changes none of them, so code that swaps
        /// the board must also set the id it relies on.
        /// </summary>
        public Board Board { get => board_; set => Set(ref board_, value); }
        public int BoardCostId { get => boardCostId_; set => Set(ref boardCostId_, value); }
        public int? BoardId { get => boardId_; set => Set(ref boardId_, value); }
        /// <summary>
        /// The Buy properties describe the purchase side and mirror the Sale properties further
        /// down (board, dates, child count, currency, due date, hotel, contract ids, invoice,
        /// operator, packet select, room type); each side is stored on its own and nothing here
        /// copies one to the other.
        /// </summary>
        public int? BuyAccommodationType { get => buyAccommodationType_; set => Set(ref buyAccommodationType_, value); }
        public double? BuyAmount { get => buyAmount_; set => Set(ref buyAmount_, value); }
        public bool BuyBabyFree { get => buyBabyFree_; set => Set(ref buyBabyFree_, value); }
        public int? BuyBoardId { get => buyBoardId_; set => Set(ref buyBoardId_, value); }
        public DateTime? BuyCheckinDate { get => buyCheckinDate_; set => Set(ref buyCheckinDate_, value); }
        public DateTime? BuyCheckOutDate { get => buyCheckOutDate_; set => Set(ref buyCheckOutDate_, value); }
        public int? BuyChild { get => buyChild_; set => Set(ref buyChild_, value); }
        /// <summary>
        /// BuyCurrencyId is a non-nullable int, so a line whose buy currency was never set reads 0
        /// rather than null.
        /// </summary>
        public int BuyCurrencyId { get => buyCurrencyId_; set => Set(ref buyCurrencyId_, value); }
        /// <summary>
        /// BuyDueDate is a non-nullable DateTime, so it holds DateTime.MinValue until assigned; a
        /// check for a missing due date has to compare with that value, since it is never null.
        /// </summary>
        public DateTime BuyDueDate { get => buyDueDate_; set => Set(ref buyDueDate_, value); }
        public int? BuyHotelComp { get => buyHotelComp_; set => Set(ref buyHotelComp_, value); }
        public int? BuyHotelId { get => buyHotelId_; set => Set(ref buyHotelId_, value); }
        public int? BuyInvContractId { get => buyInvContractId_; set => Set(ref buyInvContractId_, value); }
        public int? BuyInvContractId2 { get => buyInvContractId2_; set => Set(ref buyInvContractId2_, value); }
        public int? BuyInvoice { get => buyInvoice_; set => Set(ref buyInvoice_, value); }
        public int BuyInvoiceHotel { get => buyInvoiceHotel_; set => Set(ref buyInvoiceHotel_, value); }
        public int? BuyOperatorId { get => buyOperatorId_; set => Set(ref buyOperatorId_, value); }
        public int BuyPacketSelect { get => buyPacketSelect_; set => Set(ref buyPacketSelect_, value); }
        public int? BuyRoomTypeId { get => buyRoomTypeId_; set => Set(ref buyRoomTypeId_, value); }
        public DateTime? BuySaleDate { get => buySaleDate_; set => Set(ref buySaleDate_, value); }
        public int? CalcAcommodationType { get => calcAcommodationType_; set => Set(ref calcAcommodationType_, value); }
        public int? CalcChild { get => calcChild_; set => Set(ref calcChild_, value); }
        public int CBoardId { get => cBoardId_; set => Set(ref cBoardId_, value); }
        /// <summary>
        /// CheckinDate and CheckOutDate are nullable; a night count needs both, e.g.
        /// CheckOutDate.Value - CheckinDate.Value on dates three days apart gives a TimeSpan whose
        /// Days is 3, while .Value on a null date throws InvalidOperationException.
        /// </summary>
        public DateTime? CheckinDate { get => checkinDate_; set => Set(ref checkinDate_, value); }
        public DateTime? CheckOutDate { get => checkOutDate_; set => Set(ref checkOutDate_, value); }
        public int? Child { get => child_; set => Set(ref child_, value); }
        public string Code1 { get => code1_; set => Set(ref code1_, value); }
        public string Code2 { get => code2_; set => Set(ref code2_, value); }
        public string Code3 { get => code3_; set => Set(ref code3_, value); }
        /// <summary>
        /// CommissionPrice is decimal while Amount, BuyAmount, MarkupPrice and FirstPrice are
        /// doubles, so summing a commission with them needs an explicit conversion.
        /// </summary>
        public decimal CommissionPrice { get => commissionPrice_; set => Set(ref commissionPrice_, value); }
        public int? ContractId { get => contractId_; set => Set(ref contractId_, value); }
        public int? ContractId2 { get => contractId2_; set => Set(ref contractId2_, value); }
        public int? DailyPlanId { get => dailyPlanId_; set => Set(ref dailyPlanId_, value); }
        public string DepartureFlightCode { get => departureFlightCode_; set => Set(ref departureFlightCode_, value); }
        public int? DepartureId { get => departureId_; set => Set(ref departureId_, value); }
        /// <summary>
        /// DontShowOnWebForBuy and DontShowOnWebForSale are separate flags that start false.
        /// </summary>
        public bool DontShowOnWebForBuy { get => dontShowOnWebForBuy_; set => Set(ref dontShowOnWebForBuy_, value); }
        public bool DontShowOnWebForSale { get => dontShowOnWebForSale_; set => Set(ref dontShowOnWebForSale_, value); }
        public double FirstPrice { get => firstPrice_; set => Set(ref firstPrice_, value); }
        public DateTime? FlightDate { get => flightDate_; set => Set(ref flightDate_, value); }
        public int? FlightId { get => flightId_; set => Set(ref flightId_, value); }
        public int FreeChild { get => freeChild_; set => Set(ref freeChild_, value); }
        public string GroupCode1 { get => groupCode1_; set => Set(ref groupCode1_, value); }
        public string GroupCode2 { get => groupCode2_; set => Set(ref groupCode2_, value); }
        public string GroupCode3 { get => groupCode3_; set => Set(ref groupCode3_, value); }
        public string GroupCode4 { get => groupCode4_; set => Set(ref groupCode4_, value); }
        public string GroupCode5 { get => groupCode5_; set => Set(ref groupCode5_, value); }
        public byte? Guaranty { get => guaranty_; set => Set(ref guaranty_, value); }
        public string HboardCode { get => hboardCode_; set => Set(ref hboardCode_, value); }
        public int? HoneyMoon { get => honeyMoon_; set => Set(ref honeyMoon_, value); }
        /// <summary>
        /// Hotel and HotelRoomType are object references held beside the ids HotelId, BuyHotelId,
        /// SaleHotelId and RoomTypeId; setting a reference leaves the ids as they were.
        /// </summary>
        public Hotel Hotel { get => hotel_; set => Set(ref hotel_, value); }
        public int? HotelId { get => hotelId_; set => Set(ref hotelId_, value); }
        public string HotelRemark { get => hotelRemark_; set => Set(ref hotelRemark_, value); }
        public HotelRoomType HotelRoomType { get => hotelRoomType_; set => Set(ref hotelRoomType_, value); }
        /// <summary>
        /// HtConfirme is nullable but OpConfirme is a non-nullable int, so an operator confirmation
        /// reads 0 until set while a hotel confirmation can be null; each has its own nullable
        /// date.
        /// </summary>
        public int? HtConfirme { get => htConfirme_; set => Set(ref htConfirme_, value); }
        public DateTime? HtConfirmeDate { get => htConfirmeDate_; set => Set(ref htConfirmeDate_, value); }
        public int InsuranceId { get => insuranceId_; set => Set(ref insuranceId_, value); }
        /// <summary>
        /// InvoiceCalcControls, ReservationB2BMarkup, ReservationDetailCustomers and
        /// ReservationDetailServices start null, so a new line needs a list assigned before Add is
        /// called on any of them.
        /// </summary>
        public List<InvoiceCalcControl> InvoiceCalcControls { get => invoiceCalcControls_; set => Set(ref invoiceCalcControls_, value); }
        /// <summary>
        /// InvoicePurchase and InvoiceSale are non-nullable ints, kept apart from the nullable
        /// BuyInvoice and SaleInvoice and from BuyInvoiceHotel and SaleInvoiceHotel.
        /// </summary>
        public int InvoicePurchase { get => invoicePurchase_; set => Set(ref invoicePurchase_, value); }
        public int InvoiceSale { get => invoiceSale_; set => Set(ref invoiceSale_, value); }
        public bool? IsProduct { get => isProduct_; set => Set(ref isProduct_, value); }
        public int? MainClassId { get => mainClassId_; set => Set(ref mainClassId_, value); }
        public double? MarkupPrice { get => markupPrice_; set => Set(ref markupPrice_, value); }
        public int OpConfirme { get => opConfirme_; set => Set(ref opConfirme_, value); }
        public DateTime? OpConfirmeDate { get => opConfirmeDate_; set => Set(ref opConfirmeDate_, value); }
        public string OperatorConfirmeMessage { get => operatorConfirmeMessage_; set => Set(ref operatorConfirmeMessage_, value); }
        public string OperatorConfirmeMessage2 { get => operatorConfirmeMessage2_; set => Set(ref operatorConfirmeMessage2_, value); }
        public string OperatorRemark { get => operatorRemark_; set => Set(ref operatorRemark_, value); }
        /// <summary>
        /// OptionDate is a non-nullable DateTime and holds DateTime.MinValue on a new line, so it
        /// cannot mark an absent option date with null.
        /// </summary>
        public DateTime OptionDate { get => optionDate_; set => Set(ref optionDate_, value); }
        public int? OrderNumber { get => orderNumber_; set => Set(ref orderNumber_, value); }
        public string PacketCode { get => packetCode_; set => Set(ref packetCode_, value); }
        /// <summary>
        /// PacketRemark is declared string? while the other strings here are plain string; the
        /// annotation only affects the compiler's nullability checks, not what the field can hold.
        /// </summary>
        public string? PacketRemark { get => packetRemark_; set => Set(ref packetRemark_, value); }
        public int PaidChild { get => paidChild_; set => Set(ref paidChild_, value); }
        public int PrintState { get => printState_; set => Set(ref printState_, value); }
        public int? ProductId { get => productId_; set => Set(ref productId_, value); }
        /// <summary>
        /// Quata is a byte?, so it holds a value from 0 to 255 or null.
        /// </summary>
        public byte? Quata { get => quata_; set => Set(ref quata_, value); }
        /// <summary>
        /// RecId is the line's own id; ReservationId and the Reservation reference are set
        /// independently, so a line can carry one without the other.
        /// </summary>
        public int RecId { get => recId_; set => Set(ref recId_, value); }
        public DateTime? RecordDate { get => recordDate_; set => Set(ref recordDate_, value); }
        public int? RecordSource { get => recordSource_; set => Set(ref recordSource_, value); }
        public string RecordUser { get => recordUser_; set => Set(ref recordUser_, value); }
        public string Remark { get => remark_; set => Set(ref remark_, value); }
        /// <summary>The line's daily prices; a new line starts with none (the imports add to it or run through it unpriced).</summary>
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore, ItemReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public List<ResDailyDetail> ResDailyDetails { get => resDailyDetails_; set => Set(ref resDailyDetails_, value); }
        /// <summary>
        /// Reservation.ReservationDetails contains this line, so serializing through this
        /// back-reference would reach the line again; Newtonsoft.Json's Ignore setting skips the
        /// repeated reservation.
        /// </summary>
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public Reservation Reservation { get => reservation_; set => Set(ref reservation_, value); }
        /// <summary>
        /// A list of markup entries, each with a nullable Amount and a nullable Percent; it starts
        /// null.
        /// </summary>
        public List<ReservationB2BMarkup> ReservationB2BMarkup { get => reservationB2BMarkup_; set => Set(ref reservationB2BMarkup_, value); }
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore, ItemReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public List<ReservationDetailCustomer> ReservationDetailCustomers { get => reservationDetailCustomers_; set => Set(ref reservationDetailCustomers_, value); }
        public int? ReservationId { get => reservationId_; set => Set(ref reservationId_, value); }
        public int? FreeRoomId { get; set; }
        public string ReservationPackets { get => reservationPackets_; set => Set(ref reservationPackets_, value); }
        public byte? ReservationStatus { get => reservationStatus_; set => Set(ref reservationStatus_, value); }
        public decimal? ReservationSummary { get => reservationSummary_; set => Set(ref reservationSummary_, value); }
        public byte? ReservationType { get => reservationType_; set => Set(ref reservationType_, value); }
        /// <summary>
        /// Status is an int auto-property kept apart from the nullable ReservationStatus byte; both
        /// can be set and nothing here reconciles them.
        /// </summary>
        public int Status { get; set; }
        /// <summary>
        /// ResState is a plain bool, distinct from State, the property ReservationData requires.
        /// </summary>
        public bool ResState { get => resState_; set => Set(ref resState_, value); }
        /// <summary>
        /// RoomNumber is a short?, so a value computed with int arithmetic needs an explicit cast
        /// to be stored here.
        /// </summary>
        public short? RoomNumber { get => roomNumber_; set => Set(ref roomNumber_, value); }
        public int? RoomTypeId { get => roomTypeId_; set => Set(ref roomTypeId_, value); }
        /// <summary>
        /// SaleContractId2, SaleCurrencyId, SaleInvoiceHotel and SalePacketSelect are non-nullable
        /// and start at 0, while SaleContractId is nullable, so the two sale contract ids cannot be
        /// tested for absence the same way.
        /// </summary>
        public int? SaleAccommodationType { get => saleAccommodationType_; set => Set(ref saleAccommodationType_, value); }
        public bool SaleBabyFree { get => saleBabyFree_; set => Set(ref saleBabyFree_, value); }
        public int? SaleBoardId { get => saleBoardId_; set => Set(ref saleBoardId_, value); }
        public DateTime? SaleCheckinDate { get => saleCheckinDate_; set => Set(ref saleCheckinDate_, value); }
        public DateTime? SaleCheckOutDate { get => saleCheckOutDate_; set => Set(ref saleCheckOutDate_, value); }
        public int? SaleChild { get => saleChild_; set => Set(ref saleChild_, value); }
        public int? SaleContractId { get => saleContractId_; set => Set(ref saleContractId_, value); }
        public int SaleContractId2 { get => saleContractId2_; set => Set(ref saleContractId2_, value); }
        public int SaleCurrencyId { get => saleCurrencyId_; set => Set(ref saleCurrencyId_, value); }
        public DateTime? SaleDate { get => saleDate_; set => Set(ref saleDate_, value); }
        /// <summary>
        /// SaleDueDate, like BuyDueDate, is a non-nullable DateTime holding DateTime.MinValue until
        /// set.
        /// </summary>
        public DateTime SaleDueDate { get => saleDueDate_; set => Set(ref saleDueDate_, value); }
        public int? SaleHotelComp { get => saleHotelComp_; set => Set(ref saleHotelComp_, value); }
        public int? SaleHotelId { get => saleHotelId_; set => Set(ref saleHotelId_, value); }
        public int? SaleInvContractId { get => saleInvContractId_; set => Set(ref saleInvContractId_, value); }
        public int? SaleInvContractId2 { get => saleInvContractId2_; set => Set(ref saleInvContractId2_, value); }
        public int? SaleInvoice { get => saleInvoice_; set => Set(ref saleInvoice_, value); }
        public int SaleInvoiceHotel { get => saleInvoiceHotel_; set => Set(ref saleInvoiceHotel_, value); }
        public int? SaleOperatorId { get => saleOperatorId_; set => Set(ref saleOperatorId_, value); }
        public string SalePacketRemark { get => salePacketRemark_; set => Set(ref salePacketRemark_, value); }
        public int SalePacketSelect { get => salePacketSelect_; set => Set(ref salePacketSelect_, value); }
        public int? SaleRoomTypeId { get => saleRoomTypeId_; set => Set(ref saleRoomTypeId_, value); }
        public byte? ServiceType { get => serviceType_; set => Set(ref serviceType_, value); }
        public string SpoCode { get => spoCode_; set => Set(ref spoCode_, value); }
        /// <summary>
        /// State is the member that satisfies ReservationData; code that casts a line to that
        /// interface changes this property.
        /// </summary>
        public State State { get => state_; set => Set(ref state_, value); }
        public int SupplierId { get => supplierId_; set => Set(ref supplierId_, value); }
        public string TransferRemark { get => transferRemark_; set => Set(ref transferRemark_, value); }
        public byte? TransferType { get => transferType_; set => Set(ref transferType_, value); }
        public int? TransferTypeId { get => transferTypeId_; set => Set(ref transferTypeId_, value); }
        /// <summary>
        /// UpdateDate is non-nullable and reads DateTime.MinValue until written, while RecordDate
        /// is nullable.
        /// </summary>
        public DateTime UpdateDate { get => updateDate_; set => Set(ref updateDate_, value); }
        public string UpdateUser { get => updateUser_; set => Set(ref updateUser_, value); }
        public string WebHotelRemark { get => webHotelRemark_; set => Set(ref webHotelRemark_, value); }
    
        /// <summary>
        /// Backing fields for the Set-based properties above; their defaults are a new line's
        /// starting values: 0, false or DateTime.MinValue for value types, and null for nullable
        /// types, strings, references and every list but resDailyDetails_.
        /// </summary>
        private int? accommodationType_;
        private int? accommodationType1_;
        private int accommodationTypeId_;
        private int? adult_;
        private double? amount_;
        private string arrivalFlightCode_;
        private int? arrivalId_;
        private int? authority_;
        private decimal b2bArrivalPrice_;
        private decimal b2bDeparturePrice_;
        private int b2bFromFlightId_;
        private double? b2bSalePrice_;
        private int b2bToFlightId_;
        private string b2bUserCode_;
        private int? baby_;
        private int? balloon_;
        private Board board_;
        private int boardCostId_;
        private int? boardId_;
        private int? buyAccommodationType_;
        private double? buyAmount_;
        private bool buyBabyFree_;
        private int? buyBoardId_;
        private DateTime? buyCheckinDate_;
        private DateTime? buyCheckOutDate_;
        private int? buyChild_;
        private int buyCurrencyId_;
        private DateTime buyDueDate_;
        private int? buyHotelComp_;
        private int? buyHotelId_;
        private int? buyInvContractId_;
        private int? buyInvContractId2_;
        private int? buyInvoice_;
        private int buyInvoiceHotel_;
        private int? buyOperatorId_;
        private int buyPacketSelect_;
        private int? buyRoomTypeId_;
        private DateTime? buySaleDate_;
        private int? calcAcommodationType_;
        private int? calcChild_;
        private int cBoardId_;
        private DateTime? checkinDate_;
        private DateTime? checkOutDate_;
        private int? child_;
        private string code1_;
        private string code2_;
        private string code3_;
        private decimal commissionPrice_;
        private int? contractId_;
        private int? contractId2_;
        private int? dailyPlanId_;
        private string departureFlightCode_;
        private int? departureId_;
        private bool dontShowOnWebForBuy_;
        private bool dontShowOnWebForSale_;
        private double firstPrice_;
        private DateTime? flightDate_;
        private int? flightId_;
        private int freeChild_;
        private string groupCode1_;
        private string groupCode2_;
        private string groupCode3_;
        private string groupCode4_;
        private string groupCode5_;
        private byte? guaranty_;
        private string hboardCode_;
        private int? honeyMoon_;
        private Hotel hotel_;
        private int? hotelId_;
        private string hotelRemark_;
        private HotelRoomType hotelRoomType_;
        private int? htConfirme_;
        private DateTime? htConfirmeDate_;
        private int insuranceId_;
        private List<InvoiceCalcControl> invoiceCalcControls_;
        private int invoicePurchase_;
        private int invoiceSale_;
        private bool? isProduct_;
        private int? mainClassId_;
        private double? markupPrice_;
        private int opConfirme_;
        private DateTime? opConfirmeDate_;
        private string operatorConfirmeMessage_;
        private string operatorConfirmeMessage2_;
        private string operatorRemark_;
        private DateTime optionDate_;
        private int? orderNumber_;
        private string packetCode_;
        private string? packetRemark_;
        private int paidChild_;
        private int printState_;
        private int? productId_;
        private byte? quata_;
        private int recId_;
        private DateTime? recordDate_;
        private int? recordSource_;
        private string recordUser_;
        private string remark_;
        /// <summary>
        /// The only list field given an instance at construction; assigning the ResDailyDetails
        /// property replaces this instance.
        /// </summary>
        private List<ResDailyDetail> resDailyDetails_ = new List<ResDailyDetail>();
        private Reservation reservation_;
        private List<ReservationB2BMarkup> reservationB2BMarkup_;
        private List<ReservationDetailCustomer> reservationDetailCustomers_;
        private int? reservationId_;
        private string reservationPackets_;
        private byte? reservationStatus_;
        private decimal? reservationSummary_;
        private byte? reservationType_;
        private bool resState_;
        private short? roomNumber_;
        private int? roomTypeId_;
        private int? saleAccommodationType_;
        private bool saleBabyFree_;
        private int? saleBoardId_;
        private DateTime? saleCheckinDate_;
        private DateTime? saleCheckOutDate_;
        private int? saleChild_;
        private int? saleContractId_;
        private int saleContractId2_;
        private int saleCurrencyId_;
        private DateTime? saleDate_;
        private DateTime saleDueDate_;
        private int? saleHotelComp_;
        private int? saleHotelId_;
        private int? saleInvContractId_;
        private int? saleInvContractId2_;
        private int? saleInvoice_;
        private int saleInvoiceHotel_;
        private int? saleOperatorId_;
        private string salePacketRemark_;
        private int salePacketSelect_;
        private int? saleRoomTypeId_;
        private byte? serviceType_;
        private string spoCode_;
        private State state_;
        private int supplierId_;
        private string transferRemark_;
        private byte? transferType_;
        private int? transferTypeId_;
        private DateTime updateDate_;
        private string updateUser_;
        private string webHotelRemark_;
        /// <summary>
        /// These members follow the field list but keep the same rules: Cancel, Desicions,
        /// Direction, InfCompany, ReservationDetailSamo, ReservationDetailServices and Type store
        /// through Set into the fields just below, while ExportState, IsStopSalePeriod and
        /// RemoveHandlingFee are auto-properties.
        /// </summary>
        public bool Cancel { get => cancel_; set => Set(ref cancel_, value); }
        public bool Desicions { get => desicions_; set => Set(ref desicions_, value); }
        public bool ExportState { get; set; }
        public bool IsStopSalePeriod { get; set; }
        public bool RemoveHandlingFee { get; set; }
        /// <summary>
        /// Direction is a ReservationDirection, and a new line holds that enum's zero value whether
        /// or not the enum names it.
        /// </summary>
        public ReservationDirection Direction { get => direction_; set => Set(ref direction_, value); }
        public int? InfCompany { get => infCompany_; set => Set(ref infCompany_, value); }
        public ReservationDetailSamo ReservationDetailSamo { get => reservationDetailSamo_; set => Set(ref reservationDetailSamo_, value); }
        public List<ReservationDetailService> ReservationDetailServices { get => reservationDetailServices_; set => Set(ref reservationDetailServices_, value); }
        public int Type { get => type_; set => Set(ref type_, value); }
        /// <summary>
        /// Backing fields for the Set-based members just above; cancel_ and desicions_ start false
        /// and type_ starts at 0.
        /// </summary>
        private bool cancel_;
        private bool desicions_;
        private ReservationDirection direction_;
        private int? infCompany_;
        private ReservationDetailSamo reservationDetailSamo_;
        private List<ReservationDetailService> reservationDetailServices_;
        private int type_;
    }
}
