using System;
using System.Collections;

namespace BelteTix
{
    /// <summary>The records deleted in a period (Silinen Kayıtlar): table, record number, what named the
    /// record, who deleted it and when.</summary>
    public class AgencyDeleteInfoList : DateRangeList
    {
        public AgencyDeleteInfoList() : base("AgencyDeleteInfoList", "Silinen Kayıtlar",
            ("ActionDate", "Tarih"), ("UserCode", "Kullanıcı"), ("TableName", "Tablo"), ("MasterId", "Kayıt No"), ("OldValue", "Kayıt"), ("PcName", "Bilgisayar"))
        {
        }

        protected override IList Rows(DateTime begin, DateTime end) => BelteTixMain.rClient.GetDeletedList(begin, end);
    }
}
