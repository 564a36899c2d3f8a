using System.Collections.Generic;
using BelteTix.Data;
using DevExpress.XtraEditors;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>SpoExcel, the special offers' export, opened as MainForm's ribbon item opens it (modal):
    /// the rules its export button checks before it asks the service for the offers.</summary>
    public class SpoExcelTests
    {
        public SpoExcelTests() { ReportScreen.Start(); }

        static List<string> Export(string spoIds, int seasonId)
            => ReportData.Modal(new SpoExcel(), f =>
            {
                TestSession.Find<MemoEdit>(f, "SpoIdtxt").Text = spoIds;
                if (seasonId > 0) TestSession.Find<LookUpEdit>(f, "SeasonlookUpEdit1").EditValue = seasonId;
                ReportScreen.Click(f, "barButtonItem3");
            });

        [Fact]
        public void The_export_wants_a_season_and_well_formed_offer_ids_and_no_hotel_code_that_is_a_region_code()
        {
            var season = new Season { Code = "S25", Remark = "Yaz 2025" };
            season.RecId = BelteTixMain.rClient.UpdateSeason(season).RecId;
            BelteTixMain.SeasonList = new List<Season> { season };
            BelteTixMain.hotelList = new List<Hotel> { new Hotel { RecId = 1, HotelCode = "SUN", HotelName = "Sunset" } };
            BelteTixMain.SubregionList = new List<SubRegion> { new SubRegion { RecId = 1, Code = "KMR", Remark = "Kemer" } };

            Assert.Equal(new[] { "Lütfen Sezon Seçiniz" }, Export("0", 0));
            Assert.Equal(new[] { "Spo Id hatalı" }, Export("12,x", season.RecId));

            BelteTixMain.hotelList.Add(new Hotel { RecId = 2, HotelCode = "KMR", HotelName = "Kemer Otel" });
            Assert.Equal(new[] { "Otel Kodu Ve Bölge Kodu Aynı Olamaz KMR\r\n," }, Export("0", season.RecId));
        }
    }
}
