using System.Collections.Generic;
using BelteTix.Data;
using BelteTix.Framework;

namespace BelteTix
{
    /// <summary>Whether a tour may be sold in a region in the dates (Satış İzleme); two rows of a tour and region may not share a day.</summary>
    public class TourSalePermitList : CodeListForm<TourSalePermit>
    {
        public TourSalePermitList() : base("TourSalePermitList", "Satış İzleme", null,
            new CodeField("TourId", "Tur", true) { LookupSource = () => BelteTixMain.tourList, DisplayMember = "TourName" },
            new CodeField("SubRegionId", "Bölge", true) { LookupSource = () => BelteTixMain.SubregionList, DisplayMember = "Remark" },
            new CodeField("BeginDate", "Başlangıç", true),
            new CodeField("EndDate", "Bitiş", true),
            new CodeField("Permit", "Satış Açık"))
        {
        }

        protected override List<TourSalePermit> LoadRows() => BelteTixMain.rClient.GetTourSalePermits();
        protected override returnMessage SaveRow(TourSalePermit row) => BelteTixMain.rClient.UpdateTourSalePermit(row);
        protected override returnMessage DeleteRow(TourSalePermit row) => BelteTixMain.rClient.DeleteTourSalePermit(row.RecId);
    }
}
