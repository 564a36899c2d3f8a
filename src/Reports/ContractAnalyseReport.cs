/*
 * Collects quota, sold-room and contract price data for one hotel, room type, board, market and
 * adult count over a stay period at a given sale date, and passes it to CreateExcel. The lookups
 * bind to lists already held in BelteTixMain, and on load the form fills the confirmation-status
 * choices and selects the third radio option. A bar button runs Execute, which validates the
 * inputs and then calls SetFilters to build a fresh filter object. It then calls GetData to fetch
 * the data through BelteTixMain.rClient, and exports the result only if at least one base price
 * list has rows. The shared wait form opens once per run and is closed before each message that
 * ends the run, and again after the export.
 */
#region using directives

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using BelteTix.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
#endregion

namespace BelteTix.Reports
{
    public partial class ContractAnalyseReport : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// SetFilters reads RecId from this, so it must hold the chosen hotel by the time Execute
        /// gets past its checks.
        /// </summary>
        Hotel hotel;
        private System.Windows.Forms.BindingSource hotelBindingSource;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LookUpEdit le_Hotel;
        private System.Windows.Forms.BindingSource SeasonBindingSource;
        private DevExpress.XtraEditors.LookUpEdit le_RoomType;
        private DevExpress.XtraEditors.LabelControl lc_RoomType;
        private System.Windows.Forms.BindingSource hotelRoomTypesBindingSource;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LookUpEdit le_Market;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.DateEdit de_EndDate;
        private DevExpress.XtraEditors.DateEdit de_BeginDate;
        private DevExpress.XtraEditors.DateEdit de_SalesDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar repositoryItemMarqueeProgressBar2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup repositoryItemRadioGroup1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControl1;
        private DevExpress.XtraBars.BarManager barManager2;
        private DevExpress.XtraBars.BarDockControl barDockControl2;
        private DevExpress.XtraBars.BarDockControl barDockControl3;
        private DevExpress.XtraBars.BarDockControl barDockControl4;
        private DevExpress.XtraEditors.CheckedComboBoxEdit ccb_ConfirmStatus;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.SpinEdit se_Pax;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private System.Windows.Forms.BindingSource MarketSource;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LookUpEdit le_Board;
        private System.Windows.Forms.BindingSource boardBindingSource;
        private DevExpress.XtraEditors.RadioGroup rg_BuySale;
        private System.Windows.Forms.BindingSource buySelectSource;
        private System.Windows.Forms.BindingSource buySelect2Source;
        private DevExpress.XtraEditors.LookUpEdit le_Contract;
        private DevExpress.XtraEditors.LabelControl lc_Contract;
        private DevExpress.XtraEditors.LookUpEdit le_Season;
        private DevExpress.XtraEditors.LabelControl lc_Season;
        private DevExpress.XtraEditors.SimpleButton sb_GetContract;
        private DevExpress.XtraEditors.LookUpEdit le_Contract2;
        private DevExpress.XtraEditors.LabelControl lc_Contract2;
        /// <summary>
        /// Zero means no room type is chosen, and Execute refuses to run while it stays zero.
        /// </summary>
        int roomTypeId = 0;
        /// <summary>
        /// Replaced on every run by SetFilters; GetData also sets BuySale on it before the sale
        /// price call.
        /// </summary>
        ContractAnalyseDataFilter filters = new ContractAnalyseDataFilter();
        /// <summary>
        /// Replaced by the server result in GetData, so nothing from an earlier run carries over.
        /// </summary>
        ContractAnalyseData data = new ContractAnalyseData();
        private System.ComponentModel.IContainer components = null;

        public ContractAnalyseReport()
        {
            InitializeComponent();

            // The lookups share the lists loaded once in BelteTixMain, so the form does no server
            // calls of its own when it opens.
            hotelBindingSource.DataSource = BelteTixMain.hotelList;
            MarketSource.DataSource = BelteTixMain.MarketList;

            boardBindingSource.DataSource = BelteTixMain.BoardList;
            SeasonBindingSource.DataSource = BelteTixMain.SeasonList;
        }

        /// <summary>
        /// Each of the five statuses is added with its number as the value and starts checked, so
        /// by default no confirmation status is filtered out. The labels are passed through
        /// BelteTixMain.kelimeKontrol with the form name.
        /// </summary>
        private void _007_CustomerPerformList_Load(object sender, EventArgs e)
        {
            ccb_ConfirmStatus.Properties.Items.Add(1, BelteTixMain.kelimeKontrol(this.Name, "Evet"), CheckState.Checked, true);
            ccb_ConfirmStatus.Properties.Items.Add(2, BelteTixMain.kelimeKontrol(this.Name, "Hayır"), CheckState.Checked, true);
            ccb_ConfirmStatus.Properties.Items.Add(3, BelteTixMain.kelimeKontrol(this.Name, "Beklemede"), CheckState.Checked, true);
            ccb_ConfirmStatus.Properties.Items.Add(4, BelteTixMain.kelimeKontrol(this.Name, "Gönderildi"), CheckState.Checked, true);
            ccb_ConfirmStatus.Properties.Items.Add(5, BelteTixMain.kelimeKontrol(this.Name, "Gönderilmedi"), CheckState.Checked, true);
            // Index 0 uses only the buy contract and index 1 only the sale contract. Any other
            // index, such as this default of 2, requires and uses both.
            rg_BuySale.SelectedIndex = 2;
        }

