/*
 * Collapses the shop calculation rows shown on the form into one summary row per ticket and record
 * pair, then rebinds the grid's binding source to that shorter list. The collapse runs only while
 * checkEdit3 is ticked; otherwise the list and binding stay as they are. Money columns are added
 * up across each pair's rows, and most other columns take the smallest value in the group. Head
 * counts come from findvalues keyed by ticket. Customer details come from findvaluesInshop and
 * findvaluesShop, both keyed by the group's smallest TicketShopCustomerId.
 */
using System.Linq;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraBars;
using System.Windows.Forms;
using System.Data.SqlClient;
using Dll_Modul_RenlatorTask;
using Renlator.Library;
using BelteTix.Data;
using BelteTix.Samo.Data;
using DevExpress.XtraGrid.Columns;
using BelteTix.WebApiClient;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid;

namespace BelteTix
{
    public partial class ShopCalControlEdit : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Overwrites ShopCalcControlList with the grouped result, so the detailed rows are gone
        /// from this field after the call. Running it again on an already grouped list gives groups
        /// of one row, and each summed value stays the same.
        /// </summary>
        private void ShopSummaryView()
        {

            // While the box is unticked the method does nothing, so the binding source keeps
            // whatever list it was last given.
            if (checkEdit3.Checked)
            {
                // Groups on the TicketId and RecId pair. For example, two rows with TicketId 5,
                // RecId 1 and Amount 10 and 15 become one row with Amount 25. Only Amount,
                // BonusAmount, ProductAmount and TscAmount are summed. Every other copied column
                // uses Min, and each Min is taken on its own. So a summary row can mix values that
                // came from different rows of the same group, such as the earliest ShopDate and
                // the smallest Remark. GroupBy never yields an empty group, so each Min and Sum
                // always has at least one element. Adult, Child, Baby, Teen, ShopTeen and the Sell
                // and Cancel counts come from findvalues for the ticket, not from the grouped
                // rows. Customer fields such as names, passport data, room and shop head counts
                // come from the two customer lookups for the lowest TicketShopCustomerId.
                // ProductId is fixed at 0 and SellType at 99 on every summary row, so these rows
                // can be told apart from detail rows.
                ShopCalcControlList = ShopCalcControlList.GroupBy(cl => new { cl.TicketId, cl.RecId})
                .Select(g => new ShopCalcControl
                {
                    TicketId = g.Key.TicketId,
                    Adult = findvalues(g.Key.TicketId).Adult,
                    Age = findvaluesInshop(g.Min(c=>c.TicketShopCustomerId)).Age,
                    Amount = g.Sum(c => c.Amount),
                    Approval = g.Min(c => c.Approval),
                    Baby = findvalues(g.Key.TicketId).Baby,
                    BirthDate = findvaluesInshop(g.Min(c => c.TicketShopCustomerId)).BirthDate,
                    BonusAmount = g.Sum(c => c.BonusAmount),
                    CancelAdult = findvalues(g.Key.TicketId).CancelAdult,
                    CancelBaby = findvalues(g.Key.TicketId).CancelBaby,
                    CancelChild = findvalues(g.Key.TicketId).CancelChild,
                    CancelDate = g.Min(c => c.CancelDate),
                    CGuideCode = g.Min(c => c.CGuideCode),
                    CGuideName = g.Min(c => c.CGuideName),
                    ChiefGuide = g.Min(c => c.ChiefGuide),
                    Child = findvalues(g.Key.TicketId).Child,
                    Code1 = g.Min(c => c.Code1),
                    Code2 = g.Min(c => c.Code2),
                    Code3 = g.Min(c => c.Code3),
                    CollectAmount = g.Min(c => c.CollectAmount),
                    CollectDate = g.Min(c => c.CollectDate),
                    Control = findvaluesInshop(g.Min(c => c.TicketShopCustomerId)).Control,
                    Country = g.Min(c => c.Country),
                    CsCurrencyId = g.Min(c => c.CsCurrencyId),
                    CustomerRemark = findvaluesShop(g.Min(c => c.TicketShopCustomerId)).CustomerRemark,
                    DeliveryDate = g.Min(c => c.DeliveryDate),
                    Discount = g.Min(c => c.Discount),
                    DiscountPlus = g.Min(c => c.DiscountPlus),
                    FirstName = findvaluesShop(g.Min(c => c.TicketShopCustomerId)).FirstName,
                    Free = g.Min(c => c.Free),
                    GroupCode = g.Min(c => c.GroupCode),
                    Guide = g.Min(c => c.Guide),
                    Hotel = g.Min(c => c.Hotel),
                    HotelCode = g.Min(c => c.HotelCode),
                    HotelGuideCode = g.Min(c => c.HotelGuideCode),
                    HotelGuideName = g.Min(c => c.HotelGuideName),
                    HotelName = g.Min(c => c.HotelName),
                    InShop = findvaluesInshop(g.Min(c => c.TicketShopCustomerId)).InShop,
                    LastName = findvaluesShop(g.Min(c => c.TicketShopCustomerId)).LastName,
                    Lock = g.Min(c => c.Lock),
                    Neccessary = g.Min(c => c.Neccessary),
                    NetPrice = g.Min(c => c.NetPrice),
                    operatorId = g.Min(c => c.operatorId),
                    OwnerId = g.Min(c => c.OwnerId),
                    PassNo = findvaluesShop(g.Min(c => c.TicketShopCustomerId)).PassNo,
                    PassSerialNo = findvaluesShop(g.Min(c => c.TicketShopCustomerId)).PassSerialNo,
                    PickUpTime = g.Min(c => c.PickUpTime),
                    ProductAmount = g.Sum(c => c.ProductAmount),
                    ProductId = 0,
                    RecId = g.Key.RecId,
                    Remark = g.Min(c => c.Remark),
                    Room = findvaluesShop(g.Min(c => c.TicketShopCustomerId)).Room,
                    SalesDate = g.Min(c => c.SalesDate),
                    SellAdult = findvalues(g.Key.TicketId).SellAdult,
                    SellBaby = findvalues(g.Key.TicketId).SellBaby,
                    SellChild = findvalues(g.Key.TicketId).SellChild,
                    SellType = 99,
                    Serial = g.Min(c => c.Serial),
                    ShopControl = g.Min(c => c.ShopControl),
                    ShopDate = g.Min(c => c.ShopDate),
                    ShopId = g.Min(c => c.ShopId),
                    Shops = g.Min(c => c.Shops),
                    ShopTime = g.Min(c => c.ShopTime),
                    ShopType = g.Min(c => c.ShopType),
                    Suppliers = g.Min(c => c.Suppliers),
                    TcNo = findvaluesInshop(g.Min(c => c.TicketShopCustomerId)).TcNo,
                    TCurrency = g.Min(c => c.TCurrency),
                    TDGuideCode = g.Min(c => c.TDGuideCode),
                    TDGuideId = g.Min(c => c.TDGuideId),
                    TDGuideName = g.Min(c => c.TDGuideName),
                    TdSubregion = g.Min(c => c.TdSubregion),
                    TdTourId = g.Min(c => c.TdTourId),
                    TicketCustomerId = findvaluesInshop(g.Min(c => c.TicketShopCustomerId)).TicketCustomerId,
                    TicketNo = g.Min(c => c.TicketNo),
                    TicketShopCustomerId = g.Min(c => c.TicketShopCustomerId),
                    TicTourDateId = g.Min(c => c.TicTourDateId),
                    TourDate1 = g.Min(c => c.TourDate1),
                    TourGuideCode = g.Min(c => c.TourGuideCode),
                    TourGuideId = g.Min(c => c.TourGuideId),
                    TourGuideName = g.Min(c => c.TourGuideName),
                    TourPacketId = g.Min(c => c.TourPacketId),
                    TourPacketName = g.Min(c => c.TourPacketName),
                    TourPrice = g.Min(c => c.TourPrice),
                    TourShopId = g.Min(c => c.TourShopId),
                    TourVehicleId = g.Min(c => c.TourVehicleId),
                    TransferRegionId = g.Min(c => c.TransferRegionId),
                    TransferTime = g.Min(c => c.TransferTime),
                    TscAmount = g.Sum(c => c.TscAmount),
                    TscCurrencyId = g.Min(c => c.TscCurrencyId),
                    TsSubRegion = g.Min(c => c.TsSubRegion),
                    TsTourId = g.Min(c => c.TsTourId),
                    Voucher = findvaluesInshop(g.Min(c => c.TicketShopCustomerId)).Voucher,
                    ShopAdult = findvaluesShop(g.Min(c => c.TicketShopCustomerId)).ShopAdult,
                    ShopChild = findvaluesShop(g.Min(c => c.TicketShopCustomerId)).ShopChild,
                    ShopInfant = findvaluesShop(g.Min(c => c.TicketShopCustomerId)).ShopInfant,
                    Titler = findvaluesInshop(g.Min(c => c.TicketShopCustomerId)).Titler,
                    Teen = findvalues(g.Key.TicketId).Teen,
                    ShopTeen = findvalues(g.Key.TicketId).ShopTeen
               }).ToList();
                // The grid shows only the new list after this assignment. Without it, the binding
                // source would keep pointing at the old, ungrouped list object.
                shopCalcControlBindingSource.DataSource = ShopCalcControlList;
            }

        }
}
}
