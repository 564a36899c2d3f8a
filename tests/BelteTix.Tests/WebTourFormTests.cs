/*
 * Drives the web tour form through its grids and buttons, after Start saves a EUR currency and
 * reloads the currency list. A tour row is added in the tours' grid, saved, and read back through
 * the client; the tour gets the first listed currency, a numeric code and one definition per site
 * language. The form is then reopened, so it lists the stored tour, before a program line is added
 * and the tour is deleted. A second test expects a program line to be refused while its tour row
 * is still unsaved.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace BelteTix.Tests
{
    /// <summary>WebTourForm, the tours of the company's web (B2C) site: a tour with its price, its definition in
    /// every site language, its program lines; saved, and deleted with its definitions.</summary>
    public class WebTourFormTests
    {
        /// <summary>
        /// The definition type that holds a tour's text per language, converted to int for the
        /// client's type filter.
        /// </summary>
        static int Definition => Convert.ToInt32(WebTourType.Definition);

        static void Start()
        {
            TestSession.Start();
            BelteTixMain.rClient.UpdateCurrency(new Currency { CurencyCode = "EUR" });
            BelteTixMain.currencyList = BelteTixMain.rClient.GetCurrencylist();
        }

        /// <summary>Opens the screen as MainForm's item does (a child window) and lets it load its tours.</summary>
        static WebTourForm Open()
        {
            var form = new WebTourForm();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>The user clicks the grid's new item row and starts typing: the row is focused, then added.</summary>
        static void NewRow(GridView view)
        {
            view.FocusedRowHandle = GridControl.NewItemRowHandle;
            view.AddNewRow();
        }

        /// <summary>
        /// The cast assumes each grid's main view is a GridView.
        /// </summary>
        static GridView View(Form f, string grid) => (GridView)TestSession.Find<GridControl>(f, grid).MainView;
        static void Click(Form f, string button) => TestSession.Find<SimpleButton>(f, button).PerformClick();

        [Fact]
        public void A_tour_is_saved_gets_a_definition_per_language_and_a_program_then_is_deleted()
        {
            Start();
            var form = Open();
            try
            {
                var tours = View(form, "gridControl124");
                NewRow(tours);
                tours.SetRowCellValue(tours.FocusedRowHandle, "Price", 45);
                // UpdateCurrentRow posts the edited new row to the grid's data before the save
                // button is pressed.
                tours.UpdateCurrentRow();
                // simpleButton3 saves; the finally block closes the form even if a step throws.
                Click(form, "simpleButton3");
            }
            finally { form.Close(); }
            var tour = Assert.Single(BelteTixMain.rClient.GetWebTourList(0));
            Assert.Equal(45, tour.Price);
            Assert.Equal(BelteTixMain.currencyList[0].RecId, tour.CurrencyId);
            // int.Parse throws if the code is not a number; otherwise the code must fall between
            // 100000 and 899999.
            Assert.InRange(int.Parse(tour.Code), 100000, 899999);

            // The form is reopened, so it lists the stored tour that the program line will belong
            // to.
            form = Open();
            try
            {
                var definitions = BelteTixMain.rClient.GetWebTourDeffination(0, Definition).Where(d => d.WebTourId == tour.RecId).ToList();
                Assert.Equal(new[] { "az", "de-DE", "en-US", "ru-RU", "tr-TR" }, definitions.Select(d => d.LanguageCode).OrderBy(l => l));
                // There must be five definitions, one per language code, and each must hold the
                // tour's code as its text.
                Assert.All(definitions, d => Assert.Equal(tour.Code, d.Description));

                var program = View(form, "gridControl2");
                NewRow(program);
                program.SetRowCellValue(program.FocusedRowHandle, "Description", "09:00 Otelden alış");
                program.UpdateCurrentRow();
                Click(form, "simpleButton3");
                // Exactly one program line must be stored, and it must belong to this tour.
                var line = Assert.Single(BelteTixMain.rClient.GetWebTourDeffination(0, Convert.ToInt32(WebTourType.Program)));
                Assert.Equal(tour.RecId, line.WebTourId);
                Assert.Equal("09:00 Otelden alış", line.Description);

                // simpleButton4 deletes; exactly one dialog must appear, and it is answered Yes.
                var shown = Dialogs.Answer(DialogResult.Yes, () => Click(form, "simpleButton4"));
                Assert.Single(shown);
            }
            finally { form.Close(); }
            // No tour and no definition may remain after the delete.
            Assert.Empty(BelteTixMain.rClient.GetWebTourList(0));
            Assert.Empty(BelteTixMain.rClient.GetWebTourDeffination(0, -1));
        }

        [Fact]
        public void A_program_line_waits_for_its_tour_to_be_saved()
        {
            Start();
            var form = Open();
            try
            {
                var tours = View(form, "gridControl124");
                NewRow(tours);
                var program = View(form, "gridControl2");
                // Starting a program row while the new tour row is unsaved must show this message,
                // which is answered OK.
                var shown = Dialogs.Answer(DialogResult.OK, () => NewRow(program));
                Assert.Contains("Önce Turu Kayıt Ediniz", shown);
            }
            finally { form.Close(); }
            // No program line may be stored.
            Assert.Empty(BelteTixMain.rClient.GetWebTourDeffination(0, Convert.ToInt32(WebTourType.Program)));
        }
    }
}
