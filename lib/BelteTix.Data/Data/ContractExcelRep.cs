// BelteTix.Data.ContractExcelRep: record of the program's own data model, as the screens and the Web API use it.
using System;
using System.Collections.Generic;
namespace BelteTix.Data
{
    /// <summary>
    /// One row of the contract Excel report, flattening contract, hotel, board, room and period
    /// data, with its actions in ActionList, which stays null until filled.
    /// </summary>
    public class ContractExcelRep
    {
        public int AccType { get; set; }
        public List<ContractRepAction> ActionList { get; set; }
        public string AcType { get; set; }
        /// <summary>
        /// BasicRoomPrice and Price are decimal here, while ContractPeriod keeps BasicRoomPrice as
        /// a nullable double, so moving a value between them needs a conversion.
        /// </summary>
        public decimal BasicRoomPrice { get; set; }
        public DateTime BeginDate { get; set; }
        public string BoardCode { get; set; }
        public int BoardId { get; set; }
        public string BoardName { get; set; }
        public int ChdMpId { get; set; }
        public string Code { get; set; }
        public string Code1 { get; set; }
        /// <summary>
        /// ContractDate and ContractDateEnd are non-nullable, unlike Contract's nullable dates, so
        /// a missing date shows as DateTime.MinValue.
        /// </summary>
        public DateTime ContractDate { get; set; }
        public DateTime ContractDateEnd { get; set; }
        public string ContractRemark2 { get; set; }
        public string CurencyCode { get; set; }
        public DateTime EndDate { get; set; }
        public string HCategory { get; set; }
        public string HotelName { get; set; }
        public string Konsept { get; set; }
        public string KonTip { get; set; }
        /// <summary>
        /// MinStayDay, RoomTypeId and StdFam are nullable, so a row can leave them empty, unlike
        /// Sira and StayType, which read 0.
        /// </summary>
        public int? MinStayDay { get; set; }
        public string ParaBirimi { get; set; }
        public string Period { get; set; }
        public decimal Price { get; set; }
        public string Quota { get; set; }
        public int RecId { get; set; }
        public string RegionName { get; set; }
        public string Release { get; set; }
        public DateTime ReleaseDate { get; set; }
        public string Remark { get; set; }
        public int? RoomTypeId { get; set; }
        public int StayType { get; set; }
        public int? StdFam { get; set; }
        public string UpCode { get; set; }
        public string UpCodpnew { get; set; }
        public int Sira { get; set; }
    }
}