        /// <summary>
        /// Bar button handler, which is why it takes ItemClickEventArgs; it only starts Execute.
        /// </summary>
        private void simpleButton1_Click(object sender, ItemClickEventArgs e)
        {
            Execute();
        }

        /// <summary>
        /// The checks run in a fixed order and show a message only for the first failing one. Only
        /// when all of them pass is the wait form shown and any data fetched.
        /// </summary>
        void Execute()
        {
            // An empty date editor yields the default DateTime (1 January of year 1), which is
            // treated here as no date chosen.
            if (de_BeginDate.DateTime == new DateTime(1, 1, 1))
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Başlangıç Tarihi seçiniz"));
            else if (de_EndDate.DateTime == new DateTime(1, 1, 1))
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Bitiş Tarihi seçiniz"));
            else if (de_SalesDate.DateTime == new DateTime(1, 1, 1))
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Satış Tarihi seçiniz"));
            else if (le_Hotel.EditValue == null || Convert.IsDBNull(le_Hotel.EditValue))
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Otel seçiniz"));
            else if (le_Market.EditValue == null || Convert.IsDBNull(le_Market.EditValue))
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Market seçiniz"));
            else if (le_Board.EditValue == null || Convert.IsDBNull(le_Board.EditValue))
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Pansiyon seçiniz"));
            else if ((le_Contract.EditValue == null || Convert.IsDBNull(le_Contract.EditValue)) && rg_BuySale.SelectedIndex != 1)
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Alış Kontratı seçiniz"));
            else if ((le_Contract2.EditValue == null || Convert.IsDBNull(le_Contract2.EditValue)) && rg_BuySale.SelectedIndex != 0)
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Satış Kontratı seçiniz"));
            else if (roomTypeId == 0)
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Oda seçiniz"));
            else if (Convert.ToInt32(se_Pax.EditValue) == 0)
                XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Yetişkin seçiniz"));
            else
            {
                // Shown only if not already visible, so a wait form opened elsewhere is not opened
                // a second time.
                if (!BelteTixMain.Splash.IsSplashFormVisible)
                {
                    BelteTixMain.Splash.ShowWaitForm();
                }

                SetFilters();

                // The operators come from the selected market. With none found there would be no
                // operator to send in the discounted price request, so the run stops here.
                if (!filters.OperatorList.Any())
                {
                    if (BelteTixMain.Splash.IsSplashFormVisible)
                        BelteTixMain.Splash.CloseWaitForm();

                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Operatör bulunamadı"));
                    return;
                }

                // Closes the wait form before rethrowing, so a failed server call does not leave
                // it on screen; the exception itself still propagates.
                try
                {
                    GetData();
                }
                catch
                {
                    if (BelteTixMain.Splash.IsSplashFormVisible)
                        BelteTixMain.Splash.CloseWaitForm();

                    throw;
                }

                // Null lists become empty lists so the Any() checks below can run without a null
                // reference.
                if (data.ContractBuyPrices == null)
                    data.ContractBuyPrices = new List<ContractAnalyseBasePrice>();

                if (data.ContractSalePrices == null)
                    data.ContractSalePrices = new List<ContractAnalyseBasePrice>();

                // A server-side error message takes precedence over any prices that came back.
                if (!String.IsNullOrEmpty(data.ErrorMessage))
                {
                    if (BelteTixMain.Splash.IsSplashFormVisible)
                        BelteTixMain.Splash.CloseWaitForm();

                    XtraMessageBox.Show(data.ErrorMessage);
                    return;
                }

                // Discounted prices and quotas alone do not lead to an export; at least one base
                // price list must have rows.
                if (data.ContractBuyPrices.Any() ||
                    data.ContractSalePrices.Any())
                {
                    CreateExcel();
                }
                else
                {
                    if (BelteTixMain.Splash.IsSplashFormVisible)
                        BelteTixMain.Splash.CloseWaitForm();

                    XtraMessageBox.Show(BelteTixMain.kelimeKontrol(this.Name, "Fiyatlar Bulunamadı"));
                    return;
                }

                if (BelteTixMain.Splash.IsSplashFormVisible)
                    BelteTixMain.Splash.CloseWaitForm();
            }
        }

