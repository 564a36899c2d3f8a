/*
 * Drives the TourPriceList form through its private grid views and fields, which TestSession.Field
 * reaches by name, and checks what typed rows store. StoredTour sets the working period in the
 * parameters, reloads them and creates a tour with a euro currency. Open shows the form, waits for
 * the tours grid to fill, refocuses its first row and waits until the tourPricelist field has
 * loaded. TypePrice and Enter type a row into a grid's new-item row and then leave it, which is
 * when the form stores the row. The tests read results back through rClient or by opening the form
 * again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BelteTix.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using static BelteTix.Tests.TestSession;

namespace BelteTix.Tests
{
    /// <summary>TourPriceList, the tours and their prices MainForm opens: a price typed into the focused
    /// tour's price grid is stored when the row is left; the rules of a price row.</summary>
    public class TourPriceListTests
    {
        static readonly DateTime June = new DateTime(2031, 6, 1);

        /// <summary>The company's working period (the parameter screen's), a tour and its currency.</summary>
        static Tour StoredTour()
        {
            var parameter = BelteTixMain.RenlatorParamater;
            // The working period spans the test year, so the June prices fall inside it. The
            // parameters are then read back so that BelteTixMain holds what the service stored.
            parameter.WorkingPeriodBegin = new DateTime(2031, 1, 1);
            parameter.WorkingPeriodEnd = new DateTime(2031, 12, 31);
            BelteTixMain.rClient.UpdateParameter(parameter);
            BelteTixMain.RenlatorParamater = BelteTixMain.rClient.getParameter();
            var eur = TourData.Euro();
            return TourData.Tour("PAM", "Pamukkale", eur.RecId);
        }

        /// <summary>
        /// Reads the form's private price list, which is null until the focused tour's prices have
        /// loaded.
        /// </summary>
        static List<TourPrice> Prices(Form f) => Field<List<TourPrice>>(f, "tourPricelist");

        /// <summary>Opens the list as MainForm does, with the tour focused and its prices loaded.</summary>
        static TourPriceList Open()
        {
            var f = new TourPriceList();
            f.Show();
            // Waits for both conditions: the tours grid has rows and no splash form is shown.
            Pump(() => Field<GridView>(f, "gridView5").RowCount > 0 && !BelteTixMain.Splash.IsSplashFormVisible);
            var tours = Field<GridView>(f, "gridView5");
            // Focus moves to -1 and then to 0 so that the grid raises a real focus change and the
            // first tour's prices load.
            tours.FocusedRowHandle = -1;
            tours.FocusedRowHandle = 0;
            Pump(() => Prices(f) != null && !BelteTixMain.Splash.IsSplashFormVisible);
            return f;
        }

        /// <summary>Types a price row into the new item row and leaves it, as a user does; returns the messages shown.</summary>
        static List<string> TypePrice(Form f, double adult, DateTime begin, DateTime end)
        {
            var view = Field<BandedGridView>(f, "bandedGridView1");
            return Dialogs.Answer(DialogResult.OK, () =>
            {
                // Focusing the new-item row and calling AddNewRow starts a fresh row.
                // UpdateCurrentRow commits the typed cells, and moving focus to row 0 leaves the
                // row, as a user would. Every message shown along the way is answered OK and
                // returned.
                view.FocusedRowHandle = GridControl.NewItemRowHandle;
                view.AddNewRow();
                view.SetRowCellValue(view.FocusedRowHandle, "AdultPrice", adult);
                view.SetRowCellValue(view.FocusedRowHandle, "BeginDate", begin);
                view.SetRowCellValue(view.FocusedRowHandle, "EndDate", end);
                view.UpdateCurrentRow();
                view.FocusedRowHandle = 0;
                Pump(() => !BelteTixMain.Splash.IsSplashFormVisible);
            });
        }

        [Fact]
        public void A_price_typed_for_the_focused_tour_is_stored_when_the_row_is_left()
        {
            TestSession.Start();
            var tour = StoredTour();
            // Grant's result becomes the tour's Authority, and the tour is saved again so that the
            // user may edit its prices.
            tour.Authority = TestSession.Grant("Tours"); // a tour the user may edit
            BelteTixMain.rClient.UpdateTour(tour);
            var supplier = TourData.Supplier("BUS", "Otobüs");
            var service = StoreSeed.Row(new Service { ServiceCode = "TR", ServiceName = "Transfer" });
            BelteTixMain.ServiceList = new List<Service> { service };
            // Linking the supplier to the service makes Transfer one of that supplier's services
            // to pick.
            BelteTixMain.rClient.UpdateSupplierPrice(new SupplierPrice { SupplierId = supplier.RecId, ServiceId = service.RecId, State = State.Added });
            ReportData.Operator("Tui");
            ReportData.Hotel("Sea Hotel");
            // Boards are given only in memory, with id 3 carrying the code that is picked.
            BelteTixMain.BoardList = new List<Board> { new Board { RecId = 3, Code = "AI" } };
            using (var f = Open())
            {
                // A valid row must show no message and be stored as the tour's only price.
                Assert.Empty(TypePrice(f, 45, June, June.AddDays(29)));
                var stored = Assert.Single(BelteTixMain.rClient.GetTourPricelistByTour(tour.RecId));
                Assert.Equal(45d, stored.AdultPrice);
                // The price's currency comes from the tour, not from the typed row.
                Assert.Equal(tour.Currency, stored.Currency);
                Assert.Equal(June.AddDays(29), stored.EndDate);
                // The form's list now holds the stored row's RecId, so it was refreshed after
                // saving.
                Assert.Equal(stored.RecId, Prices(f).Single().RecId);
                // the price's supplier, one of its services and an operator picked by name: the row shows them so
                var view = Field<BandedGridView>(f, "bandedGridView1");
                GridUser.Pick(view, "colSupplierId1", "Otobüs");
                GridUser.Pick(view, "colServiceId", "Transfer");
                GridUser.Pick(view, "colOperatorId", "Tui");
                // Shown reads the texts displayed under the given column captions in row 0, so
                // picks made by name must show those names.
                Assert.Equal(new[] { "Otobüs", "Transfer", "Tui" }, GridUser.Shown(view, 0, "Esnaf", "Hizmet", "Operatör"));
                GridUser.Pick(view, "colOtelId", "Sea Hotel");
                GridUser.Pick(view, "colBoardId", "AI");
                // The currency column shows the tour's euro code without any pick.
                Assert.Equal(new[] { "Sea Hotel", "AI", "EUR" }, GridUser.Shown(view, 0, "Otel", "Pansiyon", "Döviz"));
                // a packet named in the tour's packets grid is picked for the price by that name
                var packets = Field<GridView>(f, "gridView4");
                // A packet typed into the tour's packets grid becomes a choice in the price row's
                // packet column.
                packets.FocusedRowHandle = GridControl.NewItemRowHandle;
                packets.AddNewRow();
                packets.SetRowCellValue(packets.FocusedRowHandle, "Packet", "Tam Gün");
                packets.UpdateCurrentRow();
                GridUser.Pick(view, "colPacketId", "Tam Gün");
                Assert.Equal(new[] { "Tam Gün" }, GridUser.Shown(view, 0, "Paket"));
                // made passive, the price leaves the list (its show-passives tick is off)
                Dialogs.Answer(DialogResult.Yes, () => Field<DevExpress.XtraEditors.SimpleButton>(f, "simpleButton6").PerformClick());
                // Waits until the price grid has emptied after the Yes answer, and then checks it.
                Pump(() => view.RowCount == 0);
                Assert.Equal(0, view.RowCount);
            }
        }

        /// <summary>Adds a row to the grid as a user does: picks each column's entry by its text, then leaves the row.</summary>
        static void Enter(GridView view, params (string column, string text)[] picks)
        {
            // Works like TypePrice but fills cells by picking entries by text. It answers no
            // messages itself, so the caller wraps it in Dialogs.Answer.
            view.FocusedRowHandle = GridControl.NewItemRowHandle;
            view.AddNewRow();
            foreach (var (column, text) in picks) GridUser.Pick(view, column, text);
            view.UpdateCurrentRow();
            view.FocusedRowHandle = 0;
            Pump(() => !BelteTixMain.Splash.IsSplashFormVisible);
        }

        [Fact]
        public void A_quotation_and_a_charge_picked_by_name_are_stored_and_shown_so_on_the_reopened_list()
        {
            TestSession.Start();
            var tour = StoredTour();
            // A second supplier means the pick by name has to choose between two entries.
            TourData.Supplier("VAN", "Minibüs");
            var supplier = TourData.Supplier("BUS", "Otobüs");
            var service = StoreSeed.Row(new Service { ServiceCode = "TR", ServiceName = "Transfer" });
            BelteTixMain.ServiceList = new List<Service> { service };
            BelteTixMain.rClient.UpdateSupplierPrice(new SupplierPrice { SupplierId = supplier.RecId, ServiceId = service.RecId, State = State.Added });
            // Likewise, two sub-regions give the sub-region column more than one entry.
            TourData.SubRegion("ALY", "Alanya");
            var side = TourData.SubRegion("SID", "Side");
            using (var f = Open())
            {
                // Neither the quotation row in gridView6 nor the charge row in gridView2 may show
                // a message.
                Assert.Empty(Dialogs.Answer(DialogResult.OK, () =>
                {
                    Enter(Field<GridView>(f, "gridView6"), ("colSupplierId2", "Otobüs"), ("colServiceId1", "Transfer"));
                    Enter(Field<GridView>(f, "gridView2"), ("colSupplierId", "Otobüs"), ("colServisId", "Transfer"), ("colSubRegion", "Side"));
                }));
            }
            // The charge is stored with the RecId of the sub-region picked by its name.
            Assert.Equal(side.RecId, Assert.Single(BelteTixMain.rClient.GetTourChargelistByTour(tour.RecId)).SubRegion);
            // A fresh form must show names again after loading the stored ids.
            using (var f = Open())
            {
                Assert.Equal(new[] { "Otobüs", "Transfer" }, GridUser.Shown(Field<GridView>(f, "gridView6"), 0, "Esnaf", "Hizmet"));
                var charges = Field<GridView>(f, "gridView2");
                charges.FocusedRowHandle = 0;
                Assert.Equal(new[] { "Otobüs", "Transfer", "Side" }, GridUser.Shown(charges, 0, "Esnaf", "Hizmet", "Ara Bölge"));
            }
        }

        [Fact]
        public void A_price_without_an_amount_with_reversed_dates_or_over_a_stored_range_is_refused()
        {
            TestSession.Start();
            var tour = StoredTour();
            // The stored price runs from June to June + 29, with sales dates spanning the year.
            // The three typed rows below must each be refused against it.
            BelteTixMain.rClient.UpdateTourPrice(new TourPrice { Tour = tour.RecId, Currency = tour.Currency, AdultPrice = 40, BeginDate = June, EndDate = June.AddDays(29),
                SalesDateBegin = new DateTime(2031, 1, 1), SalesDateEnd = new DateTime(2031, 12, 31), State = State.Added });
            // Each attempt opens its own form, so a refused row left in one grid cannot affect the
            // next attempt.
            List<string> Typed(double adult, DateTime begin, DateTime end) { using (var f = Open()) return TypePrice(f, adult, begin, end); }
            // The adult amount is zero, on dates clear of the stored range.
            var noAmount = Typed(0, June.AddMonths(2), June.AddMonths(3));
            // The end date comes before the begin date.
            var reversed = Typed(45, June.AddMonths(3), June.AddMonths(2));
            // June + 20 to June + 40 overlaps the stored June to June + 29 range.
            var overlap = Typed(45, June.AddDays(20), June.AddDays(40));
            {
                Assert.Contains(noAmount, m => m.StartsWith("Fiyat giriniz..."));
                Assert.Contains(reversed, m => m.Contains("Bitiş Tarihi Başlangıç Tarihinden Küçük Olamaz..."));
                Assert.Contains(overlap, m => m.Contains("Girilen Tarih Aralığında Tur Kaydı Mevcuttur..."));
                // After all three refusals the tour still has only its original price of 40.
                Assert.Equal(40d, Assert.Single(BelteTixMain.rClient.GetTourPricelistByTour(tour.RecId)).AdultPrice);
            }
        }
    }
}
