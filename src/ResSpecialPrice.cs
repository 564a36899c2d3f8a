/*
 * Shows a modal window for editing the extra and special price rows of a reservation detail. The
 * constructor loads the extra price list and the currency list into binding sources once. Show
 * then gathers the reservation detail, the buy and sale packets it can use, and the lookup lists
 * for service type, direction, payment type and buy/sale side. It then builds the invoice rows
 * bound to the grid and opens the dialog. For new records, Show makes sure each of the six
 * direction and side combinations has a total-payment row, either by reusing a matching input row
 * or by creating a placeholder with a negative temporary id. The keyboard handler closes the
 * window on Escape while the grid has no column errors, and a toolbar button closes it directly.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using BelteTix.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PCustomer = BelteTix.ReservationDetailEdit.PCustomer;

namespace BelteTix
{
    public partial class ResSpecialPrice : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Controls and binding sources used by the form; Show and the constructor attach data to
        /// the binding sources, and the grid columns read from them.
        /// </summary>
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        /// <summary>
        /// gridView3 is the view whose HasColumnErrors flag decides whether Escape may close the
        /// form.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        /// <summary>
        /// InvoiceSource is bound to oInvoice at the end of Show.
        /// </summary>
        private System.Windows.Forms.BindingSource InvoiceSource;
        private DevExpress.XtraGrid.Columns.GridColumn colServiceType;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit5;
        private DevExpress.XtraGrid.Columns.GridColumn colPrivatePrice;
        private DevExpress.XtraGrid.Columns.GridColumn colPaymentType;
        private DevExpress.XtraGrid.Columns.GridColumn colLocalAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colRoundTrip;
        private System.Windows.Forms.BindingSource ServiceSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private System.Windows.Forms.BindingSource RoundTripSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit6;
        private System.Windows.Forms.BindingSource PaymentSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit7;
        private DevExpress.XtraGrid.Columns.GridColumn colBuySale;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit8;
        private System.Windows.Forms.BindingSource BuySaleSource;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn colExtraPriceId;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark;
        private DevExpress.XtraGrid.Columns.GridColumn colCurrencyId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit9;
        private System.Windows.Forms.BindingSource ExtraSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit10;
        private System.Windows.Forms.BindingSource bindingSource2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.XtraEditors.PanelControl panelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl42;
        private DevExpress.XtraEditors.SimpleButton simpleButton31;
        private DevExpress.XtraEditors.PanelControl panelControl12;
        private DevExpress.XtraEditors.SimpleButton simpleButton32;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private System.Windows.Forms.BindingSource resDailyDetailBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colStayDay;
        private DevExpress.XtraGrid.Columns.GridColumn colStayDate;
        private DevExpress.XtraGrid.Columns.GridColumn colAmount;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private System.Windows.Forms.BindingSource AccDiscountSource;
        private System.Windows.Forms.BindingSource TransferDiscountSource;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl2;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraGrid.GridControl grdPacketChouse;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colCheck;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit11;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit12;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn colCurrencyAmount;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn colDiscountPercent;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.DateEdit SaleDueDate;
        private DevExpress.XtraEditors.DateEdit BuyDueDate;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Filled once in the constructor, then split by ExtraType into the three lookup sources
        /// ExtraSource, AccDiscountSource and TransferDiscountSource.
        /// </summary>
        List<ExtraPrice> extraPrices = new List<ExtraPrice>();
        /// <summary>
        /// Day and SaleDay hold Show's day and saleDay arguments; as bytes they range from 0 to
        /// 255.
        /// </summary>
        private byte Day = 0;
        private byte SaleDay = 0;
        private islemTipi islem;
        /// <summary>
        /// When true, Show neither fetches nor marks buy packets, so buyPacket keeps its previous
        /// contents (an empty list on the first Show).
        /// </summary>
        private bool allowSaleContract = false;
        public DateTime CheckinDate
        {
            get; set;
        }
        
        public DateTime CheckOutDate
        {
            get; set;
        }

        /// <summary>
        /// The rows bound to the grid; Show fills it for new records, and for other modes it keeps
        /// whatever it already held.
        /// </summary>
        List<InvoiceCalcControl> oInvoice = new List<InvoiceCalcControl>();
        /// <summary>
        /// Holds the result of DataContractSerialization for each row passed to Show, kept apart
        /// from the rows bound to the grid.
        /// </summary>
        List<InvoiceCalcControl> orginalInvoice = new List<InvoiceCalcControl>();
        List<ContractRemarkId> serviceTip = new List<ContractRemarkId>();
        List<ContractRemarkId> rounTripList = new List<ContractRemarkId>();
        List<ContractRemarkId> PaymentList = new List<ContractRemarkId>();
        List<ContractRemarkId> buySaleList = new List<ContractRemarkId>();
        /// <summary>
        /// Packets returned by CheckUsedPacketList, called with 0 for the buy list and 1 for the
        /// sale list; Show sets Check on the ones whose RecId appears as a DayPacketId in
        /// DailyDetail.
        /// </summary>
        List<UsedPacketInfo> buyPacket = new List<UsedPacketInfo>();
        List<UsedPacketInfo> salePacket = new List<UsedPacketInfo>();
        List<PCustomer> customList = new List<PCustomer>();
        /// <summary>
        /// Source of RecIds for placeholder rows; it starts at int.MinValue and is incremented
        /// after each one, so the first three placeholders get int.MinValue, int.MinValue + 1 and
        /// int.MinValue + 2.
        /// </summary>
        int basId = int.MinValue;
        List<ResDailyDetail> TempList = new List<ResDailyDetail>();
        int baslangicId = int.MinValue;
        /// <summary>
        /// Per-day rows; Show replaces null with an empty list and uses DayPacketId to mark packets
        /// and BuyAmount to total packet-selected rows.
        /// </summary>
        public List<ResDailyDetail> DailyDetail
        {
            get; set;
        }

        /// <summary>
        /// May be set by the caller before Show; if it is left null, Show fetches it using the
        /// first invoice row.
        /// </summary>
        public ReservationDetail ReservationDetail
        {
            get; set;
        }

        List<ExchangeRate> oExchangeRate = new List<ExchangeRate>();

        public int OperatorId
        {
            get; set;
        }

        public int BuyOperatorId
        {
            get; set;
        }

        public int SaleOperatorId
        {
            get; set;
        }


        /// <summary>
        /// Loads the data that does not depend on the reservation; the designer controls must exist
        /// first, because the binding sources are assigned right after InitializeComponent.
        /// </summary>
        public ResSpecialPrice()
        {
            InitializeComponent();
            extraPrices = BelteTixMain.rClient.GetExtraPricelist();
            // For example, extra prices with ExtraType 0, 1, 0 and 2 put two entries in
            // ExtraSource and one each in the two discount sources.
            ExtraSource.DataSource = extraPrices.Where(r => r.ExtraType == 0).ToList();
            AccDiscountSource.DataSource = extraPrices.Where(r => r.ExtraType == 1).ToList();
            TransferDiscountSource.DataSource = extraPrices.Where(r => r.ExtraType == 2).ToList();
            bindingSource2.DataSource = BelteTixMain.currencyList;
            // A missing parameter value counts as false, so buy packets are loaded by default.
            allowSaleContract = BelteTixMain.RenlatorParamater.AllowSaleContract ?? false;
        }

        /// <summary>
        /// Prepares all data for the given mode, then blocks in ShowDialog until the window closes;
        /// priceAlis and priceSatis seed the buy and sale outbound placeholders, and oCustomer is
        /// kept in customList.
        /// </summary>
        public void Show(islemTipi iIslem, double priceAlis, double priceSatis, List<InvoiceCalcControl> oDetail, List<PCustomer> oCustomer, byte day, byte saleDay)
        {
            oExchangeRate = BelteTixMain.ExchangeRateList;
            customList = oCustomer;

            // Replaced with an empty list so the grouping and sums below work when the caller set
            // nothing.
            if (DailyDetail == null)
                DailyDetail = new List<ResDailyDetail>();

            // Uses the ResDetailId of the first row, or 0 when it is null; with no rows,
            // ReservationDetail stays null and the packet steps are skipped.
            if (ReservationDetail == null && oDetail.Any())
            {
                ReservationDetail = BelteTixMain.rClient.GetReservationDetail(oDetail[0].ResDetailId ?? 0);
            }

            if (ReservationDetail != null)
            {
                BuyOperatorId = ReservationDetail.BuyOperatorId ?? 0;
                SaleOperatorId = ReservationDetail.SaleOperatorId ?? 0;
                if (!allowSaleContract)
                {
                    // The buy check-in, check-out and sale dates are read with .Value, so they
                    // must be set; Quata falls back to 1.
                    buyPacket = BelteTixMain.rClient.CheckUsedPacketList(
                                                                        ReservationDetail.BuyHotelId ?? 0, 
                                                                        ReservationDetail.BuyOperatorId ?? 0, 
                                                                        ReservationDetail.BuyRoomTypeId ?? 0, 
                                                                        ReservationDetail.BuyBoardId ?? 0,
                                                                        ReservationDetail.BuyCheckinDate.Value,
                                                                        ReservationDetail.BuyCheckOutDate.Value,
                                                                        ReservationDetail.BuySaleDate.Value,
                                                                        0, false,
                                                                        ReservationDetail.Quata ?? 1);
                    buyPacket.ForEach((r) =>
                    {
                    });
                }
                    
                // Same query for the sale side, with 1 as the side flag; it runs whatever
                // allowSaleContract is.
                salePacket = BelteTixMain.rClient.CheckUsedPacketList(
                                                                            ReservationDetail.SaleHotelId ?? 0,
                                                                            ReservationDetail.SaleOperatorId ?? 0,
                                                                            ReservationDetail.SaleRoomTypeId ?? 0,
                                                                            ReservationDetail.SaleBoardId ?? 0,
                                                                            ReservationDetail.SaleCheckinDate.Value,
                                                                            ReservationDetail.SaleCheckOutDate.Value,
                                                                            ReservationDetail.SaleDate.Value,
                                                                            1, false,
                                                                            ReservationDetail.Quata ?? 1);
                salePacket.ForEach((r) =>
                {
                });

                // Distinct packet ids used by the daily rows, with null mapped to 0; for example,
                // DayPacketId values 7, 7 and null give [7, 0].
                var SelectDailyId = DailyDetail.GroupBy(r => r.DayPacketId).Select(r => r.Key ?? 0).ToList();

                // Packets are marked only when at least one input row has PacketSelected true; a
                // null flag counts as false.
                if (!allowSaleContract && oDetail.Any(r=> r.PacketSelected ?? false))
                {
                    foreach (var f in buyPacket)
                    {
                        if (SelectDailyId.Contains(f.RecId))
                        {
                            f.Check = true;
                        }
                    }
                }

                if (oDetail.Any(r=>r.PacketSelected ?? false))
                {
                    foreach (var f in salePacket)
                    {
                        if (SelectDailyId.Contains(f.RecId))
                        {
                            f.Check = true;
                        }
                    }
                }
            }

            // Both due dates become null when no reservation detail is available.
            BuyDueDate.EditValue = ReservationDetail?.BuyDueDate;
            SaleDueDate.EditValue = ReservationDetail?.SaleDueDate;

            #region Hizmetler
            //Şimdi dataSource oluşturuyoruz
            serviceTip.Add(new ContractRemarkId() { RecId = 4, Remark = "Otel Ekstra" });
            serviceTip.Add(new ContractRemarkId() { RecId = 5, Remark = "Fatura Farkı" });
            serviceTip.Add(new ContractRemarkId() { RecId = 6, Remark = "Konaklama İndirimi" });
            serviceTip.Add(new ContractRemarkId() { RecId = 7, Remark = "Transfer İndirimi" });
            serviceTip.Add(new ContractRemarkId() { RecId = 9, Remark = "Handing Fee" });
            // The RecIds 0, 1 and 2 match the roundTrip values used by the loop below.
            rounTripList.Add(new ContractRemarkId() { RecId = 0, Remark = "" });
            rounTripList.Add(new ContractRemarkId() { RecId = 1, Remark = "Geliş" });
            rounTripList.Add(new ContractRemarkId() { RecId = 2, Remark = "Dönüş" });
            PaymentList.Add(new ContractRemarkId() { RecId = 1, Remark = "Günlük" });
            PaymentList.Add(new ContractRemarkId() { RecId = 2, Remark = "Toplam" });
            // RecId 0 is the buy side and 1 the sale side, matching the buy loop values.
            buySaleList.Add(new ContractRemarkId() { Remark = "Alış", RecId = 0 });
            buySaleList.Add(new ContractRemarkId() { Remark = "Satış", RecId = 1 });
            ServiceSource.DataSource = serviceTip;
            RoundTripSource.DataSource = rounTripList;
            PaymentSource.DataSource = PaymentList;
            BuySaleSource.DataSource = buySaleList;


            #endregion

            // Day and SaleDay are stored from the arguments after the lookup lists are set up.
            islem = iIslem;
            Day = day;
            SaleDay = saleDay;

            // Rows for which DataContractSerialization returns null are left out of
            // orginalInvoice.
            foreach (var a in oDetail)
            {
                InvoiceCalcControl aa = BelteTixMain.DataContractSerialization<InvoiceCalcControl>(a);
                if (aa != null)
                    orginalInvoice.Add(aa);
            }
            //Yeni olan işlemlerde burdan oInvoice doldurulacak.
            if (islem == islemTipi.Yeni)
            {
                // A null IsSystem counts as false, so such rows are treated as manual.
                var manuelInvoice = oDetail.Where(r => (r.IsSystem ?? false) == false).ToList();
               var autoInvoice = oDetail.Where(r => (r.IsSystem ?? false) == true).ToList();
                // Visits the six pairs of direction (0, 1, 2) and side (0 buy, 1 sale), in the
                // order direction 0 buy, direction 0 sale, direction 1 buy, and so on.
                for (byte roundTrip = 0; roundTrip < 3; roundTrip++)
                {
                    for (byte buy = 0; buy < 2; buy++)
                    {

                        if (roundTrip == 3)
                            continue;
                        // A pair that already has a total-payment row (PaymentType 2) in oInvoice
                        // gets no second one.
                        var findAccInvoce = oInvoice.Where(r => r.PaymentType == 2 &&
                                                                 r.BuySale == buy &&
                                                                 r.RoundTrip == roundTrip).ToList();

                        if (!findAccInvoce.Any())
                        {
                            // Takes the first input row with PaymentType 2 for this pair, whether
                            // it is a system row or a manual one.
                            var inAccBuy = oDetail.Where(r => r.PaymentType == 2 &&
                                                                 r.BuySale == buy &&
                                                                 r.RoundTrip == roundTrip).FirstOrDefault();
                            if (inAccBuy == null)
                            {
                                // With no matching input row, a placeholder is built with a zero
                                // private price, no extra price and total payment type.
                                inAccBuy = new InvoiceCalcControl();
                                inAccBuy.RecId = basId;
                                inAccBuy.PrivatePrice = 0;
                                inAccBuy.BuySale = buy;
                                inAccBuy.RoundTrip = roundTrip;
                                inAccBuy.ExtraPriceId = 0;
                                inAccBuy.PaymentType = 2;
                                inAccBuy.PrivatePrice = 0;

                                // Only outbound rows get an amount; for example, priceAlis 500 and
                                // priceSatis 650 give the buy outbound row 500 and the sale
                                // outbound row 650, while the return rows keep the default Amount.
                                if (roundTrip == 0)
                                {
                                    if (buy == 0) inAccBuy.Amount = priceAlis;
                                    if (buy == 1) inAccBuy.Amount = priceSatis;
                                }
                                // Outbound rows get ServiceType 1, and both return directions get
                                // ServiceType 2.
                                if (roundTrip == 0) inAccBuy.ServiceType = 1;
                                if (roundTrip == 1) inAccBuy.ServiceType = 2;
                                if (roundTrip == 2) inAccBuy.ServiceType = 2;

                                oInvoice.Add(inAccBuy);
                                // Advanced only when a placeholder was added, so the ids stay
                                // consecutive.
                                basId++;
                            }
                            else
                            {
                                // For a packet-selected row the stored amount is replaced by the
                                // sum of the non-null BuyAmount values of the row's side in
                                // DailyDetail. For example, daily amounts of 100, 120 and null
                                // give 220.
                                if(inAccBuy.PacketSelected == true)
                                {
                                    double amount = DailyDetail.Where(r=>r.BuySale == buy && r.BuyAmount != null).Sum(r => r.BuyAmount ?? 0);
                                    if (inAccBuy.PaymentType == 1)
                                        amount = DailyDetail.Where(r => r.BuySale == buy && r.BuyAmount != null).Sum(r => r.BuyAmount ?? 0) / day;

                                    inAccBuy.Amount = amount;
                                }
                                // The matching input row itself is added to oInvoice, with its
                                // amount possibly replaced above.
                                oInvoice.Add(inAccBuy);
                            }
                        }
                    }
                }
                //Manuel elemanlar geldi
                foreach(var ic in manuelInvoice)
                {
                    oInvoice.Add(ic);
                }
            }

            // Binding here puts the prepared rows into the grid before the window opens.
            InvoiceSource.DataSource = oInvoice;
            // Modal call; Show returns only after the window is closed.
            this.ShowDialog();
        }

        /// <summary>
        /// Escape closes the window only while gridView3 reports no column errors; otherwise the
        /// key has no effect here.
        /// </summary>
        private void ResSpecialPrice_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (this.gridView3.HasColumnErrors == false)
                {
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Closes the window directly, without the column-error check used for Escape.
        /// </summary>
        private void barButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Close();
        }
    }
}
