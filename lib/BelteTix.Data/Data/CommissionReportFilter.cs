// BelteTix.Data.CommissionReportFilter: record of the program's own data model, as the screens and the Web API use it.
using System;
namespace BelteTix.Data
{
    /// <summary>
    /// Report filter built from paired group and single ids for chief guide, commission guide,
    /// hotel guide, operator, region, sale region and tour, plus sale and tour date ranges.
    /// </summary>
    public class CommissionReportFilter
    {
        /// <summary>
        /// Every id is a non-nullable int, so an unset one reads as 0. Nothing here gives 0 a
        /// special meaning.
        /// </summary>
        public int ChiefGuideGrpId { get; set; }
        public int ChiefGuideId { get; set; }
        public int CommGuideGrpId { get; set; }
        public int CommGuideId { get; set; }
        public int HotelGuideGrpId { get; set; }
        public int HotelGuideId { get; set; }
        public int OperatorGrpId { get; set; }
        public int OperatorId { get; set; }
        public int RegionGrpId { get; set; }
        public int RegionId { get; set; }
        /// <summary>
        /// Both date ranges are non-nullable, so an unset bound reads as DateTime.MinValue.
        /// </summary>
        public DateTime SaleDateBegin { get; set; }
        public DateTime SaleDateEnd { get; set; }
        public int SaleRegionGrpId { get; set; }
        public int SaleRegionId { get; set; }
        public DateTime TourDateBegin { get; set; }
        public DateTime TourDateEnd { get; set; }
        public int TourGrpId { get; set; }
        public int TourId { get; set; }
    }
}
