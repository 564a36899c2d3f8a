using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    /// <summary>The guides (Rehber): code, name, type, phone, chief guide and passive marks. The shared
    /// guide list keeps the active guides, as the main window loads it.</summary>
    public class GuideList : CodeListForm<Guide>
    {
        public GuideList() : base("Guides", "Rehber", "GuideCode",
            new CodeField("GuideCode", "Kod", true),
            new CodeField("GuideName", "Adı", true),
            new CodeField("GuideType", "Rehber Tipi") { LookupSource = () => BelteTixMain.guideTypeList, DisplayMember = "GuideTypeRemark" },
            new CodeField("Phone", "Telefon"),
            new CodeField("ChiefGuide", "Şef Rehber"),
            new CodeField("Passive", "Pasif"))
        {
        }

        protected override List<Guide> LoadRows() => BelteTixMain.rClient.GetGuideList();
        protected override returnMessage SaveRow(Guide row) => BelteTixMain.rClient.UpdateGuide(row);
        protected override returnMessage DeleteRow(Guide row) => BelteTixMain.rClient.DeleteGuide(row.RecId);
        protected override void Publish(List<Guide> fresh) => BelteTixMain.guideList = fresh.Where(s => s.Passive == 0).ToList();
    }
}