        void SetFilters()
        {
            // A new filter object is built each time, so values such as BuyContractId and BuySale
            // from a previous run cannot leak into this one.
            filters = new ContractAnalyseDataFilter();

            filters.Adult = Convert.ToInt32(se_Pax.EditValue);
            filters.BoardId = Convert.ToInt32(le_Board.EditValue);
            filters.SaleDate = de_SalesDate.DateTime;
            filters.BeginDate = de_BeginDate.DateTime;
            filters.EndDate = de_EndDate.DateTime;
            filters.HotelId = hotel.RecId;
            filters.RoomTypeId = roomTypeId;
            // A contract id is copied only for the sides the radio selection uses. The other id
            // keeps its default in the new filter object.
            if (rg_BuySale.SelectedIndex != 1) filters.BuyContractId = Convert.ToInt32(le_Contract.EditValue);
            if (rg_BuySale.SelectedIndex != 0) filters.SaleContractId = Convert.ToInt32(le_Contract2.EditValue);
            filters.ConfirmStatus = ccb_ConfirmStatus.EditValue.ToString();
            filters.SelectedBuySale = rg_BuySale.SelectedIndex;
            var marketId = Convert.ToInt32(le_Market.EditValue);
            // Collects the RecId of every operator whose MarketId matches the chosen market. For
            // example, a market with operators 4 and 9 gives [4, 9], and an unmatched market gives
            // an empty list.
            filters.OperatorList = BelteTixMain.operatorList.Where(p => p.MarketId == marketId).Select(s => s.RecId).ToList();

        }

        /// <summary>
        /// Makes up to five server calls: one for quotas and sold rooms, up to two for base prices
        /// (buy and sale), and up to two for discounted prices. The results are merged into data.
        /// </summary>
        void GetData()
        {
            data = BelteTixMain.rClient.GetContractAnalyseData(filters);

            foreach (ContractAnalyseQuota quota in data.QuotaList)
            {
                // FirstOrDefault takes the first sold entry for the quota's date, or 0 if there is
                // none. For example, a quota of 10 with 3 sold leaves 7, and a date with no sales
                // leaves all 10.
                quota.LeftRoom = quota.QuotaRoom - data.SoldList.Where(p => p.StayDate == quota.QuotaDate).Select(s => s.SoldRoom).FirstOrDefault();
            }

            if (filters.SelectedBuySale != 1)
            {
                data.ContractBuyPrices = BelteTixMain.rClient.GetContractAnalyseBasePrices(filters);
            }

            if (filters.SelectedBuySale != 0)
            {
                // The same filter object serves both base price calls, and this flag is what tells
                // the second call apart. It stays at 1 until SetFilters rebuilds the filters.
                filters.BuySale = 1;
                data.ContractSalePrices = BelteTixMain.rClient.GetContractAnalyseBasePrices(filters);
            }

            SearchHotelsRequest request = new SearchHotelsRequest();

            request.saleDate = filters.SaleDate;
            request.pax = Convert.ToInt32(filters.Adult);
            request.buySale = 0;

            // Only the first operator of the market is sent. Execute has already made sure that
            // the list is not empty.
            request.operatorId = filters.OperatorList.FirstOrDefault();

            request.beginDate = filters.BeginDate;
            // The request end is one day past the chosen end date, so an end on the 10th is sent
            // as the 11th.
            request.endDate = filters.EndDate.AddDays(1);
            request.hotelList = new List<int>() { filters.HotelId };
            request.boardId = filters.BoardId;
            request.hotelRoomTypeId = filters.RoomTypeId;

            // One request object is reused: buy is sent with buySale 0 and the buy contract. The
            // sale call then changes buySale and contractId before being sent.
            if (filters.SelectedBuySale != 1)
            {
                request.contractId = filters.BuyContractId;
                var dpriceListBuy = BelteTixMain.rClient.GetContractAnalyseDiscountedPrices(request);

                // Only the Detail of the first returned item is kept. An empty result makes this
                // null, which the end of the method turns into an empty list.
                data.DiscountedBuyPrices = dpriceListBuy.Select(s => s.Detail).FirstOrDefault();
            }

            if (filters.SelectedBuySale != 0)
            {
                request.buySale = 1;
                request.contractId = filters.SaleContractId;
                var dpriceListSale = BelteTixMain.rClient.GetContractAnalyseDiscountedPrices(request);
                data.DiscountedSalePrices = dpriceListSale.Select(s => s.Detail).FirstOrDefault();
            }

            // An unused side, or an empty result, still leaves an empty list here rather than
            // null.
            if (data.DiscountedBuyPrices == null)
                data.DiscountedBuyPrices = new List<PriceListDetail>();

            if (data.DiscountedSalePrices == null)
                data.DiscountedSalePrices = new List<PriceListDetail>();
        }
    }
}
