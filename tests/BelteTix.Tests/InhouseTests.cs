/*
 * Sets up three stays of one hotel and operator, then checks which of them the Inhouse screen
 * lists for a single day, first in its starting mode and then with radioGroup2 switched. Listed
 * runs a search and reads back what the screen bound, so each assertion sees a fresh result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using Xunit;
using static BelteTix.Tests.ResStopSaleListTests;

namespace BelteTix.Tests
{
    /// <summary>The in-house list as MainForm opens it: the stays in house on the days asked, or the
    /// arrivals of those days.</summary>
    public class InhouseTests
    {
        static List<ReservationDetailInfo> Listed(Inhouse screen)
        {
            // The list is read from the binding source after the click, so it always reflects the
            // search just run.
            TestSession.Find<SimpleButton>(screen, "simpleButton1").PerformClick();
            return ((IEnumerable<ReservationDetailInfo>)Field<BindingSource>(screen, "ınHouseInfoBindingSource").DataSource).ToList();
        }

        [Fact]
        public void The_stays_in_house_and_the_arrivals_of_the_days_asked_are_listed()
        {
            TestSession.Start();
            var hotel = ReportData.Hotel("Sun Beach");
            var op = ReportData.Operator("TUI");
            var staying = ReportData.Reservation(op, hotel, "V1", new DateTime(2031, 6, 1), 10, 2);
            var arriving = ReportData.Reservation(op, hotel, "V2", new DateTime(2031, 6, 5), 7, 2);
            ReportData.Reservation(op, hotel, "V3", new DateTime(2031, 7, 1), 7, 2);

            using (var screen = new Inhouse())
            {
                screen.Show();
                Field<DateEdit>(screen, "beginDate").DateTime = new DateTime(2031, 6, 5);
                Field<DateEdit>(screen, "endDate").DateTime = new DateTime(2031, 6, 5);

                // V1 arrives 1 June for 10 nights and is in house on 5 June, V2 arrives that day
                // and V3 arrives a month later. Ids are sorted so the listing order does not
                // matter.
                Assert.Equal(new[] { staying.RecId, arriving.RecId }, Listed(screen).Select(d => d.RecId).OrderBy(i => i).ToArray());

                // With the value 1, only the stay arriving on 5 June is expected.
                Field<RadioGroup>(screen, "radioGroup2").EditValue = (byte)1;
                Assert.Equal(new[] { arriving.RecId }, Listed(screen).Select(d => d.RecId).ToArray());
            }
        }
    }
}
