/*
 * Code-list screen for guide types: the base form gets its name, caption, key column and two
 * columns, and these overrides route loading, saving and deleting to the guide-type client calls.
 */
using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    /// <summary>The guide types (Rehber Tipi): code and name.</summary>
    public class GuideTypeList : CodeListForm<GuideType>
    {
        public GuideTypeList() : base("GuideTypes", "Rehber Tipi", "GuidTypeCode",
            new CodeField("GuidTypeCode", "Kod", true),
            new CodeField("GuideTypeRemark", "Adı", true))
        {
        }

        protected override List<GuideType> LoadRows() => BelteTixMain.rClient.GetGuideTypelist();
        protected override returnMessage SaveRow(GuideType row) => BelteTixMain.rClient.UpdateGuideType(row);
        protected override returnMessage DeleteRow(GuideType row) => BelteTixMain.rClient.DeleteGuideType(row.RecId);
        /// <summary>
        /// Replaces the shared list with the freshly loaded rows.
        /// </summary>
        protected override void Publish(List<GuideType> fresh) => BelteTixMain.guideTypeList = fresh;
    }
}
