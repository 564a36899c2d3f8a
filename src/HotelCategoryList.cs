/*
 * Code-list screen for hotel categories keyed by Code, with Code and Remark columns. The overrides
 * send loading, saving and deleting to the hotel-category client calls.
 */
using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    /// <summary>The hotel categories (Otel Kategori) of the hotel and product cards.</summary>
    public class HotelCategoryList : CodeListForm<HotelCategory>
    {
        public HotelCategoryList() : base("HotelCategoryList", "Otel Kategori", "Code",
            new CodeField("Code", "Kod", true),
            new CodeField("Remark", "Açıklama", true))
        {
        }

        protected override List<HotelCategory> LoadRows() => BelteTixMain.rClient.GetHotelCategoryList();
        protected override returnMessage SaveRow(HotelCategory row) => BelteTixMain.rClient.UpdateHotelCategory(row);
        protected override returnMessage DeleteRow(HotelCategory row) => BelteTixMain.rClient.DeleteHotelCategory(row.RecId);
        /// <summary>
        /// The freshly loaded rows replace the shared HotelCategoryList on BelteTixMain.
        /// </summary>
        protected override void Publish(List<HotelCategory> fresh) => BelteTixMain.HotelCategoryList = fresh;
    }
}
