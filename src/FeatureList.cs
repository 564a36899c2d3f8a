/*
 * Ties the hotel feature list to the service. Rows are read with GetFeatureList, each row is saved
 * with UpdateFeature, and a row is deleted by its RecId. Code and Remark both carry the true flag.
 */
using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    /// <summary>The hotel features (Otel Özellikleri) a hotel card ticks.</summary>
    public class FeatureList : CodeListForm<Feature>
    {
        public FeatureList() : base("Feature", "Otel Özellikleri", "Code",
            new CodeField("Code", "Kod", true),
            new CodeField("Remark", "Açıklama", true))
        {
        }

        protected override List<Feature> LoadRows() => BelteTixMain.rClient.GetFeatureList();
        protected override returnMessage SaveRow(Feature row) => BelteTixMain.rClient.UpdateFeature(row);
        protected override returnMessage DeleteRow(Feature row) => BelteTixMain.rClient.DeleteFeature(row.RecId);
    }
}
