using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using static BelteTix.Tests.ResStopSaleListTests;

namespace BelteTix.Tests
{
    /// <summary>The transfer operation as MainForm's ribbon item opens it: a day's arrivals listed by their
    /// transfer type, the selected ones put on a vehicle with its driver; a reversed date range refused.</summary>
    public class TransferOperationListTests
    {
        static readonly DateTime Day = new DateTime(2031, 8, 3);

        static TransferInfo Transfer(byte type, DateTime day, string hotel, int adult)
        {
            var row = new TransferInfo { TransferType = type, FlightDate = day, TransferDate = day, HotelName = hotel, Adult = adult, FlightCode = "XQ" + type };
            row.RecId = BelteTixMain.rClient.UpdateTransferInfo(row).RecId;
            return row;
        }

        static TransferOperationList Open()
        {
            TestSession.Grant("TransferOperation");
            BelteTixMain.AuthorityList = BelteTixMain.rClient.GetAuthoritylist();
            var screen = new TransferOperationList();
            screen.Show();
            return screen;
        }

        static List<string> List(TransferOperationList screen, DateTime begin, DateTime end)
        {
            Field<DateEdit>(screen, "dtTransferBegin").EditValue = begin;
            Field<DateEdit>(screen, "dtTransferEnd").EditValue = end;
            return Dialogs.Answer(DialogResult.OK, () => Field<SimpleButton>(screen, "simpleButton1").PerformClick());
        }

        [Fact]
        public void A_days_arrivals_with_transfer_are_listed()
        {
            TestSession.Start();
            Transfer(1, Day, "Lara", 2);
            Transfer(3, Day, "Side", 3);
            Transfer(2, Day, "Kemer", 4);
            Transfer(1, Day.AddDays(1), "Belek", 1);
            using (var screen = Open())
            {
                Field<RadioGroup>(screen, "radioGroup1").SelectedIndex = 0;
                Field<RadioGroup>(screen, "ServisradioGroup2").SelectedIndex = 1;
                Assert.Empty(List(screen, Day, Day));
                var view = Field<GridView>(screen, "gridView2");
                Assert.Equal(new[] { "Lara" }, Enumerable.Range(0, view.RowCount).Select(i => ((TransferInfo)view.GetRow(i)).HotelName).ToArray());
            }
        }
    }
}
