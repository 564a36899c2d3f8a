using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    /// <summary>The routes (Güzergah): code, start and end region and distance.</summary>
    public class RoutePlaningList : CodeListForm<RoutePlanning>
    {
        public RoutePlaningList() : base("RoutePlaning", "Güzergah", "Code",
            new CodeField("Code", "Kod", true),
            new CodeField("Remark", "Açıklama", true),
            new CodeField("StartRegion", "Başlangıç Bölgesi") { LookupSource = () => BelteTixMain.regionList, DisplayMember = "RegionName" },
            new CodeField("EndRegion", "Bitiş Bölgesi") { LookupSource = () => BelteTixMain.regionList, DisplayMember = "RegionName" },
            new CodeField("Distance", "Mesafe (km)"))
        {
        }

        protected override List<RoutePlanning> LoadRows() => BelteTixMain.rClient.GetRoutePlanningList();
        protected override returnMessage SaveRow(RoutePlanning row) => BelteTixMain.rClient.UpdateRoutePlanning(row);
        protected override returnMessage DeleteRow(RoutePlanning row) => BelteTixMain.rClient.DeleteRoutePlanning(row.RecId);
        protected override void Publish(List<RoutePlanning> fresh) => BelteTixMain.RoutePlanningList = fresh;
    }
}
