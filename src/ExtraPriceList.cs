/*
 * Ties the extra price and discount list to the service. Rows are read with GetExtraPricelist,
 * each row is saved with UpdateExtraPrice, and a row is deleted by its RecId. Three columns are
 * passed to the base form; Code and Remark carry the true flag and ExtraType does not.
 */
using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    /// <summary>The hotel extras and discounts (Extra Fiyat/İndirim) that reservations add; ExtraType 0 is an extra price.</summary>
    public class ExtraPriceList : CodeListForm<ExtraPrice>
    {
        public ExtraPriceList() : base("ExtraPrices", "Extra Fiyat/İndirim", "Code",
            new CodeField("Code", "Kod", true),
            new CodeField("Remark", "Açıklama", true),
            new CodeField("ExtraType", "Tip"))
        {
        }

        protected override List<ExtraPrice> LoadRows() => BelteTixMain.rClient.GetExtraPricelist();
        protected override returnMessage SaveRow(ExtraPrice row) => BelteTixMain.rClient.UpdateExtraPrice(row);
        protected override returnMessage DeleteRow(ExtraPrice row) => BelteTixMain.rClient.DeleteExtraPrice(row.RecId);
    }
}
