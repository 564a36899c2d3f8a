using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix.Tours.TourManagement
{
    /// <summary>The default accommodations of each room type (Varsayılan Konaklama Tipi): adults, children with their age bands and percents, and the multiplier; one row per adults and children of a room type.</summary>
    public class DefaultAccTypeTemplateList : CodeListForm<DefaultAccTypeDetail>
    {
        public DefaultAccTypeTemplateList() : base("DefaultAccTypeTemplateList", "Varsayılan Konaklama Tipi", null,
            new CodeField("RoomTypeId", "Oda Tipi", true) { LookupSource = () => BelteTixMain.RoomTypeList, DisplayMember = "Remark" },
            new CodeField("Adult", "Yetişkin", true),
            new CodeField("Child", "Çocuk"),
            new CodeField("Child1Begin", "1. Çocuk Yaş Baş."),
            new CodeField("Child1End", "1. Çocuk Yaş Bit."),
            new CodeField("Child1Percent", "1. Çocuk %"),
            new CodeField("Child2Begin", "2. Çocuk Yaş Baş."),
            new CodeField("Child2End", "2. Çocuk Yaş Bit."),
            new CodeField("Child2Percent", "2. Çocuk %"),
            new CodeField("Multiplier", "Çarpan"))
        {
        }

        protected override List<DefaultAccTypeDetail> LoadRows() => BelteTixMain.rClient.GetDefaultAccTypeDetails();
        protected override returnMessage SaveRow(DefaultAccTypeDetail row) => BelteTixMain.rClient.UpdateDefaultAccTypeDetail(row);
        protected override returnMessage DeleteRow(DefaultAccTypeDetail row) => BelteTixMain.rClient.DeleteDefaultAccTypeDetail(row.RecId);
    }
}
