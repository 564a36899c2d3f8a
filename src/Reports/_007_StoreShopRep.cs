/*
 * Lays out the store and shop performance report on ListReport: period cells under the title,
 * twelve totalled columns, and three footer lines of share cells for the filter to fill. Each
 * PerformHeader.Shares call places its table at the same spot, so the constructor restacks them
 * afterwards.
 */
using DevExpress.XtraReports.UI;

namespace BelteTix.Reports
{
    /// <summary>The store and shop performance (_007_CustomerPerformList, "STORE &amp; SHOP PERFORMANCE"): per row
    /// (BelteTix.Data.StoreShopRep) the arrivals, the shoppers and their revenue, and the guests by kind (group,
    /// individual, hotel) of each shop type; the filter writes the shares of the arrivals under the totals.</summary>
    public class _007_StoreShopRep : ListReport
    {
        public XRTableCell cixrTableCell1, selldatexrTableCell2;
        public XRTableCell ort1xrTableCell67, PPxrTableCell67, OrtL0xrTableCell67, OrtL1xrTableCell67, OrtL2xrTableCell67;
        public XRTableCell OrtJxrTableCell67, OrtJ1xrTableCell67, OrtJ2xrTableCell67, OrtT0xrTableCell67, OrtT1xrTableCell67;

        public _007_StoreShopRep() : base("Mağaza Alışveriş Performans")
        {
            // The year cell is kept only in a local and given an empty caption, so only the
            // check-in and sale cells can be reached from outside.
            PerformHeader.Add(this, out var year, out cixrTableCell1, out selldatexrTableCell2, "", "Giriş", "Satış");
            Column("ATotal", "Gelen", "n0", total: true);
            Column("STotal", "Alışveriş", "n0", total: true);
            Column("Revenue", "Gelir", "n2", total: true);
            Column("LGroup", "L Grup", "n0", total: true);
            Column("Lind", "L Bireysel", "n0", total: true);
            Column("LOtels", "L Otel", "n0", total: true);
            Column("JGroup", "J Grup", "n0", total: true);
            Column("Jind", "J Bireysel", "n0", total: true);
            Column("JOtels", "J Otel", "n0", total: true);
            Column("TGroup", "T Grup", "n0", total: true);
            Column("Tind", "T Bireysel", "n0", total: true);
            Column("Adult", "Yetişkin", "n0", total: true);
            PerformHeader.Shares(this, out ort1xrTableCell67, out PPxrTableCell67, out OrtL0xrTableCell67, out OrtL1xrTableCell67, "% Alışveriş", "Kişi Başı", "% L Grup", "% L Bireysel");
            PerformHeader.Shares(this, out OrtL2xrTableCell67, out OrtJxrTableCell67, out OrtJ1xrTableCell67, out OrtJ2xrTableCell67, "% L Otel", "% J Grup", "% J Bireysel", "% J Otel");
            // The blank captions pad this line's four fixed pairs, and its last two cells are
            // discarded.
            PerformHeader.Shares(this, out OrtT0xrTableCell67, out OrtT1xrTableCell67, out var none1, out var none2, "% T Grup", "% T Bireysel", "", "");
            var lines = 0f;
            // Shares places every shareTable at y 22, so each is moved down one 18-unit row in
            // order, giving 22, 40 and 58.
            foreach (XRControl c in Bands["ReportFooter"].Controls)
                if (c.Name == "shareTable") { c.LocationFloat = new DevExpress.Utils.PointFloat(0f, 22f + 18f * lines++); }
            // This replaces the 44 set by the last Shares call; three lines give 22 + 54 = 76.
            Bands["ReportFooter"].HeightF = 22f + 18f * lines;
        }
    }
}
