/*
 * Drives the operator hotel-code screen end to end. Each test opens the screen for one operator
 * through WithCrossRecords, edits the grid's OperatorHotelCode cell and clicks the OK item, then
 * reads the stored mappings back through BelteTixMain.rClient. WithCrossRecords runs the test's
 * work inside the dialog handler and rethrows any failure once the screen is gone, so an assertion
 * raised inside the screen still fails the test. SetCode finds the row by hotel id rather than by
 * its position in the grid.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using static BelteTix.Tests.ContractsData;

namespace BelteTix.Tests
{
    /// <summary>An operator's codes for our hotels (CrossRecords): every hotel is listed for the operator,
    /// a code typed for one is stored by OK, and clearing it again removes the mapping.</summary>
    public class CrossRecordsTests
    {
        /// <summary>
        /// Only the CrossRecords form gets the work; any other form shown while Show runs is
        /// ignored by this handler. The worked flag proves the handler reached the screen, so a
        /// screen that never appeared fails at the final assertion instead of passing with no
        /// checks.
        /// </summary>
        static void WithCrossRecords(int operatorId, System.Action<CrossRecords> work)
        {
            System.Exception failed = null;
            bool worked = false;
            using (var screen = new CrossRecords())
                Dialogs.Answer(DialogResult.OK, () => screen.Show(operatorId), form =>
                {
                    // the progress dialog its loads show is closed by the loads themselves
                    if (!(form is CrossRecords)) return;
                    // The flag is set before the work runs, so failing work still counts as the
                    // screen having been reached; finally closes the form so that Show can return.
                    try { worked = true; work((CrossRecords)form); }
                    catch (System.Exception e) { failed = e; }
                    finally { form.Close(); }
                });
            // Rethrown here, outside the handler and after disposal, with the screen's exception
            // kept as the inner exception.
            if (failed != null) throw new System.Exception("in the screen", failed);
            Assert.True(worked);
        }

        static void SetCode(CrossRecords screen, int hotelId, string code)
        {
            var view = Field<GridView>(screen, "gvOtel");
            // Single throws if the hotel is missing or listed twice, so every call also checks
            // that the hotel appears exactly once.
            int row = Enumerable.Range(0, view.RowCount).Single(i => ((CrossHotelOperator)view.GetRow(i)).HotelRecId == hotelId);
            view.SetRowCellValue(row, "OperatorHotelCode", code);
        }

        [Fact]
        public void A_code_typed_for_a_hotel_is_stored_and_clearing_it_removes_the_mapping()
        {
            ContractsData.Start();
            var op = ReportData.Operator("Tui");
            var hotels = new[] { "DNZ", "GNS" }.Select(c => ReportData.Hotel(c)).ToList();

            WithCrossRecords(op.RecId, screen =>
            {
                // Both seeded hotels are listed even though no code is stored for either of them
                // yet.
                Assert.Equal(2, Field<GridView>(screen, "gvOtel").RowCount);
                SetCode(screen, hotels[1].RecId, "AYT-GNS");
                Click(screen, "bbiTAMAM", DialogResult.OK);
            });
            // Single shows that only the coded hotel was stored; the hotel left without a code
            // gets no mapping row.
            var stored = BelteTixMain.rClient.GetCrossHotelOperatorList(op.RecId).Single();
            Assert.Equal(hotels[1].RecId, stored.HotelRecId);
            Assert.Equal("AYT-GNS", stored.OperatorHotelCode);

            WithCrossRecords(op.RecId, screen =>
            {
                // An empty string is typed, not null, just as a user clearing the cell would leave
                // it.
                SetCode(screen, hotels[1].RecId, "");
                Click(screen, "bbiTAMAM", DialogResult.OK);
            });
            // Clearing the code removes the mapping rather than storing an empty code.
            Assert.Empty(BelteTixMain.rClient.GetCrossHotelOperatorList(op.RecId));
        }

        [Fact]
        public void A_code_still_being_typed_in_its_cell_when_OK_is_clicked_is_stored()
        {
            ContractsData.Start();
            var op = ReportData.Operator("Tui");
            var hotel = ReportData.Hotel("DNZ");

            WithCrossRecords(op.RecId, screen =>
            {
                var view = Field<GridView>(screen, "gvOtel");
                // The editor is left open with its value not yet posted to the row, so the stored
                // result shows that OK takes the pending edit.
                view.FocusedColumn = view.Columns.ColumnByFieldName("OperatorHotelCode");
                view.ShowEditor();
                view.EditingValue = "AYT-DNZ";
                Click(screen, "bbiTAMAM", DialogResult.OK);
            });
            var stored = BelteTixMain.rClient.GetCrossHotelOperatorList(op.RecId).Single();
            Assert.Equal((hotel.RecId, "AYT-DNZ"), (stored.HotelRecId, stored.OperatorHotelCode));
        }
    }
}
