// BelteTix.Data.BuyPacketInfo: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    /// <summary>
    /// Packet record tied to a contract: ids, type and style, hotel and source, a name, percent and
    /// mail flag, and nullable begin/end pairs for check-in, sales and stay dates.
    /// </summary>
    public class BuyPacketInfo
    {
        public int? Authority { get; set; }
        public int BuyPacktetId { get; set; }
        /// <summary>
        /// BuySale is a nullable short here, not the BuySale enum, so a 0 or 1 must be compared as
        /// a number and null is allowed.
        /// </summary>
        public short? BuySale { get; set; }
        public int ContractId { get; set; }
        public string GroupRemark { get; set; }
        public int? HotelId { get; set; }
        public int IntegrationStatus { get; set; }
        public int PacketType { get; set; }
        public int RecId { get; set; }
        public int? SourceId { get; set; }
        public int? PacketStyle { get; set; }
        /// <summary>
        /// Check-in, sales and stay each get a nullable begin and end. Nothing here checks that a
        /// begin precedes its end.
        /// </summary>
        public DateTime? CheckinDateBegin { get; set; }
        public DateTime? CheckinDateEnd { get; set; }
        public bool MailSend { get; set; }
        public string PacketName { get; set; }
        public double? PacketPercent { get; set; }
        public DateTime? SalesDateBegin { get; set; }
        public DateTime? SalesDateEnd { get; set; }
        public DateTime? StayDateBegin { get; set; }
        public DateTime? StayDateEnd { get; set; }
    }
}
