// BelteTix.Data.Ticket: record of the program's own data model, as the screens and the Web API use it.
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
namespace BelteTix.Data
{
    /// <summary>
    /// One sold tour ticket: passenger counts and cancelled counts, prices and discounts, codes and
    /// remarks, sale and pick-up times, and the ids of its hotel, guide, operator, tour date and
    /// packet, most of them next to an object of that record. Child lists hold its charges,
    /// commissions, customers, extras, shops, collections and vehicle rows. As a StateObject it
    /// carries a change State, and its attributes steer how Newtonsoft.Json writes it.
    /// </summary>
    public class Ticket : StateObject
    {
        /// <summary>
        /// Adult, Child, CancelAdult and CancelChild are nullable while Baby and CancelBaby are
        /// not, so an unset baby count reads as 0 but an unset adult count reads as null.
        /// </summary>
        public int? Adult { get; set; }
        public int Baby { get; set; }
        public int? CancelAdult { get; set; }
        public int CancelBaby { get; set; }
        public int? CancelChild { get; set; }
        public int? ChiefGuide { get; set; }
        public int? Child { get; set; }
        public string Code1 { get; set; }
        public string Code2 { get; set; }
        public string Code3 { get; set; }
        public int CollectAmount { get; set; }
        public bool CollectControl { get; set; }
        /// <summary>
        /// ReferenceLoopHandling.Ignore makes Newtonsoft.Json skip a reference that leads back to
        /// an object already being written instead of throwing, so a child pointing back to its
        /// ticket does not stop the output; ItemReferenceLoopHandling applies the same to each item
        /// of the list.
        /// </summary>
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore, ItemReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public List<CollectPayment> Collects { get; set; }
        public int? Currency { get; set; }
        public string Currency1 { get; set; }
        /// <summary>
        /// Customers, Packets, Shops and Suppliers are plain strings beside the typed lists, and
        /// nothing in this class builds one from the other.
        /// </summary>
        public string Customers { get; set; }
        public int Deleted { get; set; }
        public double Discount { get; set; }
        public double DiscountPlus { get; set; }
        public int? ExtraPrice { get; set; }
        public int? Free { get; set; }
        public int? Guide { get; set; }
        /// <summary>
        /// Guide1, Hotel1 and Operator1 sit beside the Guide, Hotel and Operator ids; setting an id
        /// here neither loads nor changes the object, and setting the object leaves the id as it
        /// was.
        /// </summary>
        public Guide Guide1 { get; set; }
        public string Guide2 { get; set; }
        public int? Hotel { get; set; }
        public Hotel Hotel1 { get; set; }
        public int isOffline { get; set; }
        public int isPos { get; set; }
        public int Lock { get; set; }
        public byte? ManuealTicket { get; set; }
        public byte? ManuelPrice { get; set; }
        public int? MeetingPlaceId { get; set; }
        public double? NetPrice { get; set; }
        public int NoShowType { get; set; }
        public int? Operator { get; set; }
        public Operator Operator1 { get; set; }
        public int? OwnerId { get; set; }
        public string Packets { get; set; }
        public bool Pending { get; set; }
        /// <summary>
        /// PickUpTime, SalesDate and TransferTime cannot be null and read as DateTime.MinValue when
        /// unset, while RecordDate and UpdateDate are nullable.
        /// </summary>
        public DateTime PickUpTime { get; set; }
        public int PrintNo { get; set; }
        public int? ProductId { get; set; }
        public int RecId { get; set; }
        public DateTime? RecordDate { get; set; }
        public string RecordUser { get; set; }
        public string Remark { get; set; }
        public string Remark2 { get; set; }
        public int ReservationId { get; set; }
        public string Room { get; set; }
        public DateTime SalesDate { get; set; }
        public byte? SaleType { get; set; }
        public string Serial { get; set; }
        public int ShopControl { get; set; }
        public string Shops { get; set; }
        public double? SlipAmount { get; set; }
        public string SlipNo { get; set; }
        public int SourceId { get; set; }
        public string SourceOperatorCode { get; set; }
        public State State { get; set; }
        public SubRegion SubRegion { get; set; }
        public string Suppliers { get; set; }
        public int TempPosRec { get; set; }
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore, ItemReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public List<TicketCharge> TicketCharges { get; set; }
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore, ItemReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public List<TicketCommission> TicketCommissions { get; set; }
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore, ItemReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public List<TicketCustomer> TicketCustomers { get; set; }
        public List<TicketExtra> TicketExtras { get; set; }
        public int? TicketNo { get; set; }
        public int TourId { get; set; }
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public TicketOwner TicketOwner { get; set; }
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore, ItemReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public List<TicketShop> TicketShops { get; set; }
        /// <summary>
        /// TourDate is an int key while TourDate1 holds a TourDate object; the two are set apart.
        /// </summary>
        public int TourDate { get; set; }
        public TourDate TourDate1 { get; set; }
        public TourPacket TourPacket { get; set; }
        public int? TourPacketId { get; set; }
        public double? TourPrice { get; set; }
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore, ItemReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public List<TourVehicleTicket> TourVehicleTickets { get; set; }
        public int? TransferRegionId { get; set; }
        public DateTime TransferTime { get; set; }
        public DateTime? UpdateDate { get; set; }
        public string UpdateUser { get; set; }
        public string Voucher { get; set; }
        public string GroupCode5 { get; set; }
    }
}
