// BelteTix.Data.HotelIncome: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    /// <summary>
    /// Every date and head count is nullable, so a row can lack a checkout date or a child count
    /// without 0 or a default date standing in for it.
    /// </summary>
    public class HotelIncome
    {
        public string BoardCode { get; set; }
        public string BoardName { get; set; }
        public DateTime? BuySaleDate { get; set; }
        public DateTime? CheckinDate { get; set; }
        public DateTime? CheckOutDate { get; set; }
        public string Confirme { get; set; }
        public string HotelName { get; set; }
        public string HotelRemark { get; set; }
        public string OperatorName { get; set; }
        public string Remark { get; set; }
        public int? RoomNumber { get; set; }
        public RoomType RoomType { get; set; }
        public string Star { get; set; }
        public int? StayDay { get; set; }
        public string Tip { get; set; }
        public string Voucher { get; set; }
        public int? Adult { get; set; }
        public int? Child { get; set; }
        public int? Baby { get; set; }
        /// <summary>
        /// Reads Code from the attached RoomType with the null-conditional operator, so it yields
        /// null instead of throwing when no RoomType is attached. It has no setter or storage, so
        /// it follows RoomType and cannot be set from input.
        /// </summary>
        public string RoomTypeName => RoomType?.Code;
    }
}
