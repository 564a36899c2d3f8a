using System;
using System.Collections.Generic;
using System.Linq;
using BelteTix.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;

namespace BelteTix.Tests
{
    /// <summary>What the ticket screens sell on, stored through the Web API client as the code list and tour screens
    /// leave it, with BelteTixMain's lists loaded as MainForm_Load loads them: a sub-region with a region and a hotel in
    /// it, a guide, an operator, a currency, a tour priced 50/25 per adult/child and its date, the Tickets rights and code captions.</summary>
    class TicketData
    {
        public Tour Tour;
        public TourDate Date;
        public SubRegion SubRegion;
        public Hotel Hotel;
        public Guide Guide;
        public Operator Operator;
        public Currency Currency;

        public static DateTime Day => DateTime.Today.AddDays(5);

        public static TicketData Seed()
        {
            var d = new TicketData();
            var rc = BelteTixMain.rClient;
            d.Currency = TourData.Euro();
            d.SubRegion = TourData.SubRegion("SID", "Side");
            var region = StoreSeed.Row(new Region { RegionCode = "KUM", RegionName = "Kumköy", SubRegionId = d.SubRegion.RecId });
            d.Hotel = new Hotel { HotelCode = "SUN", HotelName = "Sunrise", Region = region.RecId, State = State.Added };
            d.Hotel.RecId = (int)rc.UpdateHotel(d.Hotel).RecId;
            d.Guide = TourData.Guide("G1", "Ayşe Rehber");
            d.Operator = new Operator { OperatorCode = "TUI", OperatorName = "Tui", State = State.Added };
            d.Operator.RecId = (int)rc.UpdateOperator(d.Operator).RecId;
            d.Tour = TourData.Tour("PAM", "Pamukkale", d.Currency.RecId);
            rc.UpdateTourPrice(new TourPrice { Tour = d.Tour.RecId, AdultPrice = 50, ChildPrice = 25, BeginDate = DateTime.Today.AddYears(-1), EndDate = DateTime.Today.AddYears(1), Currency = d.Currency.RecId, State = State.Added });
            d.Date = TourData.Date(d.Tour, Day, d.SubRegion.RecId);
            EarlyEditTests.Grant("Tickets");

            BelteTixMain.regionList = new List<Region> { region };
            BelteTixMain.hotelList = new List<Hotel> { rc.GetHotel(d.Hotel.RecId) };
            BelteTixMain.operatorList = new List<Operator> { d.Operator };
            return d;
        }

        /// <summary>A quick ticket entry (TicketOwner), stored as TicketOwnerEdit saves one.</summary>
        public static TicketOwner Owner(string remark = "Lobi")
        {
            var owner = new TicketOwner { Remark = remark, State = State.Added };
            owner.RecId = (int)BelteTixMain.rClient.UpdateTicketOwner(owner, "TicketOwnerEdit").RecId;
            return owner;
        }

        /// <summary>Types a value into a column of a ticket grid's focused row.</summary>
        public static void Set(BandedGridView view, object form, string column, object value) =>
            view.SetRowCellValue(view.FocusedRowHandle, TestSession.Field<GridColumn>(form, column), value);

        /// <summary>A ticket sold on the date, stored as the ticket list saves one.</summary>
        public Ticket Ticket(int adult, int ticketNo, int? ownerId = null)
        {
            var t = TourData.Ticket(Date, adult, 0, DateTime.Today, s =>
            {
                s.Hotel = Hotel.RecId; s.Guide = Guide.RecId; s.Operator = Operator.RecId; s.Currency = Currency.RecId;
                s.TicketNo = ticketNo; s.Serial = "A"; s.TourPrice = 50 * adult; s.NetPrice = 50 * adult; s.CancelAdult = 0; s.CancelChild = 0; s.OwnerId = ownerId;
                s.TicketCustomers = new List<TicketCustomer>(); s.TicketCharges = new List<TicketCharge>(); s.TicketShops = new List<TicketShop>(); s.TicketCommissions = new List<TicketCommission>();
            });
            return BelteTixMain.rClient.GetTicket(t.RecId);
        }
    }
}
