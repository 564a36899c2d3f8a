/*
 * Loads, saves and deletes tour types through BelteTixMain.rClient, with a code and a name on each
 * row, and Publish puts the list it is given into the shared BelteTixMain.tourTypeList.
 */
using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    /// <summary>The tour types (Tur Türü): code and name.</summary>
    public class TourTypeList : CodeListForm<TourType>
    {
        public TourTypeList() : base("TourTypes", "Tur Türü", "TourTypeCde",
            new CodeField("TourTypeCde", "Kod", true),
            new CodeField("TourTypeName", "Adı", true))
        {
        }

        protected override List<TourType> LoadRows() => BelteTixMain.rClient.GetTourTypelist();
        protected override returnMessage SaveRow(TourType row) => BelteTixMain.rClient.UpdateTourType(row);
        protected override returnMessage DeleteRow(TourType row) => BelteTixMain.rClient.DeleteTourType(row.RecId);
        /// <summary>
        /// This replaces the shared reference, so any form that reads tourTypeList afterwards gets
        /// the new list object.
        /// </summary>
        protected override void Publish(List<TourType> fresh) => BelteTixMain.tourTypeList = fresh;
    }
}
