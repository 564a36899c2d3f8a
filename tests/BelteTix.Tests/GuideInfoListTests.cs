using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using Xunit;
using static BelteTix.Tests.ContractsData;

namespace BelteTix.Tests
{
    /// <summary>GuideInfoList, the info sales list MainForm opens: an operator's hotel arrivals of a day, one row
    /// per hotel guide, hotel and arrival day with its pax and the info meeting the day after; the rows saved
    /// as the guides' info records.</summary>
    public class GuideInfoListTests
    {
        static readonly DateTime Day = new DateTime(2031, 7, 3);

        static Guide Guide(string code, Hotel hotel)
        {
            var g = new Guide { GuideCode = code, GuideName = code + " Rehber", Code3 = code + "3",
                GuideHotelInfoes = new List<GuideHotelInfo> { new GuideHotelInfo { HotelId = hotel.RecId, BeginDate = Day.AddDays(-10), EndDate = Day.AddDays(10) } } };
            g.RecId = (int)BelteTixMain.rClient.UpdateGuide(g).RecId;
            BelteTixMain.guideList = BelteTixMain.rClient.GetGuideList();
            return g;
        }

        [Fact]
        public void An_operators_arrivals_are_listed_per_hotel_guide_and_saved_as_info_records()
        {
            TestSession.Start();
            var op = ReportData.Operator("Sun Tours");
            var other = ReportData.Operator("Moon Travel");
            var lara = ReportData.Hotel("Lara Palace");
            var ayse = Guide("AY", lara);
            ReportData.Reservation(op, lara, "V1", Day, 7, 2, child: 1);
            ReportData.Reservation(op, lara, "V2", Day, 5, 2);
            ReportData.Reservation(other, lara, "V3", Day, 5, 4);

            // As MainForm's item opens it.
            using (var f = new GuideInfoList())
            {
                f.Show();
                Assert.False(f.IsDisposed);
                Field<DateEdit>(f, "dDatebegin").DateTime = Day;
                Field<DateEdit>(f, "DdateEnd").DateTime = Day;
                Field<SearchLookUpEdit>(f, "OperatorsearchLookUpEdit1").EditValue = op.RecId;
                Assert.Empty(Dialogs.Answer(DialogResult.OK, () => Field<SimpleButton>(f, "simpleButton1").PerformClick()));

                var row = Assert.Single((IEnumerable<GuideInfoList.MyInfo>)Field<DevExpress.XtraGrid.GridControl>(f, "gridControl1").DataSource);
                Assert.Equal((lara.RecId, "AY", "AY3", 5, Day, Day.AddDays(1)), (row.OtelId, row.OtelRehberi, row.KisaKod, row.Pax.Value, row.GelisTarihi.Value, row.InfoTarihi.Value));

                var shown = Click(f, "barButtonItem4", DialogResult.Yes);
                Assert.Equal(new[] { "Kayıt Edilecek Onaylıyor Musunuz?", "İşlem Tamamlandı" }, shown);
                var info = Assert.Single(BelteTixMain.rClient.GetGuideInfo(Day, Day.AddDays(1), 0));
                Assert.Equal((ayse.RecId, lara.RecId, Day, Day.AddDays(1), 5), (info.GuideId, info.HotelId, info.ArrivalDate, info.InfoDate, info.Pax));
                f.Close();
            }
        }
    }
}
