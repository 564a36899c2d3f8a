/*
 * Internal property-only class with no logic; ArrRemark and DepRemark hold DateTime values, unlike
 * the string Remark.
 */
using System;

namespace BelteTix
{
    class changes
    {
        public string Remark { get; set; }
        public DateTime BeginDate { get; set; }
        public DateTime EndDate { get; set; }
        public DateTime SaleDate { get; set; }
        public string Voucher { get; set; }
        public DateTime ArrRemark { get; set; }
        public DateTime DepRemark { get; set; }
    }
}
